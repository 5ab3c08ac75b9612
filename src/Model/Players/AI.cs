/*
 * Runs a computer-controlled player by handing the game's active controller to bot controllers:
 * AIdevouring at turn start, AIController for the play phase, and a controller matched to
 * whichever one it takes over from. Choices the base class asks for are made with no input, either
 * taken directly or picked at random.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Bot;
using Insectopia.Controllers.Options;
using Insectopia.View;

namespace Insectopia.Model.Players
{
    internal class AI : Player
	{

        public AI (List<Card> shuffledCards) : base (shuffledCards) { }


        public override void OnStartTurn ()
        {
            base.OnStartTurn ();
            Game1.SetControllerTo (new AIdevouring (this));
        }

        public override void OnEndTurn ()
        {
            base.OnEndTurn ();
        }

        protected override void StartOfPlayPhase()
        {
            Game1.SetControllerTo (new AIController (this, null));
        }

        internal override void ChooseTopCardFor(CashInBiotope equilibriumOption)
        {
            equilibriumOption.Equilibrate ();
        }

        internal override void ChooseCardForAfricanMosquito (CardBorder overlayedColor)
        {
            // The current controller is cast to GameController, so this must run while one is
            // active. The mosquito controller lists the legal options and one of them is picked at
            // random.
            List<Option> options = new MosquitoController (this, (GameController)Game1.CurrentController(), overlayedColor).ListOptions ();
            // RandomFrom returns default on an empty list, so this check keeps Perform from being
            // called on null.
            if (options.Count > 0)
                RNG.RandomFrom (options).Perform ();
        }

        internal override void GainControlVia(GameController controller)
        {
            // A DropController's dragged card is passed on to the new AIController, a
            // DragController gives none, and any other controller is wrapped by ArbitraryChoice.
            if (controller is DragController)
                Game1.SetControllerTo(new AIController(this, null));
            else if (controller is DropController dropController)
            {
                Card draggingCard = dropController.GetDraggingCard();
                Game1.SetControllerTo(new AIController(this, draggingCard));
            }
            else
                Game1.SetControllerTo(new ArbitraryChoice(this, controller));
        }

        internal override void ShuffleDeck()
        {
            deck.Shuffle();
            Resources.shuffle.Play();
        }
    }
}
