/*
 * Player for the person at this machine: each decision point puts a local controller in place
 * through Game1.SetControllerTo, so the next input comes from this screen. At turn start, devour
 * options are performed automatically while exactly one is offered. If several remain, a devour
 * controller takes over. Otherwise play passes through AfterDevourPhase to StartOfPlayPhase and
 * drag input. When the second player is a RemoteUser, shuffling also uploads the new deck order
 * for the other game to load.
 */
using System.Collections.Generic;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.View;

namespace Insectopia.Model.Players {
	class LocalUser : Player{
		public LocalUser(List<Card> shuffledCards) : base(shuffledCards) {
		}

		public override void OnStartTurn() {
			base.OnStartTurn();
			DevourController devour = new DevourController(this);
			// Options are listed again on every pass because each Perform changes the board; the
			// loop ends at zero options or at two or more.
			while (devour.ListOptions().Count == 1) {
				devour.ListOptions()[0].Perform();
			}
			if (devour.ListOptions().Count > 1) {
				Game1.SetControllerTo(new DevourController(this));
			} else {
				AfterDevourPhase();
			}
			Resources.yourTurn.Play();
		}

		public override void OnEndTurn() {
			// Runs before base.OnEndTurn, so only the hand cards and top cards present at that
			// moment are cleared.
			MakeCardsUnselectable();
			base.OnEndTurn();
		}

		private void MakeCardsUnselectable() {
			for (int i = 0; i < GetHand().Count(); i++) {
				GetHand().CardAt(i).SetIsSelectable(false);
			}
			for (int i = 0; i < GetBiotope().GetPiles().Count; i++) {
				GetBiotope().GetTopCardAt(i).SetIsSelectable(false);
			}
		}

		protected override void StartOfPlayPhase() {
			Game1.SetControllerTo(new DragController(this));
		}

		//"part of abstract"					Player
		//"part of constructor"					Game1
		internal override void ChooseTopCardFor(CashInBiotope equilibriumOption) {
			// Takes over from the current controller, and the cast throws if that controller is
			// not a GameController.
			Game1.SetControllerTo(new PlaceOnTopController(this, equilibriumOption, (GameController)Game1.CurrentController()));
		}
		//"part of abstract"					Player
		//"part of constructor"					Game1
		internal override void ChooseCardForAfricanMosquito(CardBorder overlayedColor) {
			Game1.SetControllerTo(new MosquitoController(this, (GameController)Game1.CurrentController(), overlayedColor));
		}

		//"part of abstract"					Player
		//"part of constructor"					Game1
		internal override void GainControlVia(GameController controller) {
			Game1.SetControllerTo(controller);
		}

		internal override void ShuffleDeck() {
			deck.Shuffle();
			Resources.shuffle.Play();
			if (Game1.GetPlayer2() is RemoteUser) {
				StartOfPvpData startOfPvpData = new StartOfPvpData();
				// RemoteUser.ShuffleDeck reads loadDeck.php with this same seed, so the seed is
				// the key that pairs upload and download.
				string randomSeedString = RNG.RandomSeed().ToString();
				// Read after the shuffle, so the index list keeps the new order.
				startOfPvpData.decklistIndicesShuffled = Decklist();
				// The serialized data becomes UTF-8 bytes and then Base64, and is escaped because
				// Base64 can contain '+', '/' and '='.
				string shuffledDecklist = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Game1.Serialize(startOfPvpData)));
				REST.GET("submitDecklist.php", "filename=" + randomSeedString + "&decklist=" + System.Uri.EscapeDataString(shuffledDecklist));
			}
		}

	}
}
