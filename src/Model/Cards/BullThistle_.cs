/*
 * Thistle variant, green, worth 0 and playable only onto green cards. Its play effect always makes
 * the recipient's opponent draw one card, and it sets the player's restriction to null with a
 * play-again icon when green lies under it.
 */
using Insectopia.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards {
    class BullThistle_ : CountingCard {
        public BullThistle_() : base("BullThistle_", Cardtype.none, 0, CardBorder.green, Resources.thistle_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) {
            CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            // Unlike the counting variant, this single draw does not depend on how many thistles
            // are in play.
            Game1.OpponentOf(recipient).Draw(1);

            if (recipient.GetBiotope().IsGreenUnder(card)) {
                player.SetPlayRestriction(null);

                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
            }
        }

        public override bool CanBePlayedOn(Card card) {
            if (card != null && card.color == CardBorder.green) { return true; }
            return false;
        }
    }
}
