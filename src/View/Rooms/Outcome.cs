/*
 * Lists match results; an unset Outcome defaults to draw.
 */
namespace Insectopia.View.Rooms
{
    enum Outcome
    {
        draw,
        loss,
        win
    }
}
