/*
 * Names the four diagonal directions, clockwise from NE.
 */
namespace Insectopia.View.Log
{
    enum DiagonalDirection
    {
        NE,
        SE,
        SW,
        NW
    }
}
