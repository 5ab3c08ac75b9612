/*
 * Welcome screen that stretches its background over the whole screen, draws a closed chest in the
 * present button's box, and hands input to a WelcomeScreenController on entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Model.Cards;

namespace Insectopia.View.Rooms;

internal class WelcomeScreen : Room
{
    internal override void DrawWith(SpriteBatch spriteBatch)
    {
        DrawInWith(Resources.welcomeScreen, Layout.screen, spriteBatch);
        DrawInWith(Resources.chestClosed, Layout.presentButtonHitbox, spriteBatch);
    }

    internal override void OnEnter()
    {
        SetControllerTo(new WelcomeScreenController());
    }

}
