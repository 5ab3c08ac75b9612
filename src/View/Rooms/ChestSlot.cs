/*
 * Names three chest positions left to right; leftChest defaults.
 */
namespace Insectopia.View.Rooms
{
    enum ChestSlot
    {
        leftChest,
        middleChest,
        rightChest
    }
}
