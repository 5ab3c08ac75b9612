/*
 * Base class for clickable buttons. A click plays the shared click sound and then runs the
 * subclass's OnClick, and the view can ask on each frame which of three textures to draw for the
 * current mouse state.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Insectopia.Controller.Options
{
    abstract class Button : Insectopia.Controllers.Options.Option
    {
        public Button(Rectangle hitbox) : base(hitbox) { }
        
        protected abstract void OnClick();
        protected abstract Texture2D DefaultAppearance();
        protected abstract Texture2D WhileHovering();
        protected abstract Texture2D WhilePressedDown();

        internal override void Perform()
        {
            View.Resources.click.Play();
            OnClick();
        }

        /// <summary>
        /// Pressed only counts while the cursor is inside the hitbox; for example, holding the left
        /// button down outside it still gives the default image.
        /// </summary>
        internal Texture2D currentImageBasedOn(MouseState mouseState)
        {
            if (hitbox.Contains(mouseState.Position))
            {
                if (mouseState.LeftButton == ButtonState.Pressed)
                {
                    return this.WhilePressedDown();
                }
                return this.WhileHovering();
            }
            return this.DefaultAppearance();
        }
    }
}
