/*
 * Supplies the options for the chest-opening screen for player 1: a done button, moving to the
 * next chest, and opening three card slots. Options are selected on mouse release through
 * ReleaseController. The screen draws nothing over or under the biotope, and passing is never
 * allowed.
 */
using System.Collections.Generic;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Remote
{
    /// <summary>
    /// The MouseController for the state where the player is looking to open chests.
    /// Chests are earned in between pvp matches.
    /// </summary>
    class ChestOpeningController : ReleaseController
    {
        public ChestOpeningController() : base(Game1.GetPlayer1())
        {
        }


        internal override List<Option> ListOptions()
        {
            return new List<Option>
            {
                new BackToEarnRewardsIfChestsAreAvailable(Layout.doneButtonHitbox),
                new NextChest(),
                new OpenCardSlot1(),
                new OpenCardSlot2(),
                new OpenCardSlot3()
            };
        }

        /// <summary>
        /// Returning false keeps the pass action unavailable while chests are being opened.
        /// </summary>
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
    }
}
