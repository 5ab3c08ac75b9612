/*
 * Title screen that draws the background over the whole screen, plus quit, log-in, tutorial and
 * versus-AI demo buttons, and installs a TitleScreenController on entry.
 */
using Insectopia.Controller.Controllers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.Controller.Controllers.GameControllers.Local;

namespace Insectopia.View.Rooms
{
    internal class Title : Room
    {
        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            // The background is stretched to Layout.screen, so it fills whatever screen size the
            // layout defines.
            DrawInWith(Resources.titleScreen, Layout.screen, spriteBatch);
            DrawInWith(Resources.quitButton, Layout.quitButtonHitbox, spriteBatch);
            DrawInWith(Resources.loginButton, Layout.goToLogInButtonHitbox, spriteBatch);
            DrawInWith(Resources.tutorialButton, Layout.tutorialHitbox, spriteBatch);
            DrawInWith(Resources.DemoVSAIButton, Layout.DemoPvAIHitbox, spriteBatch);

        }

        internal override void OnEnter()
        {
            SetControllerTo(new TitleScreenController());
        }

    }
}
