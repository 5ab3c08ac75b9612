/*
 * Defines a yellow overlay card that carries the PlantDevourer keyword and can only be played on
 * green cards. Its play method is empty, so here it adds only the keyword and the placement rule.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class DesertLocust : OverlayCard
    {
        public DesertLocust() : base("DesertLocust", type: Cardtype.none, 
            exchangeValue: 2, color: CardBorder.yellow, Resources.locust, Rarity.U2)
        {
            keywords.Add(Keyword.PlantDevourer);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
