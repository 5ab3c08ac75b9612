using System.Collections.Generic;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class BackToEarnRewardsIfChestsAreAvailable : Insectopia.Controllers.Options.Option
    {
        private List<List<Card>> chestQueue;
        public BackToEarnRewardsIfChestsAreAvailable(Rectangle hitbox) : base(hitbox) { }

        internal override void Perform()
        {
            View.Resources.click.Play();
            // Reset possession counts and first-copy flags for the three slots. Then grant the
            // current chest's cards and gold before leaving the room.
            View.Rooms.ChestOpening.possessionAmount = new List<int?>();
            View.Rooms.ChestOpening.isFirstCopy = new List<bool>() { false, false, false };
            View.Rooms.ChestOpening.GainCards();
            View.Rooms.ChestOpening.GainGold();
            if (View.Rooms.Home.userAccount != null)
            {
                chestQueue = View.Rooms.ChestOpening.GetChestQueue();
                // No chests left in the queue: hide all three slots again and go to the rewards
                // room.
                if (chestQueue.Count == 0)
                {
                    
                    // We are just afterwards about to open their last chest.
                    // First set their last chest to non-revealed.
                    // And set their rewardsRoom as controller so that their clicks are logged in that room.
                    for (int i = 0; i < 3; i++) 
                    {
                        View.Rooms.ChestOpening.SetIsRevealedFalse(i);
                    }
                    Game1.SetRoomTo(new View.Rooms.EarnRewardsRoom());
                    // This return keeps the Home switch below from replacing the rewards room.
                    return;
                }
                // Chests are still queued. Stay in the rewards room while unopened chests exist,
                // otherwise go Home.
                if (View.Rooms.EarnRewardsRoom.UnopenedChestsAvailable())
                { 
                    Game1.SetRoomTo(new View.Rooms.EarnRewardsRoom());
                    return;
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
