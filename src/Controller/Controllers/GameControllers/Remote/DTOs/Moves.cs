/*
 * Serialized list of option indices. The constructor copies the given list into a new one.
 */
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Remote.DTOs
{
    class Moves
    {
        // serialized
        public List<int> moves;

        public Moves(List<int> moves)
        {
            this.moves = new List<int>();
            this.moves.AddRange(moves);
        }
    }
}
