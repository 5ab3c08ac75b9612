/*
 * Plays a card at index 0 of the player's own biotope; unlike the plays on the opponent's side, it
 * draws nothing.
 */
namespace Insectopia.Controllers.Options;

using global::Insectopia.Controller.Controllers.GameControllers.Local;
using global::Insectopia.Model.Players;
using Insectopia.View.Log;
using Microsoft.Xna.Framework;
using Insectopia.View.Effects;

internal class PlayOnYourLeft : Controller.Options.NonOverlayPlayOption
{
    public PlayOnYourLeft(Rectangle hitbox, DragController controller, Player player, Model.Cards.Card card)
    : base(hitbox, controller, player, player, card)
    {
    }

    protected override DiagonalDirection Direction()
    {
        // SW for player 1 and NW for the other player, the reverse of the directions used for the
        // opponent's left side.
        if(player == Game1.GetPlayer1()) return DiagonalDirection.SW;
        return DiagonalDirection.NW;
    }

    internal override void PlaceCardOnBoard() => player.GetBiotope().Insert(card, 0);

    public override string ToString()
        => "Play " + card.GetName() + " on the left side of your board.";
}
