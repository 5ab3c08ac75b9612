using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.View.Rooms;
using Insectopia.Model.Cards;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for filtering uncommon cards in the deck editor.
    /// </summary>
    class UncommonFilter : Option
    {
        DeckEditor deckEditor;
        public UncommonFilter() : base(Layout.uncommonFilterHitbox)
        {
        }

        internal override void Perform()
        {
            // Toggled through the DeckEditor type rather than an instance, so no editor is passed
            // in.
            DeckEditor.ToggleUncommonFilter();
            // The click sound follows the toggle, so a toggle that throws plays no sound.
            Resources.click.Play();
        }
    }
}
