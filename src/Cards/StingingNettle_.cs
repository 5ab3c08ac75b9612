/*
 * Green card with no type and exchange value 0. It takes 2 win points from the recipient per top
 * card named exactly StingingNettle in either biotope, then allows any border color on the
 * recipient's next play.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class StingingNettle_ : CountingCard
    {
        public StingingNettle_() : base(
                name: "StingingNettle_",
                type: Cardtype.none,
                exchangeValue: 0,
                color: CardBorder.green,
                image: Resources.stingingNettle_,
                rarity: Rarity.U
            )
        {}

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            System.Collections.Generic.List<CardBorder> allBorders = new System.Collections.Generic.List<CardBorder>();
            allBorders.Add(CardBorder.yellow);
            allBorders.Add(CardBorder.green);
            allBorders.Add(CardBorder.red);

            // Sums both players' biotopes, which is the same total the plain nettle gets from its
            // two per-player counts.
            int stingingNettleCount = CountOf("StingingNettle");
            if (stingingNettleCount > 0)
            {
                recipient.AddExtraWinPoints(-2 * stingingNettleCount);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.vpLossIcon));
            }

            PlayRestriction playRestriction = new PlayRestriction(allBorders, null, card);
            // Here the restriction is set before its icon is queued.
            recipient.SetPlayRestriction(playRestriction);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playAnyColor));
        }
    }
}
