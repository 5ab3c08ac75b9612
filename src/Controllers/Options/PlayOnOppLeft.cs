/*
 * Plays a card at index 0 of the opponent's biotope, shows a box effect when a draw can happen,
 * and lets the player draw the card's exchange value.
 */
namespace Insectopia.Controllers.Options;

using global::Insectopia.Controller.Controllers.GameControllers;
using global::Insectopia.Model.Players;
using Insectopia.View.Log;
using Microsoft.Xna.Framework;
using Insectopia.View.Effects;

internal class PlayOnOppLeft : Controller.Options.NonOverlayPlayOption
{
    public PlayOnOppLeft(Rectangle hitbox, GameController controller, Player player, Model.Cards.Card card)
    : base(hitbox, controller, player, Game1.OpponentOf(player), card)
    {
    }

    protected override DiagonalDirection Direction()
    {
        // The direction depends on whether the acting player is player 1: NW for player 1, SW
        // otherwise.
        if(player == Game1.GetPlayer1()) return DiagonalDirection.NW;
        return DiagonalDirection.SW;
    }

    internal override void PlaceCardOnBoard()
    {
        // Inserting at 0 makes the card the new leftmost pile of the opponent's biotope.
        Game1.OpponentOf(player).GetBiotope().Insert(card, 0);

        int exchangeValue = card.GetExchangeValue();

        // The box effect shows only when the deck is not empty and the exchange value is positive.
        // Draw is still called in every case, for example with 0.
        if(player.DeckCount() > 0 && exchangeValue > 0)
        View.Effects.CardGameEffect.Add(new View.Effects.VisualCardEffect(card,
            Insectopia.View.Resources.box!));

        player.Draw(exchangeValue);
    }

    public override string ToString()
        => "Play " + card.GetName() + " on the left side of the opponent's board.";
}
