/*
 * Defines a yellow overlay card played on green cards, with two independent effects. A green card
 * beneath clears the player's play restriction for another play. If the card is not alone, the
 * player draws one card.
 */
using Insectopia.Cards;
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Insectopia.Model.Cards.OverlayCards;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class FieldCrickets : OverlayCard
    {
        public FieldCrickets() : base("FieldCrickets", type: Cardtype.none, 
            exchangeValue: 0, color: CardBorder.yellow, Resources.crickets, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.GetBiotope().IsGreenUnder(card))
            {
                player.SetPlayRestriction(null);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
            }
            if (!recipient.IsAlone(card))
            {
                // The draw icon is queued only while the deck still has cards, but Draw is called
                // regardless.
                if (player.DeckCount() > 0)
                    CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
                player.Draw(1);
            }
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
