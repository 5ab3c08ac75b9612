using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Insectopia.View.Rooms;
using System;
using System.Collections.Generic;

namespace Insectopia.Model.Players {
	public abstract class Player {
		private int extraWinPoints;
		private Biotope biotope;
		private Hand hand;
		private PlayRestriction playRestriction;
		private bool hasPlayedCard = false;
		protected Deck deck;

		//"part of constructor"			Game1
		internal abstract void ShuffleDeck();

		//"part of OnStartTurn"					this
		protected abstract void StartOfPlayPhase();

		//"part of Achitecture operations"		DevourOption
		internal abstract void ChooseTopCardFor(CashInBiotope equilibriumOption);

		//"part of Achitecture operations"		DevourOption
		internal abstract void ChooseCardForAfricanMosquito(CardBorder overlayedColor);

		//"part of Achitecture operations"		DevourOption
		internal abstract void GainControlVia(GameController controller);


		internal Player(List<Card> shuffledCards) {
			InitializeZones();
			PopulateDeckFrom(shuffledCards);
		}

		//part of constructor
		private void InitializeZones() {
			hand = new Hand();
			biotope = new Biotope();
			deck = new Deck();
		}

		//part of constructor		"part of methods for testing"
		private void PopulateDeckFrom(List<Card> shuffledCards) {
			for (int i = 0; i < shuffledCards.Count; i++) {
				deck.Add(shuffledCards[i]);
			}
		}

		//part of model analysis		"part of methods for testing"
		public List<Card> ListBoardCards(){
			return biotope.ListEachCardFromEachPile();
		}

		//part of model analysis		"part of methods for testing"
		public List<Card> ListHandCards() {
            return hand.Cards();
		}

		//part of model analysis
		public void AddExtraWinPoints(int extraWinPoints) {
			int previousExtraWinPoints = GetExtraWinPoints();
			if (extraWinPoints > 0) {
				Resources.cashier.Play();
			} else if (extraWinPoints < 0 && previousExtraWinPoints > 0) {
				Resources.negativeBeeps.Play();
			}
			this.extraWinPoints += extraWinPoints;
			if (this.extraWinPoints < 0) {
				SetExtraWinPoints(0);
			}
		}

		//part of model analysis		"part of methods for testing"
		public int GetExtraWinPoints() {
			return extraWinPoints;
		}

		//part of model analysis
		public void SetExtraWinPoints(int extraWinPoints) {
			this.extraWinPoints = extraWinPoints;
		}

		//part of model analysis		architecture operations
		public virtual bool HasEquilibrium() {
			if (HasRegularEquilibrium()) {
				return true;
			}
			if (HasColony()) {
				return true;
			}
			return false;
		}

		//part of model analysis		architecture operations
		public bool HasEquilibriumAt(int pileIndex) {
			if (HasRegularEquilibriumAt(pileIndex)) {
				return true;
			}
			if (HasColonyAt(pileIndex)) {
				return true;
			}
			return false;
		}

		//part of model analysis
		public bool HasColonyAt(int pileIndex) {
			int adjacentYellows = 0;
			if (HasCardInHandWith(Keyword.Colony)) {
				for (int i = pileIndex; i < pileIndex + AntQueen.adjacentYellowsNeededForColony && i < biotope.PileCount(); i++) {
					if (biotope.IsYellowAt(i) is not true) {
						break;
					}
					adjacentYellows++;
				}
				if (adjacentYellows == AntQueen.adjacentYellowsNeededForColony) {
					return true;
				}
			}
			return false;
		}
		//part of model analysis
		public bool HasRegularEquilibriumAt(int pileIndex) {
			if (biotope.PileCount() <= pileIndex + 6) return false;
			int greenCardsCount = 0;
			int yellowCardsCount = 0;
			int redCardsCount = 0;
			for (int i = pileIndex; i < pileIndex + 7; i++) {
				Card card = biotope.GetTopCardAt(i);
				if (i > pileIndex && card.CanDevour(biotope.GetTopCardAt(i - 1))) return false;
				if (i < pileIndex + 6 && card.CanDevour(biotope.GetTopCardAt(i + 1))) return false;
				if (biotope.GetColorAt(i) == CardBorder.green) {
					greenCardsCount++;
					if (greenCardsCount >3) return false;
				} else if (biotope.GetColorAt(i) == CardBorder.yellow) {
					yellowCardsCount++;
					if (yellowCardsCount > 3) return false;
				} else if (biotope.GetColorAt(i) == CardBorder.red) {
					redCardsCount++;
					if (redCardsCount > 1) return false;
				}
			}
			return true;
		}

