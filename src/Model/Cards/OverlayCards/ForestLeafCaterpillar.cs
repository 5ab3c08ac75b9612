/*
 * Defines a yellow caterpillar overlay card played on green cards. When it is not alone, the
 * player who played it is asked to draw three cards.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class ForestLeafCaterpillar : OverlayCard
    {
        public ForestLeafCaterpillar() : base("ForestLeafCaterpillar", type: Cardtype.caterpillar, 
            exchangeValue: 0, color: CardBorder.yellow, Resources.caterpillars, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (!recipient.IsAlone(card))
            {
                // The icon depends only on the deck being non-empty, so a one-card deck still
                // shows it while Draw is still called with three.
                if (player.DeckCount() > 0)
                    CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
                player.Draw(3);
            }
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
