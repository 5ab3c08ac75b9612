/*
 * Picks a card up from the hand. The card leaves the hand, and the player is given a
 * DropController holding the card and this drag controller, so a later drop option can hand
 * control back to it.
 */
namespace Insectopia.Controllers.Options;

using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;

internal class DragCard : Option
{
    Player player;
    Card card;
    DragController controller; // old one. Now we must drop

    public DragCard(DragController controller, Microsoft.Xna.Framework.Rectangle hitbox, Player player, Card card)
    : base(hitbox)
    {
        this.controller = controller;
        this.player = player;
        this.card = card;
    }

    internal override void Perform()
    {
        // The card is out of the hand while it is being dragged; a cancelled drop puts it back.
        player.GetHand().Remove(card);

        player.GainControlVia(new DropController(player, card, controller));
    }

    public override string ToString()
        => "Consider to play " + card.GetName() + ".";

}
