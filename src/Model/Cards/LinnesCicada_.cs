/*
 * Defines a yellow-bordered card with no card type whose play handler is empty, so playing it
 * triggers no effect of its own.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class LinnesCicada_ : Card
    {
        public LinnesCicada_()
            : base("LinnesCicada_", Cardtype.none, 2, CardBorder.yellow, Resources.linnesCicada_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
