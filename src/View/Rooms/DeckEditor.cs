namespace Insectopia.View.Rooms;

using System.Collections.Generic;
using System.IO;
using Controller.Controllers.GameControllers.Local;
using Controller.Controllers.GameControllers.Remote;
using Controller.Controllers.GameControllers.Remote.DTOs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Model;
using Model.Cards;

/// <summary>
/// Room for creating custom decks.
/// </summary>
class DeckEditor : Room
{
    private List<CollectionItem> deck = new();
    /// <summary>
    /// This name is replaced by NewDeck on every OnEnter.
    /// </summary>
    private string deckName = "Test Deck";

    /// <summary>
    /// Home.userAccount must already be set when this room is constructed.
    /// </summary>
    private List<CollectionItem> accountCollection = Home.userAccount.collection;
    private List<CollectionItem> filteredCollection = new();

    /// <summary>
    /// The filters are static, so they are shared by every editor instance and keep their state
    /// between visits to the room.
    /// </summary>
    private static bool redFilter = true;
    private static bool yellowFilter = true;
    private static bool greenFilter = true;
    private static bool commonFilter = true;
    private static bool uncommonFilter = true;
    private static bool epicFilter = true;
    private int page = 0;
    
    /// <summary>
    /// Multiplying Color.White scales every channel including alpha, so 0.5 draws deselected
    /// filters at half strength.
    /// </summary>
    private static float UNSELECTED_FILTER_OPACITY = 0.5f;

    public static void ToggleRedFilter()
    {
        if (!redFilter)
        {
            redFilter = true;
        }
        else
        {
            redFilter = false;
        }
    }
    public static void ToggleYellowFilter()
    {
        if (!yellowFilter)
        {
            yellowFilter = true;
        }
        else
        {
            yellowFilter = false;
        }
    }
    public static void ToggleGreenFilter()
    {
        if (!greenFilter)
        {
            greenFilter = true;
        }
        else
        {
            greenFilter = false;
        }
    }
    public static void ToggleCommonFilter()
    {
        if (!commonFilter)
        {
            commonFilter = true;
        }
        else
        {
            commonFilter = false;
        }
    }
    public static void ToggleUncommonFilter()
    {
        if (!uncommonFilter)
        {
            uncommonFilter = true;
        }
        else
        {
            uncommonFilter = false;
        }
    }
    public static void ToggleEpicFilter()
    {
        if (!epicFilter)
        {
            epicFilter = true;
        }
        else
        {
            epicFilter = false;
        }
    }

    internal override void OnEnter()
    {
        // The deck field survives between visits, so NewDeck's clearing returns the previous
        // visit's cards to the collection.
        NewDeck();
        SetControllerTo(new DeckEditorController(this));
    }

    /// <summary>
    /// Draws the deck editor room.
    /// </summary>
    /// <param name="spriteBatch"></param>
    internal override void DrawWith(SpriteBatch spriteBatch)
    {
        // Draw order is layering order. The zoomed card comes last so it covers everything else.
        DrawBackgroundWith(spriteBatch);
        DrawCollectionWith(spriteBatch);
        DrawDeckWith(spriteBatch);
        DrawButtonsWith(spriteBatch);
        DrawFiltersWith(spriteBatch);
        TryDrawingZoomedCardWith(spriteBatch);
    }

    /// <summary>
    /// Create a filtered ('section' or 'selection') of the collection, so it's only those cards displayed that match the currently 'selected' filters.
    /// </summary>
    /// <returns>A list of currently 'selected' cards.</returns>
    internal List<CollectionItem> FilteredCollection()
    {
        // The list is rebuilt on every call, so each caller sees the current filter state. It is
        // called several times per frame.
        filteredCollection = new List<CollectionItem>();
        for (int i = 0; i < accountCollection.Count; i++)
        {
            if (IsNotFilteredOut(accountCollection[i]))
            {
                // This index lines up with accountCollection only while both refer to the same
                // list. The field captures Home.userAccount.collection when the room is created.
                filteredCollection.Add(Home.userAccount.collection[i]);
            }
        }
        return filteredCollection;
    }

