/*
 * Playing this red bug card sets a play restriction on the recipient. Colors are limited to red or
 * yellow, and the target is the opponent's biotope. The matching icon is then queued.
 */
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class ForestGroundBeetle : Card
    {
        public ForestGroundBeetle()
          : base("ForestGroundBeetle", Cardtype.bug, 2, CardBorder.red, Resources.groundBeetle, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            List<CardBorder> playableColors = new List<CardBorder>() { CardBorder.red, CardBorder.yellow };

            // The biotope is taken from the recipient's opponent rather than the recipient, which
            // is what makes this an "elsewhere" restriction.
            PlayRestriction restriction = new PlayRestriction(playableColors, Game1.OpponentOf(recipient).GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedOrYellowElsewhere));
        }
    }
}
