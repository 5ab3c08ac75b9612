/*
 * Green flower card worth 3 that builds a PlayRandomHandCard chooser for the recipient, bound to
 * the current game controller. If the chooser lists any options, the recipient takes control
 * through it. Otherwise, when the recipient's opponent holds cards, that opponent's hand is
 * revealed.
 */
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class DandelionPuff : Card
    {
        public DandelionPuff() : base("DandelionPuff", Cardtype.flower, 3, CardBorder.green, Resources.flyingFlower, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The cast throws if the current controller is not a GameController.
            PlayRandomHandCard choose = new PlayRandomHandCard(recipient, card, (Controller.Controllers.GameControllers.GameController)Game1.CurrentController());
            if (choose.ListOptions().Count > 0)
            {
                recipient.GainControlVia(choose);
                // Queued without an icon argument, unlike the reveal branch below.
                CardGameEffect.Add(new VisualCardEffect(card));
            }
            else if (Game1.OpponentOf(recipient).HandSize() > 0)
            {
                Game1.OpponentOf(recipient).RevealHand();
                CardGameEffect.Add(new VisualCardEffect(card, Resources.revealedIcon));
            }
        }
    }
}
