/*
 * Offers the equilibrium cash-in as a button. Pressing it pays the Agriculture bonuses, then asks
 * the initiator to choose which card ends on top, and that choice comes back through
 * EquilibrateFrom. EquilibrateFrom folds neighbouring piles of the initiator's biotope into one
 * stack, either by six steps for a regular equilibrium or by the colony path. It logs every card
 * involved, then awards points and makes both players bury their hands and redraw to three. The
 * initiator and the biotope are fixed at construction from the drag controller's player.
 */
namespace Insectopia.Controllers.Options;

using System.Collections.Generic;

using global::Insectopia.Controller.Controllers.GameControllers;
using global::Insectopia.Controller.Controllers.GameControllers.Local;
using global::Insectopia.Model.Cards;
using global::Insectopia.Model.Players;
using global::Insectopia.View;
using global::Insectopia.View.Log;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Zones;

internal class CashInBiotope : Controller.Options.NonPassButtonOption
{
    private Player initiator;
    private int place;
    private Biotope biotope;

    public CashInBiotope(DragController previousController, Microsoft.Xna.Framework.Rectangle hitbox, int place)
    : base(previousController, hitbox)
    {
        initiator = previousController.GetPlayer();
        this.place = place;
        this.biotope = initiator.GetBiotope();
    }

    /// <summary>
    /// OnButtonPress() change controller to 'SelectToBeOnTopController'.
    /// </summary>
    internal override void OnButtonPress()
    {
        BeforeEquilibrium();
        initiator.ChooseTopCardFor(this);
    }

    /// <summary>
    /// For every pile whose top card has the Agriculture keyword, the initiator gains
    /// SugarMaple.equilibriumBonus once, so two such piles pay it twice and none pays nothing.
    /// </summary>
    private void BeforeEquilibrium() // executes Sugar Maple effect
    {
        Biotope playersBiotope = initiator.GetBiotope();
        for(int i = 0; i < playersBiotope.PileCount(); i++)
        {
            Card topCard = playersBiotope.GetTopCardAt(i);
            if(topCard.Has(Keyword.Agriculture))
            {
                initiator.AddExtraWinPoints(SugarMaple.equilibriumBonus);
                View.Effects.CardGameEffect.Add(new View.Effects.VisualCardEffect(topCard, View.Resources.vpGainIcon));
            }
        }
    }

    /// <summary>
    /// EquilibrateFrom(chosenIndex)
    /// <para>
    ///     induces equilibrium operation on this.biotope.
    /// </para>
    /// </summary>
    public void EquilibrateFrom(int chosenIndex)
    {
        // The cashier sound plays before either path runs.
        View.Resources.cashier!.Play();
        // The regular path runs six fold steps; otherwise the colony path runs one step fewer than
        // AntQueen.adjacentYellowsNeededForColony. AfterEquilibrium follows in both cases.
        if(initiator.HasRegularEquilibrium())
            PerformAndLogRegularEquilibriumFrom(chosenIndex);
        else
            PerformAndLogColonyFrom(chosenIndex);
        AfterEquilibrium();
    }

    /// <summary>
    /// Using place itself as the chosen index means the loop never takes the leftward branch, so
    /// every step folds the pile at place + 1 into place.
    /// </summary>
    public void Equilibrate() => EquilibrateFrom(place);

    public void PerformAndLogRegularEquilibriumFrom(int chosenIndex)
    {
        // The chosen card is logged first, and each step adds one more card, so a regular
        // equilibrium logs seven cards.
        List<Card> logList = new() { biotope.GetTopCardAt(chosenIndex) };

        /// fake devourement operations are used here:
        for(int i = 0; i < 6; i++) //six times.
        {
            // Example with place 2 and chosenIndex 4: the first steps call FakeDevourAtFrom(3, 4)
            // and then (2, 3) while the index drops to 2. Once the index equals place, the
            // remaining four steps each call (3, 2).
            if(chosenIndex > this.place)
            {
                /// EXCHANGES the Cards:
                logList.Add(biotope.GetTopCardAt(chosenIndex - 1));

                biotope.FakeDevourAtFrom(chosenIndex - 1, chosenIndex);

                // Decrementing makes the next step address the pile one further left, until the
                // index reaches place and the else branch takes over.
                chosenIndex--;
            }
            else
            {
                logList.Add(biotope.GetTopCardAt(chosenIndex + 1)); // remembering
                biotope.FakeDevourAtFrom(chosenIndex + 1, chosenIndex);
            }
        }
        GameLog.Enter(new Equilibrated(logList, initiator));
    }

    private void PerformAndLogColonyFrom(int chosenIndex)
    {
        List<Card> logList = new() { biotope.GetTopCardAt(chosenIndex) };

        // The colony card is revealed before any pile is folded.
        initiator.RevealCardWithColony();

        // The chosen card plus these steps give a log of exactly adjacentYellowsNeededForColony
        // cards.
        for(
            int i = 0;
            i < AntQueen.adjacentYellowsNeededForColony - 1;
            i++
        )
        {
            if(chosenIndex > this.place)
            {
                /// EXCHANGES the Cards:
                logList.Add(biotope.GetTopCardAt(chosenIndex - 1));

                biotope.FakeDevourAtFrom(chosenIndex - 1, chosenIndex);

                chosenIndex--;
            }
            else
            {
                logList.Add(biotope.GetTopCardAt(chosenIndex + 1));
                biotope.FakeDevourAtFrom(chosenIndex + 1, chosenIndex);
            }
        }
        GameLog.Enter(new Colonized(logList, initiator));
    }

    private void AfterEquilibrium()
    {
        // The flat 7 extra win points come first; then both players bury and redraw to 3, the
        // initiator before the opponent.
        initiator.AddExtraWinPoints(7);
        initiator.BuryHandAndRedrawTo3();
        Game1.OpponentOf(initiator).BuryHandAndRedrawTo3();
    }


    public int Place() => this.place;

    public Player Initiator() => this.initiator;

    /// <summary>
    /// Reads the top card at place when called, so the text follows the board as it currently
    /// stands.
    /// </summary>
    public override string ToString() =>
        "Cash in on equilibrium at board index "
            + place.ToString()
            + " ("
            + biotope.GetTopCardAt(place).GetName()
            + ").";
}
