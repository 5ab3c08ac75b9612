using Insectopia.Model.Cards;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using static Insectopia.Game1;

namespace Insectopia.View.Animations
{
    /// <summary>
    /// Animation used for when a biotope card is played, moving all the visual
    /// board cards to their correct positions.
    /// </summary>
    class BoardAnimation : Animation
    {
        /// <summary>
        /// Number of frames the board cards take to slide into place.
        /// </summary>
        static int duration = 15;

        // starting hitboxes for animating board card transition
        private Dictionary<Card, Rectangle> biotopeStartingPositions = new Dictionary<Card, Rectangle>();

        public BoardAnimation() : base(duration) { }

        protected override void OnStart()
        {
            foreach (Card boardCard in Game1.ListBoardCards())
            {
                Rectangle startingHitbox = boardCard.Hitbox();

                // Only cards that are away from their board slot are recorded, so cards already in
                // place are left out of the animation.
                if (!startingHitbox.Equals(Layout.GetOnBoardHitboxFor(boardCard)))
                {
                    biotopeStartingPositions[boardCard] = startingHitbox;
                }
            }
            // With nothing to move, a countdown of 1 ends the animation after a single frame
            // instead of idling for the full duration.
            if (biotopeStartingPositions.Count == 0)
            {
                countdown = 1;
            }
        }

        protected override void OnFrame()
        {
            MoveCardsInTowards(biotopeStartingPositions, Layout.GetOnBoardHitboxFor);
        }
    }
}
