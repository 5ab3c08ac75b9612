/*
 * Playing this green flower card restricts the recipient to red cards, passing no biotope. The
 * plain playRed icon is queued before the restriction is set.
 */
using Insectopia.Model.Players;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.View;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class RedPoppy : Card
    {
        public RedPoppy()
            : base("RedPoppy", Cardtype.flower, 2, CardBorder.green, Resources.redPoppy, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The single-color constructor receives null for the biotope, matching the icon that
            // names no location.
            PlayRestriction restriction = new PlayRestriction(CardBorder.red, null, card);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRed));

            recipient.SetPlayRestriction(restriction);
        }
    }
}
