/*
 * Defines a yellow overlay card played on red cards. When a red card lies beneath it, it buries up
 * to five coloured cards from under it, one per loop pass, and queues a single bury icon.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;
using Insectopia.View;
using Insectopia.Model.Cards.OverlayCards;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class CommonGardenSlug : OverlayCard
    {
        private static int amountOfCardsToReturn = 5; 

        public CommonGardenSlug() : base("CommonGardenSlug", Cardtype.none, 
           exchangeValue: 2, color: CardBorder.yellow, Resources.slug, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.GetBiotope().IsRedUnder(card))
            {
                // Each pass checks the card underneath again, because every burial changes it.
                // Once no red, yellow or green card remains beneath, the remaining passes bury
                // nothing.
                for (int i = 0; i < amountOfCardsToReturn; i++)
                {
                    if (recipient.GetBiotope().IsRedUnder(card) || recipient.GetBiotope().IsYellowUnder(card) 
                        || recipient.GetBiotope().IsGreenUnder(card))
                        recipient.BuryCardCurrentlyUnder(card);
                }
                CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
            }
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsRed(card);
        }
    }
}
