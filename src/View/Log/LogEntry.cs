/*
 * Base for log entries: each one draws itself at a given top y and reports the height it used.
 */
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.View.Log;

internal abstract class LogEntry
{
    internal abstract void DrawWithAt(SpriteBatch spriteBatch, int y, out int heightInPixels);
}
