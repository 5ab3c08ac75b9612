/*
 * Playing this green card restricts the recipient to green cards with a null biotope, and shows
 * the plain playGreen icon.
 */
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using System.Collections.Generic;
using Insectopia.View;
using Insectopia.Model.Zones;

namespace Insectopia.Model.Cards
{
    class PerennialRyegrass_ : Card
    {
        public PerennialRyegrass_()
            : base("Perennial Ryagrass_", Cardtype.none, 1, CardBorder.green, Resources.grass_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            List<CardBorder> playableColors = new List<CardBorder>() { CardBorder.green };

            // A one-color list with null in place of a biotope, the same arguments the
            // non-underscore ryegrass builds.
            PlayRestriction restriction = new PlayRestriction(playableColors, null, card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreen));
        }
    }
}
