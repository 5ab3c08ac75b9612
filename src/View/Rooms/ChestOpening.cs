namespace Insectopia.View.Rooms;

using Controller.Controllers.GameControllers.Remote;
using Model;
using Model.Cards;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using Controller.Controllers.GameControllers.Remote.DTOs;

/// <summary>
/// Room where a player can see and unlock the content of their chests.
/// </summary>
class ChestOpening : Room
{
    /// <summary>
    /// Tells if cards in the room are revealed. One element in the list corresponds to one card inside at booster.
    /// </summary>
    private static List<bool> isRevealed = new() { false, false, false };

    /// <summary>
    /// Each entry is one booster of cards. Index 0 is the next to open, and opening removes it from
    /// the queue.
    /// </summary>
    private static List<List<Card>> chestQueue = new();

    /// <summary>
    /// Loops over the booster, isRevealed, isFirstCopy and possessionAmount all run up to this
    /// count, so each booster needs at least three cards.
    /// </summary>
    private static int CARD_COUNT = 3;

    private static List<Card> booster;
    private static int goldReward;

    public static List<int?> possessionAmount = new();

    public static List<bool> isFirstCopy = new() { false, false, false };



    /// <summary>
    /// Entering the room opens the next queued chest, plays its sound, and records how many copies
    /// of each card the player already owns.
    /// </summary>
    internal override void OnEnter()
    {
        SetControllerTo(new ChestOpeningController());
        // This must run before GetCardPossesionAmount, which reads the booster it sets.
        OpenChestAndDetermineGold();
        Resources.nextChest.Play();
        GetCardPossesionAmount();
    }

    /// <summary>
    /// Gets the list of boolean values that represent the state of the cards.
    /// </summary>
    public static List<bool> GetIsRevealed()
    {
        return isRevealed;
    }

    /// <summary>
    /// Reveals a card at a specified index.
    /// </summary>
    /// <param name="i">index.</param>
    public static void SetIsRevealedTrue(int i)
    {
        // Index must be 0 to 2, and a booster must already be open. Only cards with rarity E play
        // the epic loot sound.
        isRevealed[i] = true;
        if (booster[i].GetRarity() == Rarity.E)
        {
            Resources.lootEpic.Play();
        }
    }

    /// <summary>
    /// Hides a card at a specified index.
    /// </summary>
    /// <param name="i">index.</param>
    public static void SetIsRevealedFalse(int i)
    {
        isRevealed[i] = false;
    }

    /// <summary>
    /// Gets the list of chests to be opened.
    /// </summary>
    /// <returns>List of boosters.</returns>
    public static List<List<Card>> GetChestQueue()
    {
        return chestQueue;
    }

    /// <summary>
    /// Removes a chest from the queue and determines its booster.
    /// </summary>
    public static void OpenChestAndDetermineGold()
    {
        // With an empty queue, booster and goldReward keep their previous values.
        if (chestQueue.Count > 0)
        {
            booster = chestQueue[0];
            chestQueue.RemoveAt(0);
            // The reward is the sum of the cards' exchange values. For example, cards worth 5, 10
            // and 20 give 35 gold.
            goldReward = booster.Sum(card => card.GetExchangeValue());
        }
    }

    /// <summary>
    /// Gives the current booster's cards to the user.
    /// </summary>
    public static void GainCards()
    {
        // Each card raises the amount of its matching collection item, or adds an item with amount
        // 1. A duplicate in the same booster finds the item added for the first copy, so it ends
        // at 2. The account is uploaded once, after all cards are added.
        for (int i = 0; i < CARD_COUNT; i++)
        {
            // The card's index in Collection is compared against collectorsNumber, so the two
            // numberings must agree.
            int collectorsNumber = Collection.IndexOf(booster[i]);

            bool isInCollection = false;
            for (int j = 0; j < Home.userAccount.collection.Count; j++)
            {
                CollectionItem collectionItem = Home.userAccount.collection[j];
                if (collectionItem.collectorsNumber == collectorsNumber)
                {
                    collectionItem.amount++;
                    isInCollection = true;
                    break;
                }
            }

            if (!isInCollection)
            {
                Home.userAccount.collection.Add(new CollectionItem(collectorsNumber, 1));
            }
        }
        REST.UpdateOwnAccountInBackend();
    }

    /// <summary>
    /// Gives the current booster's gold reward to the user.
    /// </summary>
    public static void GainGold()
    {
        int currentGold = Home.userAccount.GetGoldAmount();
        int newGold = currentGold + goldReward;

        // The new total is written to the gold field and then pushed to the backend.
        Home.userAccount.gold = newGold;
        REST.UpdateOwnAccountInBackend();
    }

