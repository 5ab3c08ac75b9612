using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class GoToTitle : Insectopia.Controllers.Options.Option
    {
        public GoToTitle(Rectangle hitbox) : base(hitbox) { }

        /// <summary>
        /// Plays the click sound, then replaces the current room with a new Title room.
        /// </summary>
        internal override void Perform()
        {
            View.Resources.click.Play();
            Game1.SetRoomTo(new View.Rooms.Title());
        }
    }
}
