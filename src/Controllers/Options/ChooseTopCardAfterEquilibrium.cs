/*
 * Represents picking one card of the initiator's biotope to end on top after an equilibrium. Its
 * hitbox is that card's on-board hitbox, and performing it hands control back to the stored
 * controller before running CashInBiotope.EquilibrateFrom at the picked index.
 */
namespace Insectopia.Controllers.Options;

using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.View;

internal class ChooseTopCardAfterEquilibrium : Option
{
    CashInBiotope equilibriumOption;
    GameController previousController;
    int positionToEquilibrateFrom;

    public ChooseTopCardAfterEquilibrium(int positionToEquilibrateFrom,
        CashInBiotope equilibriumOption,
        GameController previousController)
    : base(HitboxForCardOfControllerOfAt(equilibriumOption, positionToEquilibrateFrom))
    {
        this.equilibriumOption = equilibriumOption;
        this.previousController = previousController;
        this.positionToEquilibrateFrom = positionToEquilibrateFrom;
    }

    /// <summary>
    /// Computed once at construction from whichever card is then on top at biotopeIndex of the
    /// initiator's biotope.
    /// </summary>
    private static Microsoft.Xna.Framework.Rectangle
    HitboxForCardOfControllerOfAt(CashInBiotope equilibriumOption, int biotopeIndex)
    => Layout.GetOnBoardHitboxFor(equilibriumOption.Initiator().GetBiotope().GetTopCardAt(biotopeIndex));

    internal override void Perform()
    {
        // Control is restored first, so the equilibrium's point gains and redraws run with the
        // previous controller already set.
        Game1.SetControllerTo(previousController);
        equilibriumOption.EquilibrateFrom(positionToEquilibrateFrom);
    }

    public override string ToString()
        => "Choose card at biotope index "
            + positionToEquilibrateFrom.ToString()
            + " to be on top.";
}
