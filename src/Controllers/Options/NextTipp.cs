/*
 * A button that advances the battle's tip counter by one and plays the turn-face-up sound, without
 * touching any cards or players.
 */
namespace Insectopia.Controllers.Options;

using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.View;
using Insectopia.View.Rooms;

using Microsoft.Xna.Framework;

internal class NextTipp : Controller.Options.NonPassButtonOption
{
    public NextTipp(
        DragController previousController,
        Rectangle hitbox
    )
    : base(previousController, hitbox)
        => this.hitbox = hitbox;

    /// <summary>
    /// OnButtonPress() advances to the next tipp.
    /// </summary>
    internal override void OnButtonPress()
    {
        Battle.IncreaseCurrentTippCount();
        View.Resources.turnFaceUp!.Play();
    }
}
