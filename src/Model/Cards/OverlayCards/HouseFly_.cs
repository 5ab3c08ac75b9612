/*
 * Defines a house fly variant without the play-again effect. It is a yellow counting card, played
 * on yellow cards, that gives the recipient one extra win point per red card counted for the
 * recipient's opponent.
 */
using Insectopia.Model.Cards;
using Insectopia.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Resources = Insectopia.View.Resources;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class HouseFly_ : CountingCard
    {
        public HouseFly_() : base(name: "HouseFly_", type: Cardtype.none,
            exchangeValue: 1, color: CardBorder.yellow, Resources.houseFly_, rarity: Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            int opponentsRedCards = CountOf(CardBorder.red,Game1.OpponentOf(recipient));
            // With zero opponent red cards, no points are added and no icon is queued.
            if (opponentsRedCards > 0)
            {
                recipient.AddExtraWinPoints(opponentsRedCards);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.vpGainIcon));
            }
        }

        public override bool CanBePlayedOn(Card card)
        {
            if (card != null && card.color == CardBorder.yellow)
                return true;
            return false;
        }
    }
}
