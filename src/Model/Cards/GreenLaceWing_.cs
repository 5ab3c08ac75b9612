/*
 * Defines a red-bordered card with no card type whose play handler is empty, so playing it
 * triggers no effect of its own.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class GreenLaceWing_ : Card
    {
        public GreenLaceWing_()
            : base("GreenLaceWing_", Cardtype.none, 2, CardBorder.red, Resources.greenLaceWing_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
