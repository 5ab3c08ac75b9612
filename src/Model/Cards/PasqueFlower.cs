/*
 * Playing this green flower card restricts the recipient to yellow or red cards in the recipient's
 * own biotope, then queues the playRedOrYellowHere icon.
 */
using Insectopia.Model.Players;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using Insectopia.View;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class PasqueFlower : Card
    {
        public PasqueFlower()
            : base("PasqueFlower", Cardtype.flower, 3, CardBorder.green, Resources.pasqueFlower, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            List<CardBorder> playableColors = new List<CardBorder>() { CardBorder.yellow, CardBorder.red };

            // Binding the restriction to the recipient's own biotope matches the "Here" icon,
            // whatever order the two colors are listed in.
            PlayRestriction restriction = new PlayRestriction(playableColors, recipient.GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedOrYellowHere));
        }
    }
}
