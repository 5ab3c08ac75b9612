/*
 * Yellow ant card whose play makes the recipient draw exactly one card, with no count of the board
 * and no visual effect queued.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class LeafcutterAnts_ : CountingCard
    {
        public LeafcutterAnts_() : base(
                name: "LeafcutterAnts_",
                type: Cardtype.ant,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.leafcutterAnts_,
                rarity: Rarity.U)
            {}
        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The draw happens even when no ant is on the board.
            recipient.Draw(1);
        }
    }
}