		//part of model analysis
		public bool HasSynthesisAt(int pileIndex) {
			int pileCount = biotope.PileCount();
			if (pileIndex < pileCount - 2) {
				if (Game1.EasySynthesisIsPossible()) {
					if (biotope.IsGreenAt(pileIndex + 1) == true) {
						return true;
					}
				}
				int greenCardsCount = 0;
				for (int i = pileIndex; i < pileIndex + 3 && i < pileCount; i++) {
					if (biotope.IsGreenAt(i) == true) {
						greenCardsCount++;
					}
				}
				if (greenCardsCount == 3) {
					return true;
				}
			}
			return false;
		}

		//part of model analysis		"part of methods for testing"
		public Hand GetHand() {
			return hand;
		}

		//part of model analysis
		public Biotope GetBiotope() {
			return biotope;
		}

		//part of Architecture operations
		public void SetPlayRestriction(PlayRestriction playrestriction) {
			this.playRestriction = playrestriction;
		}
		//part of model analysis
		public bool CanPlay(Card card) {
			if (playRestriction is null) {
				return true;
			}
			if (playRestriction is OutOfActions) {
				return false;
			}
			if (playRestriction.Allows(card)) {
				return true;
			}
			return false;
		}
		//part of model analysis
		public PlayRestriction GetPlayRestriction() {
			return playRestriction;
		}

		//part of model analysis
		public int CalculateScore() {
			return biotope.CountAllCards() + extraWinPoints;
		}
		//part of model analysis
		public bool IsAlone(Card card) {
			for (int i = 0; i < biotope.PileCount(); i++) {
				if (biotope.GetPile(i).Count == 1 && biotope.GetTopCardAt(i) == card) {
					return true;
				}
			}
			return false;
		}

		//part of architecture operations		"part of DevourOption"
		public void BuryHandAndRedrawTo3() {
			BuryHand();
			Draw(3);
		}
		//part of architecture operations		"part of BuryHandAndRedrawTo3"
		internal void BuryHand() {
			while (GetHand().Count() > 0) {
				BuryFromHandAt(0);
			}
		}

		//part of model analysis
		internal List<Card> DevourHandCardsIfWith(Predicate<Card> condition, Card devourer) {
			int i = 0;
			List<Card> devoured = new List<Card>();
			bool ironshellRevealed = false;
			while (i < HandSize()) {
				Card card = hand.CardAt(i);
				if (condition(card)) {
					if (card.Has(Keyword.Ironshell)){
						card.Reveal();
						i++;
						ironshellRevealed = true;
					} else {
						devoured.Add(card);
						hand.RemoveAt(i);
					}
				} else {
					i++;
				}
			}
			if (ironshellRevealed) {
				Resources.negativeBeeps.Play();
			}
			AddtoBiotopeUnder(devoured, devourer);
			return devoured;
		}
		//part of collapse checks
		internal List<Card> DevourHandWith(Card devourer) {
			return DevourHandCardsIfWith(card => true, devourer);
		}

		//part of effects of cards		"part of devour option"		"part of controllers"
		public void BuryFromHandAt(int index) {
			Card card = hand.CardAt(index);
			hand.RemoveAt(index);
			if (!GiantPalouseEarthworm.TryAmbushingFor(card, this)) {
				CardGameEffect.Add(new BuryEffect(this, card));
				deck.PutOnBottom(card);
				Resources.unexpected.Play();
			}
		}

		//part of nesting cards
		public void BuryCardCurrentlyUnder(Card card) {
			biotope.BuryCardCurrentlyUnderUnderDeckOf(card, this);
		}

		//part of cardevents    "part of devour option"     "part of card behaviour"
		public void DevourFromHandAtWith(int handIndex, Card devourer) {
			Card card = hand.CardAt(handIndex);
			if (card.Has(Keyword.Ironshell)) {
				Resources.negativeBeeps.Play();
				card.Reveal();
				return;
			}
			hand.Remove(card);
			AddtoBiotopeUnder(card, devourer);
		}
		//part of methods for effects    "part of devour option"     "part of card behaviour"      "part of devouring hand"
		private void AddtoBiotopeUnder(Card card, Card devourer) {
			AddtoBiotopeUnder(new List<Card> { card }, devourer);
		}
		//part of methods for effects    "part of devour option"     "part of card behaviour"      "part of devouring hand"
		private void AddtoBiotopeUnder(List<Card> cards, Card devourer) {
			if (Controls(devourer)) {
				biotope.AddUnder(cards, devourer);
			} else {
				(Game1.OpponentOf(this)).GetBiotope().AddUnder(cards, devourer);
			}
		}

