/*
 * Defines a smaller variant of the garden slug: a yellow overlay card played on red cards. When
 * red lies beneath it, it buries at most two of the coloured cards under it and shows one bury
 * icon.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;
using Insectopia.View;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Cards;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class CommonGardenSlug_ : OverlayCard
    {
        private static int amountOfCardsToReturn = 2; 

        public CommonGardenSlug_() : base("CommonGardenSlug_", Cardtype.none, 
                exchangeValue: 2, color: CardBorder.yellow, Resources.slug_, rarity: Rarity.U) {}

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.GetBiotope().IsRedUnder(card))
            {
                // The colour test is repeated on every pass because each burial exposes a new card
                // underneath. For example, red above an uncoloured card buries only on the first
                // pass.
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
