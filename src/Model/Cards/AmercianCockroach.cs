/*
 * Card whose play effect has the recipient call TryDrawingCardWithExchangeValueLessThan twice with
 * arguments 2 and 2. Only the first call's result decides whether the draw icon is queued.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class AmercianCockroach : Card
    {
        public AmercianCockroach() : base("AmericanCockroach", Cardtype.none, 2, CardBorder.yellow, Resources.cockroaches, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Only this first result is kept, so a success on the second attempt alone shows no
            // icon.
            bool firstDraws = recipient.TryDrawingCardWithExchangeValueLessThan(2, 2);
            recipient.TryDrawingCardWithExchangeValueLessThan(2, 2);
            if (firstDraws)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
