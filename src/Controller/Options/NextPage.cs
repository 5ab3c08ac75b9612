/*
 * Moves the earn-rewards room one page forward and plays the card-flip sound.
 */
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class NextPage : Insectopia.Controllers.Options.Option
    {
        public NextPage(Rectangle hitbox) : base(hitbox) { }

        internal override void Perform()
        {
            View.Rooms.EarnRewardsRoom.PageForward();
            View.Resources.turnFaceUp.Play();
        }
    }
}
