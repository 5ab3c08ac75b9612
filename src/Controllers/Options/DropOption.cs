/*
 * Base for options that end a drag. Perform hands control back to the stored controller's player,
 * runs the subclass's Drop, and then clears the selectable flag on every top card of both players'
 * biotopes.
 */
namespace Insectopia.Controllers.Options;

using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View;

using Microsoft.Xna.Framework;


internal abstract class DropOption : Option
{
    protected GameController previousController;

    public DropOption(GameController previousController, Rectangle hitbox)
    : base(hitbox)
    {
        this.previousController = previousController;
    }

    internal abstract void Drop();

    internal override void Perform()
    {
        Player toBeRestoredTo = previousController.GetPlayer();
        // Control returns before Drop runs, so whatever the drop triggers happens under the
        // restored controller.
        toBeRestoredTo.GainControlVia(previousController);

        Drop();
        // disable selecting the cards on both biotopes
        var player1Biotope = Game1.GetPlayer1().GetBiotope();
        for(int i = 0; i < player1Biotope.PileCount(); i++)
        {
            player1Biotope.GetTopCardAt(i).SetIsSelectable(false);
        }
        var player2Biotope = Game1.GetPlayer2().GetBiotope();
        for(int i = 0; i < player2Biotope.PileCount(); i++)
        {
            player2Biotope.GetTopCardAt(i).SetIsSelectable(false);
        }
    }
}
