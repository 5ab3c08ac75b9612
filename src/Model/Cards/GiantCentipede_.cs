/*
 * Playing this red card sets up a random devour of one of the recipient's hand cards through the
 * played card. The recipient gains control via that chooser only when options exist.
 */
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class GiantCentipede_ : Card
    {
        public GiantCentipede_()
            : base("GiantCentipede_", Cardtype.none, 1, CardBorder.red, Resources.centipede_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The chooser receives the played card as the devourer and the current controller cast
            // to GameController.
            DevourRandomHandCard controller = new DevourRandomHandCard(recipient, card, (GameController)Game1.CurrentController());

            // An empty option list skips both the hand-over of control and the icon.
            if (controller.ListOptions().Count > 0)
            {
                recipient.GainControlVia(controller);

                CardGameEffect
                    .Add(new VisualCardEffect(card, Resources.devourIcon));
            }
        }
    }
}
