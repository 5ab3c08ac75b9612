/*
 * Local player for the tutorial that plays a fixed deck and tracks a TutorialLesson passed to
 * every tutorial controller it installs. Some turn starts advance the lesson. When control is
 * handed over, drag and drop controllers are replaced by tutorial versions carrying the current
 * lesson. Equilibrium counts only during two lessons, and the African Mosquito choice, shuffling
 * and other controller types throw exceptions.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Players
{
    class TutorialUser : LocalUser
    {
        /// <summary>
        /// No constructor sets this, so it starts at the enum's zero value; OnStartTurn and
        /// NextLesson step it forward.
        /// </summary>
        TutorialLesson lesson;

        public TutorialUser() : base(TutorialDeck()) { }

        public override void OnStartTurn()
        {
            // Only the listed lessons move forward on a turn start; any other lesson waits for
            // NextLesson. Example: at exchangeValue, a new turn moves to the next enum value
            // before the controller is built.
            switch (lesson)
            {
                case TutorialLesson.cardsInFrontOfYou:
                case TutorialLesson.exchangeValue:
                case TutorialLesson.haveRivalsSitOut:
                case TutorialLesson.overlayingMayGrant:
                case TutorialLesson.woodenBoxes:
                    lesson++;
                    break;
            }

            // Installed before base.OnStartTurn runs, with the lesson already advanced.
            Game1.SetControllerTo(new TutorialDragController(this, lesson));

            base.OnStartTurn();
        }

        /// <summary>
        /// A new list is built on each call; its order is never changed here, since this user's
        /// ShuffleDeck throws instead of shuffling.
        /// </summary>
        static List<Card> TutorialDeck()
        {
            return new List<Card>
            {
                new CarderBee(),
                new PerennialRyegrass(),
                new WoodlandFern(),
                new CommonDaisy(),
                new CarderBee(),
                new LeatherbackBeetle(),
                new FieldCrickets(),
                new ForestLeafCaterpillar(),
                new VenusFlyTrap_(),
                new RedPoppy(),
                new LeatherbackBeetle(),
                new CarpenterAnts(),
                new CarpenterAnts(),
                new HouseMosquito(),
                new PerennialRyegrass(),
                new PerennialRyegrass(),
                new RedPoppy(),
                new HouseMosquito()
            };
        }

        /// <summary>
        /// Does not call the base method; it only installs a tutorial drag controller for the
        /// current lesson.
        /// </summary>
        protected override void StartOfPlayPhase()
        {
            Game1.SetControllerTo(new TutorialDragController(this, lesson));
        }

        internal override void ChooseCardForAfricanMosquito(CardBorder overlayedColor) { throw new System.Exception("African Mosquito shouldn't be in the tutorial."); }

        internal override void ChooseTopCardFor(Controllers.Options.CashInBiotope equilibriumOption)
        {
            // The current controller, cast to GameController, is handed to PlaceOnTopController;
            // the cast throws for any other type.
            Game1.SetControllerTo(new PlaceOnTopController(this, equilibriumOption, (GameController)Game1.CurrentController()));
        }

        internal override void GainControlVia(GameController controller)
        {
            if (controller is DragController)
            {
                Game1.SetControllerTo(new TutorialDragController(this, lesson));
            }
            else if (controller is DropController)
            {
                // The dragged card and the earlier drag controller are copied from the incoming
                // DropController, so the tutorial drop controller continues the same drag.
                Card card = ((DropController)controller).GetDraggingCard();
                DragController dragController = ((DropController)controller).GetPreviousController();
                Game1.SetControllerTo(new TutorialDropController(this, card, dragController, lesson));
            }
            else
            {
                throw new System.Exception("No controllers other than drag and drop should be needed in the tutorial.");
            }
        }

        internal override void ShuffleDeck() { throw new System.Exception("The deck shouldn't have to be shuffled during the tutorial."); }

        internal void NextLesson()
        {
            // Steps the lesson by one whatever its current value, unlike the fixed list in
            // OnStartTurn.
            lesson++;
        }

        /// <summary>
        /// Both the base check and one of the two lessons are required; for example, at woodenBoxes
        /// this returns false even when the base returns true.
        /// </summary>
        public override bool HasEquilibrium() { return base.HasEquilibrium() && (lesson == TutorialLesson.cashIn || lesson == TutorialLesson.beingRestricted); }
    }
}
