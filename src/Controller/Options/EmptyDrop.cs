/*
 * Fallback drop target: dropping a dragged card where nothing else applies gives control back to
 * the drag controller that started the drag.
 */
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class EmptyDrop : Insectopia.Controllers.Options.Option
    {
        private Controllers.GameControllers.Local.DragController previousController;
        private Model.Players.Player player;
        /// <summary>
        /// The hitbox spans the full 1920 by 1080 area.
        /// </summary>
        internal EmptyDrop(Model.Players.Player player, Controllers.GameControllers.Local.DragController previousController)
            : base(new Rectangle(0,0,1920,1080))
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
