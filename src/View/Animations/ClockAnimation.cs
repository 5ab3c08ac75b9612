/*
 * Slides the turn clock's hitbox from the previous active player's spot to the new one over 15
 * frames. It rewrites the shared current clock hitbox in Layout on each frame.
 */
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using static Insectopia.Game1;

namespace Insectopia.View.Animations
{
    class ClockAnimation : Animation
    {
        private Player newActivePlayer;
        static int DURATION = 15;

        public ClockAnimation(Player newActivePlayer) : base(DURATION)
        {
            this.newActivePlayer = newActivePlayer;
        }

        protected override void OnFrame()
        {            
            Rectangle start = Layout.ClockHitboxFor(Game1.OpponentOf(newActivePlayer));
            Rectangle end = Layout.ClockHitboxFor(newActivePlayer);

            // Each edge is interpolated by progress. For example, with start X 100 and end X 400,
            // at 5 of 15 frames X is 200. Because the countdown ticks before OnFrame, the last
            // frame lands exactly on the end.
            Layout.clockCurrentHitbox = new Rectangle(
                (int)(start.X + (end.X - start.X) * Progession()),
                (int)(start.Y + (end.Y - start.Y) * Progession()),
                (int)(start.Width + (end.Width - start.Width) * Progession()),
                (int)(start.Height + (end.Height - start.Height) * Progession()));
        }

        protected override void OnStart()
        {
            
        }
    }
}
