/*
 * Reveals the first of the chest's three card slots, index 0, when its booster position is
 * clicked, and plays the card-flip sound.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class OpenCardSlot1 : Insectopia.Controllers.Options.Option
    {
        private List<bool> isRevealed;

        public OpenCardSlot1() : base(View.Layout.boosterPosition[0]) { }


        internal override void Perform()
        {
            isRevealed = View.Rooms.ChestOpening.GetIsRevealed();
            View.Rooms.ChestOpening.SetIsRevealedTrue(0);
            View.Resources.turnFaceUp.Play();

        }
    }
}
