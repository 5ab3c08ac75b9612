/*
 * Defines a green card variant with exchange value three and an empty play method, so it has no
 * effect when played.
 */
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    internal class WildGourd_ : Card
    {
        public WildGourd_() : base(name: "WildGourd_", type: Cardtype.none, 
            exchangeValue: 3, color: CardBorder.green, Resources.gourds_, Rarity.C) {}

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }
    }
}
