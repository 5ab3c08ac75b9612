using System.Linq;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Controller.Options
{
    /// <summary>
    /// Bury a random card from the hand.
    /// By "random," we just mean player doesn't get to choose.
    /// Just like Heliothis.
    /// We don't really use randomness because we want anticipation of effects.
    /// </summary>
    class RandomlyBuryFromHandOption : Option
    {
        private Player player;
        private int handCardIndex;
        private int totalToBury;
        private Controllers.GameControllers.GameController previousController;
        public RandomlyBuryFromHandOption(
            Player player,
            int randomHandCardIndex,
            int totalToBury,
            Controllers.GameControllers.GameController previousController
            ) : base(
                Layout.GetHandCardHitbox(player, randomHandCardIndex)
            )
        {
            this.player = player;
            handCardIndex = randomHandCardIndex;
            this.totalToBury = totalToBury;
            this.previousController = previousController;
        }

        internal override void Perform()
        {
            // One card is buried per selection.
            player.BuryFromHandAt(handCardIndex);

            // The chain continues with one fewer to bury while cards remain. With totalToBury 3
            // and five cards in hand, three options run in turn. With only two cards, two are
            // buried and control returns early.
            if (totalToBury > 1 && player.HandSize() > 0)
            {
                // The original controller is passed down unchanged, so the last step returns to
                // where the chain began, not to an intermediate chooser.
                player.GainControlVia(
                    new Controller.Controllers.GameControllers.RandomChoosers.BuryRandomHandCards(
                        player,
                        totalToBury - 1,
                        previousController 
                    )
                );
            }
            else
            {
                Game1.SetControllerTo(previousController);
            }
        }
    }
}
