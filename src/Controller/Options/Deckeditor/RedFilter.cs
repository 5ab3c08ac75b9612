using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.View.Rooms;
using Insectopia.Model.Cards;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for filtering red cards in the deck editor.
    /// </summary>
    class RedFilter : Option
    {
        DeckEditor deckEditor;
        /// <summary>
        /// Toggled through the DeckEditor type rather than an instance, so no editor is passed in.
        /// </summary>
        public RedFilter() : base(Layout.redFilterHitbox)
        {
        }

        internal override void Perform()
        {
            DeckEditor.ToggleRedFilter();
            // The click sound follows the toggle, so a toggle that throws plays no sound.
            Resources.click.Play();
        }
    }
}
