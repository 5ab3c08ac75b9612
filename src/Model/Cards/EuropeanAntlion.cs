/*
 * Resolves a red card that hits the recipient and then the recipient's opponent. For each of them
 * it builds a random chooser for burying a green card from hand. If that chooser has options,
 * control passes to it. Otherwise a hand that still holds cards has its colors revealed.
 */
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class EuropeanAntlion : Card
    {
        public EuropeanAntlion()
            : base("EuropeanAntLion", Cardtype.none, 2, CardBorder.red, Resources.adultAntlion, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The recipient comes first and the opponent second, and this order decides whose bury
            // or reveal is queued first.
            List<Player> players = new List<Player>() { recipient, Game1.OpponentOf(recipient) };

            foreach (Player affectedPlayer in players)
            {
                BuryRandomGreenCardFromHand controller = new BuryRandomGreenCardFromHand(affectedPlayer, (GameController)Game1.CurrentController());

                // Zero options means there is nothing this chooser can bury, so control is not
                // handed over.
                if (controller.ListOptions().Count > 0)
                {
                    affectedPlayer.GainControlVia(controller);

                    CardGameEffect
                        .Add(new VisualCardEffect(card, Resources.buryIcon));
                }
                else if (affectedPlayer.HandSize() > 0)
                {
                    // This runs only when nothing could be buried but cards remain in hand. An
                    // empty hand gets neither effect.
                    affectedPlayer.RevealColorsInHand();

                    CardGameEffect
                        .Add(new VisualCardEffect(card, Resources.revealedIcon));
                }
            }
        }
    }
}
