/*
 * The Concede button ends the match by opening the post-game room with the conceding player's
 * opponent already fixed as the winner.
 */
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Options
{
    class ConcedeOption : Insectopia.Controllers.Options.Option
    {
        private Model.Players.Player player;

        public ConcedeOption(Model.Players.Player player) : base(View.Layout.concedeButtonHitbox)
        {
            this.player = player;
        }

        internal override void Perform()
        {
            var room = new View.Rooms.PostGame();
            room.PredetermineThatTheWinnerIs(Game1.OpponentOf(player));
            Game1.SetRoomTo(room);
        }
    }
}