		//part of model analysis
		public bool CanPlayIntoBiotopeOf(Player player) {
			if (playRestriction is null) {
				return true;
			}
			if (playRestriction.Allows(player.GetBiotope())) {
				return true;
			}
			return false;
		}
		//part of cardevents    "part of DevourOption"      "part of playcard" 
		public void CollapsBiotopeIfOverpopulated() {
			if (GetBiotope().PileCount() > 8) {
				while (GetBiotope().PileCount() > 1) {
					GetBiotope().FakeDevourAtFrom(1, 0);
				}
			}
		}

		//part of methods for effects    "part of card behaviour"
		public void SwapBiotopesWith(Player player) {
			Biotope ownBiotope = biotope;
			biotope = player.biotope;
			player.biotope = ownBiotope;
		}

		//part of methods for effects    "part of card behaviour"
		public void RevealCardWithColony() {
			for (int i = 0; i < hand.Count(); i++) {
				Card card = hand.CardAt(i);
				if (card.Has(Keyword.Colony)) {
					card.Reveal();
					return;
				}
			}
		}

		//part of card events    "part of BuryHandAndRedrawTo3"		"part of card behaviour"
		public int HandSize() {
			return hand.Count();
		}

		//part of methods for testing		"part of card behaviour"
		public List<Card> Draw(int amount) {
			return deck.DrawCards(this, amount);
		}
		//part of card events    "part of StartOfPlayPhase"
		public Card Draw() {
			List<Card> drawnCards = Draw(1);
			if (drawnCards.Count == 1) {
				return drawnCards[0];
			}
			return null;
		}
		//part of cardevents    "part of card behaviour"      "part of DevourOption"
		public List<Card> TryDevouringGGfromHand() {
			List<Card> devoured = new List<Card>();
			if (HasGGinHand()) {
				int devouredGreenCardsCount = 0;
				int handIndex = 0;
				while (handIndex < HandSize()) {
					if (hand.IsGreenAt(handIndex) == true && devouredGreenCardsCount < 2) {
						devoured.Add(hand.CardAt(handIndex));
						devouredGreenCardsCount++;
						hand.RemoveAt(handIndex);
					} else {
						handIndex++;
					}
				}
			} else if (HasGinHand()) {
				for (int i = 0; i < HandSize(); i++) {
					if (hand.IsGreenAt(i) == true) {
						devoured.Add(hand.CardAt(i));
						hand.RemoveAt(i);
					}
				}
			}
			return devoured;
		}
		
		//part of devour option
		public void RevealColorsInHand() {
			for (int i = 0; i < HandSize(); i++) {
				hand.CardAt(i).SetIsKnownColor(true);
			}
		}

		//part of cardevents
		public virtual void OnStartTurn() {
			this.hasPlayedCard = false;
			Battle.StartTurnFor(this);
		}
		//part of model analysis		"part of methods for testing"
		public bool Controls(Card card) {
			if (biotope.ContainsAsTopCard(card)) {
				return true;
			}
			return false;
		}

		//part of model analysis
		private bool HasGGinHand() {
			int numberOfGreenCardsInHand = 0;
			for (int i = 0; i < hand.Count(); i++) {
				if (hand.IsGreenAt(i) == true) {
					numberOfGreenCardsInHand++;
				}
				if (numberOfGreenCardsInHand >= 2) {
					return true;
				}
			}
			return false;
		}
		//part of model analysis
		private bool HasGinHand() {
			int numberOfGreenCardsInHand = 0;
			for (int i = 0; i < hand.Count(); i++) {
				if (hand.IsGreenAt(i) == true) {
					numberOfGreenCardsInHand++;
				}
				if (numberOfGreenCardsInHand == 1) {
					return true;
				}
			}
			return false;
		}

		//part of model analysis
		internal Card CenterCard() {
			if(biotope.PileCount() % 2 == 1) {
				return biotope.GetTopCardAt(biotope.PileCount() / 2);
			}
			return null;
		}
		//part of model analysis
		private bool HasCardInHandWith(Keyword keyword) {
			for (int i = 0; i < hand.Count(); i++) {
				if (hand.CardAt(i).Has(keyword)) {
					return true;
				}
			}
			return false;
		}

		public bool HasRegularEquilibrium() {
			for (int i = 0; i < biotope.PileCount(); i++) {
				if (HasRegularEquilibriumAt(i)) {
					return true;
				}
			}
			return false;
		}

		//part of cardevents
		public bool DrawCardColored(CardBorder cardBorder) {
			return DrawCardsColored(1, cardBorder) > 0;
		}


