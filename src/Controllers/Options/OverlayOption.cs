/*
 * Plays a card on top of an existing pile at a given index of the recipient's biotope and logs
 * which card it covered.
 */
namespace Insectopia.Controllers.Options;


using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Log;
using Insectopia.View.Effects;

using Microsoft.Xna.Framework;


/// <summary>
/// This <c>PlayOption</c>'s purpose is represents placing a card
/// onto the center of an already existing card which was played earlier.
/// </summary>
internal class OverlayOption : PlayOption
{
    private int location;
    Biotope biotope;
    Card coveredCard;

    public OverlayOption(
        Rectangle hitbox,
        DragController controller,
        Player player,
        Player recipient,
        Card card,
        int location)
    : base(hitbox, controller, player, recipient, card)
    {
        this.location = location;
        this.biotope = recipient.GetBiotope();
        // The covered card is read at construction, before the new card is placed, so the log
        // entry can still name it.
        this.coveredCard = biotope.GetTopCardAt(location);
    }

    protected override void EnterInLog()
        => GameLog.Enter(new OverlaidCard(card, coveredCard, player));

    internal override void PlaceCardOnBoard()
    {
        // The card goes on top of the pile at location rather than starting a new pile.
        biotope.PlaceOnTopAt(card, location);

        // Only covering a pile on the opponent's biotope pays. The player draws the card's
        // exchange value, for example 3 cards for an exchange value of 3, and draws nothing when
        // the card is placed on their own biotope.
        if(Game1.OpponentOf(player).GetBiotope() == biotope)
        {
            player.Draw(card.GetExchangeValue());
        }
    }
}
