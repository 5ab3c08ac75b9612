/*
 * Lists the post-game screen's choices for player 1: an Exit button, and one button at the go-home
 * hitbox. That button leads to the main menu when Home has a user account and to the title screen
 * otherwise. Passing is never allowed and the draw hooks do nothing.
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
    internal class PostGameController : ReleaseController
    {
        public PostGameController() : base(Game1.GetPlayer1())
        {
        }

        internal override List<Option> ListOptions()
        {
            List<Option> list = new List<Option>()
            {
                new Exit(Layout.postGameQuitButtonHitbox)
            };

            // Both branches share one hitbox, so only the destination differs depending on whether
            // an account is held in Home.userAccount.
            if (Home.userAccount != null)
            {
                list.Add(new GoToMainMenu(Layout.postGameGoHomeButtonHitbox));
            }
            else
            {
                list.Add(new GoToTitle(Layout.postGameGoHomeButtonHitbox));
            }

            return list;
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
