/*
 * Chooses at random a green-bordered card from the recipient's hand for the spikey head card's
 * effect. Each option receives the spikey head card, the card's hand index, the count of cards
 * already devoured and the controller to return to. The RandomChooser base performs the pick on
 * Update.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.RandomChoosers
{
    class SpikeyHeadController : RandomChooser
    {
        GameController previousController;
        /// <summary>
        /// The number of cards already devoured, passed unchanged into each option.
        /// </summary>
        int alreadyDevoured;
        Card spikeyHead;

        public SpikeyHeadController(Player recipient, Card spikeyHead, int alreadyDevoured, GameController previousController) : base(recipient)
        {
            this.previousController = previousController;
            this.alreadyDevoured = alreadyDevoured;
            this.spikeyHead = spikeyHead;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new();
            for (int i = 0; i < player.HandSize(); i++)
            {
                // Only green-bordered cards count as not blocked. A hand without green cards
                // yields an empty list.
                bool cardIsntBlocked = player.ListHandCards()[i].GetCardBorder() == CardBorder.green;
                if (cardIsntBlocked) options.Add(new SpikeyHeadOption(player, spikeyHead, i, alreadyDevoured, previousController));
            }
            return options;
        }
    }

}
