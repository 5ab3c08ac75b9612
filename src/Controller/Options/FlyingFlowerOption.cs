/*
 * Resolves a choice of hand card. The chosen card swaps places with the source card on the
 * player's biotope, the source goes to the hand revealed, and the chosen card then fires its own
 * on-play effect.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class FlyingFlowerOption : Insectopia.Controllers.Options.Option
    {
        private Model.Players.Player player;
        private int handIndex;
        private Model.Cards.Card source;
        private Controllers.GameControllers.GameController previousController;

        public FlyingFlowerOption(Model.Players.Player player, int handIndex,
            Model.Cards.Card source, Controllers.GameControllers.GameController previousController)
            : base(View.Layout.GetHandCardHitbox(player, handIndex))
        {
            this.player = player;
            this.handIndex = handIndex;
            this.source = source;
            this.previousController = previousController;
        }

        internal override void Perform()
        {
            // Control returns to the earlier controller before the swap, so a controller installed
            // by the on-play effect below is not overwritten afterwards.
            Game1.SetControllerTo(previousController);
            Hand hand = player.GetHand();
            // The card is read by index before removal, while the index still points at it.
            Card handCard = hand.CardAt(handIndex);
            hand.Remove(handCard);
            player.GetBiotope().ReplaceWith(source, handCard);
            hand.Add(source);

            // The effect is triggered with the player as both the player and the recipient.
            source.Reveal(); // Now Form a Flower no longer triggers

            // Form a Flower doesn't actually trigger the <On Play>-effect of the Butterfly Weed.
            // However, Bluebells does.
            handCard.OnPlayByOnAs(player, player, handCard);
        }
    }
}
