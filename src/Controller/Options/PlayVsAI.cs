/*
 * Starts a match against the computer with two decks shuffled beforehand. A coin flip picks who
 * starts, then the game is set up with both decks and the battle room opens.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class PlayVsAI : Insectopia.Controllers.Options.Option
    {
        private Decklist? decklist;
        private List<Card> userDeckShuffled;
        private List<Card> botDeckShuffled;

        /// <summary>
        /// Either deck may be null; both are passed on to game setup unchanged.
        /// </summary>
        public PlayVsAI(List<Card>? userDeckShuffled, List<Card>? botDeckShuffled, Rectangle hitbox) : base(hitbox)
        {
            this.userDeckShuffled = userDeckShuffled;
            this.botDeckShuffled = botDeckShuffled;
        }

        internal override void Perform()
        {
            // The starting player is fixed before SetupGameVsAI runs.
            FlipForStartingPlayer();
            StartGameVsAI();
        }

        private void FlipForStartingPlayer()
        {
            if (Model.RNG.CoinFlip())
            {
                Game1.Player1WillStart();
            }
            else
            {
                Game1.Player2WillStart();
            }
        }

        private void StartGameVsAI()
        { 
            Game1.SetupGameVsAI(userDeckShuffled, botDeckShuffled);
            Game1.SetRoomTo(new View.Rooms.Battle(null));
        }
    }
}
