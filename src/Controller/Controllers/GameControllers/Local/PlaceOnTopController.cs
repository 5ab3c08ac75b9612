/*
 * Runs the choice after cashing in an equilibrium, offering one ChooseTopCardAfterEquilibrium
 * option for each pile the equilibrium covers. The starting pile comes from the CashInBiotope
 * option at construction. The span is 7 piles for a regular equilibrium, or the ant queen colony
 * length otherwise. Each option gets the cash-in option and the previous controller so it can
 * finish the step, and pressing or holding does nothing.
 */
using System.Collections.Generic;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    internal class PlaceOnTopController : ReleaseController
    {
        private int equilibriumStartingIndex;
        private CashInBiotope cashInBiotopeOption;
        private GameController previousController;

        public PlaceOnTopController (Player player, CashInBiotope cashInBiotopeOption, GameController previousController) : base(player)
        {
            // Place is read once here, so later listings use the starting pile captured at
            // construction.
            equilibriumStartingIndex = cashInBiotopeOption.Place();
            this.cashInBiotopeOption = cashInBiotopeOption;
            this.previousController = previousController;
        }

        internal override bool CanPass()
        {
            return false;
        }

        internal override void DrawOverBiotopeOfWith(Player player, Microsoft.Xna.Framework.Graphics.SpriteBatch _spritebatch)
        {
            
        }

        internal override void DrawUnderBiotopeOfWith(Player player, Microsoft.Xna.Framework.Graphics.SpriteBatch _spritebatch)
        {
            
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new List<Option>();
            int equilibriumLength;
            // A regular equilibrium spans 7 piles; anything else found here is treated as a colony
            // and uses AntQueen.adjacentYellowsNeededForColony instead.
            if (player.HasRegularEquilibriumAt(equilibriumStartingIndex))
                equilibriumLength = 7;
            else
            {
                equilibriumLength = AntQueen.adjacentYellowsNeededForColony;
            }
            
            
            // One option per covered pile: starting at pile 2 with a regular equilibrium, the
            // indices are 2 through 8.
            for (int i = equilibriumStartingIndex; i < equilibriumStartingIndex + equilibriumLength; i++)
            {
                options.Add(new ChooseTopCardAfterEquilibrium(i, cashInBiotopeOption, previousController));
            }

            return options;
        }

        /// <summary>
        /// Empty overrides stop the base class's press and hold handling from acting here.
        /// </summary>
        internal override void OnLeftHold()
        {
            
        }

        internal override void OnLeftPress()
        {
            
        }
    }
}
