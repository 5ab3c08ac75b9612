/*
 * Tests the deck editor, the deck selector and the deck rules by clicking Layout hitboxes through
 * GameHost. It checks the editor's deck, the collection amounts and the files in decks/.
 * DecksFolder writes serialized decklists for a test and afterwards removes only the files that
 * were not there before. LogInWith sets the account directly and switches all six static filters
 * on by reflection. Otherwise a previous test's filter clicks would carry over. Most decks use
 * consecutive collector's numbers starting at 81.
 */
using System.Reflection;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options;
using Insectopia.Controller.Options.Deckeditor;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework;
using Xunit;
using static Insectopia.Tests.GameHost;

namespace Insectopia.Tests;

public class DeckEditorTests
{
    /// The decks/ folder of the working directory; removes on Dispose what the test wrote there.
    sealed class DecksFolder : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body creates the folder, so this records
        /// whether decks/ existed beforehand.
        /// </summary>
        readonly bool existed = Directory.Exists("decks");
        readonly string[] before;

        public DecksFolder()
        {
            Directory.CreateDirectory("decks");
            // Files already present are remembered so that Dispose leaves them in place.
            before = Directory.GetFiles("decks");
        }

        public void Write(string name, params (int collectorsNumber, int amount)[] cards)
        {
            var decklist = new Decklist { name = name };
            // Each pair becomes one entry, and the file is named after the deck plus .txt.
            foreach (var (number, amount) in cards) decklist.Add(new CollectionItem(number, amount));
            File.WriteAllText("decks/" + name + ".txt", Game1.Serialize(decklist));
        }

