/*
 * Playing this yellow mosquito card buries a random card from the recipient's hand after queuing
 * the bury icon. Nothing happens when the hand is empty.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class HouseMosquito_ : Card
    {
        public HouseMosquito_()
            : base("HouseMosquito_", Cardtype.mosquito, 1, CardBorder.yellow, Resources.houseMosquito_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            int handSize = recipient.HandSize();

            if (handSize > 0)
            {
                // RNG.D is called with the hand size and then reduced by one, giving the index
                // passed to BuryFromHandAt.
                int randomIndex = RNG.D(handSize) - 1;

                CardGameEffect
                    .Add(new VisualCardEffect(card, Resources.buryIcon));

                recipient.BuryFromHandAt(randomIndex);
            }
        }
    }
}
