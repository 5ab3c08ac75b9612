/*
 * Lets a player take a card from the opponent's hand whose border matches a given colour, then
 * returns control to the controller it came from. ListOptions offers one MosquitoOption for each
 * matching hand position. When none match, Update hands control straight back to the previous
 * controller, so the step is skipped. Pressing and holding do nothing here, and a prompt is drawn
 * over the biotope.
 */
using System.Collections.Generic;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Controller.Options;
using Insectopia.View;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    internal class MosquitoController : ReleaseController
    {
        private GameController previousController;
        /// <summary>
        /// The border colour that hand cards must equal to be choosable.
        /// </summary>
        private CardBorder overlayedColor;

        internal MosquitoController(Player breeder, GameController previousController, CardBorder overlayedColor) : base(breeder)
        {
            this.previousController = previousController;
            this.overlayedColor = overlayedColor;
        }

        internal override bool CanPass()
        {
            return false;
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
            // Using half the measured text size as origin centres the prompt on the point (910,
            // 490), drawn at layer depth 0.5.
            Vector2 middle = Resources.bigfont.MeasureString(Layout.choosePrompt) / 2;
            Vector2 textLocation = new Vector2(910, 490);
            _spritebatch.DrawString(Resources.bigfont, Layout.choosePrompt, textLocation, Color.White, 0, middle, 1, SpriteEffects.None, 0.5f);
        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new List<Option>();
            for (int i = 0; i < Game1.OpponentOf(player).HandSize(); i++)
            {
                // The option stores the hand index i, so it refers to a position in the opponent's
                // hand as the hand stands when the list is built.
                if (Game1.OpponentOf(player).GetHand().CardAt(i).GetCardBorder() == overlayedColor)
                {
                    options.Add(new MosquitoOption(previousController, player, i));
                }
            }
            return options;
        }

        internal override void Update()
        {
            // With no matching card there is nothing to choose, so control goes back at once and
            // base.Update is skipped for this frame.
            if (ListOptions().Count == 0)
            {
                Game1.SetControllerTo(previousController);
                return;
            }
            base.Update();
        }

        /// <summary>
        /// Overridden with empty bodies, so the base class's press and hold handling does not run
        /// while this controller is active.
        /// </summary>
        internal override void OnLeftHold()
        {
            
        }

        internal override void OnLeftPress()
        {
            
        }
    }
}
