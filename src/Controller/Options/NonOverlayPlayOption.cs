/*
 * Base class for play options whose log entry records the card, the player and a diagonal
 * direction supplied by each subclass. PlayOption.Drop calls EnterInLog after the card has been
 * placed.
 */
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    abstract class NonOverlayPlayOption : Insectopia.Controllers.Options.PlayOption
    {
        protected NonOverlayPlayOption(Rectangle hitbox, Controllers.GameControllers.GameController controller,
            Model.Players.Player player, Model.Players.Player recipient, Model.Cards.Card card) 
            : base(hitbox, controller, player, recipient, card) { }

        protected abstract View.Log.DiagonalDirection Direction();

        protected override void EnterInLog()
        {
            View.Log.GameLog.Enter(new View.Log.PlayedCard(card, Direction(), player));
        }
    }
}
