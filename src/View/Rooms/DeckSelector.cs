/*
 * Lists every deck file in the decks folder as a grid of icons, marks decks that break the size or
 * copy limits, and shows the name, card count and card sprites of whichever deck the mouse is
 * over. OnEnter loads the decks into the decks list and hands that same list, with the validity
 * flag and callback, to a SelectDeck controller. DrawWith then redraws everything from that list
 * each frame. Hitboxes come from CoordinatesOfDeck plus Layout, so drawing and hover tests agree
 * on where each deck sits.
 */
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO;
using Microsoft.Xna.Framework.Input;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using System.Linq;


namespace Insectopia.View.Rooms
{
    class DeckSelector : Room
    {
        /// <summary>
        /// These are static but not readonly. The two messages below are built from their values
        /// once, when the type is initialized, so changing them later does not update the messages.
        /// </summary>
        internal static byte DECK_SIZE = 30;
        internal static byte MAX_COPIES = 3;
        static string ILLEGAL_DECK_SIZE = "must have " + DECK_SIZE + " cards";
        static string TOO_MANY_COPIES = "max. " + MAX_COPIES + " of each card";

        /// <summary>
        /// Passed unchanged to the SelectDeck controller together with checkValidity; this class
        /// only stores them.
        /// </summary>
        Action<Decklist> toDoWith;
        bool checkValidity;
        List<Decklist> decks = new List<Decklist>();

        internal DeckSelector(Action<Decklist> toDoWith, bool checkValidity)
        {
            this.toDoWith = toDoWith;
            this.checkValidity = checkValidity;
        }

        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            DrawBackgroundWith(spriteBatch);
            DrawDecksWith(spriteBatch);
            DrawButtonsWith(spriteBatch);
            TryShowingCurrentDeckWith(spriteBatch);
        }

        internal override void OnEnter()
        {
            LoadDecks();
            Game1.SetControllerTo(new SelectDeck(decks, checkValidity, toDoWith));
        }

        void DrawBackgroundWith(SpriteBatch spriteBatch)
            => DrawInWith(Resources.deckEditorBackground, Layout.screen, spriteBatch);

