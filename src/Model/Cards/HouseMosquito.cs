/*
 * Playing this yellow mosquito card buries one randomly chosen card from the recipient's hand,
 * showing the bury icon first. An empty hand is left untouched.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class HouseMosquito : Card
    {
        public HouseMosquito()
            : base("HouseMosquito", Cardtype.mosquito, 2, CardBorder.yellow, Resources.houseMosquito, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            int handSize = recipient.HandSize();

            if (handSize > 0)
            {
                // Subtracting one turns RNG.D's result into a hand index. For example, a hand of 4
                // calls D(4).
                int randomIndex = RNG.D(handSize) - 1;

                CardGameEffect
                    .Add(new VisualCardEffect(card, Resources.buryIcon));

                recipient.BuryFromHandAt(randomIndex);
            }
        }
    }
}
