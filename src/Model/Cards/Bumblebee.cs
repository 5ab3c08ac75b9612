/*
 * Yellow bee card worth 3 whose play effect has the recipient call DrawCardColored for green
 * twice; only the first call's result decides whether the green-draw icon is queued.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Bumblebee : Card
    {
        public Bumblebee() : base("Bumblebee", Cardtype.bee, 3, CardBorder.yellow, Resources.bumblebee, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            bool firstCardIsGreen = recipient.DrawCardColored(CardBorder.green);
            // Result discarded, so a green draw only here shows no icon.
            recipient.DrawCardColored(CardBorder.green);

            if (firstCardIsGreen)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawGreenCards));
            }
        }
    }
}
