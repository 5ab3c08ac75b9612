/*
 * Defines a red overlay card that may only be played on red cards and carries the SupremeHunter
 * keyword. Its play method does nothing, so the keyword and the target rule are all it adds here.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.Model.Cards.OverlayCards;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class EmperorDragonfly : OverlayCard
    {
        public EmperorDragonfly() : base("EmperorDragonfly", type: Cardtype.none, 
            exchangeValue: 3, color: CardBorder.red, View.Resources.dragonfly, Rarity.E) 
        {
            keywords.Add(Keyword.SupremeHunter);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        { 
            return IsRed(card);
        }
    }
}
