/*
 * Shows the matchmaking screen with a quit button and, on entry, hands the shuffled deck it was
 * built with to a QueueingController.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.View.Rooms
{
    class Matchmaking : Room
    {
        /// <summary>
        /// Stored as given and passed to the controller unchanged; this room does not otherwise use
        /// it.
        /// </summary>
        List<Card> shuffledDeck;
        internal Matchmaking(List<Card> shuffledDeck)
        {
            this.shuffledDeck = shuffledDeck;
        }

        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Resources.matchMaking, Layout.screen, Color.White);
            DrawInWith(Resources.quitButton, Layout.quitButtonHitbox, spriteBatch);
        }

        internal override void OnEnter()
        {
            SetControllerTo(new QueueingController(shuffledDeck));
        }
    }
}
