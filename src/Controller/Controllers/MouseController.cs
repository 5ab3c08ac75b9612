using Microsoft.Xna.Framework.Input;
using System.Linq;

// https://stackoverflow.com/questions/30493718/distinguish-between-mouse-click-and-mouse-hold
// needed a way to make sure that clicking and dragging weren't allowed to happen at the same time.

namespace Insectopia.Controller.Controllers
{
    /// <summary>
    /// A class from which mouse controllers can inherit.
    /// All mouse controllers have on press and release behaviors,
    /// that are implemented separately
    /// </summary>
    public abstract class MouseController
    {
        protected MouseState currentMouseState;
        internal bool gameWindowIsActive = true;
        private MouseState previousMouseState = Mouse.GetState();


        internal abstract void OnLeftPress();

        internal abstract void OnLeftHold();

        internal abstract void OnLeftRelease();

        /// <summary>
        /// Hold fires on every frame the left button is down. Press fires only on the frame it goes
        /// down, after Hold. Release fires on the frame it comes back up. Nothing fires while the
        /// window is inactive.
        /// </summary>
        internal virtual void Update()
        {
            // this will appropriately call TrySelectionOption internally, and in the right order
            currentMouseState = Mouse.GetState();
            if (gameWindowIsActive)
            {
                if (leftButtonIsPressed())
                {
                    OnLeftHold();
                    if (leftButtonWasReleased())
                    {
                        OnLeftPress();
                    }
                }
                else if (leftButtonWasPressed())
                {
                    OnLeftRelease();
                }
            }
            // This runs even while the window is inactive. A button held down on returning to the
            // window therefore reads as already pressed and does not count as a new press.
            previousMouseState = currentMouseState;
        }

        private bool leftButtonIsPressed()
        {
            return currentMouseState.LeftButton == ButtonState.Pressed;
        }

        private bool leftButtonWasReleased()
        {
            return previousMouseState.LeftButton == ButtonState.Released;
        }

        private bool leftButtonWasPressed()
        {
            return previousMouseState.LeftButton == ButtonState.Pressed;
        }

        /// <summary>
        /// This reads the live mouse state, not the one captured in Update, so within one frame it
        /// can differ from currentMouseState.
        /// </summary>
        protected Microsoft.Xna.Framework.Point Cursor()
        {
            return Microsoft.Xna.Framework.Input.Mouse.GetState().Position;
        }
    }
}
