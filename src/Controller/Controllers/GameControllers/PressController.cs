using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers
{
    /// <summary>
    /// A GameController that selects options when the left mouse button is pressed.
    /// </summary>
    abstract class PressController : GameController
    {
        internal PressController(Player player) : base(player)
        {
        }

        /// <summary>
        /// Selection happens on the press edge, so the later release has nothing left to do.
        /// </summary>
        internal override void OnLeftPress()
        {
            TrySelectingOption();
        }

        internal override void OnLeftRelease()
        {
        }
    }
}
