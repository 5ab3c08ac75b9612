/*
 * Tests the rules on the players of a game against the AI, as Game1.SetupGameVsAI builds it: play
 * restrictions, drawing and burying from the deck, the hand, the biotope's synthesis, equilibrium,
 * collapse and score, and who starts the next game. Most tests build the user's deck from
 * keyword-free cards in a fixed order, so that no card effect changes what the assertions count.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Options;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Rooms;
using Xunit;

namespace Insectopia.Tests;

/// The rules a battle rests on, on the players of a game against the AI as Game1 sets it up.
public class RulesTests
{
    /// A card of that colour that has no keyword (so that it neither devours nor reacts).
    static Card Plain(CardBorder color) => Collection.allCards.Select(f => f())
        .First(c => c.Is(color) && Enum.GetValues<Keyword>().All(k => !c.Has(k)));

    /// <summary>
    /// The user's deck is exactly the given cards in the given order, which the deck tests rely on,
    /// and the AI gets one plain green card.
    /// </summary>
    static Player NewGame(params Card[] userDeck)
    {
        Game1.SetupGameVsAI(userDeck.ToList(), new List<Card> { Plain(CardBorder.green) });
        return Game1.GetPlayer1();
    }

    [Fact]
    public void PlayRestrictionsLimitColourAndBiotope()
    {
        GameHost.Run(() =>
        {
            Player user = NewGame();
            Biotope own = user.GetBiotope(), rivals = Game1.GetPlayer2().GetBiotope();
            Card green = Plain(CardBorder.green), red = Plain(CardBorder.red);

            // A colour, a biotope and a source card: only green cards may be played, and only into
            // the user's own biotope.
            user.SetPlayRestriction(new PlayRestriction(CardBorder.green, own, red));
            Assert.True(user.CanPlay(green));
            Assert.False(user.CanPlay(red));
            Assert.True(user.CanPlayIntoBiotopeOf(user));
            Assert.False(user.CanPlayIntoBiotopeOf(Game1.GetPlayer2()));
            Assert.Same(red, user.GetPlayRestriction().Source());

            // A list of colours with a null biotope: only red or yellow cards may be played, but
            // into either biotope.
            user.SetPlayRestriction(new PlayRestriction(new List<CardBorder> { CardBorder.red, CardBorder.yellow }, null, red));
            Assert.False(user.CanPlay(green));
            Assert.True(user.CanPlay(red) && user.CanPlayIntoBiotopeOf(Game1.GetPlayer2()));

            // A biotope alone: any colour may be played, but only into the rival's biotope.
            user.SetPlayRestriction(new PlayRestriction(rivals, red));
            Assert.True(user.CanPlay(green) && user.CanPlay(red));
            Assert.False(user.CanPlayIntoBiotopeOf(user));

            // OutOfActions forbids every card and both biotopes.
            user.SetPlayRestriction(new OutOfActions());
            Assert.False(user.CanPlay(green) || user.CanPlayIntoBiotopeOf(user) || user.CanPlayIntoBiotopeOf(Game1.GetPlayer2()));
        });
    }

    [Fact]
    public void ARestrictionSetAtTheEndOfATurnHoldsForTheNextTurn()
    {
        GameHost.Run(() =>
        {
            Player user = NewGame();
            // A Conifer in the rival's biotope gives the user, at the end of the user's turn, a
            // restriction that keeps them from playing into their own biotope.
            Card conifer = new Conifer();
            Game1.GetPlayer2().GetBiotope().Add(conifer);
            user.OnEndTurn();
            Assert.Same(conifer, user.GetPlayRestriction()?.Source());
            Assert.False(user.CanPlayIntoBiotopeOf(user));
        });
    }

    [Fact]
    public void PickerelWeedDrawsACardInBothPrints()
    {
        GameHost.Run(() =>
        {
            Player user = NewGame(Plain(CardBorder.red), Plain(CardBorder.red));
            // Both prints of the card are played by the user onto the user; each draws once from
            // the two-card deck, leaving two cards in hand.
            foreach (Card weed in new Card[] { new PickerelWeed(), new PickerelWeed_() }) weed.OnPlayByOnAs(user, user, weed);
            Assert.Equal(2, user.GetHand().Count());
        });
    }

    [Fact]
    public void DeckDrawsFromTheTopAndBuriesAtTheBottom()
    {
        GameHost.Run(() =>
        {
            Card red = Plain(CardBorder.red), yellow = Plain(CardBorder.yellow), green = Plain(CardBorder.green);
            Player user = NewGame(red, yellow, green);
            Deck deck = user.GetDeck();

            // Only one green card is in the deck, so drawing two greens draws one and returns 1,
            // and the red and yellow cards stay on top in order.
            Assert.Equal(1, user.DrawCardsColored(2, CardBorder.green));
            Assert.Equal(new[] { green }, user.ListHandCards());
            Assert.Equal(new[] { red, yellow }, new[] { deck.CardAt(0), deck.CardAt(1) });

            // Burying puts the hand card at the bottom, which is index 2 of the three-card deck.
            user.BuryFromHandAt(0);
            Assert.Same(green, deck.CardAt(2));
            Assert.Equal(0, user.GetHand().Count());

            Assert.Same(red, user.Draw());
            Assert.Same(yellow, deck.DevourTopCard());
            // Asking for five cards with one left returns just that one, and drawing from the
            // empty deck then gives null.
            Assert.Equal(new List<Card> { green }, user.Draw(5));
            Assert.Null(user.Draw());
        });
    }

    [Fact]
    public void DeckDrawsByExchangeValueAndDevoursIntoTheBiotope()
    {
        GameHost.Run(() =>
        {
            // The first cards in the collection with an exchange value below and above 2.
            Card low = Collection.allCards.Select(f => f()).First(c => c.GetExchangeValue() < 2);
            Card high = Collection.allCards.Select(f => f()).First(c => c.GetExchangeValue() > 2);
            Card devourer = Plain(CardBorder.red);
            // The high card is on top, so the draw below has to look past it.
            Player user = NewGame(high, low);

            // The comparison is strict: a card's own value is not less than itself.
            Assert.False(user.TryDrawingCardWithExchangeValueLessThan(low.GetExchangeValue(), 1));
            Assert.True(user.TryDrawingCardWithExchangeValueLessThan(2, 1));
            Assert.Same(low, user.GetHand().CardAt(0));

            user.GetBiotope().Add(devourer);
            // Takes the deck card at index 0, now the only one, and puts it beneath the devourer's
            // pile, which becomes [high, devourer].
            user.GetDeck().DevourAtWithIn(0, devourer, user.GetBiotope());
            Assert.Equal(0, user.DeckCount());
            Assert.Equal(new List<Card> { high, devourer }, user.GetBiotope().GetPile(0));
        });
    }

    [Fact]
    public void HandAnswersTheColoursOfItsCardsAndRevealsThem()
    {
        GameHost.Run(() =>
        {
            Player user = NewGame(Plain(CardBorder.green), Plain(CardBorder.red));
            // Draws green first, then red, so the hand holds green at 0 and red at 1.
            user.Draw(2);
            Hand hand = user.GetHand();
            Assert.True(hand.IsGreenAt(0));
            Assert.False(hand.IsGreenAt(1));
            user.RevealHand();
            Assert.True(hand.CardAt(0).IsRevealed() && hand.CardAt(1).IsRevealed());
            // Taking a hand card returns it and removes it from the hand.
            Assert.Same(hand.CardAt(1), user.TakeHandCard(1));
            Assert.Equal(1, user.HandSize());
        });
    }

    [Fact]
    public void BiotopeRulesSynthesisEquilibriumCollapseAndScore()
    {
        GameHost.Run(() =>
        {
            Player user = NewGame();
            Biotope biotope = user.GetBiotope();
            for (int i = 0; i < 3; i++) biotope.Add(Plain(CardBorder.green));
            Assert.True(user.HasSynthesisAt(0));
            Assert.False(user.HasSynthesisAt(1));
            Assert.False(user.HasRegularEquilibrium());

            biotope.Insert(Plain(CardBorder.red), 1);
            for (int i = 0; i < 3; i++) biotope.Add(Plain(CardBorder.yellow));
            Assert.True(user.HasRegularEquilibriumAt(0));
            Assert.False(user.HasRegularEquilibriumAt(1));
            biotope.Insert(Plain(CardBorder.red), 0);
            Assert.False(user.HasRegularEquilibriumAt(0));

            user.AddExtraWinPoints(2);
            // Extra win points do not go below zero: 2 − 5 gives 0, not −3.
            user.AddExtraWinPoints(-5);
            Assert.Equal(0, user.GetExtraWinPoints());
            user.AddExtraWinPoints(3);
            // Eight cards are in the biotope at this point, plus three extra win points.
            Assert.Equal(8 + 3, user.CalculateScore());

            // A ninth card overpopulates the biotope, and the collapse leaves one pile holding all
            // nine cards.
            biotope.Add(Plain(CardBorder.green));
            user.CollapsBiotopeIfOverpopulated();
            Assert.Equal(1, biotope.PileCount());
            Assert.Equal(9, biotope.CountAllCards());
        });
    }

    /// <summary>
    /// Two cards against one win on score. The winner's rival, and so the loser, starts the next
    /// game.
    /// </summary>
    [Theory]
    [InlineData(2, 1, true)]
    [InlineData(1, 2, false)]
    public void HigherScoreOrTheOthersConcessionWinsAndTheLoserStartsTheNextGame(int userCards, int aiCards, bool userWins)
    {
        GameHost.Run(() =>
        {
            // Clears the login left behind by earlier tests, which share these statics.
            Login.loginCredentials = null;
            Home.userAccount = null;
            Player user = NewGame();
            for (int i = 0; i < userCards; i++) user.GetBiotope().Add(Plain(CardBorder.green));
            for (int i = 0; i < aiCards; i++) Game1.GetPlayer2().GetBiotope().Add(Plain(CardBorder.green));
            Game1.SetRoomTo(new PostGame());
            Assert.Same(userWins ? Game1.GetPlayer2() : user, Game1.GetStartingPlayer());
            if (userWins) return;

            new ConcedeOption(Game1.GetPlayer2()).Perform(); // a concession decides over the score
            Assert.Same(Game1.GetPlayer2(), Game1.GetStartingPlayer());
        });
    }
}
