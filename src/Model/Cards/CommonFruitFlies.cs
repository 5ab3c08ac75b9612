/*
 * Yellow card worth 1 that builds a restriction from the recipient's biotope and this card. It
 * applies that restriction to the opponent of the playing player rather than to the recipient,
 * then has the recipient draw one card.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CommonFruitFlies : Card
    {
        public CommonFruitFlies() : base("CommonFruitFlies", Cardtype.none, 1, CardBorder.yellow, Resources.fruitFlies, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Uses the constructor without any border argument, only biotope and source card.
            PlayRestriction restriction = new PlayRestriction(recipient.GetBiotope(), card);
            Game1.OpponentOf(player).SetPlayRestriction(restriction);

            recipient.Draw(1);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
        }
    }
}
