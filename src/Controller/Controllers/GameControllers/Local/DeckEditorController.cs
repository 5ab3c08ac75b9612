/*
 * Builds the clickable options for the deck-editing room. These are a quit button, one add option
 * per collection slot on the current binder page that still has copies left, one remove option per
 * card in the deck, and the new, save, load, colour-filter, rarity-filter and page buttons. The
 * list is rebuilt from the editor's current state on each ListOptions call, so it follows filter
 * and page changes. Loading goes through the DeckLoading callback, which switches back to the
 * editor room before the decklist is applied.
 */
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options.Deckeditor;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    class DeckEditorController : ReleaseController
    {
        DeckEditor deckEditor;

        /// <summary>
        /// Deck editing is bound to player one through the base constructor.
        /// </summary>
        public DeckEditorController(DeckEditor deckEditor) : base(Game1.GetPlayer1())
        {
            this.deckEditor = deckEditor;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new()
            {
                new Options.GoToMainMenu(Layout.quitButtonHitbox),
            };
            AddCardAddingOptionsTo(options);
            AddCardRemovingOptionsTo(options);
            AddButtonsTo(options);
            return options;
        }

        void AddCardAddingOptionsTo(List<Option> options)
        {
            for (int rowOnScreen = 0; rowOnScreen < Layout.collectionRows; rowOnScreen++)
            {
                for (int columnOnScreen = 0; columnOnScreen < Layout.collectionColumns; columnOnScreen++)
                {
                    // A null item means this screen slot holds no card, for example past the end
                    // of a filtered collection.
                    CollectionItem? collectionItem = deckEditor.CollectionItemAt(rowOnScreen, columnOnScreen);
                    bool thereIsACard = collectionItem != null;
                    // A slot whose amount is zero or below gets no add option, since no copies are
                    // left to put into the deck.
                    bool noCardsLeftToAdd = thereIsACard && collectionItem!.amount <= 0;
                    if (thereIsACard && !noCardsLeftToAdd)
                    {
                        // The screen row and column are turned into the card's index in the whole
                        // collection, which is what AddToDeck works with.
                        int indexInCollection = deckEditor.CollectionIndexAt(rowOnScreen, columnOnScreen);
                        options.Add(new Options.Deckeditor.AddToDeck(deckEditor, indexInCollection));
                    }
                }
            }
        }

        void AddCardRemovingOptionsTo(List<Option> options)
        {
            // For a deck of 3 cards this adds remove options for indices 2, 1 and 0, in that
            // order.
            for (int i = deckEditor.DeckSize() - 1; i >= 0; i--) // has to count downwards to avoid bugs
                options.Add(new Options.Deckeditor.RemoveFromDeck(deckEditor, i));
        }

        void AddButtonsTo(List<Option> options)
        {
            options.Add(new Options.Deckeditor.NewDeck(deckEditor));
            options.Add(new Options.Deckeditor.SaveDeck(deckEditor));
            // DeckLoading is passed as the callback, so the decklist the load option picks is
            // applied there.
            options.Add(new Options.Deckeditor.LoadDeck(DeckLoading, false, Layout.loadButtonHitbox));

            options.Add(new Options.Deckeditor.RedFilter());
            options.Add(new Options.Deckeditor.YellowFilter());
            options.Add(new Options.Deckeditor.GreenFilter());

            options.Add(new Options.Deckeditor.CommonFilter());
            options.Add(new Options.Deckeditor.UncommonFilter());
            options.Add(new Options.Deckeditor.EpicFilter());

            AddAppropriatePageButtonsTo(options);
        }

        /// <summary>
        /// Callback for LoadDeck. It sets the room to the editor first and then loads the decklist,
        /// which may be null.
        /// </summary>
        void DeckLoading(Decklist? decklist)
        {
            Game1.SetRoomTo(deckEditor);
            deckEditor.Load(decklist);
        }

        void AddAppropriatePageButtonsTo(List<Option> options)
        {
            // Page buttons appear only when a page exists in that direction. On a one-page
            // collection neither button is offered.
            if (deckEditor.PreviousPageExists())
            {
                options.Add(new Options.TurnBinderToPreviousPage(deckEditor));
            }
            if (deckEditor.NextPageExists())
            {
                options.Add(new Options.TurnBinderToNextPage(deckEditor));
            }
        }

        #region Unused methods
        /// <summary>
        /// The editor has no pass action.
        /// </summary>
        internal override bool CanPass() => false;
        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }
        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }
        #endregion Unused methods

    }
}
