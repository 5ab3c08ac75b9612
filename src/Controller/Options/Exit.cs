using System;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class Exit : Insectopia.Controllers.Options.Option
    {
        public Exit(Rectangle hitbox) : base(hitbox) { }

        internal override void Perform()
        {
            View.Resources.click.Play();
            // Ends the process with exit code 0 right after starting the click sound.
            System.Environment.Exit(0);
        }
    }
}
