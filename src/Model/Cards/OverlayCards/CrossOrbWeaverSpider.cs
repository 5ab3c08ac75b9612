/*
 * Defines a red spider overlay card that may only be played on yellow cards. Playing it registers
 * the card with Game1 through AddSpider and has no other immediate effect.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class CrossOrbWeaverSpider : OverlayCard
    {
        public CrossOrbWeaverSpider() : base("CrossOrbWeaverSpider", Cardtype.spider,
            exchangeValue: 2, color: CardBorder.red, Resources.webSpider, rarity: Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Game1.AddSpider(card);
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsYellow(card);
        }
    }
}
