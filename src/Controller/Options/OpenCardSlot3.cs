/*
 * Reveals the third of the chest's three card slots, index 2, when its booster position is
 * clicked, and plays the card-flip sound.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class OpenCardSlot3 : Insectopia.Controllers.Options.Option
    {
        private List<bool> isRevealed;

        public OpenCardSlot3() : base(View.Layout.boosterPosition[2]) { }


        internal override void Perform()
        {
            isRevealed = View.Rooms.ChestOpening.GetIsRevealed();
            View.Rooms.ChestOpening.SetIsRevealedTrue(2);
            View.Resources.turnFaceUp.Play();
        }
    }
}
