using System.Linq;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Controller.Options
{
    /// <summary>
    /// An option for selecting a card from the hand to be devoured, in a deterministic way.
    /// </summary>
    class SpikeyHeadOption : Option
    {
        int alreadyDevoured;
        private Player player;
        private int handCardIndex;
        private GameController previousController;
        private Card spikeyHead;
        public SpikeyHeadOption(
            Player player,
            Card spikeyHead,
            int randomHandCardIndex,
            int alreadyDevoured,
            GameController previousController
            ) : base(
                Layout.GetHandCardHitbox(player, randomHandCardIndex)
            )
        {
            this.player = player;
            handCardIndex = randomHandCardIndex;
            // This is the count devoured before this selection. Each new controller in the chain
            // gets the updated count.
            this.alreadyDevoured = alreadyDevoured;
            this.previousController = previousController;
            this.spikeyHead = spikeyHead;
        }

        internal override void Perform()
        {
            player.DevourFromHandAtWith(handCardIndex, spikeyHead);
            // The count is raised before the check, so a chain started at 0 stops on the devour
            // that reaches AMOUNT_TO_DEVOUR.
            alreadyDevoured++;

            // Two cards are drawn only when the full amount was devoured. Stopping early for lack
            // of choices draws nothing.
            if (alreadyDevoured == TobaccoHornworm.AMOUNT_TO_DEVOUR)
            {
                Game1.SetControllerTo(previousController);

                // The draw happens after control has been handed back.
                player.Draw(2);
                CardGameEffect.Add(new VisualCardEffect(spikeyHead, Resources.drawIcon));
            }
            else
            {
                SpikeyHeadController gameController = new SpikeyHeadController(player, spikeyHead,alreadyDevoured, previousController);
                // The next controller is only installed if it offers at least one card to pick.
                // Otherwise it would leave the player with nothing to select.
                if (gameController.ListOptions().Count > 0)
                {
                    player.GainControlVia(gameController);
                }
                else
                {
                    // then reveal to our opponent what cards are in our hand:
                    // we're not allowed to selected cards that were in our hand initially, but they're not in our hand now
                    player.RevealHand();
                    Game1.SetControllerTo(previousController);
                }
            }
        }
    }
}
