namespace Insectopia.Controllers.Options;

using Insectopia.View;
using Insectopia.Controller.Controllers.GameControllers;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


/// <summary>
/// This class represent what GameControllers show the player at the end of each turnCycle. <para> 
/// Remember to specify in the options, that the acting player is always annotated explicitly!(e.g PassTurn <=/=> PassTurn(Player))
/// </para></summary>
public abstract class Option
{
    protected Rectangle hitbox;

    /// <summary>
    /// Runs the option's effect once the player picks it.
    /// </summary>
    internal abstract void Perform();

    public Option(Rectangle hitbox)  => this.hitbox = hitbox;

    internal bool HitboxContains(Point point) => hitbox.Contains(point);

    /// <summary>
    /// Overridable so an option can be hit-tested with one rectangle and drawn with another, as
    /// PlayOnIllegalZone does.
    /// </summary>
    internal virtual Rectangle HitboxForDrawing() => hitbox;
}