    /// <summary>
    /// Drawing the chest's content. If a card cannot be revealed, it is displayed by the card back.
    /// </summary>
    /// <param name="spriteBatch">Provided by Draw().</param>
    private void DrawChestCards(SpriteBatch spriteBatch)
    {
        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (isRevealed[i])
            {
                spriteBatch.Draw(booster[i].GetSprite(), Layout.boosterPosition[i], Color.White);
            }
            else
            {
                spriteBatch.Draw(Resources.cardBack, Layout.boosterPosition[i], Color.White);
            }
        }
    }


    private void DrawFirstCopyIcons(SpriteBatch spriteBatch)
    {
        for (int i = 0; i < CARD_COUNT; i++)
        {
            if (isFirstCopy[i] && isRevealed[i])
            {
                spriteBatch.Draw(Resources.firstcopy, Layout.firstCopyPlacing[i], Color.White);
            }
        }
    }
    private void DrawHowManyIcons(SpriteBatch spriteBatch)
    {
        for (int i = 0; i < CARD_COUNT; i++)

            if (isRevealed[i])
            {
                spriteBatch.Draw(Resources.howManyIcon, Layout.howManyIconPlacing[i], Color.White);
                Vector2 position = new((Layout.howManyIconPlacing[i].Center.X), Layout.howManyIconPlacing[i].Center.Y);
                // The counts are drawn only when there is exactly one amount per card.
                if (possessionAmount.Count == CARD_COUNT)
                {
                    DrawTextInColoredCenteredOnWith(possessionAmount[i].ToString(), Resources.bigfont, Color.White, position, spriteBatch);
                }
                
            }
    }

    public static List<int?> GetCardPossesionAmount()
    {
    
        // Three zeros are seeded so indexes 0 to 2 exist before they are assigned. A card with no
        // matching collection item stays at 0.
        possessionAmount.Add(0);
        possessionAmount.Add(0);
        possessionAmount.Add(0);

        for (int i = 0; i < CARD_COUNT; i++)
        {

            int collectorsNumber = Collection.IndexOf(booster[i]);

            for (int k = 0; k < Home.userAccount.collection.Count; k++)
            {
                CollectionItem collectionItem = Home.userAccount.collection[k];
                if (collectorsNumber == collectionItem.collectorsNumber)
                {
                    // If several items share a collector's number, the last one wins.
                    possessionAmount[i] = Home.userAccount.collection[k].amount;

                }
            }
        }

        for (int i = 0; i < CARD_COUNT; i++)
        {
            // These amounts come from before GainCards, so 0 means the player did not own the card
            // yet.
            if (possessionAmount[i] == 0)
            {
                isFirstCopy[i] = true;
            }

        }
        return possessionAmount;
    }

    /// <summary>
    /// Drawing how much gold the user gains when opening the current booster.
    /// </summary>
    /// <param name="spriteBatch">Provided by Draw().</param>
    private void DrawGoldReward(SpriteBatch spriteBatch)
    {
        spriteBatch.Draw(Resources.goldIcon, Layout.goldIconPlacing, Color.White);
        // The gold amount is centered 250 pixels right of the gold icon's center.
        Vector2 position = new Vector2((Layout.goldIconPlacing.Center.X + 250), Layout.goldIconPlacing.Center.Y);
        DrawTextInColoredCenteredOnWith(goldReward.ToString(), Resources.giantfont, Color.White, position, spriteBatch);
    }

    /// <summary>
    /// If there are more chests to open, draws the button to do so. Else the button is to get back to home.
    /// </summary>
    /// <param name="spriteBatch">Provided by Draw().</param>
    private void DrawCorrectButton(SpriteBatch spriteBatch)
    {
        // The next or done button appears only after every card has been revealed.
        int count = 0;
        for (int i = 0; i < isRevealed.Count; i++)
        {
            if (isRevealed[i])
            {
                count++;
            }
        }

        if (count == CARD_COUNT && chestQueue.Count > 0)
        {
            spriteBatch.Draw(Resources.nextChestButton, Layout.nextChestButtonHitbox, Color.White);
        }
        else if (count == CARD_COUNT && chestQueue.Count == 0)
        {
            spriteBatch.Draw(Resources.doneButton, Layout.doneButtonHitbox, Color.White);
        }
    }

    /// <summary>
    /// Display how many more chests there are to open.
    /// </summary>
    /// <param name="spriteBatch">Provided by Draw().</param>
    private void DrawChestCount(SpriteBatch spriteBatch)
    {
        string count = chestQueue.Count.ToString();
        if (chestQueue.Count != 0)
        {
            spriteBatch.DrawString(Resources.bigfont, count, new Vector2(1730, 180), Color.White);
        }
    }

    /// <summary>
    /// Draws a closed chest if there are more chests to open.
    /// </summary>
    /// <param name="spriteBatch">Provided by Draw().</param>
    private void DrawChestQueueSymbol(SpriteBatch spriteBatch)
    {
        if (chestQueue.Count != 0)
        {
            spriteBatch.Draw(Resources.chestClosed, new Rectangle(1660, 50, 160, 120), Color.White);
        }
    }

    internal override void DrawWith(SpriteBatch spriteBatch)
    {
        DrawInWith(Resources.chestOpeningScreen, Layout.screen, spriteBatch);
        DrawInWith(Resources.chestOpen, Layout.chestPosition, spriteBatch);
        // Later draws cover earlier ones, so the count and first-copy icons come after the cards
        // to sit on top of them.
        DrawCorrectButton(spriteBatch);
        DrawChestCards(spriteBatch);
        DrawChestCount(spriteBatch);
        DrawChestQueueSymbol(spriteBatch);
        DrawGoldReward(spriteBatch);
        DrawHowManyIcons(spriteBatch);
        DrawFirstCopyIcons(spriteBatch);
    }
}
