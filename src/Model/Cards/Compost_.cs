/*
 * Compost variant, also worth 3, that asks DrawCardsColored for one yellow card instead, showing
 * the draw-yellow icon only when the returned count is above zero.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Compost_ : Card
    {
        public Compost_() : base("Compost_", Cardtype.none, 3, CardBorder.green, Resources.compost_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.DrawCardsColored(1, CardBorder.yellow) > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawYellowCards));
            }
        }
    }
}