		//part of cardevents
		//for testing
		public int DrawCardsColored(int amount, CardBorder cardBorder) {
			return deck.DrawColoredCards(this, amount, cardBorder);
		}
		//for testing
		//part of cardevents
		public int DrawCardsTyped(int amount, Cardtype type) {
			return deck.DrawCardsOfType(this, amount, type);
		}

		//part of controllers
		public virtual void OnEndTurn() {
			PlayRestriction nextTurnsRestriction = null; // set after the cleanup, which ends this turn's restriction
			if (CenterCard()?.Has(Keyword.SupremeHunter) == true) {
				AddExtraWinPoints(3);
				CardGameEffect.Add(new VisualCardEffect(CenterCard(), Resources.vpGainIcon));
			}
			if (CenterCard()?.Has(Keyword.Attractor) == true) {
				Card attractor = CenterCard();
				nextTurnsRestriction = new PlayRestriction(new List<CardBorder> { CardBorder.yellow, CardBorder.red, CardBorder.green }, biotope, attractor);
			}
			if (Game1.OpponentOf(this).CenterCard()?.Has(Keyword.Attractor) == true) {
				Card opponentsAttractor = Game1.OpponentOf(this).CenterCard();
				nextTurnsRestriction = new PlayRestriction(new List<CardBorder> { CardBorder.yellow, CardBorder.red, CardBorder.green }, Game1.OpponentOf(this).GetBiotope(), opponentsAttractor);
			}
			if (CenterCard()?.Has(Keyword.ResourceHunter) == true) {
				if (deck.DrawCards(this, 1).Count > 0) {
					CardGameEffect.Add(new VisualCardEffect(CenterCard(), Resources.drawIcon));
				}
			}
			int luckyCharmNetwork = 0;
			int luckyCharmLight = 0;
			for (int i = 0; i < biotope.PileCount(); i++) {
				Card card = biotope.GetTopCardAt(i);
				if (card.Has(Keyword.Punisher)) {
					AddExtraWinPoints(-2);
						CardGameEffect.Add(new VisualCardEffect(card, Resources.vpLossIcon));
				}
				if (card.Has(Keyword.BigFlyAgaricsMove)) {
					int countMicrosOnBoard = CountOf(Cardtype.micro, this) + CountOf(Cardtype.micro, Game1.OpponentOf(this));
					bool buryEffectExecuted = false;
					for (int a = 0; a < countMicrosOnBoard; a++) {
						if (biotope.Get2ndTopCardAt(i) != null) {
							BuryCardCurrentlyUnder(card);
							buryEffectExecuted = true;
						}
					}
					if (buryEffectExecuted) {
						CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
					}
				}
				if (card.Has(Keyword.SmallFlyAgaricsMove)){
					if (biotope.Get2ndTopCardAt(i) != null) {
						BuryCardCurrentlyUnder(card);
						CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
					}
				}
				if (card.Has(Keyword.LuckyCharm)) {
					luckyCharmNetwork++;
					luckyCharmLight++;
					CardGameEffect.Add(new VisualCardEffect(card));
				}
				if (card.Has(Keyword.LuckyCharmLight)) {
					AddExtraWinPoints(1);
				}
			}
			for (int i = 0; i < (Game1.OpponentOf(this)).GetBiotope().PileCount(); i++) {
				if ((Game1.OpponentOf(this)).GetBiotope().GetTopCardAt(i).Has(Keyword.LuckyCharm)) {
					luckyCharmNetwork++;
				}
			}
			AddExtraWinPoints(luckyCharmNetwork * luckyCharmLight);
			for (int i = 0; i < (Game1.OpponentOf(this)).GetBiotope().PileCount(); i++) {
				Card card = (Game1.OpponentOf(this)).GetBiotope().GetTopCardAt(i);
				if (card.Has(Keyword.XmasTime)) {
					PlayRestriction xmasTimeRestriction = new PlayRestriction((Game1.OpponentOf(this)).GetBiotope(), card);
					CardGameEffect.Add(new VisualCardEffect(card, Resources.playAnyColorHere));
					nextTurnsRestriction = xmasTimeRestriction;
				}
			}

			int talismanNetwork = 0;
			bool talismanLight = false;
			for (int i = 0; i < biotope.PileCount(); i++) {
				if (biotope.GetTopCardAt(i).Has(Keyword.Talisman)) {
					talismanNetwork++;
					talismanLight = true;
				}
			}
			for (int i = 0; i < (Game1.OpponentOf(this)).GetBiotope().PileCount(); i++) {
				if ((Game1.OpponentOf(this)).GetBiotope().GetTopCardAt(i).Has(Keyword.Talisman)) {
					talismanNetwork++;
				}
			}
			if (talismanNetwork == 1) {
				if (talismanLight) {
					AddExtraWinPoints(1);
				}
			}
			for (int i = 0; i < biotope.PileCount(); i++) {
				Card card = biotope.GetTopCardAt(i);
				if ((card.Has(Keyword.FoodProvider) && biotope.PileCount() < Game1.OpponentOf(this).GetBiotope().PileCount() && DrawCardColored(CardBorder.yellow))) {
					CardGameEffect.Add(new VisualCardEffect(card, Resources.drawYellowCards));
				}
			}
			Cleanup();
			if (nextTurnsRestriction != null) SetPlayRestriction(nextTurnsRestriction);
		}
		//part of cardevents
		public void SetHasPlayedCard(bool hasPlayedCard) {
			this.hasPlayedCard = hasPlayedCard;
		}
		//part of cardevents
		public void AfterDevourPhase() {
			if (DoesntControl(playRestriction?.Source())) {
				if (Game1.OpponentOf(this).DoesntControl(playRestriction?.Source())) {
					playRestriction = null;
				}
			}
			StartOfPlayPhase();
		}
		//part of model analysis
		public int DeckCount() {
			return deck.Count();
		}

