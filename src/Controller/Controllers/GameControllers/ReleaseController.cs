using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers
{
    /// <summary>
    /// A GameController that selects options when the left mouse button is released.
    /// </summary>
    abstract class ReleaseController : GameController
    {
        internal ReleaseController(Player player) : base(player)
        {
        }
        internal override void OnLeftPress()
        {
        }

        /// <summary>
        /// Selection waits for release, so a press followed by dragging off a hitbox still picks by
        /// where the button goes up.
        /// </summary>
        internal override void OnLeftRelease()
        {
            TrySelectingOption();
        }
    }
}
