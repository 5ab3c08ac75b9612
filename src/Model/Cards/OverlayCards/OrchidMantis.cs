/*
 * Defines a red overlay card playable only on green cards. It has an exchange value of two, no
 * keywords and a play method that does nothing.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class OrchidMantis : OverlayCard
    {
        public OrchidMantis() : base(name: "OrchidMantis", type: Cardtype.none,
            exchangeValue: 2, color: CardBorder.red, View.Resources.mantis, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
