/*
 * Yellow card worth 2 that sets on the recipient a restriction listing the green and red borders,
 * tied to the recipient's own biotope with this card as source. It then queues the
 * red-or-green-here icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class CommonEarthworm : Card
    {
        public CommonEarthworm() : base("CommonEarthworm", Cardtype.none, 2, CardBorder.yellow, Resources.earthworm, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(new List<CardBorder> { CardBorder.green, CardBorder.red }, recipient.GetBiotope(), card);
            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedOrGreenHere));
        }
    }
}
