/*
 * The Next Chest button credits the cards and gold of the chest on screen. Then, if more chests
 * wait in the queue, it hides the three slots and opens the next one.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class NextChest : Insectopia.Controllers.Options.Option
    {
        private List<List<Card>> chestQueue;
        public NextChest() : base(View.Layout.nextChestButtonHitbox) { }


        internal override void Perform()
        {
            View.Rooms.ChestOpening.possessionAmount = new List<int?>();
            View.Rooms.ChestOpening.GainCards();
            View.Rooms.ChestOpening.GainGold();
            chestQueue = View.Rooms.ChestOpening.GetChestQueue();
            // With an empty queue the gains still happen, but no new chest opens.
            if (chestQueue.Count > 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    View.Rooms.ChestOpening.SetIsRevealedFalse(i);
                }
                View.Rooms.ChestOpening.OpenChestAndDetermineGold();
                View.Resources.nextChest.Play();
            }
            // These resets run whether or not a chest was opened.
            View.Rooms.ChestOpening.isFirstCopy = new List<bool>() { false, false, false };
            View.Rooms.ChestOpening.GetCardPossesionAmount();
        }
    }
}
