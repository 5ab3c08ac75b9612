/*
 * Serialized data for starting a match: the opponent's credentials and the shuffled decklist
 * indices.
 */
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Remote.DTOs
{
    internal class StartOfPvpData
    {
        // serialized
        public LoginCredentials opponentsCredentials;
        public List<int> decklistIndicesShuffled;
    }
}
