/*
 * Defines a green card with the Agriculture keyword and no play effect. It exposes two bonus
 * values, two and five, as internal static fields.
 */
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    internal class SugarMaple : Card
    {
        internal static int synthesisBonus = 2;
        internal static int equilibriumBonus = 5;
        
        public SugarMaple() : base(name: "SugarMaple", type: Cardtype.none, 
            exchangeValue: 3, color: CardBorder.green, image: Resources.broadLeaf, Rarity.E) 
        {
            keywords.Add(Keyword.Agriculture);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }
    }
}
