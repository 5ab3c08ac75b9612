/*
 * Draws the reward track: three chests per page, each with a progress-point goal, padlocks on
 * chests whose goal is not yet reached, open or closed chest sprites, and the seasonal card. All
 * progress state (current page, earned and eligible flags, chest queue) is static. It therefore
 * outlives room instances and is read and changed through the static accessors. Drawing also
 * updates state: DrawPadlocks first marks as eligible every chest whose goal the account's points
 * meet, and that flag is never cleared here.
 */
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Model.Cards;
using Insectopia.Model.Cards.OverlayCards;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.View.Rooms
{
    class EarnRewardsRoom : Room
    {
        /// <summary>
        /// Holds the three goal numbers shown on the current page; FillPages refills it on every
        /// draw.
        /// </summary>
        int[] slotOnCurrentPage = new int[3];
        /// <summary>
        /// Goal thresholds by chest index. Page 1 shows indexes 0–2 (10, 20, 30) and page 5 shows
        /// indexes 12–14 (160, 180, 230).
        /// </summary>
        List<int> slotGoals = new List<int> { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 120, 140, 160, 180, 230, 300, 420, 600, 900, 1200, 1500, 1800, 2100, 2400, 2700, 3000, 4500, 6000 };

        static Card seasonalReward = new TitanBeetle();

        static int FIRST_PAGE = 1;
        static int LAST_PAGE = 5;
        static int SEASONAL_REWARD = 0;
        /// <summary>
        /// Number of chest sprites to draw per chest index. Index 11, the right chest of page 4,
        /// holds 0, which equals SEASONAL_REWARD. DrawChests therefore skips it, and
        /// DrawSeasonalReward shows the seasonal card on page 4 instead.
        /// </summary>
        static List<int> boostersInChest = new List<int> { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1,
                                                                2, 2, 2, 2, 2, 2, 2, 3, 3, 4, 6, 10, 12};
        static int currentPage = FIRST_PAGE;
        static bool[] alreadyEarned = new bool[27];
        static bool[] eligibleToEarn = new bool[27];
        static List<List<Card>> chestqueue = new();

        internal override void OnEnter()
        {
            SetControllerTo(new EarnRewardsController());
        }

        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            DrawAtWith(Resources.earnRewardsScreen, new Vector2(0, 0), spriteBatch);
            DrawInWith(Resources.doneButton, Layout.doneButtonHitbox, spriteBatch);


            FillPages();

            DrawTextInColoredCenteredOnWith(slotOnCurrentPage[0].ToString(), Resources.giantfont, Color.White, Layout.slotCenter1, spriteBatch);
            DrawTextInColoredCenteredOnWith(slotOnCurrentPage[1].ToString(), Resources.giantfont, Color.White, Layout.slotCenter2, spriteBatch);
            DrawTextInColoredCenteredOnWith(slotOnCurrentPage[2].ToString(), Resources.giantfont, Color.White, Layout.slotCenter3, spriteBatch);
            DrawTextInColoredCenteredOnWith(Home.userAccount.progressPoints.ToString(), Resources.giantfont, Color.Black, Layout.currencyPosition, spriteBatch);
            DrawChests(spriteBatch);
            DrawSeasonalReward(spriteBatch);
            DrawPadlocks(spriteBatch);
        }
        static public Card GetSeasonalRewardCard()
        {
            return seasonalReward;
        }
        static public void SetAlreadyEarnedTrueAt(int i)
        {
            alreadyEarned[i] = true;
        }
        static public bool GetAlreadyEarned(int i)
        {
            return alreadyEarned[i];
        }
        /// <summary>
        /// Returns true at the first index where the two flags differ, so a chest that is eligible
        /// but not yet earned counts as unopened.
        /// </summary>
        static public bool UnopenedChestsAvailable()
        {
            for (int i = 0; i < alreadyEarned.Length; i++)
            {
                if (eligibleToEarn[i] != alreadyEarned[i])
                {
                    return true;
                }
            }
            return false;
        }
        static public bool GetEligibleToEarn(int i)
        {
            return eligibleToEarn[i];
        }

        /// <summary>
        /// Neither PageForward nor PageBackward checks the range. IsNotOnLastPage and
        /// IsNotOnFirstPage report whether a step would stay within FIRST_PAGE to LAST_PAGE.
        /// </summary>
        static public void PageForward()
        {
            currentPage++;
        }
        static public void PageBackward()
        {
            currentPage--;
        }
        static public int GetCurrentPage()
        {
            return currentPage;
        }
        private void FillPages()
        {
            slotOnCurrentPage[0] = slotGoals[GetChestIndexFor(ChestSlot.leftChest)];
            slotOnCurrentPage[1] = slotGoals[GetChestIndexFor(ChestSlot.middleChest)];
            slotOnCurrentPage[2] = slotGoals[GetChestIndexFor(ChestSlot.rightChest)];
        }
        private void UnlockAffordableChests()
        {
            for (int i = 0; i < eligibleToEarn.Length; i++) // the last goal has no chest
            {
                if (Home.userAccount.progressPoints >= slotGoals[i])
                {
                    eligibleToEarn[i] = true;
                }
            }
        }
        /// <summary>
        /// Runs UnlockAffordableChests before checking, so eligibility is refreshed from
        /// Home.userAccount.progressPoints on every draw. Layout.padlockPosition is indexed by the
        /// absolute chest index, not by the slot on the page.
        /// </summary>
        private void DrawPadlocks(SpriteBatch spriteBatch)
        {
            UnlockAffordableChests();

            int firstPageIndex = GetChestIndexFor(ChestSlot.leftChest);
            for (int i = firstPageIndex; i < firstPageIndex + 3; i++)
            {
                if (!eligibleToEarn[i])
                {
                    DrawInWith(Resources.padlock, Layout.padlockPosition[i], spriteBatch);
                }
            }
        }
        /// <summary>
        /// The chest index is three per page plus the slot, matching GetChestIndexFor. Each chest
        /// draws as many sprites as its booster count and shows open once earned; for example,
        /// index 25 draws ten.
        /// </summary>
        private void DrawChests(SpriteBatch spriteBatch)
        {
            for (int chestSlot = 0; chestSlot < 3; chestSlot++)
            {
                int chestIndex = 3 * (currentPage - FIRST_PAGE) + chestSlot; // chests are at indexes 0-26
                if (boostersInChest[chestIndex] != SEASONAL_REWARD)
                {
                    Texture2D chest = Resources.chestClosed;
                    if (alreadyEarned[chestIndex])
                    {
                        chest = Resources.chestOpen;
                    }
                    for (int j = 0; j < boostersInChest[chestIndex]; j++)
                    {
                        DrawInWith(chest, Layout.ChestHitboxFor(chestIndex, j), spriteBatch);
                    }
                }
            }
        }

        private void DrawSeasonalReward(SpriteBatch spriteBatch)
        {
            if (currentPage == 4)
            {
                DrawInWith(seasonalReward.GetSprite(), Layout.seasonalRewardPosition1, spriteBatch);
                DrawInWith(seasonalReward.GetSprite(), Layout.seasonalRewardPosition2, spriteBatch);
                DrawInWith(seasonalReward.GetSprite(), Layout.seasonalRewardPosition3, spriteBatch);
            }
        }

        public static List<List<Card>> GetChestQueue()
        {
            return chestqueue;
        }

        public static int GetBoosterAmount (int chestIndex)
        {
            return boostersInChest[chestIndex];
        }

        /// <summary>
        /// Three chests per page with zero-based pages: the page offset times 3, plus the slot's
        /// enum value.
        /// </summary>
        public static int GetChestIndexFor(ChestSlot chestSlot)
        {
            return (currentPage - FIRST_PAGE) * 3 + (int)chestSlot;
        }
        static internal bool IsNotOnLastPage() => currentPage < LAST_PAGE;
        static internal bool IsNotOnFirstPage() => currentPage > FIRST_PAGE;
    }
}
