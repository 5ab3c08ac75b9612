/*
 * Playing this green flower card makes the recipient draw one card. The draw icon is shown only
 * when the deck is not empty.
 */
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    class PeaceRose_ : Card
    {
        public PeaceRose_()
            : base("PeaceRose_", Cardtype.flower, 1, CardBorder.green, Resources.rose_, Rarity.U) { }

        public override void OnPlayByOnAs(Players.Player player, Players.Player recipient, Card card)
        {
            if (recipient.DeckCount() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
            // The draw runs whether or not the deck check passed, and the check only gates the
            // icon.
            recipient.Draw(1);
        }
    }
}
