/*
 * Green flower card worth 3 with no keywords and an empty play effect; it contributes only its
 * color, type and exchange value.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CommonDaisy : Card
    {
        public CommonDaisy() : base("CommonDaisy", Cardtype.flower, 3, CardBorder.green, Resources.daisy, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
