/*
 * Binds one decklist to a clickable area and, when it is selected, hands that decklist to the
 * callback it was given. The caller decides what selecting a deck means.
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
    /// An option for selecting a decklist and passing it on
    /// </summary>
    class SelectDeckOption : Option
    {
        Decklist decklist;
        Action<Decklist> toDoWith;

        internal SelectDeckOption(Rectangle hitbox , Decklist decklist, Action<Decklist> toDoWith) : base(hitbox)
        {
            this.decklist = decklist;
            this.toDoWith = toDoWith;
        }

        internal override void Perform()
        {
            toDoWith.Invoke(decklist);
        }
    }
}
