/*
 * Green mushroom card worth 3 that buries the recipient's whole hand when it is non-empty, then
 * draws three cards when the deck is non-empty; each step queues its own icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Cremini : Card
    {
        public Cremini() : base("Cremini", Cardtype.mushroom, 3, CardBorder.green, Resources.cremini, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.HandSize() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
                recipient.BuryHand();
            }
            // Checked independently of the hand, so a recipient with an empty hand still draws
            // three.
            if (recipient.DeckCount() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
                recipient.Draw(3);
            }
        }
    }
}
