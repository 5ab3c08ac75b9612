/*
 * Variant that sets the same biotope-only restriction on the playing player's opponent but draws
 * nothing, showing the play-any-color-here icon instead of the draw icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CommonFruitFlies_ : Card
    {
        public CommonFruitFlies_() : base("CommonFruitFlies_", Cardtype.none, 1, CardBorder.yellow, Resources.fruitFlies_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(recipient.GetBiotope(), card);
            Game1.OpponentOf(player).SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playAnyColorHere));
        }
    }
}
