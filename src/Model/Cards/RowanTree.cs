/*
 * Defines a green card with exchange value three whose only behaviour here is the FoodProvider
 * keyword; its play method is empty.
 */
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    internal class RowanTree : Card
    {
        public RowanTree() : base(name: "RowanTree", type: Cardtype.none, exchangeValue: 3, 
            color: CardBorder.green, Resources.berryTree, Rarity.E)
        {
            keywords.Add(Keyword.FoodProvider);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }
    }
}
