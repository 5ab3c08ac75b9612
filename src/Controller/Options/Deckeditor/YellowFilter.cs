using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.View.Rooms;
using Insectopia.Model.Cards;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for filtering yellow cards in the deck editor.
    /// </summary>
    class YellowFilter : Option
    {
        DeckEditor deckEditor;
        public YellowFilter() : base(Layout.yellowFilterHitbox)
        {
        }

        internal override void Perform()
        {
            // Toggled through the DeckEditor type rather than an instance, so no editor is passed
            // in.
            DeckEditor.ToggleYellowFilter();
            // The click sound follows the toggle, so a toggle that throws plays no sound.
            Resources.click.Play();
        }
    }
}
