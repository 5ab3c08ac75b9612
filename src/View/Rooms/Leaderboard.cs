/*
 * Fetches every user's rating from the server, sorts them highest first, and shows them a page at
 * a time. The first page holds Layout.NAMES_ON_FIRST_PAGE names on its own background; later pages
 * hold NAMES_ON_SUBSEQUENT_PAGES each. OnEnter rebuilds the static list and resets to page 0. The
 * page buttons are drawn only when CanPageUp or CanPageDown allow a move, while PageUp and
 * PageDown change the static page without checks.
 */
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;

namespace Insectopia.View.Rooms
{
    class Leaderboard : Room, IComparer<KeyValuePair<string, double>>
    {

        private static int currentPage;
        private static List<KeyValuePair<string, double>> userRatings = new List<KeyValuePair<string, double>>();

        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            DrawBackgroundWith(spriteBatch);
            DrawUsersWith(spriteBatch);
            TryDrawingButtonsWith(spriteBatch);
        }
        internal override void OnEnter() // Fills list with userRatings and sets controller
        {
            userRatings = new List<KeyValuePair<string, double>>();
            currentPage = 0;
            // The reply alternates usernames and account JSON, separated by semicolons. The loop
            // reads them in pairs and ignores a trailing unpaired entry, such as the empty piece
            // after a final semicolon.
            string[] entries = REST.GET("leaderboard.php").Split(";");
            for (int i = 0; i + 1 < entries.Length; i += 2)
            {
                string username = entries[i];
                Account userAccount = Game1.DeserializeFrom<Account>(entries[i + 1]);
                userRatings.Add(new KeyValuePair<string, double>(username, userAccount.MMR));
            }
            // Uses this instance's Compare, which orders entries by rating, highest first.
            userRatings.Sort(new Comparison<KeyValuePair<string, double>>(Compare));
            SetControllerTo(new LeaderboardController());
        }
        private static void DrawBackgroundWith(SpriteBatch spriteBatch)
        {
            if (currentPage == 0)
            {
                DrawInWith(Resources.leaderboardFirstPage, Layout.screen, spriteBatch);
            }
            else
            {
                DrawInWith(Resources.leaderboardSubsequentPage, Layout.screen, spriteBatch);
            }
        }
        private static void DrawUsersWith(SpriteBatch spriteBatch)
        {
            if (currentPage == 0)
            {
                DrawFirstPageUsersWith(spriteBatch);
            }
            else // pages that are not the first
            {
                DrawSubsequentPageUsersWith(spriteBatch);
            }
        }
        private static void DrawFirstPageUsersWith(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < userRatings.Count && i < Layout.NAMES_ON_FIRST_PAGE; i++)
            {
                DrawAtWith(userRatings[i], Layout.firstPageUserYs[i], spriteBatch);
            }
        }
        private static void DrawSubsequentPageUsersWith(SpriteBatch spriteBatch)
        {
            // Skips the first page's names, then any earlier later pages: page 2 starts right
            // after NAMES_ON_FIRST_PAGE plus one later page's count.
            int firstUserIndex = Layout.NAMES_ON_FIRST_PAGE + (currentPage - 1) * Layout.NAMES_ON_SUBSEQUENT_PAGES;
            for (int i = firstUserIndex; i < userRatings.Count && i < firstUserIndex + Layout.NAMES_ON_SUBSEQUENT_PAGES; i++)
            {
                DrawAtWith(userRatings[i], Layout.subsequentPageUserYs[i - firstUserIndex], spriteBatch);
            }
        }

        /// <summary>
        /// Name and rating share the row's y coordinate and sit in fixed x columns taken from
        /// Layout.
        /// </summary>
        private static void DrawAtWith(KeyValuePair<string, double> user, int y, SpriteBatch spriteBatch)
        {
            Vector2 namePosition = new Vector2(Layout.nameX, y);
            Vector2 ratingPosition = new Vector2(Layout.ratingX, y);
            string name = user.Key;
            // The rating is truncated toward zero rather than rounded, unlike on the Home screen.
            string rating = ((int)user.Value).ToString();
            DrawTextAtInWith(name, namePosition, Resources.bigfont, spriteBatch);
            DrawTextAtInWith(rating, ratingPosition, Resources.bigfont, spriteBatch);
        }

        /// <summary>
        /// True while another page follows; with only one page it is false on page 0.
        /// </summary>
        static internal bool CanPageDown()
        {
            if (currentPage + 1 < PagesNeeded())
            {
                return true;
            }
            return false;
        }
        static internal bool CanPageUp()
        {
            if (currentPage > 0)
            {
                return true;
            }
            return false;
        }
        static internal void PageDown()
        {
            currentPage++;
        }
        static internal void PageUp()
        {
            currentPage--;
        }
        private static void TryDrawingButtonsWith(SpriteBatch spriteBatch)
        {

            if (CanPageDown())
            {
                DrawInWith(Resources.pageDownButton, Layout.pageDownHitbox, spriteBatch);
            }
            if (CanPageUp())
            {
                DrawInWith(Resources.pageUpButton, Layout.pageUpHitbox, spriteBatch);
            }
            DrawInWith(Resources.quitButton, Layout.quitButtonHitbox, spriteBatch);
        }

        /// <summary>
        /// Returns 1 when x has the lower rating, so higher ratings sort first. Equal ratings
        /// compare as 0, and because List.Sort is unstable, tied entries may end up in either
        /// order.
        /// </summary>
        public int Compare(KeyValuePair<string, double> x, KeyValuePair<string, double> y)
        {
            if (x.Value < y.Value)
            {
                return 1;
            }
            if (x.Value > y.Value)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Always at least one page, plus enough later pages for the remaining users, rounding up.
        /// With 3 names on the first page and 10 on later ones, 25 users leave 22, which is 2 full
        /// pages plus a remainder, so 4 pages.
        /// </summary>
        private static int PagesNeeded()
        {
            int pagesNeeded = 1;
            if (userRatings.Count > Layout.NAMES_ON_FIRST_PAGE)
            {
                int usersReachedBySubsequentPages = (userRatings.Count - Layout.NAMES_ON_FIRST_PAGE);
                pagesNeeded += usersReachedBySubsequentPages / Layout.NAMES_ON_SUBSEQUENT_PAGES;
                if (usersReachedBySubsequentPages % Layout.NAMES_ON_SUBSEQUENT_PAGES > 0)
                    pagesNeeded++; // If there is a remainder, there must be another page.
            }
            return pagesNeeded;
        }
    }
}
