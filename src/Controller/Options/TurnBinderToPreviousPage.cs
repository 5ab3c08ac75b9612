using Insectopia.Controllers.Options;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Insectopia.View.Rooms;

namespace Insectopia.Controller.Options
{
    /// <summary>
    /// An option for turning binder to previous page.
    /// May only be selected in editor state.
    /// </summary>
    class TurnBinderToPreviousPage : Option
    {
        DeckEditor deckEditor;
        public TurnBinderToPreviousPage(DeckEditor deckEditor) : base(Layout.previousPageButtonHitbox)
        {
            this.deckEditor = deckEditor;
        }

        internal override void Perform()
        {
            deckEditor.TurnToPreviousPage();
        }
    }
}
