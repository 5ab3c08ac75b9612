/*
 * Variant worth 2 with the same effect: the recipient gets a green restriction with null where
 * other cards pass a biotope and this card as source, shown with the play-green icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CarderBee_ : Card
    {
        public CarderBee_() : base("CarderBee_", Cardtype.bee, 2, CardBorder.yellow, Resources.commonBee_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(CardBorder.green, null, card);
            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreen));
        }
    }
}
