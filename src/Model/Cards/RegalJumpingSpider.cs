/*
 * Defines a red spider card that acts only against a non-empty hand. It first devours the
 * recipient's yellow hand cards. Then, if any cards remain, it reveals the colours of the rest.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using System.Collections.Generic;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class RegalJumpingSpider : Card
    {
        public RegalJumpingSpider() : base(name: "RegalJumpingSpider", type: Cardtype.spider, exchangeValue: 2,
            color: CardBorder.red, image: Resources.jumpingSpider, rarity: Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Keyword effect
            if (recipient.HandSize() > 0)
            {
                // OverlayCard.IsYellow is passed as the filter, and the devour icon appears only
                // if the returned list is non-empty.
                List<Card> devours = recipient.DevourHandCardsIfWith(OverlayCard.IsYellow, card);
                if (devours.Count > 0)
                    CardGameEffect.Add(new VisualCardEffect(card, Resources.devourIcon));

                // Reveal Colors Keyword effect
                if (recipient.HandSize() > 0)
                {
                    recipient.RevealColorsInHand();
                    CardGameEffect.Add(new VisualCardEffect(card, Resources.revealedIcon));
                }
            }
        }
    }
}
