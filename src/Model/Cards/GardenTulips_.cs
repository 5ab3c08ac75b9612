/*
 * Draws one card for the recipient and reveals it. The recipient gains extra win points equal to
 * its exchange value, with no bonus for any card type.
 */
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class GardenTulips_ : Card
    {
        public GardenTulips_()
            : base("GardenTulips_", Cardtype.flower, 3, CardBorder.green, Resources.tulips_, Rarity.U) { }

        public override void OnPlayByOnAs(Players.Player player, Players.Player recipient, Card card)
        {
            Card drawn = recipient.Draw();

            // A null draw ends the effect with no icon at all.
            if (drawn != null)
            {
                int value = drawn.GetExchangeValue();

                drawn.Reveal();

                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));

                // For example, a drawn card with exchange value 3 grants 3 points. A value of 0
                // grants nothing and shows only the draw icon.
                if (value > 0)
                {
                    CardGameEffect
                        .Add(new VisualCardEffect(card, Resources.vpGainIcon));

                    recipient.AddExtraWinPoints(value);
                }
            }
        }
    }
}
