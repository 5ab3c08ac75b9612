/*
 * Playing this yellow bee card asks DrawCardsTyped for one flower card for the recipient. The draw
 * icon appears only if the returned count is positive.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class HoneyBee_ : Card
    {
        public HoneyBee_()
            : base("HoneyBee_", Cardtype.bee, 2, CardBorder.yellow, Resources.honeyBee_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // A result of zero skips the icon, and nothing else follows from the result.
            if (recipient.DrawCardsTyped(1, Cardtype.flower) > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
