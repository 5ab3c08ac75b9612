/*
 * Yellow ant card worth 2 that restricts the recipient to a list of two borders, yellow and red.
 * It passes null where other cards give a biotope and queues the red-or-yellow-here icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class CarpenterAnts : Card
    {
        public CarpenterAnts() : base("CarpenterAnts", Cardtype.ant, 2, CardBorder.yellow, Resources.carpenterAnts, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(new List<CardBorder> { CardBorder.yellow, CardBorder.red, }, null, card);
            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedOrYellowHere));
        }
    }
}
