/*
 * Cockroach variant, worth 2, that tries the same draw twice but with arguments 1 and 2; the draw
 * icon depends only on the first try.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class AmercianCockroach_ : Card
    {
        public AmercianCockroach_() : base("AmericanCockroach_", Cardtype.none, 2, CardBorder.yellow, Resources.cockroaches_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The second call's return value is discarded, so success only on it queues no visual
            // effect.
            bool firstDraws = recipient.TryDrawingCardWithExchangeValueLessThan(1, 2);
            recipient.TryDrawingCardWithExchangeValueLessThan(1, 2);
            if (firstDraws)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
