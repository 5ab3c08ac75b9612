/*
 * Defines a red spider overlay card restricted to yellow targets. Unlike CrossOrbWeaverSpider, it
 * does nothing when played and is never registered through AddSpider.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class CrossOrbWeaverSpider_ : OverlayCard
    {
        public CrossOrbWeaverSpider_() : base("CrossOrbWeaverSpider_", Cardtype.spider,
                exchangeValue: 2, color: CardBorder.red, Resources.webSpider_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsYellow(card);
        }
    }
}
