/*
 * Playing this yellow bee card asks DrawCardsTyped for two flower cards for the recipient. The
 * draw icon is queued only when at least one card is actually drawn.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class HoneyBee : Card
    {
        public HoneyBee()
            : base("HoneyBee", Cardtype.bee, 2, CardBorder.yellow, Resources.honeyBee, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The return value is treated as a count, and zero means nothing was drawn and no icon
            // appears.
            if (recipient.DrawCardsTyped(2, Cardtype.flower) > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
