/*
 * Buys reward chests for gold: one chest costs 100 and five cost 500, while ten are queued with no
 * charge. On success the chests go into the chest-opening queue and the room switches to chest
 * opening; a failed payment only plays a warning sound.
 */
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the Game1.Input.

    class CollectReward : Insectopia.Controllers.Options.Option
    {
        private readonly int amount;
        public CollectReward(Rectangle hitbox, int amount) : base(hitbox)
        {
            this.amount = amount;
        }

        private void AddChestsToQueue(int amount)
        {
            for (int i = 0; i < amount; i++)
            {
                View.Rooms.ChestOpening.GetChestQueue().Add(Model.Collection.CreateBoosterPack());
            }
        }
        internal override void Perform()
        { 
            // Any amount other than 1, 5 or 10 does nothing at all.
            if (amount == 1)
            {
                TryPaying(100);
                return;
            }
            if (amount == 5)
            {
                TryPaying(500);
                return;
            }
            if (amount == 10)
            {
                AddChestsToQueue(amount);
                View.Resources.cashier.Play();
                Game1.SetRoomTo(new View.Rooms.ChestOpening());
            }
        }
        private bool TryPaying(int price)
        { 
            // Gold equal to the price is enough; for example, 100 gold buys one chest and leaves
            // 0.
            if (View.Rooms.Home.userAccount.gold >= price)
            {
                Pay(price);
                View.Resources.cashier.Play();
                return true;
            }
            View.Resources.negativeBeeps.Play();
            return false;
        }

        private void Pay(int price)
        { 
            View.Rooms.Home.userAccount.gold -= price;
            // The reduced balance is sent to the backend before the chests are queued and the room
            // changes.
            Controllers.GameControllers.Remote.REST.UpdateOwnAccountInBackend();
            AddChestsToQueue(this.amount);
            Game1.SetRoomTo(new View.Rooms.ChestOpening());
        }
    }
}
