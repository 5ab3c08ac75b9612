/*
 * Defines a yellow overlay card that may only be played on a green card. When played, it asks the
 * recipient to draw two red-bordered cards, then restricts the recipient to playing red onto their
 * own biotope.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Insectopia.Model.Cards.OverlayCards;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class Aphids : OverlayCard
    {
        public Aphids() : base("Aphids", type: Cardtype.none, 
            exchangeValue: 2, color: CardBorder.yellow, Resources.armyOfLice, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Card effect
            if (recipient.DrawCardsColored(2,CardBorder.red) > 0)
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawRedCards));
            PlayRestriction playRed = new PlayRestriction(CardBorder.red, recipient.GetBiotope(), card);
            
            // Secondary Effect
            recipient.SetPlayRestriction(playRed);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedHere));
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
