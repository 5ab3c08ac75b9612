/*
 * Gives the player two choices, conceding or going back, and draws both buttons over the biotope.
 * Passing is never allowed, so the player has to pick one. Choosing never mind gets the controller
 * that was active before, so play can resume there.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    class ConsiderConceding : ReleaseController
    {
        /// <summary>
        /// The controller that was active before this one. It is handed to NeverMindOption so that
        /// backing out can restore it.
        /// </summary>
        GameController previousController;

        public ConsiderConceding(Player player, GameController previousController) : base(player)
        {
            this.previousController = previousController;
        }

        internal override List<Option> ListOptions()
        {
            return new List<Option>
            {
                new ConcedeOption(player),
                new NeverMindOption(player, previousController),
            };
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Resources.concedeButton, Layout.concedeButtonHitbox, Microsoft.Xna.Framework.Color.White);
            spriteBatch.Draw(Resources.nevermindButton, Layout.neverMindButtonHitbox, Microsoft.Xna.Framework.Color.White);
        }
        internal override bool CanPass() => false;
        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }
    }
}
