/*
 * Yellow ant card whose recipient draws one card per ant showing on top of a pile, counted in both
 * the playing player's biotope and the opponent's.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class LeafcutterAnts : CountingCard
    {
        public LeafcutterAnts() : base(
                name: "LeafcutterAnts",
                type: Cardtype.ant,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.leafcutterAnts,
                rarity: Rarity.U2)
            {}
        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            int antCount =  CountOf(Cardtype.ant, player) + CountOf(Cardtype.ant, OpponentOf(player));
            // With three ant piles in play the recipient draws three cards. With none, there is no
            // icon and no draw.
            if(antCount > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
                recipient.Draw(antCount);
            }
        }
    }
}
