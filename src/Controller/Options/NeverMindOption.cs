/*
 * The cancel button gives the player back the controller that was active before the current
 * choice, and it does nothing else.
 */
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class NeverMindOption : Insectopia.Controllers.Options.Option
    {
        private Controllers.GameControllers.GameController previousController;
        private Model.Players.Player player;
        public NeverMindOption(Model.Players.Player player, Controllers.GameControllers.GameController previousController)
            : base(View.Layout.neverMindButtonHitbox)
        {
            this.previousController = previousController;
            this.player = player;
        }

        internal override void Perform()
        {
            player.GainControlVia(previousController);
        }
    }
}
