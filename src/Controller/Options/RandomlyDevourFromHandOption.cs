using System.Linq;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Controller.Options
{
    /// <summary>
    /// An option for selecting a card from the opponent's hand to be devoured, in a deterministic way.
    /// Meant to be used by earwigs, and maybe other cards in the future.
    /// </summary>
    class RandomlyDevourFromHandOption : Option
    {
        private Player player;
        private int handIndex;
        private Card devourer;
        private Controllers.GameControllers.GameController previousController;
        /// <summary>
        /// Here player is the owner of the hand being devoured, and the hitbox is that player's
        /// card at handIndex.
        /// </summary>
        public RandomlyDevourFromHandOption(
            Player player,
            int handIndex,
            Card devourer,
            Controllers.GameControllers.GameController previousController
            ) : base(
                Layout.GetHandCardHitbox(player, handIndex) 
            )
        {
            this.player = player;
            this.handIndex = handIndex;
            this.devourer = devourer;
            this.previousController = previousController;
        }

        /// <summary>
        /// Exactly one card is devoured, then control returns at once. Unlike burying, there is no
        /// repeat chain.
        /// </summary>
        internal override void Perform()
        {
            player.DevourFromHandAtWith(handIndex, devourer);
            Game1.SetControllerTo(previousController);
        }
    }
}
