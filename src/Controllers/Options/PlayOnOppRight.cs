/*
 * Plays a card at the end of the opponent's biotope, shows a box effect when a draw can happen,
 * and lets the player draw the card's exchange value.
 */
namespace Insectopia.Controllers.Options;

using global::Insectopia.Controller.Controllers.GameControllers.Local;
using global::Insectopia.Model.Players;
using Insectopia.View.Log;
using Microsoft.Xna.Framework;

internal class PlayOnOppRight : Controller.Options.NonOverlayPlayOption
{
    public PlayOnOppRight(Rectangle hitbox, DragController controller, Player player, Model.Cards.Card card)
    : base(hitbox, controller, player, Game1.OpponentOf(player), card)
    {
    }

    protected override DiagonalDirection Direction()
    {
        // The direction depends on whether the acting player is player 1: NE for player 1, SE
        // otherwise.
        if(player == Game1.GetPlayer1()) return DiagonalDirection.NE;
        return DiagonalDirection.SE;
    }


    internal override void PlaceCardOnBoard()
    {
        // Add appends, so the card becomes the new rightmost pile of the opponent's biotope.
        Game1.OpponentOf(player).GetBiotope().Add(card);

        int exchangeValue = card.GetExchangeValue();

        // The box effect needs a non-empty deck and a positive exchange value, while Draw runs
        // regardless, for example Draw(0).
        if(player.DeckCount() > 0 && exchangeValue > 0)
        {
            View.Effects.CardGameEffect.Add(new View.Effects.VisualCardEffect(card,
            Insectopia.View.Resources.box!));
        }
        player.Draw(exchangeValue);
    }

    public override string ToString()
        => "Play " + card.GetName() + " on the right side of the opponent's board.";
}
