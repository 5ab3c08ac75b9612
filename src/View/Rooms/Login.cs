/*
 * Shows the login screen. It loads saved credentials from LoginCredentials.json in the working
 * directory, asks the server whether this client's version matches, and enables the login button
 * only when both succeed. The static prompt at the bottom explains the current state, and
 * CouldNotFind and WrongPasswordFor replace it with a failure message.
 */
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;

namespace Insectopia.View.Rooms
{
    class Login : Room
    {
        internal static LoginCredentials loginCredentials;

        private bool isLoginPossible;
        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            DrawAtWith(Resources.logInScreen, new Vector2(0, 0), spriteBatch);

            if (isLoginPossible)
                DrawInWith(Resources.loginButton, Layout.loginButtonHitbox, spriteBatch);
            DrawInWith(Resources.backButton, Layout.backButtonHitbox, spriteBatch);

            if (loginCredentials != null)
            {
                DrawTextInCenteredOnWith(loginCredentials.Username, Resources.bigfont, Layout.usernameBoxCenter, spriteBatch);
                // Masks the password with one asterisk per character; a null password shows
                // nothing.
                DrawTextInCenteredOnWith(new string('*', loginCredentials.Password?.Length ?? 0), Resources.bigfont, Layout.passwordBoxCenter, spriteBatch);
            }
            DrawPromptWith(spriteBatch);
        }

        internal override void OnEnter()
        {
            loginCredentials = TryLoadingLoginCredentials();

            // The server answers for this client's version. Login is possible only if it returns
            // the same number and credentials were loaded, and the controller receives that
            // outcome as its flag.
            isLoginPossible = REST.GETint("version.php", "version=" + Game1.version) == Game1.version && loginCredentials != null;

            if (isLoginPossible)
            {
                SetControllerTo(new LoginController(true));
                prompt = CHANGE_USER;
            }
            else SetControllerTo(new LoginController(false));
        }

        internal static void CouldNotFind(string username) => prompt = "User " + username + " not found. Edit LoginCredentials.json and restart.";

        internal static void WrongPasswordFor(string username) => prompt = "Password for " + username + " is incorrect. Edit LoginCredentials.json and restart.";

        static string OLD_VERSION = "New version available. Download it at cardgame.example";
        static string CHANGE_USER = "Is that not you? Edit LoginCredentials.json and re-enter this screen.";
        static string CREATE_ACCOUNT = "Create a user profile at https://cardgame.example to log in.";
        /// <summary>
        /// Starts as the outdated-version text and is replaced only by the missing-file branch, the
        /// can-log-in branch or the two failure setters. Because it is static, it keeps its last
        /// value across visits.
        /// </summary>
        static string prompt = OLD_VERSION;

        static LoginCredentials TryLoadingLoginCredentials()
        {
            if (File.Exists("LoginCredentials.json"))
                return Game1.DeserializeFrom<LoginCredentials>(File.ReadAllText("LoginCredentials.json"));
            else
            {
                prompt = CREATE_ACCOUNT;
                return null;
            }
        }

        void DrawPromptWith(SpriteBatch spriteBatch)
        {
            Vector2 promptSize = Resources.bigfont.MeasureString(prompt);
            // Centers the prompt horizontally and places its bottom edge 63 pixels above the
            // bottom of the screen.
            Vector2 promptPosition = new Vector2((Layout.screen.Width - promptSize.X) / 2, Layout.screen.Height - promptSize.Y - 63);
            spriteBatch.DrawString(Resources.bigfont, prompt, promptPosition, Color.White);
        }
    }
}
