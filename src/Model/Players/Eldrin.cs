/*
 * Plays the tutorial opponent. Whenever it takes control it installs an EldrinController and gives
 * it the current turn number, which starts at 1 and rises at each turn end. Its deck is a fixed
 * list of cards. The two operations the tutorial never expects, the mosquito choice and deck
 * shuffling, throw.
 */
using System.Collections.Generic;
using Insectopia.Cards;
using Insectopia.Model.Cards;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Bot;
using Insectopia.Controllers.Options;
using Insectopia.Controller.Controllers.GameControllers.Local;
using System;

namespace Insectopia.Model.Players
{
    internal class Eldrin : Player
	{
        /// <summary>
        /// Counts this player's own turns. OnEndTurn increments it, so the controller sees 1 on the
        /// first turn, 2 on the second, and so on.
        /// </summary>
        int turn = 1;
        public Eldrin () : base (TutorialDeck ()) { }

        public override void OnStartTurn ()
        {
            base.OnStartTurn ();
            Game1.SetControllerTo (new EldrinController (this, turn));
        }

        public override void OnEndTurn ()
        {
            turn++;
            base.OnEndTurn ();
        }

        private static List<Card> TutorialDeck ()
        {
            // 15 cards: 4 Common Daisy, 2 Wild Gourd, 8 May Bug and 1 Green Lace Wing.
            return new List<Card> {
                new CommonDaisy (), new WildGourd (),
                new MayBug (), new GreenLaceWing (),
                new MayBug (), new MayBug (), new MayBug (),
                new CommonDaisy (), new CommonDaisy (),
                new MayBug (), new MayBug (), new MayBug (), new MayBug (),
                new CommonDaisy (), new WildGourd ()
            };
        }

        protected override void StartOfPlayPhase()
        {
            Game1.SetControllerTo (new EldrinController (this, turn));
        }

        internal override void ChooseCardForAfricanMosquito(CardBorder overlayedColor)
        {
            throw new Exception ("African Mosquito shouldn't be in the tutorial.");
        }

        internal override void ChooseTopCardFor(CashInBiotope equilibriumOption)
        {
            // The equilibrium is applied directly, with no choice offered.
            equilibriumOption.Equilibrate ();
        }

        internal override void GainControlVia(GameController controller)
        {
            Game1.SetControllerTo(new EldrinController(this, turn));
        }

        internal override void ShuffleDeck()
        {
            throw new Exception("The deck shouldn't have to be shuffled during the tutorial.");
        }
    }
}