        void DrawDecksWith(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < decks.Count; i++)
                DrawDeckWith(i, spriteBatch);
        }

        void DrawDeckWith(int deckIndex, SpriteBatch spriteBatch)
        {
            CoordinatesOfDeck(deckIndex, out int row, out int column);
            Rectangle decksHitbox = Layout.deckIconHitboxAt(row, column);

            DrawInWith(Resources.deckIcon, decksHitbox, spriteBatch);
            Point textboxCenter = decksHitbox.Location + Layout.relativeTextBoxCenter;
            DrawTextInCenteredOnWith(decks[deckIndex].name, Resources.font, textboxCenter, spriteBatch);
            TryExplainingInvalidityOfDeckInWith(deckIndex, decksHitbox, spriteBatch);
        }

        /// <summary>
        /// Maps a flat index to a grid cell row by row: with Layout.decksInARow of 4, index 6 gives
        /// row 1, column 2.
        /// </summary>
        internal static void CoordinatesOfDeck(int deckIndex, out int row, out int column)
        {
            row = deckIndex / Layout.decksInARow;
            column = deckIndex % Layout.decksInARow;
        }

        /// <summary>
        /// Size is checked first, so a deck that breaks both rules shows only the size message. A
        /// deck that passes both checks gets no extra text.
        /// </summary>
        void TryExplainingInvalidityOfDeckInWith(int deckIndex, Rectangle destination, SpriteBatch spriteBatch)
        {
            Decklist deck = decks[deckIndex];
            if (!SelectDeck.IsOfLegalSize(deck))
                DrawTextInColoredCenteredOnWith(ILLEGAL_DECK_SIZE, Resources.font, Color.Red, destination.Center, spriteBatch);
            else if (!SelectDeck.NotTooManyCopiesOfAnyCardIn(deck))
                DrawTextInColoredCenteredOnWith(TOO_MANY_COPIES, Resources.font, Color.Red, destination.Center, spriteBatch);
        }

        void DrawButtonsWith(SpriteBatch spriteBatch)
            => DrawInWith(Resources.quitButton, Layout.quitButtonHitbox, spriteBatch);

        /// <summary>
        /// Hit-tests the current mouse position against every deck icon each frame. Only a deck
        /// whose icon contains the pointer gets its info and cards drawn.
        /// </summary>
        void TryShowingCurrentDeckWith(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < decks.Count; i++)
            {
                CoordinatesOfDeck(i, out int row, out int column);
                Rectangle deckIconHitbox = Layout.deckIconHitboxAt(row, column);

                if (deckIconHitbox.Contains(Mouse.GetState().Position))
                {
                    var current = decks[i];
                    DrawDeckInfoForWith(current, spriteBatch);
                    DrawCardsInWith(current, spriteBatch);
                }
            }
        }

        void DrawDeckInfoForWith(Decklist decklist, SpriteBatch spriteBatch)
        {
            DrawInWith(Resources.textbox, Layout.deckInfoBox, spriteBatch);
            DrawTextInCenteredOnWith(decklist.name + " (" + CardsIn(decklist) + "/" + DECK_SIZE + ")", Resources.font, Layout.deckInfoBox.Center, spriteBatch);
        }

        /// <summary>
        /// Counts copies, not distinct entries: items with amounts 2 and 3 give 5.
        /// </summary>
        int CardsIn(Decklist decklist)
        {
            int cardsSoFar = 0;

            for (int sourceIndex = 0; sourceIndex < decklist.cards.Count; sourceIndex++)
                cardsSoFar += decklist.cards[sourceIndex].amount;

            return cardsSoFar;
        }

        /// <summary>
        /// Draws one sprite per copy, so slots run from 0 up to the total count. CardsIn is
        /// recomputed on each loop test.
        /// </summary>
        void DrawCardsInWith(Decklist decklist, SpriteBatch spriteBatch)
        {
            for (int slotIndex = 0; slotIndex < CardsIn(decklist); slotIndex++)
            {
                var spriteInSlot = CardInSlotOf(slotIndex, decklist).GetSprite();
                DrawInWith(spriteInSlot, Layout.HitboxForDeckListSlot(slotIndex), spriteBatch);
            }
        }

        /// <summary>
        /// Resolves the slot to its collection item, then calls the factory stored in
        /// Collection.allCards under that item's collectors number, producing a fresh Card to take
        /// the sprite from.
        /// </summary>
        internal Card CardInSlotOf(int slotIndex, Decklist decklist)
        {
            CollectionItem collectionItem = CollectionItemInAtDeckSlot(decklist, slotIndex);
            return Collection.allCards[collectionItem.collectorsNumber]();
        }

        /// <summary>
        /// Walks the list as if every copy had its own slot: for items A×2 then B×3, slots 0–1
        /// return A and slots 2–4 return B. A slot at or past the total count falls through to
        /// null.
        /// </summary>
        internal CollectionItem CollectionItemInAtDeckSlot(Decklist decklist, int slotIndex)
        {
            int slotsUsedUpSoFar = 0;

            for (int sourceIndex = 0; sourceIndex < decklist.cards.Count; sourceIndex++)
            {
                for (int slot = 0; slot < decklist.cards[sourceIndex].amount; slot++)
                {
                    if (slotsUsedUpSoFar == slotIndex)
                        return decklist.cards[sourceIndex]; // This is the card you are looking for.
                    slotsUsedUpSoFar++;
                }
            }

            return null; // This is not the card you are looking for.
        }

        /// <summary>
        /// Reads every file in the relative decks directory in enumeration order, which also fixes
        /// each deck's position in the grid. The deck name comes from the file name and overwrites
        /// whatever the JSON held.
        /// </summary>
        void LoadDecks()
        {
            foreach (var filePath in Directory.EnumerateFiles(@"decks"))
            {
                string deckName = DeckNameFromPath(filePath);
                Decklist deck = Game1.DeserializeFrom<Decklist>(File.ReadAllText(filePath));
                deck.name = deckName;
                decks.Add(deck);
            }
        }

        /// <summary>
        /// Keeps the last path segment, splitting on either separator, then takes the text before
        /// its first dot: decks/Big.Bugs.json gives Big.
        /// </summary>
        string DeckNameFromPath(string filePath) => filePath.Split('\\', '/')[^1].Split('.')[0];

    }
}
