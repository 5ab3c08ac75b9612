using Insectopia.Controllers.Options;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Insectopia.View.Rooms;

namespace Insectopia.Controller.Options
{
    /// <summary>
    /// An option for turning binder to next page.
    /// May only be selected in editor state.
    /// </summary>
    class TurnBinderToNextPage : Option
    {
        DeckEditor deckEditor;
        public TurnBinderToNextPage(DeckEditor deckEditor) : base ( Layout.nextPageButtonHitbox)
        {
            this.deckEditor = deckEditor;
        }

        internal override void Perform()
        {
            deckEditor.TurnToNextPage();
        }
    }
}
