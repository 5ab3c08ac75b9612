/*
 * Handles clicks on the sealed deck configurator, where each click toggles a pool slot between
 * kept and eliminated. Slots 0 to 7 are common, 8 to 12 uncommon and 13 to 16 epic. The per-rarity
 * elimination counts live in static fields shared across instances and mirror the shared flags in
 * SealedDeckConfigurator. When exactly two slots of each rarity are eliminated, the submit button
 * builds a deck from the kept slots and gives it to player 1.
 */
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Insectopia.Model.Cards;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    internal class SealedDeckConfiguratorController : MouseController
    {
        /// <summary>
        /// Static counters that move up and down with each toggle; CanSubmit and the getters read
        /// them.
        /// </summary>
        private static int commonEliminateCount;
        private static int uncommonEliminateCount;
        private static int epicEliminateCount;

        /// <summary>
        /// Each release checks all 17 slot hitboxes and then the buttons, so a click on a slot and
        /// a submit can both be handled in the same release.
        /// </summary>
        internal override void OnLeftRelease()
        {
            //Eliminate common
            for (int i = 0; i < 8; i++)
            {
                if (SealedDeckConfigurator.sealedHitBoxList[i].Contains(Cursor()))
                {
                    if (!SealedDeckConfigurator.slotEliminated[i])
                    {
                        // Toggling keeps the count equal to the number of eliminated slots in this
                        // rarity: eliminating adds one, restoring subtracts one.
                        SealedDeckConfigurator.slotEliminated[i] = true;
                        commonEliminateCount++;
                    }
                    else
                    {
                        SealedDeckConfigurator.slotEliminated[i] = false;
                        commonEliminateCount--;
                    }
                }
            }
            //Eliminate uncommon
            for (int i = 8; i < 13; i++)
            {
                if (SealedDeckConfigurator.sealedHitBoxList[i].Contains(Cursor()))
                {
                    if (!SealedDeckConfigurator.slotEliminated[i])
                    {
                        SealedDeckConfigurator.slotEliminated[i] = true;
                        uncommonEliminateCount++;
                    }
                    else
                    {
                        SealedDeckConfigurator.slotEliminated[i] = false;
                        uncommonEliminateCount--;
                    }
                }
            }
            //Eliminate Epic
            for (int i = 13; i < 17; i++)
            {
                if (SealedDeckConfigurator.sealedHitBoxList[i].Contains(Cursor()))
                {
                    if (!SealedDeckConfigurator.slotEliminated[i])
                    {
                        SealedDeckConfigurator.slotEliminated[i] = true;
                        epicEliminateCount++;
                    }
                    else
                    {
                        SealedDeckConfigurator.slotEliminated[i] = false;
                        epicEliminateCount--;
                    }
                }
            }
            // Submit only acts when the counts are exactly two per rarity; the quit hitbox is
            // checked only when submit did not act.
            if(Layout.submitButtonPosition.Contains(Cursor()) && CanSubmit())
            {
                Game1.GetPlayer1().PopulateDeckWith(CreateUnshuffledDeck());

                // The counters are zeroed after the deck is handed over.
                commonEliminateCount = 0;
                uncommonEliminateCount = 0;
                epicEliminateCount = 0;
            }
            else if (Layout.postGameQuitButtonHitbox.Contains(Cursor()))
            {
                Quit();
            }
        }

        private void Quit()
        {
        }

        public static bool CanSubmit()
        {
            // Exactly two per rarity is required; one or three eliminated commons both fail.
            if(commonEliminateCount == 2 && uncommonEliminateCount == 2 && epicEliminateCount == 2)
            {
                return true;
            }
            return false;
        }

        public static int GetCommonEliminateCount()
        {
            return commonEliminateCount;
        }

        public static int GetUncommonEliminateCount()
        {
            return uncommonEliminateCount;
        }
        public static int GetEpicEliminateCount()
        {
            return epicEliminateCount;
        }

        public static bool GetSlotEliminated(int i )
        {
            return SealedDeckConfigurator.slotEliminated[i];
        }

        public static List<bool> GetSlotEliminationList()
        {
            // Returns the shared list itself, so callers see and can change the same flags.
            return SealedDeckConfigurator.slotEliminated;
        }

        /// <summary>
        /// Builds a deck from kept slots: 4 copies of each common, 3 of each uncommon and 1 of each
        /// epic. With two of each rarity eliminated that is 6×4 + 3×3 + 2×1 = 35 cards, in slot
        /// order.
        /// </summary>
        public static List<Card> CreateUnshuffledDeck()
        {
            var pool = SealedDeckConfigurator.GetSealedPool();
            var deckList = new List<Card>();
            
            for (int i = 0; i < 8; i++)
            {
                int amount = 0;
                if (GetSlotEliminated(i)) continue;
                // Each pool entry is a function called once per copy, so every copy comes from a
                // separate call.
                var function = pool[i];
                while (amount < 4)
                {
                    deckList.Add(function());
                    amount++;
                }
            }
            for (int i = 8; i < 13; i++)
            {
                int amount = 0;
                if (GetSlotEliminated(i)) continue;
                var function = pool[i];
                while (amount < 3)
                {
                    deckList.Add(function());
                    amount++;
                }
            }
            for (int i = 13; i < 17; i++)
            {
                int amount = 0;
                if (GetSlotEliminated(i)) continue;
                var function = pool[i];
                while (amount < 1)
                {
                    deckList.Add(function());
                    amount++;
                }
            }
            
            return deckList;
        }

        internal override void OnLeftHold()
        {
        }

        internal override void OnLeftPress()
        {
        }
    }
}
