/*
 * Player for the opponent on another machine: each controller it would get is wrapped in a
 * RemoteController, so its choices come from the remote side instead of local input. Cards are
 * rebuilt from Collection indices. ShuffleDeck fetches, under the shared random seed, the order
 * that LocalUser.ShuffleDeck submits and replaces the deck with it. Turn start uses the same
 * devour loop as LocalUser.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using System.Collections.Generic;

namespace Insectopia.Model.Players {
	class RemoteUser : Player {
		public RemoteUser(List<int> indices) : base(CardListFrom(indices)) {
		}

		public override void OnStartTurn() {
			base.OnStartTurn();
			DevourController devour = new DevourController(this);
			while (devour.ListOptions().Count == 1) {
				devour.ListOptions()[0].Perform();
			}
			if (devour.ListOptions().Count > 1) {
				// Wraps the devour controller already reduced by the loop above.
				Game1.SetControllerTo(new RemoteController(devour));
			} else {
				AfterDevourPhase();
			}
		}

		protected override void StartOfPlayPhase() {
			Game1.SetControllerTo(new RemoteController(new DragController(this)));
		}

		private static List<Card> CardListFrom(List<int> indices) {
			var builtDeckFromDatagram = new List<Card>();
			for (int i = 0; i < indices.Count; i++) {
				var index = indices[i];
				// Each index selects a factory in Collection.allCards, and calling it builds a new
				// Card; an index outside the list throws.
				var card = Collection.allCards[index]();
				builtDeckFromDatagram.Add(card);
			}
			return builtDeckFromDatagram;
		}

		//"part of abstract"					Player
		//"part of constructor"					Game1
		internal override void ChooseTopCardFor(CashInBiotope equilibriumOption) {
			PlaceOnTopController placeOnTop = new PlaceOnTopController(this, equilibriumOption, (GameController)Game1.CurrentController());
			WaitForRemoteUsersChoiceFor(placeOnTop);
		}

		//"part of abstract"					Player
		//"part of constructor"					Game1
		internal override void ChooseCardForAfricanMosquito(CardBorder overlayedColor) {
			MosquitoController controller = new MosquitoController(this, (GameController)Game1.CurrentController(), overlayedColor);
			// With no options, no controller change happens and the current controller stays
			// active.
			if (controller.ListOptions().Count > 0) {
				WaitForRemoteUsersChoiceFor(controller);
			}
		}

		private void WaitForRemoteUsersChoiceFor(GameController controller) {
			Game1.SetControllerTo(new RemoteController(controller));
		}

		//"part of abstract"					Player
		//"part of constructor"					Game1
		internal override void GainControlVia(GameController controller) {
			Game1.SetControllerTo(new RemoteController(controller));
		}

		internal override void ShuffleDeck() {
			// There is no retry limit, so the calling thread blocks until a valid deck loads.
			while (true) { // until the opponent's game has uploaded its shuffled deck
				try {
					var json = REST.GET("loadDeck.php", "filename=" + RNG.RandomSeed().ToString());
					var decklistData = Game1.DeserializeFrom<StartOfPvpData>(json);
					// Cleared first, so the cards built by the constructor are fully replaced by
					// the downloaded order.
					deck.Clear();
					for (int i = 0; i < decklistData.decklistIndicesShuffled.Count; i += 1) {
						deck.Add(Collection.allCards[decklistData.decklistIndicesShuffled[i]]());
					}
					View.Resources.shuffle.Play();
					return;
				} catch {
					System.Threading.Thread.Sleep(REST.RETRY_DELAY_MILLISECONDS);
				}
			}
		}
	}
}
