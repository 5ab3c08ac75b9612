/*
 * Base for every screen. A room holds at most one mouse controller, usually set in OnEnter, and
 * Update forwards each tick to it, while subclasses paint themselves in DrawWith. The protected
 * static helpers draw a texture at a point or stretched into a box, and draw text centered on a
 * point in white, light green or a given color.
 */
using Insectopia.Controller.Controllers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.View.Rooms
{
    internal abstract class Room
    {
        /// <summary>
        /// Null until SetControllerTo runs, so Update and SetControllerActivityTo do nothing before
        /// then.
        /// </summary>
        protected MouseController? controller;     
        internal abstract void DrawWith(SpriteBatch spriteBatch);
        internal abstract void OnEnter();

        internal Room()
        {
            
        }
        internal void SetControllerTo(MouseController controller)
        {
            this.controller = controller;
        }
        internal virtual void Update()
        {
            controller?.Update();
        }

        /// <summary>
        /// Draws the texture at its own size from a top-left point, whereas DrawInWith scales it to
        /// fill the box.
        /// </summary>
        protected static void DrawAtWith(Texture2D sprite, Vector2 position, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(sprite, position, Color.White);
        }

        protected static void DrawInWith(Texture2D sprite, Rectangle boundingBox, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(sprite, boundingBox, Color.White);
        }

        protected static void DrawTextInCenteredOnWith(string text, SpriteFont font, Vector2 center, SpriteBatch spriteBatch)
        {
            DrawTextInColoredCenteredOnWith(text, font, Color.White, center, spriteBatch);
        }

        protected static void DrawTextInCenteredOnWith(string text, SpriteFont font, Point center, SpriteBatch spriteBatch)
        {
            DrawTextInColoredCenteredOnWith(text, font, Color.White, new Vector2(center.X, center.Y), spriteBatch);
        }

        protected static void DrawGreenTextInCenteredOnWith(string text, SpriteFont font, Point center, SpriteBatch spriteBatch)
        {
            DrawTextInColoredCenteredOnWith(text, font, Color.LightGreen, new Vector2(center.X, center.Y), spriteBatch);
        }

        protected static void DrawTextInColoredCenteredOnWith(string text, SpriteFont font, Color color, Vector2 center, SpriteBatch spriteBatch)
        {
            // Centering subtracts half the measured size, so a 100 by 20 string centered on (400,
            // 300) is drawn from (350, 290).
            Vector2 textDimensions = font.MeasureString(text);
            Vector2 textPosition = new Vector2(center.X - textDimensions.X / 2, center.Y - textDimensions.Y / 2);
            spriteBatch.DrawString(font, text, textPosition, color);
        }

        protected static void DrawTextInColoredCenteredOnWith(string text, SpriteFont font, Color color, Point center, SpriteBatch spriteBatch)
        {
            DrawTextInColoredCenteredOnWith(text, font, color, new Vector2(center.X, center.Y), spriteBatch);
        }

        protected static void DrawTextAtInWith(string text, Vector2 position, SpriteFont font, SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(font, text, position, Color.White);
        }

        internal virtual void OnLeave()
        {
            //nothing to do by default
        }

        internal MouseController? CurrentController()
        {
            return controller;
        }

        /// <summary>
        /// Passes the window's focus state to the controller. A room without a controller ignores
        /// the call.
        /// </summary>
        internal void SetControllerActivityTo(bool gameWindowIsActive)
        {
            if(controller != null) controller.gameWindowIsActive = gameWindowIsActive;
        }
    }
}
