using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class PreviousPage : Insectopia.Controllers.Options.Option
    {
        public PreviousPage(Rectangle hitbox) : base(hitbox) { }

        internal override void Perform()
        {
            // Going back is blocked once the page is 1 or lower, so page 1 is the first page. No
            // sound is played.
            if (View.Rooms.EarnRewardsRoom.GetCurrentPage() > 1)
            {
                View.Rooms.EarnRewardsRoom.PageBackward();
            } 
        }
    }
}
