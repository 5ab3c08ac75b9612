/*
 * Lists the leaderboard screen's choices for player 1: a button back to the main menu, plus
 * page-down and page-up options only when the Leaderboard can move in that direction. Passing is
 * never allowed and the draw hooks do nothing.
 */
using System.Collections.Generic;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    internal class LeaderboardController : ReleaseController
    {
        public LeaderboardController() : base(Game1.GetPlayer1())
        {
        }

        internal override List<Option> ListOptions()
        {

            List<Option> options = new List<Option>()
            {
                new GoToMainMenu(Layout.quitButtonHitbox)
            };

            // Each page option is added only if Leaderboard reports room to move, so the first or
            // last page omits one of them.
            if (Leaderboard.CanPageDown())
            {
                options.Add(new PageDownOnLeaderboard());
            }
            if (Leaderboard.CanPageUp())
            {
                options.Add(new PageUpOnLeaderboard());
            }

            return options;
        }

        internal override bool CanPass()
        {
            return false;
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }
    }
}
