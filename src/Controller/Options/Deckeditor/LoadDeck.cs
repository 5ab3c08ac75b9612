/*
 * Opens the deck selector room and passes on both the callback to run with the chosen decklist and
 * whether decks should be checked for validity. The click sound plays after the room switch.
 */
using System;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options.Deckeditor
{
    /// <summary>
    /// An option for opening the deck selector to load a deck
    /// </summary>
    class LoadDeck : Option
    {
        Action<Decklist> toDoWith;
        /// <summary>
        /// Passed through unchanged to DeckSelector.
        /// </summary>
        bool checkValidity;
        public LoadDeck(Action<Decklist> toDoWith, bool checkValidity, Rectangle hitbox) : base(hitbox)
        {
            this.toDoWith = toDoWith;
            this.checkValidity = checkValidity;
        }

        internal override void Perform()
        {
            Game1.SetRoomTo(new DeckSelector(toDoWith, checkValidity));
            Resources.click.Play();
        }
    }
}
