/*
 * Defines a yellow caterpillar card that acts only against a non-empty hand. It builds a
 * SpikeyHeadController for the recipient and gives the recipient control when the controller lists
 * any options. If there are fewer options than AMOUNT_TO_DEVOUR while the hand holds at least that
 * many cards, the hand's colours are revealed.
 */
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class TobaccoHornworm : Card
    {
        internal static int AMOUNT_TO_DEVOUR = 2;

        public TobaccoHornworm() : base(name: "TobaccoHornWorm", type: Cardtype.caterpillar,
            exchangeValue: 2, color: CardBorder.yellow, image: Resources.spikeyHead, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Hand size is read once, before control is handed over, and that value is used in
            // both checks below.
            int recipientHandSize = recipient.HandSize();
            if (recipientHandSize > 0)
            {
                SpikeyHeadController spikeyHeadCtrl = new SpikeyHeadController(recipient, card, 0, (Controller.Controllers.GameControllers.GameController)Game1.CurrentController());
                int optionCount = spikeyHeadCtrl.ListOptions().Count;
                if (optionCount > 0)
                {
                    recipient.GainControlVia(spikeyHeadCtrl);
                    CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
                }
                // Example: a hand of three with one option reveals its colours, but a hand of one
                // never does.
                if (optionCount < AMOUNT_TO_DEVOUR && recipientHandSize >= AMOUNT_TO_DEVOUR)
                {
                    recipient.RevealColorsInHand();
                    CardGameEffect.Add(new VisualCardEffect(card, Resources.revealedIcon));
                }
            }
        }
    }
}
