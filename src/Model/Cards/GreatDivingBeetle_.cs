/*
 * Playing this red bug card restricts the recipient to green or yellow cards in the recipient's
 * own biotope, with the matching icon.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class GreatDivingBeetle_ : Card
    {
        public GreatDivingBeetle_()
            : base("GreatDivingBeetle_", Cardtype.bug, 1, CardBorder.red, Resources.greatDivingBeetle_, Rarity.C) { }


        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            List<CardBorder> playableColors = new List<CardBorder>();

            playableColors.Add(CardBorder.green);
            playableColors.Add(CardBorder.yellow);

            // Here the icon is queued before the restriction is built and set, the reverse of the
            // order used by the other diving beetle card.
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreenOrYellowHere));

            PlayRestriction restriction = new PlayRestriction(playableColors, recipient.GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);
        }
    }
}
