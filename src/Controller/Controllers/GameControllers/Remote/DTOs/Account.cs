/*
 * Account data exchanged with the backend in serialized form: progress points, MMR, the card
 * collection and gold.
 */
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Remote.DTOs
{
    class Account
    {
        // serialized
        public int progressPoints;
        public double MMR;
        public List<CollectionItem> collection;
        public int gold;

        internal int GetGoldAmount()
        {
            return gold;
        }
    }
}
