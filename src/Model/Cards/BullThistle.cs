/*
 * Green thistle card worth 0 that can only be played onto a green card. When played, it counts
 * BullThistle cards for both players and makes the recipient's opponent draw one card per counted
 * thistle. When the recipient's biotope reports green under this card, it also sets the player's
 * play restriction to null and shows the play-again icon.
 */
using Insectopia.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards {
    class BullThistle : CountingCard {
        public BullThistle() : base("BullThistle", Cardtype.none, 0, CardBorder.green, Resources.thistle, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) {
            // Example: one thistle counted for the player and two for the opponent give 3, so
            // three single draws follow; with 0 nothing is drawn and no icon is queued.
            int numberInPlay = CountOf("BullThistle", player) + CountOf("BullThistle", Game1.OpponentOf(player));

            if (numberInPlay > 0) {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
                for (int i = 0; i < numberInPlay; i++) {
                    Game1.OpponentOf(recipient).Draw(1);
                }
            }

            if (recipient.GetBiotope().IsGreenUnder(card)) {
                // Null is passed in place of a restriction, and the playAgain icon is paired with
                // it.
                player.SetPlayRestriction(null);

                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
            }
        }

        /// <summary>
        /// Returns false for a null target and for every non-green border.
        /// </summary>
        public override bool CanBePlayedOn(Card card) {
            if (card != null && card.color == CardBorder.green) { return true; }
            return false;
        }
    }
}
