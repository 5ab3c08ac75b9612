/*
 * Defines a green mushroom overlay card for red targets that carries the SmallFlyAgaricsMove
 * keyword instead of the big one. Its play method is empty, so it adds nothing beyond the keyword
 * and the placement rule.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class FlyAgarics_ : OverlayCard
    {
        public FlyAgarics_() : base("FlyAgarics_", type: Cardtype.mushroom, 
                exchangeValue: 2, color: CardBorder.green, View.Resources.flyAgarics_, Rarity.U) 
        {
            keywords.Add(Keyword.SmallFlyAgaricsMove);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsRed(card);
        }
    }
}
