/*
 * Yellow bee card worth 3 that gives the recipient a play restriction built from the green border,
 * a null second argument and this card, then queues the play-green icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CarderBee : Card
    {
        public CarderBee() : base("CarderBee", Cardtype.bee, 3, CardBorder.yellow, Resources.commonBee, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(CardBorder.green, null, card);
            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreen));
        }
    }
}
