/*
 * Stores a card's position, its size taken from Layout, and its face-up state.
 */
namespace Insectopia.View;

internal class VisualRepresentation
{
    internal int x;
    internal int y;
    internal int width = Layout.cardWidth;
    internal int height = Layout.cardHeight;
    internal bool isFaceUp = true;
}
