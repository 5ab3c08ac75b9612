/*
 * Scripts a tutorial bot whose every move is fixed by the turn number given at construction.
 * Update waits until no animation or card effect is running. It then either takes a card from the
 * player's hand, moves it to the top centre of the screen and plays it through a PlayOn action, or
 * passes. A hand-size check guards each play, so once the card has left the hand, a later Update
 * passes instead. The remaining hooks refuse passing, offer no options and ignore input and
 * drawing.
 */
using Insectopia;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Bot
{
    class EldrinController : GameController
    {
        /// <summary>
        /// Selects which case of the script Update runs; it is set once and never changes.
        /// </summary>
        private int turn;
        public EldrinController(Player player, int turn) : base(player)
        {
            this.turn = turn;
        }
        internal override void Update()
        {
            // Returning early makes the scripted step retry on a later frame, so a play never
            // starts while an animation or effect is still rendering.
            if (View.Animations.Animation.IsUpdating() || View.Effects.CardGameEffect.IsRendering())
                return;
            switch (turn)
            {
                case 1:
                    // The hand shrinks from 3 to 2 after the play, so a repeated Update for this
                    // turn falls through to passing rather than playing twice.
                    if (player.HandSize() == 3)
                    {
                        Card card = player.GetHand().RemoveAt(0);
                        // Centres the card horizontally; with a screen centre X of 640 and a card
                        // width of 100, its left edge lands at 590, Layout.spacing below the top.
                        card.MoveTo(new Point(Layout.screen.Center.X - Layout.cardWidth / 2, Layout.spacing));
                        new PlayOnYourRight(new Rectangle(), this, player, card).Perform();
                    }
                    else
                        new PassTurn(player).Perform();
                    break;
                case 2:
                    if (player.HandSize() == 2)
                    {
                        Card card = player.GetHand().RemoveAt(0);
                        card.MoveTo(new Point(Layout.screen.Center.X - Layout.cardWidth / 2, Layout.spacing));
                        new PlayOnYourRight(new Rectangle(), this, player, card).Perform();
                    }
                    else
                        new PassTurn(player).Perform();
                    break;
                case 3:
                    // On this turn the bot never plays a card.
                    new PassTurn(player).Perform();
                    break;
                case 4:
                    if (player.HandSize() == 2)
                    {
                        // Unlike the other turns, this takes index 1, the second and last of two
                        // cards.
                        Card card = player.GetHand().RemoveAt(1);
                        card.MoveTo(new Point(Layout.screen.Center.X - Layout.cardWidth / 2, Layout.spacing));
                        // This is the only turn that plays onto the opponent's left rather than
                        // the bot's own right.
                        new PlayOnOppLeft(new Rectangle(), this, player, card).Perform();
                    }
                    else
                        new PassTurn(player).Perform();
                    break;
                case 5:
                    if (player.HandSize() == 3)
                    {
                        Card card = player.GetHand().RemoveAt(0);
                        card.MoveTo(new Point(Layout.screen.Center.X - Layout.cardWidth / 2, Layout.spacing));
                        new PlayOnYourRight(new Rectangle(), this, player, card).Perform();
                    }
                    else
                        new PassTurn(player).Perform();
                    break;
                case 6:
                    if (player.HandSize() == 2)
                    {
                        Card card = player.GetHand().RemoveAt(0);
                        card.MoveTo(new Point(Layout.screen.Center.X - Layout.cardWidth / 2, Layout.spacing));
                        new PlayOnYourRight(new Rectangle(), this, player, card).Perform();
                    }
                    else
                        Game1.SetControllerTo(new TutorialDragController((TutorialUser)Game1.OpponentOf(player), TutorialLesson.youWin));
                    break;
                // Turn numbers outside 1 to 6 leave the bot idle on every frame.
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers get no options to show.
        /// </summary>
        internal override List<Option> ListOptions()
        {
            return null;
        }

        /// <summary>
        /// Always false, so passing happens only through the scripted PassTurn actions in Update.
        /// </summary>
        internal override bool CanPass()
        {
            return false;
        }

        internal override void OnLeftPress()
        {
            return;
        }

        internal override void OnLeftRelease()
        {
            return;
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }
    }
}
