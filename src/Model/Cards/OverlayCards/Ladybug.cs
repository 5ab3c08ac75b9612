/*
 * Defines a yellow bug overlay card playable only on green cards that carries the LuckyCharm
 * keyword. Its play method is empty, so the keyword and the placement rule are all it adds here.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class Ladybug: OverlayCard
    {
        public Ladybug() : base("Ladybug", type: Cardtype.bug,
            exchangeValue: 1, color: CardBorder.yellow, Resources.ladybug, Rarity.U2) 
        {
           keywords.Add(Keyword.LuckyCharm);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
