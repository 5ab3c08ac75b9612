using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Insectopia.View.Animations;
using static Insectopia.Game1;

namespace Insectopia.View.Animations
{
    /// <summary>
    /// Animation that moves hand cards to their proper locations,
    /// to grant a bit of visual flair as to how cards are being moved in the hand.
    /// After a card is no longer in the hand, this animation is no longer active.
    /// </summary>
    class HandAnimation : Animation
    {
        /// <summary>
        /// Number of frames the hand cards take to slide into their slots.
        /// </summary>
        static int duration = 15;

        // starting hitboxes for animating hand cards
        private Dictionary<Card, Rectangle> handStartingPositions = new Dictionary<Card, Rectangle>();
        public HandAnimation() : base(duration) { }

        protected override void OnFrame()
        {
            MoveCardsInTowards(handStartingPositions, Layout.GetHandCardHitboxFor);
        }

        protected override void OnStart()
        {
            foreach (Card handCard in Game1.ListHandCards())
            {
                //creates points so that they move at a smooth rate
                Rectangle startOfHand = handCard.Hitbox();

                // Only hand cards that are away from their hand slot are recorded, so cards
                // already in place are left out of the animation.
                if (!startOfHand.Equals(Layout.GetHandCardHitboxFor(handCard)))
                {
                    handStartingPositions[handCard] = startOfHand;
                }
            }
            // With no card to move, a countdown of 1 finishes the animation after one frame rather
            // than after all 15.
            if (handStartingPositions.Count == 0)
            {
                countdown = 1;
            }
        }
    }
}
