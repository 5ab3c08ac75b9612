/*
 * Playing this red bug card restricts the recipient to red or yellow cards aimed at the opponent's
 * biotope, and the matching icon is shown.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class ForestGroundBeetle_ : Card
    {
        public ForestGroundBeetle_()
            : base("ForestGroundBeetle_", Cardtype.bug, 1, CardBorder.red, Resources.groundBeetle_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            List<CardBorder> playableColors = new List<CardBorder>() { CardBorder.red, CardBorder.yellow };

            // Using the opponent's biotope, not the recipient's, pairs with the
            // playRedOrYellowElsewhere icon queued below.
            PlayRestriction restriction = new PlayRestriction(playableColors, Game1.OpponentOf(recipient).GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedOrYellowElsewhere));
        }
    }
}
