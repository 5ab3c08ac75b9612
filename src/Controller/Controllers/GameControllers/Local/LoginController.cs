/*
 * Supplies the login screen's choices: a Back button always, and a button on to the main menu only
 * when the controller was built with login possible. Passing is never allowed and the draw hooks
 * do nothing.
 */
using System.Collections.Generic;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    internal class LoginController : ReleaseController
    {

        /// <summary>
        /// Fixed at construction, so the main-menu button's presence does not change for this
        /// controller's lifetime.
        /// </summary>
        private bool isLoginPossible;

        /// <summary>
        /// Static, so one value is shared by every instance; it holds null until assigned.
        /// </summary>
        public static Account? userAccount;

        public LoginController(bool isLoginPossible) : base(Game1.GetPlayer1())
        {
            this.isLoginPossible = isLoginPossible;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> list = new List<Option>()
            {
                new Back(Layout.loginQuitButtonHitbox)
            };
            
            if (isLoginPossible)
            {
                list.Add(new GoToMainMenu(Layout.loginButtonHitbox));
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
