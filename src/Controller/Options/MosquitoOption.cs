/*
 * Each option targets one card in the opponent's hand, and its hitbox is that card's hitbox.
 * Choosing it restores the earlier controller and then moves the card into the breeder's hand.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using Insectopia.Model.Cards;

namespace Insectopia.Controller.Options
{
    class MosquitoOption : Insectopia.Controllers.Options.Option
    {
        private Controllers.GameControllers.GameController previousController;
        private Player breeder;
        private int handCardIndex;

        internal MosquitoOption(Controllers.GameControllers.GameController previousController, Model.Players.Player breeder,
            int handCardIndex)
            : base(View.Layout.GetHandCardHitbox(Game1.OpponentOf(breeder), handCardIndex))
        {
            this.previousController = previousController;
            this.breeder = breeder;
            this.handCardIndex = handCardIndex;
        }

        internal override void Perform()
        {
            Game1.SetControllerTo(previousController);
            Card card = Game1.OpponentOf(breeder).TakeHandCard(handCardIndex);
            breeder.GainToHand(card);
        }

        /// <summary>
        /// Text that describes this choice by its hand index.
        /// </summary>
        public override string ToString()
        {
            return "Steal card at hand index " + handCardIndex + ".";
        }
    }
}
