/*
 * Defines a lower-value mantis variant: a red overlay card for green targets. It has exchange
 * value one and an empty play method, so placement is its only rule here.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class OrchidMantis_ : OverlayCard
    {
        public OrchidMantis_() : base("OrchidMantis_", type: Cardtype.none,
            exchangeValue: 1, color: CardBorder.red, View.Resources.mantis_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
