/*
 * Yellow card worth 2 whose play effect calls the recipient's DrawCardWithExchangeValueMoreThan
 * with 2, queueing the draw icon only when that call returns true.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CommonEarwig : Card
    {
        public CommonEarwig() : base("CommonEarwig", Cardtype.none, 2, CardBorder.yellow, Resources.earwig, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.DrawCardWithExchangeValueMoreThan(2))
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
