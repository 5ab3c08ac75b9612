/*
 * Defines a yellow overlay card with the Punisher keyword that may only go on a caterpillar. Its
 * play effect clears the player's play restriction, shown as play-again, and only when a yellow
 * card lies under it.
 */
using Insectopia.Cards;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class CabbageMoth : OverlayCard
    {
        public CabbageMoth() : base("CabbageMoth", type: Cardtype.none, 
            exchangeValue: 1, color: CardBorder.yellow, Resources.cabbageMoth, Rarity.E) 
        {
            keywords.Add(Keyword.Punisher);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Secondary Effects
            if (recipient.GetBiotope().IsYellowUnder(card))
            {
                // Clearing the restriction to null is paired with the play-again icon; any other
                // card underneath leaves the restriction as it was.
                player.SetPlayRestriction(null);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
            }
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsCaterpillar(card);
        }
    }
}
