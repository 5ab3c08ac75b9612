/*
 * Plays a card onto the player's own biotope by adding it there, with the player as the recipient
 * as well. The log direction depends on which player plays the card.
 */
using System;
using Microsoft.Xna.Framework;

namespace Insectopia.Controllers.Options
{
    class PlayOnYourRight : Controller.Options.NonOverlayPlayOption
    {
        public PlayOnYourRight(Rectangle hitbox, Controller.Controllers.GameControllers.GameController controller,
            Model.Players.Player player, Model.Cards.Card card)
            : base(hitbox, controller, player, player, card)
        {
        }
        
        protected override View.Log.DiagonalDirection Direction()
        {
            // Player 1 is logged as SE, and any other player as NE.
            if (player == Game1.GetPlayer1())
            {
                return View.Log.DiagonalDirection.SE;
            }
            return View.Log.DiagonalDirection.NE;
        }

        internal override void PlaceCardOnBoard()
        {
            player.GetBiotope().Add(card);
        }

        public override String ToString()
        {
            return "Play " + card.GetName() + " on the right side of your board.";
        }
    }
}
