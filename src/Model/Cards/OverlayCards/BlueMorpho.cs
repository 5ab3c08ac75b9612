/*
 * Defines a yellow overlay card for caterpillars. It makes the recipient draw and reveal cards
 * until their exchange values add up to at least three or the deck runs out. It also lets the
 * player play again when a yellow card lies under it.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class BlueMorpho : OverlayCard
    {
        public BlueMorpho() : base("BlueMorpho", type: Cardtype.none, 
            exchangeValue: 3, color: CardBorder.yellow, Resources.blueMorpho, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Card lastCard = null;
            int handscore = 0;
            // Example: draws worth 1, 0 and 2 stop after the third card with a score of 3. An
            // empty deck ends the loop at once and leaves lastCard null, so no draw icon is shown.
            while (handscore < 3 && recipient.DeckCount() > 0)
            {
                recipient.Draw(1);
                // The card just drawn is read as the last card in the hand.
                int top = recipient.GetHand().Count() - 1;
                lastCard = recipient.GetHand().CardAt(top);
                lastCard.Reveal();
                handscore += lastCard.GetExchangeValue();
            }
            if (recipient.GetBiotope().IsYellowUnder(card))
            {
                player.SetPlayRestriction(null);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
            }
            if (lastCard != null)
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsCaterpillar(card);
        }
    }
}
