/*
 * One serialized collection entry: a card's collector's number and how many copies are owned. The
 * deck editor treats an amount of zero or below as none left.
 */
namespace Insectopia.Controller.Controllers.GameControllers.Remote.DTOs
{
    class CollectionItem
    {
        // serialized
        public int collectorsNumber;
        public int amount;

        public CollectionItem(int collectorsNumber, int amount)
        {
            this.collectorsNumber = collectorsNumber;
            this.amount = amount;
        }
    }
}
