/*
 * Defines a lighter ladybug variant: a yellow bug overlay card for green targets. It carries the
 * LuckyCharmLight keyword and has an empty play method.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class Ladybug_ : OverlayCard
    {
        public Ladybug_() : base("Ladybug_", type: Cardtype.bug,
            exchangeValue: 1, color: CardBorder.yellow, View.Resources.ladybug_, Rarity.U) 
        {
            keywords.Add(Keyword.LuckyCharmLight);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