    /// <summary>
    /// If one of the color filters is on and if the passed CollectionItem matches one of the chosen colors, then the Collection Item isn't filtered out by color.
    /// </summary>
    /// <param name="collectionItem">CollectionItem to decide whether it's filtered out by color or not.</param>
    /// <returns>Whether it is filtered out by color or not.</returns>
    internal bool IsNotFilteredOutByColor(CollectionItem collectionItem)
    {
        if (redFilter && Collection.allCards[collectionItem.collectorsNumber]().GetCardBorder() == CardBorder.red)
        {
            return true;
        }
        else if (yellowFilter && Collection.allCards[collectionItem.collectorsNumber]().GetCardBorder() == CardBorder.yellow)
        {
            return true;
        }
        else if (greenFilter && Collection.allCards[collectionItem.collectorsNumber]().GetCardBorder() == CardBorder.green)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// If one of the rarity filters is on and if the passed CollectionItem matches one of the chosen rarities, then the Collection Item isn't filtered out by rarity.
    /// </summary>
    /// <param name="collectionItem">CollectionItem to decide whether it's filtered out by rarity or not.</param>
    /// <returns>Whether it is filtered out by rarity or not.</returns>
    internal bool IsNotFilteredOutByRarity(CollectionItem collectionItem)
    {
        if (commonFilter && Collection.allCards[collectionItem.collectorsNumber]().GetRarity() == Rarity.C)
        {
            return true;
        }
        else if (uncommonFilter && Collection.allCards[collectionItem.collectorsNumber]().GetRarity() == Rarity.U)
        {
            return true;
        }
        else if (epicFilter && Collection.allCards[collectionItem.collectorsNumber]().GetRarity() == Rarity.E)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks, if a CollectionItem fits the filter criteria.
    /// </summary>
    /// <param name="collectionItem">CollectionItem to decide whether it's filtered out.</param>
    /// <returns>If it's not filtered out returns true.</returns>
    internal bool IsNotFilteredOut(CollectionItem collectionItem)
    {
        // Within colours, and within rarities, a card passes if any selected filter matches. Both
        // groups must pass. Switching off all three colours or all three rarities hides every
        // card, and a border or rarity outside these three is never shown.
        return IsNotFilteredOutByColor(collectionItem) && IsNotFilteredOutByRarity(collectionItem);
    }

    /// <summary>
    /// Gets deck size.
    /// </summary>
    /// <returns>Deck size.</returns>
    internal int DeckSize()
    {
        int deckSize = 0;
        foreach(CollectionItem collectionItem in deck)
        {
            // The size counts copies, so an entry with amount 3 adds 3.
            deckSize += collectionItem.amount;
        }
        return deckSize;
    }

    /// <summary>
    /// Adds a card to the deck.
    /// </summary>
    /// <param name="collectorsNumber">Cards collector's number.</param>
    internal void AddToDeck(int collectorsNumber)
    {
        // Copies of one card are merged into a single entry. Only the deck is changed here, not
        // the collection.
        for (int i = 0; i < deck.Count; i++)
        {
            if (deck[i].collectorsNumber == collectorsNumber)
            {
                deck[i].amount += 1;
                return;
            }
        }
        CollectionItem collectionItem = new(collectorsNumber, 1);
        deck.Add(collectionItem);
    }

    /// <summary>
    /// Gets a card of the deck.
    /// </summary>
    /// <param name="slotIndex">Examined slot.</param>
    /// <returns>A card at an index number.</returns>
    internal Card CardInDeckSlot(int slotIndex)
    {
        CollectionItem collectionItem = CollectionItemAtDeckSlot(slotIndex);
        return Collection.allCards[collectionItem.collectorsNumber]();
    }

    /// <summary>
    /// Read card at slot.
    /// </summary>
    /// <param name="slotIndex">Examined slot</param>
    /// <returns>CollectionItem at given deck list slot.</returns>
    internal CollectionItem CollectionItemAtDeckSlot(int slotIndex)
    {
        // Slots expand each entry by its amount, so an entry with amount 3 fills three consecutive
        // slots. With a deck of A×2 then B×1, slots 0 and 1 give A and slot 2 gives B. Any index
        // at or beyond DeckSize() returns null.
        int index = 0;
        for (int i = 0; i < deck.Count; i++)
        {
            CollectionItem item = deck[i];
            for (int j = 0; j < item.amount; j++)
            {
                if (index == slotIndex)
                {
                    return item;
                }
                index++;
            }
        }
        return null;
    }

    /// <summary>
    /// Removes a card from the deck.
    /// </summary>
    /// <param name="slotIndex">Examined slot.</param>
    internal void RemoveCardAtDeckSlot(int slotIndex)
    {
        // The slot must be below DeckSize(), because the returned item is dereferenced without a
        // null check. One copy leaves the deck and one copy goes back to the first collection
        // entry with the same collector's number. If no such entry exists, the copy is not
        // returned anywhere.
        CollectionItem item = CollectionItemAtDeckSlot(slotIndex);
        List<CollectionItem> listOfItemsInCollection = Home.userAccount.collection;
        item.amount -= 1;

        // Entries are dropped at zero so that DeckSize(), slot lookup and GetDecklist never see
        // empty entries.
        if (item.amount == 0)
        {
            deck.Remove(item);
        }

        for (int i = 0; i < listOfItemsInCollection.Count; i++)
        {
            if (listOfItemsInCollection[i].collectorsNumber == item.collectorsNumber)
            {
                listOfItemsInCollection[i].amount += 1;
                return;
            }
        }
    }

    /// <summary>
    /// Read card at interface.
    /// </summary>
    /// <param name="row">Examined row.</param>
    /// <param name="column">Examined column.</param>
    /// <returns>CollectionItem on screen.</returns>
    internal CollectionItem CollectionItemAt(int row, int column)
    {
        int collectionItemIndex = CollectionIndexAt(row, column);
        if (collectionItemIndex < FilteredCollection().Count)
        {
            return FilteredCollection()[collectionItemIndex];
        }
        return null;
    }

    /// <summary>
    /// Finds cards collection index.
    /// </summary>
    /// <param name="row">Examined row.</param>
    /// <param name="column">Examined column.</param>
    /// <returns>Int, cards index number.</returns>
    internal int CollectionIndexAt(int row, int column)
    {
        // The index counts across pages. With 3 rows of 6 columns, page 1, row 2, column 4 gives 4
        // + 2·6 + 1·18 = 34.
        return column + row * Layout.collectionColumns + page * Layout.collectionRows * Layout.collectionColumns;
    }

    /// <summary>
    /// Turn page forward.
    /// </summary>
    internal void TurnToNextPage()
    {
        // There is no upper bound here, so callers should check NextPageExists() first.
        page++;
    }

    /// <summary>
    /// Turn page back.
    /// </summary>
    internal void TurnToPreviousPage()
    {
        // There is no lower bound here, so callers should check PreviousPageExists() first.
        page--;
    }

    /// <summary>
    /// Is there pages before the current one?
    /// </summary>
    /// <returns>If yes returns true.</returns>
    internal bool PreviousPageExists()
    {
        return 0 < page;
    }

    /// <summary>
    /// Is there pages after the current one?
    /// </summary>
    /// <returns>If yes returns true.</returns>
    internal bool NextPageExists()
    {
        // With 18 slots per page on page 0, a next page exists only from 19 filtered cards
        // onwards.
        return FilteredCollection().Count > (page + 1) * Layout.collectionRows * Layout.collectionColumns;
    }

    /// <summary>
    /// Gets decklist information to pass to backend.
    /// </summary>
    /// <returns>Decklist for future reference.</returns>
    internal Decklist GetDecklist()
    {
        Decklist result = new();
        for (int i = 0; i < deck.Count; i++)
        {
            // New items are built here so that the returned decklist shares no objects with the
            // deck being edited.
            result.cards.Add(new CollectionItem(deck[i].collectorsNumber, deck[i].amount));
        }
        result.name = deckName;
        return result;
    }

    /// <summary>
    /// Load given decklist and removed correct amount of cards from collection. 
    /// </summary>
    /// <param name="decklist">A decklist for this to add.</param>
    internal void Load(Decklist decklist)
    {
        // The current deck is cleared first so its cards go back to the collection before the
        // loaded amounts are subtracted. Otherwise cards would be counted twice.
        ClearDeck();
        foreach (CollectionItem collectionItem in decklist.cards)
        {
            // The decklist's own item objects are stored, not copies, so later edits to the deck
            // also change decklist.cards.
            deck.Add(collectionItem);
            SubtractFromCollection(collectionItem);
        }
        deckName = decklist.name;
    }

    /// <summary>
    /// Created a new default decklist.
    /// </summary>
    internal void NewDeck()
    {
        ClearDeck();
        int deckNumber = 1;
        // The path is relative to the working directory. The first unused number is taken: if only
        // Deck 2 exists, the name becomes Deck 1.
        while(File.Exists("decks/Deck " + deckNumber + ".txt"))
        {
            deckNumber++;
        }
        deckName = "Deck " + deckNumber;
    }

    /// <summary>
    /// Draws the background.
    /// </summary>
    /// <param name="spriteBatch"></param>
    private void DrawBackgroundWith(SpriteBatch spriteBatch)
    {
        DrawInWith(Resources.deckEditorBackground, Layout.screen, spriteBatch);
    }

    /// <summary>
    /// Draw cards in collection section of the screen with a current page. Will check the amount of cards in collection and display them
    /// or not accordingly.
    /// </summary>
    /// <param name="spriteBatch">To draw on.</param>
    private void DrawCollectionWith(SpriteBatch spriteBatch)
    {
        filteredCollection = FilteredCollection();
        for (int row = 0; row < Layout.collectionRows; row++)
        {
            for (int column = 0; column < Layout.collectionColumns; column++)
            {
                CollectionItem collectionItem = CollectionItemAt(row, column);
                if (collectionItem != null)
                {
                    Rectangle hitbox = Layout.HitboxForCollectionItem(CollectionIndexAt(row, column));
                    DrawInWith(Collection.allCards[collectionItem.collectorsNumber]().GetSprite(), hitbox, spriteBatch);

                    // The amount badge is offset from the card's top-left corner, and its size
                    // comes from the layout rectangle.
                    hitbox = new Rectangle(hitbox.X + Layout.amountDisplayRelativePosition.X, hitbox.Y + Layout.amountDisplayRelativePosition.Y, Layout.amountDisplayRelativePosition.Width, Layout.amountDisplayRelativePosition.Height);
                    DrawInWith(Resources.howManyIcon, hitbox, spriteBatch);
                    // Amounts of 10 or more are drawn in green.
                    if (collectionItem.amount < 10)
                    {
                        DrawTextInCenteredOnWith(collectionItem.amount.ToString(), Resources.bigfont, hitbox.Center, spriteBatch);
                    }
                    else
                    {
                        DrawGreenTextInCenteredOnWith(collectionItem.amount.ToString(), Resources.bigfont, hitbox.Center, spriteBatch);
                    }
                    
                }
            }
        }
    }

    /// <summary>
    /// Draws deck on deck section of the UI. Calls two other functions.
    /// </summary>
    /// <param name="spriteBatch"></param>
    private void DrawDeckWith(SpriteBatch spriteBatch)
    {
        DrawDeckInfoWith(spriteBatch);
        DrawCardsInDeckWith(spriteBatch);
    }

    /// <summary>
    /// Draws deck info box on the deck of UI.
    /// </summary>
    /// <param name="spriteBatch"></param>
    private void DrawDeckInfoWith(SpriteBatch spriteBatch)
    {
        DrawInWith(Resources.textbox, Layout.deckInfoBox, spriteBatch);
        DrawTextInCenteredOnWith(deckName + " (" + DeckSize().ToString() + "/" + DeckSelector.DECK_SIZE + ")", Resources.font, Layout.deckInfoBox.Center, spriteBatch);
    }

    /// <summary>
    /// Draws cards in deck.
    /// </summary>
    /// <param name="spriteBatch"></param>
    private void DrawCardsInDeckWith(SpriteBatch spriteBatch)
    {
        // One sprite is drawn per copy, not per entry.
        for(int i = 0; i < DeckSize(); i++)
        {
            DrawInWith(CardInDeckSlot(i).GetSprite(), Layout.HitboxForDeckListSlot(i), spriteBatch);
        }
    }

    /// <summary>
    /// Draws buttons according to their relevance.
    /// </summary>
    /// <param name="spriteBatch"></param>
    private void DrawButtonsWith(SpriteBatch spriteBatch)
    {
        if (PreviousPageExists())
        {
            DrawInWith(Resources.previousPageButton, Layout.previousPageButtonHitbox, spriteBatch);
        }
        if (NextPageExists())
        {
            DrawInWith(Resources.nextPageButton, Layout.nextPageButtonHitbox, spriteBatch);
        }

        DrawInWith(Resources.quitButton, Layout.quitButtonHitbox, spriteBatch);
        DrawInWith(Resources.newButton, Layout.newButtonHitbox, spriteBatch);
        DrawInWith(Resources.loadButton, Layout.loadButtonHitbox, spriteBatch);
        DrawInWith(Resources.saveButton, Layout.saveButtonHitbox, spriteBatch);
    }

    /// <summary>
    /// Draws filters with different opacity level according to their state.
    /// </summary>
    /// <param name="spriteBatch"></param>
    private void DrawFiltersWith(SpriteBatch spriteBatch)
    {
        spriteBatch.Draw(Resources.emptyScroll, Layout.emptyScrollHitbox, Color.White);
        spriteBatch.Draw(Resources.blanko_r, Layout.redFilterHitbox, Color.White * (redFilter ? 1 : UNSELECTED_FILTER_OPACITY));
        spriteBatch.Draw(Resources.blanko_y, Layout.yellowFilterHitbox, Color.White * (yellowFilter ? 1 : UNSELECTED_FILTER_OPACITY));
        spriteBatch.Draw(Resources.blanko_g, Layout.greenFilterHitbox, Color.White * (greenFilter ? 1 : UNSELECTED_FILTER_OPACITY));
        spriteBatch.Draw(Resources.common, Layout.commonFilterHitbox, Color.White * (commonFilter ? 1 : UNSELECTED_FILTER_OPACITY));
        spriteBatch.Draw(Resources.uncommon, Layout.uncommonFilterHitbox, Color.White * (uncommonFilter ? 1 : UNSELECTED_FILTER_OPACITY));
        spriteBatch.Draw(Resources.epic, Layout.epicFilterHitbox, Color.White * (epicFilter ? 1 : UNSELECTED_FILTER_OPACITY));
    }

    /// <summary>
    /// Removes a found item from the collection list.
    /// </summary>
    /// <param name="toSubtract"></param>
    private void SubtractFromCollection(CollectionItem toSubtract)
    {
        for (int i = 0; i < Home.userAccount.collection.Count; i++)
        {
            CollectionItem collectionItem = Home.userAccount.collection[i];
            if (collectionItem.collectorsNumber == toSubtract.collectorsNumber)
            {
                // The whole amount is taken from the first matching entry only. Nothing happens if
                // the card is absent from the collection.
                collectionItem.amount -= toSubtract.amount;
                return;
            }
        }
    }
    
    /// <summary>
    /// Empties the deck list and gives cards back to collection.
    /// </summary>
    private void ClearDeck()
    {
        // Each pass removes one copy from slot 0 and returns it to the collection. The loop ends
        // once every entry's amount has reached zero and the entry has been removed.
        while (deck.Count > 0)
        {
            RemoveCardAtDeckSlot(0);
        }
    }

    /// <summary>
    /// Makes card zoom on mouse position.
    /// </summary>
    /// <param name="spriteBatch"></param>
    private void TryDrawingZoomedCardWith(SpriteBatch spriteBatch)
    {
        if (Mouse.GetState().MiddleButton == ButtonState.Pressed)
        {
            for (int row = 0; row < Layout.collectionRows; row++)
            {
                for (int column = 0; column < Layout.collectionColumns; column++)
                {
                    // Collection cards are checked before deck slots, and the first hit wins.
                    CollectionItem collectionItem = CollectionItemAt(row, column);
                    if (collectionItem != null)
                    {
                        Rectangle hitbox = Layout.HitboxForCollectionItem(CollectionIndexAt(row, column));
                        if (hitbox.Contains(Mouse.GetState().Position))
                        {
                            DrawInWith(Collection.allCards[collectionItem.collectorsNumber]().GetSprite(), Layout.ZoomedCardRectangle(), spriteBatch);
                            return;
                        }
                    }
                }
            }

            // The scan runs backwards because deck slots are drawn in ascending order. When slots
            // overlap, the one drawn last, on top, is the one zoomed.
            for (int i = DeckSize() - 1; i >= 0; i--)
            {
                Rectangle hitbox = Layout.HitboxForDeckListSlot(i);
                if (hitbox.Contains(Mouse.GetState().Position))
                {
                    DrawInWith(CardInDeckSlot(i).GetSprite(), Layout.ZoomedCardRectangle(), spriteBatch);
                    return;
                }
            }
        }
    }
}
