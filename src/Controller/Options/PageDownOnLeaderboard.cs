using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class PageDownOnLeaderboard : Insectopia.Controllers.Options.Option
    {
        public PageDownOnLeaderboard() : base(View.Layout.pageDownHitbox) { }
        internal override void Perform()
        {
            // Delegates paging to the Leaderboard room, with no sound or bound check of its own.
            View.Rooms.Leaderboard.PageDown();
        }
    }
}
