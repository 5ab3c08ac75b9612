/*
 * Offers every card in the recipient's hand except DandelionPuff cards as a FlyingFlowerOption.
 * The RandomChooser base then performs one at random. Each option is tied to the source card and
 * to the controller to resume.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.RandomChoosers
{
    class PlayRandomHandCard : RandomChooser
    {
        GameController previousController;
        Card source;

        public PlayRandomHandCard(Player recipient, Card source, GameController previousController) : base(recipient)
        {
            this.previousController = previousController;
            this.source = source;
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new();
            for (int i = 0; i < player.HandSize(); i++)
                if (!(player.GetHand().CardAt(i) is DandelionPuff))
                    options.Add(new FlyingFlowerOption(player, i, source, previousController));
            return options;
        }
    }
}
