/*
 * Defines a caterpillar variant that keeps a devour amount of two as an internal static field but
 * does nothing when played.
 */
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    internal class TobaccoHornworm_ : Card
    {
        internal static int amountToDevour = 2;

        public TobaccoHornworm_() : base(name: "TobaccoHornWorm_", type: Cardtype.caterpillar,
            exchangeValue: 2, color: CardBorder.yellow, image: Resources.spikeyHead_, rarity: Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

    }
}
