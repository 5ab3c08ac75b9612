/*
 * Playing this green card grants the recipient extra win points equal to the smaller of the two
 * players' hand sizes. When that minimum is zero, nothing is granted and no icon is shown.
 */
using Insectopia.Controller;
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System;
using System.Linq;

namespace Insectopia.Model.Cards
{
    class LuckyClover : Card
    {
        public LuckyClover()
            : base("Luckyclover", Cardtype.none, 3, CardBorder.green, Resources.luckyClover, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The reward is computed from player but paid to recipient. Because the minimum is
            // symmetric, the number is the same for a player and their opponent.
            int extra = CalculateRewardFor(player);

            if (extra > 0)
            {
                recipient.AddExtraWinPoints(extra);

                CardGameEffect
                    .Add(new VisualCardEffect(card, Resources.vpGainIcon));
            }
        }

        /// <summary>
        /// Returns the minimum of the player's and the opponent's hand counts.
        /// </summary>
        private static int CalculateRewardFor(Player player)
        {
            int ownHandSize = player.GetHand().Count();
            int opponentsHandSize = Game1.OpponentOf(player).GetHand().Count();

            // For example, hands of 5 and 3 return 3, equal hands of 4 return 4, and an empty hand
            // on either side returns 0.
            if (ownHandSize > opponentsHandSize)
            {
                return opponentsHandSize;
            }
            return ownHandSize;
        }
    }
}
