/*
 * Defines a yellow mosquito overlay card playable on yellow or red cards. With red beneath, the
 * recipient's hand is revealed and the player chooses a red card from it. With yellow beneath, the
 * player first gets another play and then the same reveal and choice follow. The helpers act only
 * when the player targets someone else's biotope and that hand is not empty.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class MalariaMosquito : OverlayCard
    {
        public MalariaMosquito() : base("MalariaMosquito", type: Cardtype.mosquito, 
            exchangeValue: 0, color: CardBorder.yellow, Resources.africanMosquito, Rarity.E) {}

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Biotope sourceBiotope = recipient.GetBiotope();
            // The checks are exclusive, so a green card or any other card beneath produces no
            // effect at all.
            if (sourceBiotope.IsRedUnder(card))
                TryPlayingHandCardAsWithFromColored(player, card, recipient, CardBorder.red);
            else if (sourceBiotope.IsYellowUnder(card))
            {
                player.SetPlayRestriction(null);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
                TryPlayingHandCardAsWithFromColored(player, card, recipient, CardBorder.red);
            }
        }

        public override bool CanBePlayedOn(Card card)
        {
            return IsYellowOrRed(card);
        }

        private static void TryPlayingHandCardAsWithFromColored(Player player, Card card, Player recipient, CardBorder color)
        {
            // Playing on one's own biotope, or against an empty hand, skips both the reveal and
            // the choice.
            if (player != recipient && recipient.HandSize() > 0)
                PlayHandCardFromColored(player, card, recipient, color);
        }

        private static void PlayHandCardFromColored(Player player, Card card, Player recipient, CardBorder color)
        {
            recipient.RevealHand();
            CardGameEffect.Add(new VisualCardEffect(card, Resources.revealedIcon));
            player.ChooseCardForAfricanMosquito(CardBorder.red);
        }
    }
}
