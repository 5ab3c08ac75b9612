using System.Collections.Generic;
using System.Linq;
using Insectopia.Model.Players;
using Insectopia.Model.Cards;
using Insectopia.View;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using static Insectopia.Game1;

namespace Insectopia.View.Effects
{
    /// <summary>
    /// Base class for all visual effects that happen in the game.
    /// Effects are kept in a static queue, and
    /// <see cref="DrawFirstWith(SpriteBatch)"/> is meant to be called
    /// every single frame.
    /// <br></br> 
    /// A <see cref="CardGameEffect"/> is queued and started when the method
    /// <see cref="Add(CardGameEffect)"/> is called. The subclasses of 
    /// <see cref="CardGameEffect"/> can override 
    /// <see cref="OnStart"/> and <see cref="OnFinish"/> as callbacks,
    /// and override <see cref="DrawWith(SpriteBatch)"/> to decide
    /// how to draw to the game.
    /// </summary>
    abstract class CardGameEffect
    {
        /// <summary>
        /// Frames left to draw. Subclasses may lower it to end early.
        /// </summary>
        protected int countdown;
        /// <summary>
        /// Shared queue. Only the head effect is drawn and ticked, so effects play one after
        /// another.
        /// </summary>
        static List<CardGameEffect> currentEffects = new List<CardGameEffect>();

        protected abstract void DrawWith(SpriteBatch spriteBatch);
        
        /// <param name="countdown">
        /// Once the countdown gets 0, it's gets the end of its lifespan.
        /// </param>
        internal CardGameEffect(int countdown)
        {
            this.countdown = countdown;
        }

        /// <summary>
        /// Draws the first <see cref="CardGameEffect"/> in the <see cref="currentEffects"/>
        /// static property. Ticks down that effect, and removes it from the queue if it's
        /// <see cref="countdown"/> reaches 0.
        /// </summary>
        internal static void DrawFirstWith(SpriteBatch spriteBatch)
        {
            if (currentEffects.Count > 0)
            {
                CardGameEffect current = currentEffects.First();
                current.DrawWith(spriteBatch);
                // Ticks after drawing, so an effect created with N is drawn N times, seeing
                // countdown N down to 1.
                current.countdown--;
                if (current.countdown <= 0)
                {
                    // The effect is removed before OnFinish, so IsRendering already reports false
                    // inside the callback when this was the last effect.
                    currentEffects.RemoveAt(0);
                    current.OnFinish();
                }
            }
        }

        internal static void Add(CardGameEffect effect)
        {
            CardGameEffect.currentEffects.Add(effect);
            // OnStart fires on enqueue, even while earlier effects are still playing. Anything it
            // records reflects the moment of queuing, not the moment the effect is first drawn.
            effect.OnStart();
        }

        internal static bool IsRendering()
        {
            if (currentEffects.Count > 0)
            {
                return true;
            }
            return false;
        }

        protected virtual void OnStart() { }

        protected virtual void OnFinish() { }

    }
}
