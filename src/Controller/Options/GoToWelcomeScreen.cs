using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class GoToWelcomeScreen : Insectopia.Controllers.Options.Option
    {
        /// <summary>
        /// Reuses the leaderboard hitbox. Just constructing this option already switches to the
        /// welcome screen.
        /// </summary>
        public GoToWelcomeScreen() : base(View.Layout.leaderboardHitbox)
        {
            Perform(); // No user click needed
        }
        internal override void Perform()
        {
            Game1.SetRoomTo(new View.Rooms.WelcomeScreen());
        }
    }
}
