/*
 * Shows a grid of decklists for player 1 to choose from and hands the chosen one to the Action
 * given at construction. Alongside a button back to the main menu, each decklist gets a
 * SelectDeckOption at grid coordinates derived from its index. When validity checking is on, decks
 * of the wrong size or with too many copies of a card are left out. The two rule checks are
 * static, so they can also be used without an instance.
 */
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options;
using Insectopia.Controller.Options.Deckeditor;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    /// <summary>
    /// This controller can be used select a decklist.
    /// A deckListController must to what to do with the decklist.
    /// </summary>
    internal class SelectDeck : ReleaseController
    {
        /// <summary>
        /// Callback run with the chosen Decklist, such as queuing or starting a test game.
        /// </summary>
        private Action<Decklist> toDoWith;

        private List<Decklist> decklists;

        private bool checkValidity;

        public SelectDeck(List<Decklist> decklists, bool checkValidity, Action<Decklist> toDoWith) : base(Game1.GetPlayer1())
        {
            this.toDoWith = toDoWith;
            this.checkValidity = checkValidity;
            this.decklists = decklists;
        }

        internal override List<Option> ListOptions()
        {
            var options = new List<Option>() 
                {
                    new GoToMainMenu(Layout.quitButtonHitbox)
                };

            // Coordinates come from the deck's index in the full list, so a skipped invalid deck
            // leaves its grid cell empty rather than shifting later decks.
            for (int i = 0; i < decklists.Count; i++)
            {
                var decklist = decklists[i];
                if (checkValidity && !IsValid(decklist)) continue;
                DeckSelector.CoordinatesOfDeck(i, out int x, out int y);
                options.Add(new SelectDeckOption(Layout.deckIconHitboxAt(x, y), decklists[i], toDoWith));
            }

            return options;
        }
        private bool IsValid(Decklist decklist)
        {
            return IsOfLegalSize(decklist) && NotTooManyCopiesOfAnyCardIn(decklist);
        }
        /// <summary>
        /// Sums the amounts in every entry, returning false early once the sum passes DECK_SIZE;
        /// only an exact match counts as legal.
        /// </summary>
        internal static bool IsOfLegalSize(Decklist decklist)
        {
            var cardcount = 0;
            for (int i = 0; i < decklist.cards.Count; i++)
            {
                cardcount += decklist.cards[i].amount;
                if (cardcount > DeckSelector.DECK_SIZE)
                {
                    return false;
                }
            }

            if (cardcount == DeckSelector.DECK_SIZE)
            {
                return true;
            }
            return false;
        }
        internal static bool NotTooManyCopiesOfAnyCardIn(Decklist decklist)
        {
            // For each entry i, adds the amounts of every entry from i onward with the same
            // collectors number, so repeated entries of one card are summed. For entries A×2, B×1,
            // A×3, the check at i=0 counts 5 copies of A and fails if MAX_COPIES is below 5.
            for (int i = 0; i < decklist.cards.Count; i++)
            {
                var copyCount = 0;
                for (int j = i; j < decklist.cards.Count; j++)
                {
                    if (decklist.cards[j].collectorsNumber == decklist.cards[i].collectorsNumber)
                    {
                        copyCount += decklist.cards[j].amount;
                    }
                }
                if (copyCount > DeckSelector.MAX_COPIES)
                {
                    return false;
                }
            }

            return true;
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
