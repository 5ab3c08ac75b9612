/*
 * Enumerates matchmaking states, from seeking a rival to awaiting a decklist.
 */
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Controller.Controllers.GameControllers.Remote
{
    enum Status
    {
        findingRivalry,
        notInQueue,
        waitingForOpponentsDecklist
    };
}
