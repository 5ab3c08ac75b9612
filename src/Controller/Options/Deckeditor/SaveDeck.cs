/*
 * Saves the deck editor's current decklist as serialized text to a file named after the deck in
 * the decks folder, then plays the click sound.
 */
using System.IO;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.View.Rooms;
using Insectopia.View;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for saving the deck in the deck editor.
    /// </summary>
    class SaveDeck : Option
    {
        DeckEditor deckEditor;
        public SaveDeck(DeckEditor deckEditor) : base(Layout.saveButtonHitbox)
        {
            this.deckEditor = deckEditor;
        }

        static string decksFolderPath = "decks/";
        internal override void Perform()
        {
            Decklist list = deckEditor.GetDecklist();
            string serialized = Game1.Serialize(list); // use a json serializer
            // The path is relative to the working directory. File.WriteAllText overwrites a deck
            // saved under the same name, and it throws if the folder doesn't exist, in which case
            // the sound is skipped.
            File.WriteAllText(decksFolderPath + list.name + ".txt", serialized);
            Resources.click.Play();
        }
    }
}
