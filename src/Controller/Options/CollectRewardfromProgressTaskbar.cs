/*
 * Claims the reward behind one chest slot of the progress bar, queues its packs and opens the
 * chest room. A slot pays out only when it is eligible and not yet earned, and it is marked as
 * earned before anything is queued.
 */
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class CollectRewardfromProgressTaskbar : Insectopia.Controllers.Options.Option
    {
        private View.Rooms.ChestSlot chestSlot;
        public CollectRewardfromProgressTaskbar(Rectangle hitbox, View.Rooms.ChestSlot chestSlot) : base(hitbox)
        {
            this.chestSlot = chestSlot;
        }

        private void AddChestsToQueue(int amount)
        {
            // A booster amount of 0 queues one seasonal reward pack rather than nothing, while 3,
            // for example, queues three booster packs.
            if (amount == 0)
            {
                View.Rooms.ChestOpening.GetChestQueue().Add(Model.Collection.CreateSeasonalRewardPack());
                return;
            }
            for (int i = 0; i < amount; i++)
            {
                View.Rooms.ChestOpening.GetChestQueue().Add(Model.Collection.CreateBoosterPack());
            }
        }

        internal override void Perform()
        {
            int index = View.Rooms.EarnRewardsRoom.GetChestIndexFor(chestSlot);
            // Clicking an ineligible or already claimed slot does nothing, not even a sound.
            if (!(View.Rooms.EarnRewardsRoom.GetAlreadyEarned(index)) && (View.Rooms.EarnRewardsRoom.GetEligibleToEarn(index)))
            {
                View.Rooms.EarnRewardsRoom.SetAlreadyEarnedTrueAt(index);
                AddChestsToQueue(View.Rooms.EarnRewardsRoom.GetBoosterAmount(index));
                Game1.SetRoomTo(new View.Rooms.ChestOpening());
            }
        }
    }
}
