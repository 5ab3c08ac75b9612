using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using static Insectopia.Game1;

namespace Insectopia.View.Animations
{
    /// <summary>
    /// Most, if not all, methods for <see cref="Animation"/> are
    /// here because of how they are called within the game. Because
    /// they have to function within the game's update loop,
    /// they exist to be created while the code is running every frame.
    /// The update loop will call <see cref="UpdateFirstOneInQueue()"/>
    /// every single frame to make a frame of an animation happen. 
    /// 
    /// Subclassing these animations lets you make different kinds of interactions 
    /// with the game. Among those include:
    /// <br />
    /// - Attaching events to when the animation starts with 
    /// <see cref="OnStart()"/>, which is helpful for doing things
    /// like setting starting points of objects
    /// <br />
    /// - Changing how the animation looks per frame with 
    /// <see cref="OnFrame()"/> which is helpful for doing things
    /// like animating object movements
    /// 
    /// </summary>
    abstract class Animation
    {
        protected int countdown;
        
        private int duration;
        /// <summary>
        /// A shared queue. Only its first animation advances each frame, so animations play
        /// strictly in order.
        /// </summary>
        private static List<Animation> animations = new List<Animation>();

        protected abstract void OnStart();

        protected abstract void OnFrame();


        internal Animation(int duration)
        {
            this.duration = duration;
            this.countdown = duration;
        }

        internal static void Add(Animation animation)
        {
            Animation.animations.Add(animation);
        }

        internal static void UpdateFirstOneInQueue()
        {
            if (animations.Count > 0)
            {
                Animation animation = animations[0];

                // OnStart runs on the first frame only, while countdown still equals duration,
                // before the decrement.
                TryStarting(animation);

                animation.countdown--;

                animation.OnFrame();

                // duration must be at least 1 for countdown to reach exactly 0 here.
                if (animation.countdown == 0)
                {
                    animations.RemoveAt(0);
                }
                
            }
        }

        protected void MoveCardsInTowards(Dictionary<Card, Rectangle> cardsToMove, Func<Card, Rectangle> destinationFor)
        {
            foreach(KeyValuePair<Card, Rectangle> entry in cardsToMove)
            {
                Card cardToMove = entry.Key;
                Rectangle newHitbox = destinationFor(cardToMove);

                // On the last frame the card snaps to its destination to absorb integer-division
                // remainders. A 10-pixel move over duration 3 goes 3, then 3, then snaps the last
                // 4.
                if (countdown > 0)
                {
                    Rectangle oldHitbox = entry.Value;
                    // Integer division truncates toward zero.
                    Point distanceToTravelPerFrame = new Point((newHitbox.X - oldHitbox.X) / duration, (newHitbox.Y - oldHitbox.Y) / duration);
                    cardToMove.MoveBy(distanceToTravelPerFrame);
                }
                else
                {
                    cardToMove.MoveTo(newHitbox.Location);
                }
            }
        }

        private static void TryStarting(Animation animation)
        {
            if (animation.duration == animation.countdown)
            {
                animation.OnStart();
            }
        }

        internal static bool IsUpdating()
        {
            if (animations.Count > 0)
            {
                return true;
            }
            return false;
        }

        protected float Progession()
        {
            // After the first frame's decrement this gives 1/duration. It reaches 1 on the last
            // frame: duration 4 gives 0.25, 0.5, 0.75, then 1.
            return (float)(duration - countdown) / duration;
        }
    }
}