        public void Dispose()
        {
            foreach (string file in Directory.GetFiles("decks").Except(before)) File.Delete(file);
            // The folder, with anything left in it, is deleted only if the test created it.
            if (!existed) Directory.Delete("decks", true);
        }
    }

    /// <summary>
    /// Gives count consecutive numbers from first with three copies each. ThreeEach(81, 10) covers
    /// 81 to 90, which is 30 cards.
    /// </summary>
    static (int, int)[] ThreeEach(int first, int count) =>
        Enumerable.Range(first, count).Select(n => (n, 3)).ToArray();

    /// Sets the logged-in user and account as log-in does, and turns all of the deck editor's filters on.
    static void LogInWith(List<CollectionItem> collection)
    {
        Login.loginCredentials = new LoginCredentials { Username = "bob", Password = "bob1" };
        Home.userAccount = new Account { collection = collection, MMR = 1000 };
        // All six filters are set to true, so the filter test starts with every card shown.
        foreach (string filter in new[] { "red", "yellow", "green", "common", "uncommon", "epic" })
            typeof(DeckEditor).GetField(filter + "Filter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
    }

    static List<CollectionItem> OneOfEachCard() =>
        Enumerable.Range(0, Collection.allCards.Count).Select(n => new CollectionItem(n, 1)).ToList();

    static Rectangle DeckIcon(string name)
    {
        // The icon's position comes from the file's index in the enumeration of decks/, converted
        // to a row and column. The index is -1 when no file has that name.
        int index = Directory.EnumerateFiles("decks").ToList().FindIndex(f => Path.GetFileNameWithoutExtension(f) == name);
        DeckSelector.CoordinatesOfDeck(index, out int row, out int column);
        return Layout.deckIconHitboxAt(row, column);
    }

    static DeckEditor OpenDeckEditor(List<CollectionItem> collection)
    {
        LogInWith(collection);
        Game1.SetRoomTo(new Home());
        Click(Layout.deckeditorHitbox);
        Assert.IsType<DeckEditorController>(Game1.CurrentController());
        return Assert.IsType<DeckEditor>(GameHost.CurrentRoom());
    }

    static List<string> Names(IEnumerable<Card> cards) => cards.Select(c => c.GetName()).OrderBy(n => n).ToList();

    [Fact]
    public void DeckEditorBrowsesPagesAddsRemovesSavesLoadsAndGoesBackHome()
    {
        GameHost.Run(() =>
        {
            using var decks = new DecksFolder();
            DeckEditor editor = OpenDeckEditor(OneOfEachCard());
            GameHost.Frame();

            Assert.DoesNotContain(Options(), o => o is TurnBinderToPreviousPage);
            Click(Layout.nextPageButtonHitbox);
            CollectionItem item = editor.CollectionItemAt(0, 0);
            // After one page turn, slot (0, 0) shows the item at index rows * columns, the first
            // item after a full page.
            Assert.Same(editor.FilteredCollection()[Layout.collectionRows * Layout.collectionColumns], item);

            Click(Layout.HitboxForCollectionItem(0));
            // Adding moves a copy out of the collection, giving deck size 1 and amount 0.
            Assert.Equal((1, 0), (editor.DeckSize(), item.amount));
            Click(Layout.HitboxForDeckListSlot(0));
            Assert.Equal((0, 1), (editor.DeckSize(), item.amount));

            Click(Layout.HitboxForCollectionItem(0));
            string name = editor.GetDecklist().name;
            Click(Layout.saveButtonHitbox);
            Assert.True(File.Exists("decks/" + name + ".txt"));
            Click(Layout.newButtonHitbox);
            Assert.Equal(0, editor.DeckSize());
            // New empties the deck and gives it a different name.
            Assert.NotEqual(name, editor.GetDecklist().name);

            Click(Layout.loadButtonHitbox);
            Assert.IsType<DeckSelector>(GameHost.CurrentRoom());
            GameHost.Frame();
            Click(Layout.quitButtonHitbox);
            Assert.IsType<Home>(GameHost.CurrentRoom());
            Assert.IsType<HomeController>(Game1.CurrentController());
        });
    }

    [Fact]
    public void DeckSelectorOffersOnlyValidDecksWhereValidityIsChecked()
    {
        GameHost.Run(() =>
        {
            using var decks = new DecksFolder();
            // Valid has 30 cards with three of each. Short has 27 + 2 = 29 cards. Copies has 24 +
            // 4 + 2 = 30 cards, but four of number 89.
            decks.Write("Selector Valid", ThreeEach(81, 10));
            decks.Write("Selector Short", ThreeEach(81, 9).Append((91, 2)).ToArray());
            decks.Write("Selector Copies", ThreeEach(81, 8).Append((89, 4)).Append((90, 2)).ToArray());
            var chosen = new List<string>();
            // The callback records each deck the selector accepts.
            new LoadDeck(decklist => chosen.Add(decklist.name), true, Layout.testDeckVSAIHitbox).Perform();
            Assert.IsType<SelectDeck>(Game1.CurrentController());
            GameHost.Frame();

            foreach (string name in new[] { "Selector Valid", "Selector Short", "Selector Copies" })
                Click(DeckIcon(name));
            Assert.Equal(new[] { "Selector Valid" }, chosen);
        });
    }

    [Theory]
    [InlineData(new[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 1 }, false, false, true)]
    [InlineData(new[] { 2, 3, 3, 3, 3, 3, 3, 3, 3, 2, 2 }, true, true, false)]
    public void DeckNeedsThirtyCardsAndAtMostThreeCopiesOfACard(int[] amounts, bool lastRepeatsFirst, bool legalSize, bool copiesAllowed)
    {
        GameHost.Run(() =>
        {
            var decklist = new Decklist();
            for (int i = 0; i < amounts.Length; i++)
                decklist.Add(new CollectionItem(lastRepeatsFirst && i == amounts.Length - 1 ? 81 : 81 + i, amounts[i]));
            Assert.Equal(legalSize, SelectDeck.IsOfLegalSize(decklist));
            Assert.Equal(copiesAllowed, SelectDeck.NotTooManyCopiesOfAnyCardIn(decklist));
        });
    }

    [Fact]
    public void TestingADeckAgainstTheAIStartsABattleWithThatDeckAgainstAStarterDeck()
    {
        GameHost.Run(() =>
        {
            using var decks = new DecksFolder();
            decks.Write("Against AI", ThreeEach(81, 10));
            LogInWith(OneOfEachCard());
            Game1.SetRoomTo(new Home());
            Click(Layout.testDeckVSAIHitbox);
            Click(DeckIcon("Against AI"));

            Assert.IsType<Battle>(GameHost.CurrentRoom());
            Player user = Assert.IsType<LocalUser>(Game1.GetPlayer1());
            Player ai = Assert.IsType<AI>(Game1.GetPlayer2());
            // Gathers a player's deck, hand and board cards by name, sorted so that order does not
            // matter.
            List<string> CardsOf(Player player) => Names(Enumerable.Range(0, player.GetDeck().Count())
                .Select(player.GetDeck().CardAt).Concat(player.ListHandCards()).Concat(player.ListBoardCards()));
            Assert.Equal(Names(Game1.DeserializeFrom<Decklist>(File.ReadAllText("decks/Against AI.txt")).ToCardList()), CardsOf(user));
            var starterDecks = new[] { Collection.StarterDeckBugs(), Collection.StarterDeckBeesAndFlowers(), Collection.StarterdeckAnts(), Collection.StarterDeckMosquitos() };
            // The AI's cards must equal one of the four starter decks.
            Assert.Contains(CardsOf(ai), starterDecks.Select(d => Names(d.ToCardList())));
        });
    }

    [Fact]
    public void CardsAreAddedOnlyWhileTheCollectionHasCopiesLeftAndComeBackWhenRemoved()
    {
        GameHost.Run(() =>
        {
            // Two copies are owned, so two clicks use them up and the third adds nothing.
            var owned = new CollectionItem(81, 2);
            DeckEditor editor = OpenDeckEditor(new List<CollectionItem> { owned });

            Click(Layout.HitboxForCollectionItem(0));
            Click(Layout.HitboxForCollectionItem(0));
            Assert.DoesNotContain(Options(), o => o is AddToDeck);
            Click(Layout.HitboxForCollectionItem(0));
            Assert.Equal((2, 0), (editor.DeckSize(), owned.amount));

            // Removing deck slot 1 returns one copy and offers AddToDeck again; New returns the
            // other copy.
            Click(Layout.HitboxForDeckListSlot(1));
            Assert.Equal((1, 1), (editor.DeckSize(), owned.amount));
            Assert.Contains(Options(), o => o is AddToDeck);
            Click(Layout.newButtonHitbox);
            Assert.Equal((0, 2), (editor.DeckSize(), owned.amount));
        });
    }

    /// <summary>
    /// Pairs each filter button with the cards it hides, indexed by the theory's parameter.
    /// </summary>
    static readonly (Rectangle hitbox, Func<Card, bool> filteredOut)[] filters =
    {
        (Layout.redFilterHitbox, c => c.GetCardBorder() == CardBorder.red),
        (Layout.yellowFilterHitbox, c => c.GetCardBorder() == CardBorder.yellow),
        (Layout.greenFilterHitbox, c => c.GetCardBorder() == CardBorder.green),
        (Layout.commonFilterHitbox, c => c.GetRarity() == Rarity.C),
        (Layout.uncommonFilterHitbox, c => c.GetRarity() == Rarity.U),
        (Layout.epicFilterHitbox, c => c.GetRarity() == Rarity.E),
    };

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    public void FilterHidesItsColourOrRarityUntilClickedAgain(int filter)
    {
        GameHost.Run(() =>
        {
            var (hitbox, filteredOut) = filters[filter];
            DeckEditor editor = OpenDeckEditor(OneOfEachCard());
            List<Card> Shown() => editor.FilteredCollection().Select(i => Collection.allCards[i.collectorsNumber]()).ToList();
            int all = Shown().Count;
            // The filter must have cards to hide before the click, and must leave some cards shown
            // after it.
            Assert.Contains(Shown(), c => filteredOut(c));

            Click(hitbox);
            Assert.DoesNotContain(Shown(), c => filteredOut(c));
            Assert.NotEmpty(Shown());
            Click(hitbox);
            Assert.Equal(all, Shown().Count);
        });
    }

    [Fact]
    public void SavedDeckLoadsBackTheSameAndSavesAgainUnderItsName()
    {
        GameHost.Run(() =>
        {
            using var decks = new DecksFolder();
            var owned = new List<CollectionItem> { new(81, 3), new(82, 2) };
            DeckEditor editor = OpenDeckEditor(owned);
            // Puts three copies of 81 and one of 82, from slot 1, into the deck.
            for (int i = 0; i < 3; i++) Click(Layout.HitboxForCollectionItem(0));
            Click(Layout.HitboxForCollectionItem(1));
            Decklist saved = editor.GetDecklist();
            Click(Layout.saveButtonHitbox);
            string file = "decks/" + saved.name + ".txt";
            string written = File.ReadAllText(file);
            Click(Layout.newButtonHitbox);

            Click(Layout.loadButtonHitbox);
            Click(DeckIcon(saved.name));
            // Loading from the editor returns to the same editor instance.
            Assert.Same(editor, GameHost.CurrentRoom());
            Assert.Equal(Game1.Serialize(saved), Game1.Serialize(editor.GetDecklist()));
            // The loaded deck takes its cards from the collection again, leaving 0 of 81 and 1 of
            // 82.
            Assert.Equal(new[] { 0, 1 }, owned.Select(i => i.amount));

            // With the file removed, saving writes it again under the loaded name with identical
            // text.
            File.Delete(file);
            Click(Layout.saveButtonHitbox);
            Assert.Equal(written, File.ReadAllText(file));
        });
    }
}
