using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class GoToLeaderboard : Insectopia.Controllers.Options.Option
    {
        public GoToLeaderboard() : base(View.Layout.leaderboardHitbox) { }
        /// <summary>
        /// Unlike most navigation options, this switches to the leaderboard without playing a click
        /// sound.
        /// </summary>
        internal override void Perform()
        {
            Game1.SetRoomTo(new View.Rooms.Leaderboard());
        }
    }
}
