/*
 * Earthworm variant worth 2 with the same yellow border but an empty play effect, so it sets no
 * restriction and shows no icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CommonEarthworm_ : Card
    {
        public CommonEarthworm_() : base("CommonEarthworm_", Cardtype.none, 2, CardBorder.yellow, Resources.earthworm_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
