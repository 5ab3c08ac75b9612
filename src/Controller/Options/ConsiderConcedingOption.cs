/*
 * The Quit button during a match does not concede yet; it hands the player to a confirmation
 * controller.
 */
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class ConsiderConcedingOption : Insectopia.Controllers.Options.Option
    {
        private Model.Players.Player player;
        private Controllers.GameControllers.GameController previousController;
        public ConsiderConcedingOption(Model.Players.Player player, Controllers.GameControllers.GameController previousController)
            : base(View.Layout.quitButtonHitbox)
        {
            this.player = player;
            this.previousController = previousController;
        }

        internal override void Perform()
        {
            // The current controller is passed along so that declining to concede can restore it.
            player.GainControlVia(new Controllers.GameControllers.Local.ConsiderConceding(player, previousController));
        }
    }
}
