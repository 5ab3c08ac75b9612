/*
 * Ant variant that sets the same yellow-or-red restriction on the recipient but passes the
 * recipient's own biotope instead of null.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class CarpenterAnts_ : Card
    {
        public CarpenterAnts_() : base("CarpenterAnts_", Cardtype.ant, 2, CardBorder.yellow, Resources.carpenterAnts_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Ties the restriction to the recipient's biotope, whereas the other version leaves
            // that argument null; the icon shown is the same.
            PlayRestriction restriction = new PlayRestriction(new List<CardBorder> { CardBorder.yellow, CardBorder.red, }, recipient.GetBiotope(), card);
            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedOrYellowHere));
        }
    }
}
