/*
 * Defines a smaller caterpillar variant played on green cards. When it is not alone, the player
 * draws two cards.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class ForestLeafCaterpillar_ : OverlayCard
    {
        public ForestLeafCaterpillar_() : base("ForestLeafCaterpillar_", type: Cardtype.caterpillar, 
            exchangeValue: 0, color: CardBorder.yellow, Resources.caterpillars_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        { 
            // Because of short-circuiting, Draw runs only when the card is not alone. The icon
            // appears only if Draw returned at least one card.
            if (!recipient.IsAlone(card) && player.Draw(2).Count > 0)
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
