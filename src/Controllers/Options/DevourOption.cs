/*
 * Lets the player pick which card in a biotope devours first. Performing it lets that card devour,
 * logs the devoured cards together with the acting player, and reports back to the
 * DevourController.
 */
namespace Insectopia.Controllers.Options;

using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.View;
using Insectopia.View.Log;
using Insectopia.Model.Cards;
using Insectopia.Model.Zones;

using Microsoft.Xna.Framework;

using System.Collections.Generic;


internal class DevourOption : Option
{
    Biotope biotope;
    DevourController controller;
    Card devourer;

    public DevourOption(
        Card devourer,
        Biotope biotope,
        DevourController controller,
        Rectangle hitbox)
    : base(hitbox)
    {
        this.biotope = biotope;
        this.controller = controller;
        this.devourer = devourer;
    }

    internal override void Perform()
    {
        List<Card> devouredCards = biotope.DevourWith(devourer);

        GameLog.Enter(new Devoured(controller.GetPlayer(), devourer, devouredCards));
        // The devourer's selectable flag is cleared before the controller is told this card is
        // finished.
        devourer.SetIsSelectable(false);
        controller.InformThatWeAreDoneWithCard(devourer);
    }

    /// <summary>
    /// The pile index is looked up at call time, from wherever the devourer currently sits.
    /// </summary>
    public override string ToString()
        => "Choose "
            + devourer.GetName()
            + " (biotope index "
            + biotope.PileIndexOf(devourer).ToString()
            + ") to devour first.";
}
