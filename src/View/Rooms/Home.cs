/*
 * Draws the main menu: background, menu buttons, a welcome line with the username, progress
 * points, gold and rounded rating, plus a marker when reward chests are waiting. It reads the
 * static userAccount, which DeserializeAccountFrom must fill before this room is drawn or entered.
 */
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace Insectopia.View.Rooms
{
    class Home : Room
    {
        /// <summary>
        /// Shared across views; EarnRewardsRoom also reads its progress points.
        /// </summary>
        public static Account userAccount;
        public Home()
        {

        }
        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            DrawInWith(Resources.homeScreen, Layout.screen, spriteBatch);

            // Each amount is centered 100 pixels to the right of its icon's center.
            Vector2 progressPointsPosition = new Vector2(Layout.currencyIconPosition.Center.X + 100, Layout.currencyIconPosition.Center.Y);
            Vector2 goldPosition = new Vector2(Layout.goldIconPosition.Center.X + 100, Layout.goldIconPosition.Center.Y);


            DrawInWith(Resources.playRankedButton, Layout.playRankedHitbox, spriteBatch);
            DrawInWith(Resources.testDeckVSAIButton, Layout.testDeckVSAIHitbox, spriteBatch);
            // The sealed tournament and options buttons appear only when the matching AdminOptions
            // flag is set.
            if (AdminOptions.linkToSealed) DrawInWith(Resources.sealedTourneyButton, Layout.sealedTourneyHitbox, spriteBatch);
            DrawInWith(Resources.earnRewardsButton, Layout.earnRewardsHitbox, spriteBatch);
            DrawInWith(Resources.deckeditorButton, Layout.deckeditorHitbox, spriteBatch);
            if (AdminOptions.linkToOptions) DrawInWith(Resources.optionsButton, Layout.optionsHitbox, spriteBatch);
            DrawInWith(Resources.shopButton, Layout.shopHitbox, spriteBatch);
            DrawInWith(Resources.leaderboardButton, Layout.leaderboardHitbox, spriteBatch);
            DrawInWith(Resources.quitButton, Layout.quitButtonHitbox, spriteBatch);
            DrawInWith(Resources.progressPointIcon, Layout.currencyIconPosition, spriteBatch);
            DrawInWith(Resources.goldIcon, Layout.goldIconPosition, spriteBatch);
            DrawPromptWith(spriteBatch);
            TryDrawingChestIndicatorWith(spriteBatch);

            DrawTextInColoredCenteredOnWith(userAccount.progressPoints.ToString(), Resources.bigfont, Color.Black, progressPointsPosition, spriteBatch);
            DrawTextInColoredCenteredOnWith(userAccount.gold.ToString(), Resources.bigfont, Color.Black, goldPosition, spriteBatch);
            DrawTextInColoredCenteredOnWith(Math.Round(userAccount.MMR).ToString(), Resources.bigfont, Color.Black, Layout.ratingTextCenter, spriteBatch);
        }

        /// <summary>
        /// An account with an empty collection is sent to the WelcomeScreen room instead of getting
        /// the home controller.
        /// </summary>
        internal override void OnEnter()
        {
            if (userAccount.collection.Count == 0)
                Game1.SetRoomTo(new WelcomeScreen());
            else
                SetControllerTo(new HomeController());
        }

        internal static void DeserializeAccountFrom(string json) => userAccount = Game1.DeserializeFrom<Account>(json);

        void DrawPromptWith(SpriteBatch spriteBatch)
        {
            Vector2 promptPosition = new Vector2(358, 30);
            // Takes the username from Login's static credentials, so Login must have loaded them
            // first.
            string welcomeMessage = "Welcome " + Login.loginCredentials.Username;
            spriteBatch.DrawString(Resources.bigfont, welcomeMessage, promptPosition, Color.Black);

        }
        /// <summary>
        /// Relies on EarnRewardsRoom's eligibility flags, which are refreshed only while that room
        /// draws its padlocks. The marker therefore reflects the state as of the last time the
        /// rewards room was drawn.
        /// </summary>
        void TryDrawingChestIndicatorWith(SpriteBatch spriteBatch)
        {
            if (EarnRewardsRoom.UnopenedChestsAvailable())
                spriteBatch.Draw(Resources.sourceIndicator, Layout.unopenendChestIndicator, Color.White);
        }
    }
}
