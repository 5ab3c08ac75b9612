/*
 * Reveals the second of the chest's three card slots, index 1, when its booster position is
 * clicked, and plays the card-flip sound.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace Insectopia.Controller.Options
{
    class OpenCardSlot2 : Insectopia.Controllers.Options.Option
    {
        private List<bool> isRevealed;

        public OpenCardSlot2() : base(View.Layout.boosterPosition[1]) { }


        internal override void Perform()
        {
            isRevealed = View.Rooms.ChestOpening.GetIsRevealed();
            View.Rooms.ChestOpening.SetIsRevealedTrue(1);
            View.Resources.turnFaceUp.Play();
        }
    }
}
