using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.View.Rooms;
using Insectopia.Model.Cards;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for filtering common cards in the deck editor.
    /// </summary>
    class CommonFilter : Option
    {
        DeckEditor deckEditor;
        /// <summary>
        /// The toggle is called on the DeckEditor type itself, so this option needs no editor
        /// instance.
        /// </summary>
        public CommonFilter() : base(Layout.commonFilterHitbox)
        {
        }

        internal override void Perform()
        {
            DeckEditor.ToggleCommonFilter();
            // The click sound plays only after the toggle call returns.
            Resources.click.Play();
        }
    }
}
