/*
 * Defines a yellow overlay card, played on yellow cards, that copies the play effect of
 * neighbouring top cards in the recipient's biotope. At an edge it copies its single inner
 * neighbour. In a middle position it finds both neighbours and installs a HoverFlyController,
 * which becomes the current controller so both effects can be run. Neighbouring hover flies are
 * followed through their stored copies.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.Controller.Controllers.GameControllers;
using System.Collections.Generic;
using Insectopia.Model.Zones;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class HoverFly : OverlayCard
    {
        /// <summary>
        /// Kept on the instance so a later hover fly beside this one can copy what this one copied,
        /// instead of copying the hover fly itself.
        /// </summary>
        private Card copied;
        private Card copied2;

        public HoverFly() : base("HoverFly", type: Cardtype.none, 
            exchangeValue: 3, color: CardBorder.yellow, Resources.hoverFly, 
            Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Biotope sourceBiotope = recipient.GetBiotope();
            if (sourceBiotope.IsMostLeft(card))
            {
                copied = sourceBiotope.GetTopCardAt(1);
            }
            else if (sourceBiotope.IsMostRight(card))
            {
                // For a biotope of five piles, a card in the rightmost pile copies the top card at
                // index 3.
                copied = sourceBiotope.GetTopCardAt(sourceBiotope.PileCount() - 2);
            }
            else
            {
                copied = sourceBiotope.GetTopCardAt(sourceBiotope.PileIndexOf(card) - 1);
                copied2 = sourceBiotope.GetTopCardAt(sourceBiotope.PileIndexOf(card) + 1);
            }

            while (copied is HoverFly)
                copied = ((HoverFly)copied).copied;
            while (copied2 is HoverFly)
                copied2 = ((HoverFly)copied2).copied2;

            // Card effects
            if (copied == null)
                copied2?.OnPlayByOnAs(player, recipient, card);
            else if (copied2 == null)
                copied?.OnPlayByOnAs(player, recipient, card);
            else
                // Controller handles both targets as they are needed to call card onPlay methods.
                Game1.SetControllerTo(
                    new HoverFlyController(player, recipient, card, 
                        new List<Card>() { copied, copied2 }, Game1.CurrentController()));
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsYellow(card);
        }
    }
}
