/*
 * Lets a player drag playable hand cards onto the board. Each card the player can play right now
 * gets a DragCard option, and one TryClickingButton option is always added last. Update marks
 * every hand card selectable or not by the same CanPlay test and then runs the base press
 * handling. Over the biotope it draws the biotope counts, the pile view and the deck count.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    class DragController : PressController
    {
        public DragController(Player player) : base(player)
        {
        }


        internal override void Update()
        {
            for (int i = 0; i < player.GetHand().Count(); i++)
            {
                if (!player.CanPlay(player.GetHand().CardAt(i)))
                {
                    player.GetHand().CardAt(i).SetIsSelectable(false);
                }
                else
                {
                    player.GetHand().CardAt(i).SetIsSelectable(true);
                }
            }
            // Hand selectability is refreshed before the base class handles this frame's input.
            base.Update();
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
            DrawBiotopeCountsForWith(player, _spritebatch);
            TryShowingPileWith(_spritebatch);
            TryShowingDeckCountWith(_spritebatch);
        }

        internal override bool CanPass()
        {
            // The button option is always in the list, so a count of 1 means no hand card is
            // playable. Only then may the player pass.
            if (ListOptions().Count == 1)
            {
                return true;
            }
            return false;
        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch spriteBatch)
        {
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new List<Option>();
            // The loop walks the hand from the last index to the first. Each index is also used to
            // look up that card's hitbox in the hand.
            for (int i = player.GetHand().Count() - 1; i >= 0; i--)
            {
                Model.Cards.Card card = player.GetHand().CardAt(i);
                if (player.CanPlay(card))
                {
                    options.Add(new DragCard(this, Layout.GetHandCardHitbox(player, i), player, card));
                }
            }

            options.Add(new TryClickingButton(this));
            return options;
        }
    }
}
