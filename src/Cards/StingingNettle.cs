/*
 * Green card with no type that costs the recipient 2 win points per StingingNettle top card in
 * either biotope. It then lets the recipient's next play be any of the three border colors.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class StingingNettle : CountingCard
    {
        public StingingNettle() : base(
                name: "StingingNettle",
                type: Cardtype.none,
                exchangeValue: 2,
                color: CardBorder.green,
                image: Resources.stingingNettle,
                rarity: Rarity.U2
            )
        {}

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // All three borders form the restriction, so it allows any color.
            System.Collections.Generic.List<CardBorder> allBorders = new System.Collections.Generic.List<CardBorder>();
            allBorders.Add(CardBorder.yellow);
            allBorders.Add(CardBorder.green);
            allBorders.Add(CardBorder.red);
            
            int stingingNettleCount = CountOf("StingingNettle", player) + CountOf("StingingNettle", OpponentOf(player));
            if (stingingNettleCount > 0)
            {
                // With two nettles showing, this adds -4. The penalty and icon are skipped at
                // zero, but the restriction below is always set.
                recipient.AddExtraWinPoints(-2 * stingingNettleCount);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.vpLossIcon));
            }

            PlayRestriction playRestriction = new PlayRestriction(allBorders, null, card);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playAnyColor));
            recipient.SetPlayRestriction(playRestriction);
        }
    }
}
