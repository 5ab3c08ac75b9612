/*
 * Green card worth 3 that asks the recipient to draw one bug-typed card via DrawCardsTyped,
 * showing the draw icon only when the returned count is above zero.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Compost : Card
    {
        public Compost() : base("Compost", Cardtype.none, 3, CardBorder.green, Resources.compost, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.DrawCardsTyped(1, Cardtype.bug) > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
        }
    }
}
