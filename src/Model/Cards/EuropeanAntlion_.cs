/*
 * Defines a red-bordered card with no card type whose play handler is empty, so playing it
 * triggers no effect of its own.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class EuropeanAntlion_ : Card
    {
        public EuropeanAntlion_()
            : base("EuropeanAntLion_", Cardtype.none, 2, CardBorder.red, Resources.adultAntlion_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
