/*
 * Defines a yellow bug card with the Ironshell keyword, which the earthworm's ambush check refuses
 * to take. Playing it restricts the recipient to red cards in the recipient's own biotope.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class IroncladBeetle : Card
    {
        public IroncladBeetle()
            : base("IroncladBeetle", Cardtype.bug, 2, CardBorder.yellow, Resources.ironcladBeetle, Rarity.U2)
        {
            // Carrying Ironshell makes TryAmbushingFor reveal this card and return false instead
            // of placing it under an ambusher.
            keywords.Add(Keyword.Ironshell);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The list holds one color, and the restriction is bound to the recipient's own
            // biotope, matching playRedHere.
            List<CardBorder> playableColors = new List<CardBorder>() { CardBorder.red };

            PlayRestriction restriction = new PlayRestriction(playableColors, recipient.GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRedHere));
        }
    }
}
