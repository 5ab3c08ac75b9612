/*
 * Logs in with the credentials typed in the login room. The backend's reply decides between
 * showing an error message and loading the account and opening Home.
 */
using System;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class GoToMainMenu : Insectopia.Controllers.Options.Option
    {
        public GoToMainMenu(Rectangle hitbox) : base(hitbox) { }
        internal override void Perform()
        {
            // Missing fields are sent as empty strings, and escaping keeps characters such as & or
            // = from breaking the query string.
            String username = View.Rooms.Login.loginCredentials.Username;
            String password = View.Rooms.Login.loginCredentials.Password;
            // Login
            String result = Controllers.GameControllers.Remote.REST.GET("login.php", "username=" + Uri.EscapeDataString(username ?? "") + "&password=" + Uri.EscapeDataString(password ?? ""));
            // The click sound plays only after the login request has returned.
            View.Resources.click.Play();
            // "-1" means a wrong password and "0" an unknown user; any other reply is treated as
            // serialized account data.
            switch (result)
            {
                case "-1":
                    View.Rooms.Login.WrongPasswordFor(username);
                    break;
                case "0":
                    View.Rooms.Login.CouldNotFind(username);
                    break;
                default:
                    View.Rooms.Home.DeserializeAccountFrom(result);
                    Game1.SetRoomTo(new View.Rooms.Home());
                    break;
            }
        }
    }
}
