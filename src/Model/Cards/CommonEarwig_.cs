/*
 * Earwig variant worth 2 that makes the recipient draw one card unconditionally, with no visual
 * effect queued.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class CommonEarwig_ : Card
    {
        public CommonEarwig_() : base("CommonEarwig_", Cardtype.none, 2, CardBorder.yellow, Resources.earwig_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            recipient.Draw(1);
        }
    }
}
