/*
 * Playing this red bug card restricts the recipient to green or yellow cards in the recipient's
 * own biotope. It then queues the matching icon.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class GreatDivingBeetle : Card
    {
        public GreatDivingBeetle()
            : base("GreatDivingBeetle", Cardtype.bug, 2, CardBorder.red, Resources.greatDivingBeetle, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            List<CardBorder> playableColors = new List<CardBorder>() { CardBorder.green, CardBorder.yellow };

            // Binding the restriction to the recipient's own biotope is what the "Here" icon below
            // reflects.
            PlayRestriction restriction = new PlayRestriction(playableColors, recipient.GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreenOrYellowHere));
        }
    }
}
