/*
 * Bee variant worth 2 that has the recipient call DrawCardColored for green once, queueing the
 * plain draw icon only when that call returns true.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Bumblebee_ : Card
    {
        public Bumblebee_() : base("Bumblebee_", Cardtype.bee, 2, CardBorder.yellow, Resources.bumblebee_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.DrawCardColored(CardBorder.green))
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
