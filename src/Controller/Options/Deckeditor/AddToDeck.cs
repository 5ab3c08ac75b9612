using System.Linq;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.View;
using Insectopia.View.Rooms;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for adding a card from the collection to the deck
    /// </summary>
    class AddToDeck : Option
    {
        DeckEditor deckEditor;
        int collectionIndex;
        
        /// <summary>
        /// The same index places the hitbox and picks the item, so slot 3 on screen always maps to
        /// entry 3 of the filtered view.
        /// </summary>
        public AddToDeck(DeckEditor deckEditor, int  collectionIndex) : base(Layout.HitboxForCollectionItem(collectionIndex))
        {
            this.deckEditor = deckEditor;
            this.collectionIndex = collectionIndex;
        }

        internal override void Perform()
        {
            // The index is into the filtered collection, not the full one.
            CollectionItem selectedItem = deckEditor.FilteredCollection()[collectionIndex];

            deckEditor.AddToDeck(selectedItem.collectorsNumber);

            // after that, take one copy out of our collection
            selectedItem.amount--;
        }
    }
}
