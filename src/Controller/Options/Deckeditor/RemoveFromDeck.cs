/*
 * Removes the card in one deck-list slot through the deck editor. The slot index fixed at
 * construction chooses both the hitbox and the slot removed, so the two always match.
 */
using System.Linq;
using Insectopia.Controllers.Options;
using Insectopia.View.Rooms;
using Insectopia.View;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for removing a card from the deck.
    /// </summary>
    class RemoveFromDeck : Option
    {
        DeckEditor deckEditor;
        int deckIndex;
        public RemoveFromDeck(DeckEditor deckEditor, int deckIndex) : base(Layout.HitboxForDeckListSlot(deckIndex))
        {
            this.deckEditor = deckEditor;
            this.deckIndex = deckIndex;
        }

        internal override void Perform()
        {
            deckEditor.RemoveCardAtDeckSlot(deckIndex);
        }
    }
}
