/*
 * Mushroom variant worth 2 that buries one random card from the recipient's hand, then draws one
 * card if the deck has any, queueing an icon for each step taken.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Cremini_ : Card
    {
        public Cremini_() : base("Cremini_", Cardtype.mushroom, 2, CardBorder.green, Resources.cremini_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            int handSize = recipient.HandSize();
            // The guard keeps RNG.D from ever being called with a hand size of 0.
            if (handSize > 0)
            {
                // The hand size is passed to RNG.D and 1 is subtracted before the value is used as
                // the index for BuryFromHandAt.
                int random = RNG.D(handSize) - 1;
                recipient.BuryFromHandAt(random);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
            }
            if (recipient.DeckCount() > 0)
            {
                recipient.Draw(1);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
