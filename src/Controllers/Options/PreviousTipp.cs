/*
 * The tip-back button during a battle: once the drag controller is restored, it steps the tip
 * counter down by one, never below 0.
 */
using Microsoft.Xna.Framework;

namespace Insectopia.Controllers.Options
{
    class PreviousTipp : Controller.Options.NonPassButtonOption
    {
        public PreviousTipp(Controller.Controllers.GameControllers.Local.DragController previousController, Rectangle hitbox) : base(previousController, hitbox)
        {
            this.hitbox = hitbox;
        }

        internal override void OnButtonPress()
        {
            if (View.Rooms.Battle.GetCurrentTippCount() > 0)
            {
                View.Rooms.Battle.DecreaseCurrentTippCount();
            }
        }

    }
}
