/*
 * Handles the Back button: it plays a click, then sends a logged-in user towards Home and anyone
 * without an account to the Title room. When the chest queue is empty, it first hides all three
 * card slots of the chest screen before it changes rooms.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class Back : Insectopia.Controllers.Options.Option
    {
        private List<List<Card>> chestQueue;
        public Back(Rectangle hitbox) : base(hitbox) { }

        internal override void Perform()
        {
            View.Resources.click.Play();
            // A null userAccount means nobody is logged in, so the user is sent to the title
            // screen.
            if (View.Rooms.Home.userAccount != null)
            {
                chestQueue = View.Rooms.ChestOpening.GetChestQueue();
                if (chestQueue.Count == 0)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        View.Rooms.ChestOpening.SetIsRevealedFalse(i);
                    }
                    Game1.SetRoomTo(new View.Rooms.EarnRewardsRoom());
                }
                Game1.SetRoomTo(new View.Rooms.Home());
            }
            else
            {
                Game1.SetRoomTo(new View.Rooms.Title());
            }
        }
    }
}
