/*
 * Playing this green flower card makes the recipient draw two cards. The draw icon is shown only
 * when the deck holds at least one card.
 */
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    class PeaceRose : Card
    {
        public PeaceRose()
            : base("PeaceRose", Cardtype.flower, 1, CardBorder.green, Resources.rose, Rarity.U2) { }

        public override void OnPlayByOnAs(Players.Player player, Players.Player recipient, Card card)
        {
            if (recipient.DeckCount() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
            // Draw(2) is called even when the deck is empty, and only the icon depends on the deck
            // count.
            recipient.Draw(2);
        }
    }
}
