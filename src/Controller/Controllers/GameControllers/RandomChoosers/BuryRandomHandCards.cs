/*
 * Offers every card in the player's hand as a bury option. The RandomChooser base then performs
 * one of them at random. Each option carries the total number to bury and the controller to go
 * back to. An empty hand gives no options.
 */
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;

using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.RandomChoosers
{
    class BuryRandomHandCards : RandomChooser
    {
        GameController previousController;
        /// <summary>
        /// The total number of cards to bury, passed unchanged to every option.
        /// </summary>
        int amountToBury;

        public BuryRandomHandCards(Player player, int amountToBury, GameController previousController) : base(player)
        {
            this.previousController = previousController;
            this.amountToBury = amountToBury;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new();
            for (int i = 0; i < player.HandSize(); i++)
            {
                options.Add(new Options.RandomlyBuryFromHandOption(player, i, amountToBury, previousController));
            }
            return options;
        }
    }
}
