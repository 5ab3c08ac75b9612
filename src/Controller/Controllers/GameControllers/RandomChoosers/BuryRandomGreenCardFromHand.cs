/*
 * Picks at random one green-bordered card from the player's hand to bury. Only green cards become
 * options, each burying one card and carrying the controller to return to. A hand with no green
 * card gives an empty list.
 */
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.RandomChoosers
{
    class BuryRandomGreenCardFromHand : RandomChooser
    {
        GameController previousController;

        public BuryRandomGreenCardFromHand(Player player, GameController previousController) : base(player)
        {
            this.previousController = previousController;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new();
            for (int i = 0; i < player.HandSize(); i++)
            {
                bool isGreen = player.GetHand().CardAt(i).GetCardBorder() == CardBorder.green;
                // totalToBury is fixed at 1 for this effect.
                if (isGreen) options.Add(new Options.RandomlyBuryFromHandOption(player, i, totalToBury: 1, previousController));
            }
            return options;
        }
    }
}
