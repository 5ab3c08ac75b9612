/*
 * Plays the on-play effects of a queue of cards for a recipient and source card, one card per
 * update, and hands control back to the previous controller once the queue is empty. While it is
 * active it ignores the mouse, offers no options, draws nothing and forbids passing, so the player
 * can't act until every card has resolved.
 */
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers
{
    /// <summary>
    /// A class that has the sole purpose of resolving a list of cards through their on-play effects, one per update
    /// </summary>
    internal class HoverFlyController : GameController
    {
        /// <summary>
        /// Consumed from the front and shared with whoever passed it in. It must hold at least one
        /// card whenever Update runs, because index 0 is read without a check.
        /// </summary>
        List<Card> toResolve;
        MouseController previousController;
        Player recipient;
        Card source;

        public HoverFlyController(
            Player player,
            Player recipient,
            Card source,
            List<Card> toResolve,
            MouseController previousController) : base(player)
        {
            this.toResolve = toResolve;
            this.previousController = previousController;
            this.recipient = recipient;
            this.source = source;
        }

        internal override void Update()
        {
            if (toResolve.Count == 1)
            { // if after this we're going to be an empty list
                // Control is restored before the last effect runs, so any controller that effect
                // installs takes precedence over the restored one. The cast requires
                // previousController to be a GameController.
                Game1.SetControllerTo((GameController)previousController);
            }

            toResolve[0].OnPlayByOnAs(player, recipient, source);
            toResolve.RemoveAt(0);
        }

        internal override bool CanPass()
        {
            return false;
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }

        internal override List<Option> ListOptions()
        {
            return new List<Option>();
        }

        internal override void OnLeftPress()
        {
        }

        internal override void OnLeftRelease()
        {
        }
    }
}
