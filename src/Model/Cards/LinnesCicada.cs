/*
 * Playing this yellow card restricts the recipient to green or yellow cards in the opponent's
 * biotope. It then queues the matching elsewhere icon.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class LinnesCicada : Card
    {
        public LinnesCicada()
            : base("LinnesCicada", Cardtype.none, 2, CardBorder.yellow, Resources.linnesCicada, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            List<CardBorder> playableColors = new List<CardBorder>() { CardBorder.green, CardBorder.yellow };

            // The biotope comes from Game1.OpponentOf(recipient), which is what separates this
            // card from the "here" restrictions.
            PlayRestriction restriction = new PlayRestriction(playableColors, Game1.OpponentOf(recipient).GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreenOrYellowElsewhere));
        }
    }
}
