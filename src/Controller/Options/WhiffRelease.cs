using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controllers.Options;

namespace Insectopia.Controller.Options
{
    /// <summary>
    /// An option for releasing a dragged card without dropping it, handing control back to the drag.
    /// </summary>
    class WhiffRelease : Option
    {
        DragController previousController;
        /// <summary>
        /// The hitbox spans 1920 by 1080 from the origin, so any release inside that area matches.
        /// </summary>
        public WhiffRelease(DragController previousController) : base (new Microsoft.Xna.Framework.Rectangle(0,0,1920,1080))
        {
            this.previousController = previousController;
        }

        internal override void Perform()
        {
            // The same drag controller instance regains control, so its drag state carries on
            // unchanged.
            previousController.GetPlayer().GainControlVia(previousController);
        }
    }
}
