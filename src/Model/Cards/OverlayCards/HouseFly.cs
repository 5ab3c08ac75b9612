/*
 * Defines a yellow counting card playable on yellow cards. It gives the recipient extra win points
 * equal to the number of red cards counted for the recipient's opponent. It also grants another
 * play when a yellow card lies under it.
 */
using Insectopia.Model.Cards;
using Insectopia.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Resources = Insectopia.View.Resources;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class HouseFly : CountingCard
    {
        public HouseFly() : base(name: "HouseFly", type: Cardtype.none,
            exchangeValue: 1, color: CardBorder.yellow, Resources.houseFly, Rarity.U2){ }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The count is taken before any state changes. For example, three opponent red cards
            // add three extra win points.
            int opponentsRedCards = CountOf(CardBorder.red, Game1.OpponentOf(recipient));
            if (recipient.GetBiotope().IsYellowUnder(card)) // Secondary Effects
            {
                player.SetPlayRestriction(null);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
            }
            if (opponentsRedCards > 0) //Card Effect.
            {
                recipient.AddExtraWinPoints(opponentsRedCards);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.vpGainIcon));
            }
        }
        public override bool CanBePlayedOn(Card card)
        {
            // A null target is rejected with false instead of being dereferenced.
            if (card != null && card.color == CardBorder.yellow)
                return true;
            return false;
        }
    }
}
