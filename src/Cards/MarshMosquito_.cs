/*
 * Yellow mosquito card that makes the recipient's opponent bury one random hand card, handing the
 * opponent's control to a random chooser for it.
 */
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework.Graphics;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class MarshMosquito_ : CountingCard
    {
        /// <summary>
        /// A fixed bury count that does not scale with the board.
        /// </summary>
        private static readonly int BURY_AMOUNT = 1;
        
        public MarshMosquito_() : base(
                name: "MarshMosquito_",
                type: Cardtype.mosquito,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.commonMosquito_,
                rarity: Rarity.U
                )
        {}
        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {            
            // The target is taken relative to the recipient, not the playing player.
            Player opponent = OpponentOf(recipient);

            // An empty hand skips the whole effect, including the bury icon.
            if(opponent.HandSize() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
                // The cast throws if the current controller is not a GameController.
                BuryRandomHandCards buryRandomHandCards = new BuryRandomHandCards(opponent, BURY_AMOUNT, (Controller.Controllers.GameControllers.GameController)CurrentController());
                opponent.GainControlVia(buryRandomHandCards);
            }
        }

    }
}
