/*
 * Flower variant worth 2 with no keywords and an empty play effect; it contributes only its color,
 * type and exchange value.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CommonDaisy_ : Card
    {
        public CommonDaisy_() : base("CommonDaisy_", Cardtype.flower, 2, CardBorder.green, Resources.daisy_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
