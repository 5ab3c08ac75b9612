using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    // Specific Options should only have its Perform-method implemented.
    // The superclass Option takes care of actually changing the GameController.

    class LeaveQueue : GoToMainMenu
    {
        public LeaveQueue(Rectangle hitbox) : base(hitbox) { }

        internal override void Perform()
        {
            // The matchID sent to leaveQueue.php comes from Model.RNG.RandomSeed(). The inherited
            // navigation runs after the request.
            var matchID = Model.RNG.RandomSeed();
            Controllers.GameControllers.Remote.REST.GET("leaveQueue.php", "matchID=" + matchID);
            base.Perform(); // Navigate away from screen etc.
        }
    }
}
