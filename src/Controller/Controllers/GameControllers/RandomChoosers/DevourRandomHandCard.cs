/*
 * Offers every card in the player's hand as a devour option for the devourer card. The
 * RandomChooser base then performs one at random. Each option also carries the controller to
 * return to, and an empty hand gives no options.
 */
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.RandomChoosers
{
    class DevourRandomHandCard : RandomChooser
    {
        /// <summary>
        /// The card doing the devouring, handed to every option.
        /// </summary>
        Card devourer;
        GameController previousController;

        public DevourRandomHandCard(Player player, Card devourer, GameController previousController) : base(player)
        {
            this.devourer = devourer;
            this.previousController = previousController;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new();
            for (int i = 0; i < player.HandSize(); i++)
            {
                options.Add(new Options.RandomlyDevourFromHandOption(player, i, devourer, previousController));
            }
            return options;
        }
    }
}
