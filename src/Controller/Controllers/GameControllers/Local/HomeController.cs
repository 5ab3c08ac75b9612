/*
 * Drives the home screen for player 1, listing deck loading, exit and navigation to rewards,
 * leaderboard, deck editor and shop. The two LoadDeck options carry callbacks that receive the
 * chosen Decklist: one shuffles it and opens matchmaking, the other shuffles it together with a
 * random starter deck and starts a match against the AI. Passing is never allowed and nothing is
 * drawn over the biotope.
 */
using System.Collections.Generic;
using Insectopia.Controller.Options;
using Insectopia.Controller.Options.Deckeditor;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    internal class HomeController : ReleaseController
    {
        public HomeController() : base(Game1.GetPlayer1())
        {
            
        }

        internal override List<Option> ListOptions()
        {
            return new List<Option>()
            {
                new LoadDeck(SelectForQueue, true, Layout.playRankedHitbox),
                new LoadDeck(TestAgainstAI, true, Layout.testDeckVSAIHitbox),
                new Exit(Layout.backButtonHitbox),
                new GoToEarnRewards(),
                new GoToLeaderboard(),
                new GoToDeckEditor(),
                new GoToShop()
            };
        }

        private void SelectForQueue(Decklist decklist)
        {
            // ToCardList yields a fresh list that is shuffled in place before the Matchmaking room
            // takes it.
            List<Card> cardlist = decklist.ToCardList();
            RNG.Shuffle(cardlist);
            Game1.SetRoomTo(new Matchmaking(cardlist));
        }

        private void TestAgainstAI(Decklist decklist)
        {
            List<Card> cardlist = decklist.ToCardList();
            // The AI's deck is a random starter deck, shuffled separately from the player's, and
            // the game starts at once through PlayVsAI.Perform.
            List<Card> aiCardList = Collection.GetRandomStarterDeck().ToCardList();
            RNG.Shuffle(cardlist);
            RNG.Shuffle(aiCardList);
            new PlayVsAI(cardlist, aiCardList, Layout.testDeckVSAIHitbox).Perform();
        }

        internal override bool CanPass()
        {
            return false;
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }
    }
}
