/*
 * Ivy variant worth 2 with the same effect: the recipient may play yellow, red or green, but only
 * on the biotope of the recipient's opponent.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class CommonIvy_ : Card
    {
        public CommonIvy_() : base("CommonIvy_", Cardtype.none, 2, CardBorder.green, Resources.ivy_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The opponent is looked up relative to the recipient, so when player and recipient
            // differ the biotope may be the player's own.
            PlayRestriction restriction = new PlayRestriction(new List<CardBorder> { CardBorder.yellow, CardBorder.red, CardBorder.green }, Game1.OpponentOf(recipient).GetBiotope(), card);
            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playAnyColorElsewhere));
        }
    }
}
