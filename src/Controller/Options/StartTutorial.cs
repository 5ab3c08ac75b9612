/*
 * Starts the tutorial through Game1 when the tutorial button is clicked.
 */
using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Options
{
    class StartTutorial : Option
    {
        public StartTutorial() : base(Layout.tutorialHitbox)
        {
        }

        internal override void Perform()
        {
            Game1.StartTutorial();
        }
    }
}
