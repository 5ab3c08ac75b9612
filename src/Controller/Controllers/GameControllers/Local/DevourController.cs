/*
 * Runs one player's devour phase. Every top card of the player's biotope piles that can devour the
 * top card of a neighbouring pile, and has not been resolved yet, becomes selectable and gets a
 * DevourOption. The option reports back through InformThatWeAreDoneWithCard, which records the
 * card and ends the phase with AfterDevourPhase once no option is left. Update marks cards
 * selectable every frame using the same HasToDevourStill test that ListOptions uses.
 */
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    class DevourController : ReleaseController
    {
        /// <summary>
        /// Cards whose devour has been handled in this phase. They stay on the board but get no
        /// more options, and the list lives as long as this controller.
        /// </summary>
        List<Card> alreadyResolved = new List<Card>();

        public DevourController(Player player) : base(player)
        {
        }

        /// <summary>
        /// Passing is allowed only once no devour option remains.
        /// </summary>
        internal override bool CanPass()
        {
            if (ListOptions().Count != 0) return false;
            return true;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new List<Option>();
            Biotope biotope = player.GetBiotope();
            for (int i = 0; i < biotope.PileCount(); i++)
            {
                Card topCard = biotope.GetTopCardAt(i);
                if (HasToDevourStill(topCard))
                {
                    options.Add(
                        new DevourOption(topCard, player.GetBiotope(), this, View.Layout.GetOnBoardHitboxFor(topCard))
                    );
                }
            }
            return options;
        }

        internal void InformThatWeAreDoneWithCard(Card card)
        {
            // The card is recorded before CanPass runs, because CanPass rebuilds the option list
            // and this card must already be excluded from it.
            alreadyResolved.Add(card);
            if (CanPass())
            {
                // Reached after the last pending devour is resolved, which moves the player on
                // from the devour phase.
                player.AfterDevourPhase();
            }
        }

        internal override void Update()
        {
            base.Update();
            for (int i = 0; i < player.GetBiotope().PileCount(); i++)
            {
                Card topCard = player.GetBiotope().GetTopCardAt(i);
                if (HasToDevourStill(topCard))
                {
                    topCard.SetIsSelectable(true);
                }
                else
                {
                    topCard.SetIsSelectable(false);
                }
            }
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }

        /// <summary>
        /// Left presses are ignored by this controller.
        /// </summary>
        internal override void OnLeftPress()
        {
        }

        #region Helper methods

        bool HasToDevourStill(Card card)
        {
            if (!alreadyResolved.Contains(card)) // cards already resolved still take up a hitbox/place in the list, but should no longer be selectable.
            {
                Biotope biotope = player.GetBiotope();
                int index = biotope.PileIndexOf(card);
                // The neighbours are the top cards at index - 1 and index + 1. For the first pile
                // this asks for -1, and for the last pile for PileCount(). Whatever GetTopCardAt
                // returns there is passed straight to CanDevour.
                Card leftCard = biotope.GetTopCardAt(index - 1);
                Card rightCard = biotope.GetTopCardAt(index + 1);
                if (card.CanDevour(leftCard) || card.CanDevour(rightCard))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion helper methods

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }

        internal Player GetPlayer()
        {
            return player;
        }
    }
}