		//part of cardevents
		public Card TryDevouringTopCardWith(Card devourer) {
			if (deck.Count() > 0) {
				Card devouredCardFromDeck = deck.DevourTopCard();
				if (!devouredCardFromDeck.Has(Keyword.Ironshell)){
					devouredCardFromDeck.OnDevourByAs(devourer, devouredCardFromDeck);
					return devouredCardFromDeck;
				}else{
					return devouredCardFromDeck;
				}
			}
			return null;
		}

		//part of cardevents
		public bool TryDrawingCardWithExchangeValueLessThan(int tooHighOfAnExchangeValue, int amount) {
			return deck.TryDrawingCardsWithExchangeValueLessThan(this, amount, tooHighOfAnExchangeValue) > 0;
		}
		//part of cardevents
		public bool DrawCardWithExchangeValueMoreThan(int exchangeValue) {
			return deck.DrawCardsWithExchangeValueMoreThan(this, 1, exchangeValue) > 0;
		}

		//part of cardevents	"part of cardbehaviour"		"part of devour option"		"part of controllers"
		internal bool DoesntControl(Card card) {
			if (Controls(card)) {
				return false;
			}
			return true;
		}

		//part of cardevents	"part of devour option"
		internal void RevealHand() {
			hand.RevealCards();
		}
		//part of cardevents	"part of devour option"
		internal Card TakeHandCard(int handCardIndex) {
			return hand.RemoveAt(handCardIndex);
		}
		//part of cardevents	"part of devour option"	"part of draggingcontroller"
		internal void GainToHand(Card card) {
			hand.Add(card);
		}
		//part of starting pvp game
		internal List<int> Decklist() {
			List<int> decklist = new List<int>();
			for (int i = 0; i < deck.Count(); i += 1) {
				Card card = deck.CardAt(i);
				decklist.Add(Collection.IndexOf(card));
			}
			return decklist;
		}
		//part of starting pvp game
		public Deck GetDeck() {
			return deck;
		}
		//part of starting pvp game
		public void PopulateDeckWith(List<Card> sealedPool) {
			Collection.PopulateWithShuffledCardsFrom(deck, 35, sealedPool);
		}

		//part of cardevents	"part of card behaviour"
		internal void BuryRightmost2ndLargestBiotopePile() {
			biotope.BuryRightmost2ndLargestPileUnderDeckOf(this);
		}

		//part of model analysis
		private bool HasColony() {
			for (int i = 0; i < biotope.PileCount(); i++) {
				if (HasColonyAt(i)) {
					return true;
				}
			}
			return false;
		}
		//part of cardevents    "part of OnEndTurn"
		private void Cleanup(){ 
			if (playRestriction is not OutOfActions) {
				RevealColorsInHand();
			}
			Game1.TryDisablingEasySynthesisFrom(this);
			playRestriction = null;
			CollapsBiotopeIfOverpopulated();
			if (!hasPlayedCard || hand.Count() == 0) {
				Draw(1);
			}
		}

		//part of cardevents    "part of OnEndTurn"
		protected int CountOf(Cardtype type, Player player) {
			int count = 0;
			for (int i = 0; i < player.GetBiotope().PileCount(); i++) {
				if (player.GetBiotope().GetTopCardAt(i).GetCardtype() == type) {
					count++;
				}
			}
			return count;
		}
	}
}
