/*
 * Base class for buttons pressed during a drag. Perform first hands the player back to the drag
 * controller and then runs the subclass's OnButtonPress, so the handler runs with that controller
 * already restored.
 */
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    abstract class NonPassButtonOption : Insectopia.Controllers.Options.Option
    {
        private Controllers.GameControllers.Local.DragController previousController;

        public NonPassButtonOption(Controllers.GameControllers.Local.DragController previousController, Rectangle hitbox) : base(hitbox)
        {
            this.previousController = previousController;
        }

        internal override void Perform()
        {
            previousController.GetPlayer().GainControlVia(previousController);
            OnButtonPress();
        }

        internal abstract void OnButtonPress();
    }
}
