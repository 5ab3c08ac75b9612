using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.View.Rooms;
using Insectopia.View;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for starting a new deck in the deck editor.
    /// </summary>
    class NewDeck : Option
    {
        DeckEditor deckEditor;
        /// <summary>
        /// The hitbox is fixed by the layout. Clearing or resetting the deck is left entirely to
        /// the editor.
        /// </summary>
        public NewDeck(DeckEditor deckEditor) : base(Layout.newButtonHitbox)
        {
            this.deckEditor = deckEditor;
        }

        internal override void Perform()
        {
            // The editor changes first and the click sound follows, the same order the other
            // editor buttons use.
            deckEditor.NewDeck();
            Resources.click.Play();
        }
    }
}
