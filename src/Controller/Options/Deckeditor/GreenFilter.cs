using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.View.Rooms;
using Insectopia.Model.Cards;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for filtering green cards in the deck editor.
    /// </summary>
    class GreenFilter : Option
    {
        DeckEditor deckEditor;
        /// <summary>
        /// Toggled through the DeckEditor type rather than an instance, so no editor is passed in.
        /// </summary>
        public GreenFilter() : base(Layout.greenFilterHitbox)
        {
        }

        internal override void Perform()
        {
            DeckEditor.ToggleGreenFilter();
            // The click sound follows the toggle, so a toggle that throws plays no sound.
            Resources.click.Play();
        }
    }
}
