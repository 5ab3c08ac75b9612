/*
 * Catches a click anywhere in a 1920 by 1080 area while a drag is in progress. It passes control
 * to a drop controller for the dragging player, built with a null second argument and with the
 * drag controller.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.Model.Players;

namespace Insectopia.Controller.Options
{
    /// <summary>
    /// An option for dropping a card on the board.
    /// </summary>
    class TryClickingButton : Option
    {
        DragController previousController;
        internal TryClickingButton(DragController previousController) : base(new Rectangle(0,0,1920,1080))
        {
            this.previousController = previousController;
        }

        internal override void Perform()
        {
            Player player = previousController.GetPlayer();
            player.GainControlVia(new DropController(player,null,previousController));
        }
    }

}
