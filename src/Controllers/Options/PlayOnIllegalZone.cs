/*
 * Cancels a drag: dropping here returns the card to the player's hand, and no card is played.
 */
namespace Insectopia.Controllers.Options;

using global::Insectopia.Controller.Controllers.GameControllers.Local;
using global::Insectopia.Model.Cards;
using global::Insectopia.Model.Players;
using Microsoft.Xna.Framework;

internal class PlayOnIllegalZone : DropOption
{
    Player player;
    Card card;

    public PlayOnIllegalZone(DragController controller, Player player, Card card)
    : base(controller, new Rectangle(0, 0, 1920, 1080))
    {
        this.player = player;
        this.card = card;
    }

    internal override void Drop() => player.GetHand().Add(card);

    public override string ToString()
        => "Don't play " + card.GetName() + " after all.";

    internal override Rectangle HitboxForDrawing() => default(Rectangle);
}
