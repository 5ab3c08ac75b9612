using Microsoft.Xna.Framework;

using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;

namespace Insectopia.View;

using Rooms;

using System;
using System.Collections.Generic;

using Point = Microsoft.Xna.Framework.Point;
using Rectangle = Microsoft.Xna.Framework.Rectangle;
using Vector2 = Microsoft.Xna.Framework.Vector2;

/**
 * creation of layout class
 */
internal static class Layout
{
    /// <summary>
    /// each page will have a unique collection of coordinates
    /// each element on a page will have a hitbox on the page.
    /// some hitboxes will lead to another page,
    /// so there will also be navigation between these pages.
    /// </summary>

    //the size of the screen,
    // only one instance of this value exists,
    // and it will be the secondary source of truth
    // for the size of the screen.
    // the original source of truth is contained in
    // the GraphicsDeviceManager called "graphics"
    // in Game1.cs
    //
    // gotta do this mirroring to catch all the mouse events,
    // without needing to do something every step.
    public static Rectangle screen;

    public static int buttonIndex;

    public static Rectangle clockCurrentHitbox;

    /// <summary>
    /// simple tutorial
    /// </summary>
    /// 

    // hitbox for next lesson
    // top left of the background image for the eldrin lessons
    public static Rectangle lessonBackground = new Rectangle(16, 221, 322, 586);
    // given the lesson background rectangle
    //hitbox for next lesson button
    public static Rectangle nextLessonButtonHitbox = new Rectangle(16, 827, 322,128);
    /// <summary>
    /// title page
    /// </summary>
    public static Rectangle tutorialHitbox = ButtonOnTitle(0);

    public static Rectangle DemoPvAIHitbox = ButtonOnTitle(1);

    public static Rectangle goToLogInButtonHitbox = ButtonOnTitle(2);

    //this gets reused in multiple places
    /// <summary>
    /// kind of a shortcut because the quit button from the leader board takes you back to the title room
    /// </summary>
    public static Rectangle quitButtonHitbox = new Rectangle(1783, 14, 113, 104);

    public static Rectangle loginQuitButtonHitbox = new Rectangle(1795, 10, 105, 97);

    public static Rectangle leaderboardHitbox = new Rectangle(1755, 300, 149, 300);

    //hitbox for the sealed button on decks page
    public static Rectangle sealedTourneyHitbox = new Rectangle(20,444,673, 183);
    //hitbox for test deck vs ai button on decks page
    public static Rectangle testDeckVSAIHitbox = new Rectangle(20, 644, 673, 183);
    //hitbox for the play ranked button on the decks page
    public static Rectangle playRankedHitbox = new Rectangle(20,844,673,183);
    //hitbox for the deck editor button
    public static Rectangle deckeditorHitbox = new Rectangle(1227, 844,673,183);

    public static Rectangle earnRewardsHitbox = new Rectangle(1227,644, 673,183);

    public static Rectangle shopHitbox = new Rectangle(1227,444, 623, 183);

    public static Rectangle optionsHitbox = new Rectangle (1564, 444, 623, 183);
    // App Room
    public static Rectangle backButtonHitbox = new Rectangle(1791,13,108,100);
    // Time + Currency Display
        public static Rectangle currencyIconPosition = new Rectangle(408, 114, 100, 100);
    public static Rectangle goldIconPosition = new Rectangle(660, 114, 100, 100);

    public static Vector2 ratingTextCenter = new Vector2(1200, 50);

    public static Rectangle unopenendChestIndicator = new Rectangle(1150,635,95,175);

    // Quit Button
    public static Rectangle exitGameButtonHitbox = new Rectangle(1683,113,108,100);

    /// <summary>
    /// Same rectangle as deckeditorHitbox; moving one does not move the other.
    /// </summary>
    public static Rectangle doneButtonHitbox = new Rectangle(1227, 844, 673,183);

    //slot center + card size = location for first rectangle for each slot

    public static Vector2 slotCenter1 = new Vector2(345, 295);

    public static Vector2 slotCenter2 = new Vector2(970, 295);

    public static Vector2 slotCenter3 = new Vector2(1600, 295);

    //navigational arrows 

    public static Rectangle nextPageHitbox = new Rectangle(1790, 604, 90, 130);

    public static Rectangle previousPageHitbox = new Rectangle(56, 610, 90, 130);
    //a position for currency based on the currency type, that can be fed to the inventory slot collection after it gets the currency type from the inventory
    public static Vector2 currencyPosition = new Vector2(465,965);


    //padlock positions need to be hardcoded, so no need to add a special method for the nth position in the lsit unless needed
    public static List<Rectangle> padlockPosition = new List<Rectangle>()
    {
        new Rectangle(245,550,200,200), new Rectangle(870,550,200,200), new Rectangle(1500,550,200,200),
        new Rectangle(245,550,200,200), new Rectangle(870,550,200,200), new Rectangle(1500,550,200,200),
        new Rectangle(245,550,200,200), new Rectangle(870,550,200,200), new Rectangle(1500,550,200,200),
        new Rectangle(245,550,200,200), new Rectangle(870,550,200,200), new Rectangle(1500,550,200,200),
        new Rectangle(245,550,200,200), new Rectangle(870,550,200,200), new Rectangle(1500,550,200,200)
    };

    /// <summary>
    /// Fifteen entries repeat the same three column positions five times, so slot i uses column i %
    /// 3. An index of 15 or more throws ArgumentOutOfRangeException. padlockPosition has the same
    /// shape.
    /// </summary>
    public static List<Vector2> boosterAmountInteger = new List<Vector2>()
    {
        new Vector2 (550, 645), new Vector2 (1180, 645) , new Vector2 (1810, 645),
        new Vector2 (550, 645), new Vector2 (1180, 645) , new Vector2 (1810, 645),
        new Vector2 (550, 645), new Vector2 (1180, 645) , new Vector2 (1810, 645),
        new Vector2 (550, 645), new Vector2 (1180, 645) , new Vector2 (1810, 645),
        new Vector2 (550, 645), new Vector2 (1180, 645) , new Vector2 (1810, 645)
    };

    /// <summary>
    /// Returns a fixed 20 pixels for any count.
    /// </summary>
    internal static int SpacingForChestAmount(int amountOfChests)
    {
        return 20;
    }

    private static Point chestSize = new Point(350, 290);

    /// <summary>
    /// These match the first three entries of padlockPosition.
    /// </summary>
    public static Rectangle padlock1 = new Rectangle(245,550,200,200);
    public static Rectangle padlock2 = new Rectangle(870,550,200,200);
    public static Rectangle padlock3 = new Rectangle(1500,550,200,200);

    /// <summary>
    /// These equal ChestHitboxFor(0..2, 1): 150 + 20 = 170 and 480 + 20 = 500.
    /// </summary>
    public static Rectangle chestsHitbox1 = new Rectangle(170, 500, 350, 290);
    public static Rectangle chestsHitbox2 = new Rectangle(800, 500, 350, 290);
    public static Rectangle chestsHitbox3 = new Rectangle(1430, 500, 350, 290);

    internal static Rectangle ChestHitboxFor(int chestsIndex, int chestNumber)
    {
        var positionInRow = (chestsIndex) % 3;
        // Columns are 630 apart, and each further chest in a stack shifts 20 right and 20 down.
        // For example, chestsIndex 4 with chestNumber 2 gives (820, 520).
        int x = 150 + positionInRow * 630 + chestNumber*SpacingForChestAmount(chestNumber);
        int y = 480 + chestNumber * SpacingForChestAmount(chestNumber);
        return new Rectangle(x, y, chestSize.X, chestSize.Y);

    }

    public static Rectangle seasonalRewardPosition1 = new Rectangle(1475, 450, 210, 337);
    public static Rectangle seasonalRewardPosition2 = new Rectangle(1500, 485, 210, 337);
    public static Rectangle seasonalRewardPosition3 = new Rectangle(1525, 515, 210, 337);

    public static Rectangle chestPosition = new Rectangle(700, 50, 520, 380);
    /// <summary>
    /// Index 0 is the middle slot, 1 the left and 2 the right.
    /// </summary>
    public static List<Rectangle> boosterPosition = new List<Rectangle>()
    {
        new Rectangle(500,450,280,450), new Rectangle(200,450,280,450), new Rectangle(800,450,280,450)
    };
    /// <summary>
    /// Same rectangle as earnRewardsHitbox.
    /// </summary>
    public static Rectangle nextChestButtonHitbox = new Rectangle(1227, 644, 673,183);
    public static Rectangle goldIconPlacing = new Rectangle(100, 200, 200, 200);

    /// <summary>
    /// Follows boosterPosition's order. Each 100-wide icon sits at the booster's left + 90,
    /// centring it under the 280-wide booster: 500 + 140 - 50 = 590.
    /// </summary>
    public static List<Rectangle> howManyIconPlacing = new List<Rectangle>()
    {
        new Rectangle( 590, 920, 100, 100),
        new Rectangle( 290, 920, 100, 100),
        new Rectangle( 890, 920, 100, 100)
    };

    public static List<Rectangle> firstCopyPlacing = new List<Rectangle>()
    {
        new Rectangle( 590, 840, 100, 100),
        new Rectangle( 290, 840, 100, 100),
        new Rectangle( 890, 840, 100, 100)
    };
    /// <summary>
    /// deck editor
    /// </summary>
    /// 
    //size of the deck info box
    //used https://convertingcolors.com/size-262458.html?singlesmy=138_15_1655_896_292_89_384_128 to get this size)
    public static Rectangle deckInfoBox = new Rectangle(1615, 121, 216, 38);

    //size of the cards in the deckeditor
    //https://convertingcolors.com/size-262457.html?singlesmy=141_17_1655_219_128_187_384_128
    public static Point deckEditorCardSize = new Point(140, 209);

    //the top-left position of the frist deck slot
    public static Point deckListOrigin = new Point(1655, 176);

    //amount displays are below card. this is the distance between their top
    //bottom of the card.
    public static int amountSpacingAbove = 5;

    //spacing between amount display bottom and nexe card is
    public static int amountSpacingBelow = 21;

    //how many fit in one row =collectionColumns,
    //how many rows fit (before scrolling)=collectionRows
    public static int collectionRows = 3;
    public static int collectionColumns = 8;

    //at screen-size 1920x1080
    //the next/previous page buttons are sized 50x73
    public static Point changePageButtonSize = new Point(50, 73);

    //the new, load, save buttons at the bottom amd left of the decklist area 
    //1655/177 = this info box
    public static Point newLoadSaveButtonsSize = new Point(154, 61);

    //display deck sheet at the left of the collection display
    public static Point collectionOrigin = new Point(138, deckListOrigin.Y);

    //spacing between the card positions in the collection
    public static Point collectionSpacing = new Point(28,
        deckInfoBox.Height //amount display
        + amountSpacingAbove //gap
        + amountSpacingBelow); //gap

    // Hitbox for top middle new button
    public static Rectangle newButtonHitbox = new Rectangle(800,80,200,80);
    // Hitbox for top middle load button
    public static Rectangle loadButtonHitbox = new Rectangle(1000,80,200,80);
    // Hitbox for top middle save button
    public static Rectangle saveButtonHitbox = new Rectangle(1200,80,200,80);

    // Hitboxes for the filter buttons, with a square hitbox attached to the bottom
    // relative positions are used inside of some draw methods
    public static Rectangle redFilterHitbox = new Rectangle(170,40, 50,75);
    public static Rectangle yellowFilterHitbox = new Rectangle(225,40, 50,75);
    public static Rectangle greenFilterHitbox = new Rectangle(280,40, 50,75);

    public static Rectangle commonFilterHitbox = new Rectangle(160, 110, 60,60);
    public static Rectangle uncommonFilterHitbox = new Rectangle(215,110, 60,60);
    public static Rectangle epicFilterHitbox = new Rectangle(270, 110, 60, 60);

    public static Rectangle emptyScrollHitbox = new Rectangle(135, 20,300, 150);

    //~37x38 in-game
    //decks in upper-left
    //x 131~36
    //y 177~38
    //meta rank shield 59
    public static Rectangle amountDisplayRelativePosition
        = new Rectangle(
            (deckEditorCardSize.X - deckInfoBox.Width / 2) / 2, //left edge of the amount display on a card
            deckEditorCardSize.Y //the bottom of the card
            + amountSpacingAbove, //the gap between card and amount display
            deckInfoBox.Width / 2, //how wide in-game the deck info amount box is
            deckInfoBox.Height //how tall in-game the deck info box is
            );

    //top right of the changepage buttons with the deck amounts area for the declisy
    public static Rectangle nextPageButtonHitbox = new Rectangle(
        collectionOrigin.X + (deckEditorCardSize.X + collectionSpacing.X) * collectionColumns //start where the collection area ends
        - collectionSpacing.X //so there isnt an unnecessary space at the end
        - changePageButtonSize.X, //put the position where the button ends at collection end, not the beginning

        deckInfoBox.Bottom - changePageButtonSize.Y, //deck amount widget height allowance
        changePageButtonSize.X,
        changePageButtonSize.Y);

    public static Rectangle previousPageButtonHitbox = new Rectangle(
        740,
        deckInfoBox.Bottom - changePageButtonSize.Y,
        changePageButtonSize.X,
        changePageButtonSize.Y);
    //There is a quit button for the deck-area, no need

    //in selector
    //width between 1617~33
    //height between 176~34
    //select decks
    public static Point deckIconSize = new Point(247, 256);
    //top left corner of the top left deck icon in the tesh t-a selcotor
    public static Point decksOrigin = new Point(130, 176);

    //deckname appears at the center of the deck box, a rectangle sizewise small
    public static Point relativeTextBoxCenter = new Point(129, 217);

    //5x3 decks
    public static int decksInARow = 5;
    public static int rowsOfDecks = 3;

    /// <summary>
    /// post game screen,
    /// the screen will display according until the user clicks done.
    /// the next match button also parks you in the environment where you can press done, when it's over.
    /// continue to next match is only clickable when the tournament is over.
    /// </summary>
    //next match does different things per scenario,
    //so its hitbox is accessible to the Post game room
    public static Rectangle postGameNextMatchButtonHitbox = new Rectangle(1170,439,678,176);

    public static Rectangle postGameGoHomeButtonHitbox = new Rectangle(1177,800,670,179);

    public static Rectangle postGameQuitButtonHitbox = new Rectangle(1781,7,121,109);



    public static Vector2 yourScorePosition = new Vector2(848, 173);
    public static Vector2 opponentsScorePosition = new Vector2(848, 247);

    public static Rectangle postGamePointsIconPosition = new Rectangle(600, 400, 200, 200);

    public static Vector2 currencyGainPosition = new Vector2(848, 420);
    //6 results

    //rating change variables
    public static Vector2 yourMMRChangePosition = new Vector2(400, 620);

    /// <summary>
    /// these layout rectangles should contain the entirety of the border of the card,
    /// for correct placement.
    /// </summary>
    public static int cardWidth = 140;
    public static int cardHeight = 225;

    //this rectangle is added at the cards hitbox location. mostly relies on different values of card dimensions
    public static Rectangle revealIconRelativePosition = new Rectangle(39, - 64, 62,62);

    //hand position
    public static int handX_player1 = 450;
    public static int handX_player2 = 450;

    //for 2 players, with allowance for 2 extra cards that are 
    // disabled for both hands,
    // plus 7 card slots that are used by default.
    public static int handY_player1 = 820;
    public static int handY_player2 = 5;

    //allowances for spacing
    public static int spacing = 5;
    //empty card space of an equilibrium card,
    //plus an optional arrow indicator
    public static Point equilibriumButtonSize = new Point(105,78);

    //origin for the stack of the deck
    public static int deckBaseX = 1675;
    //first player has playable deck on the bottom
    public static int deck1BaseY = 802;

    public static int deck2BaseY = 35;

    //some offsetting for the stack on the screen
    public static int deckOffsetX = 1;
    /// <summary>
    /// Each card deeper in the deck stack shifts one pixel right and one pixel up.
    /// </summary>
    public static int deckOffsetY = -1;
    //allowance
    public static Point equilibriumButtonOffset 
        = new Point((cardWidth - equilibriumButtonSize.X) / 2,
                    (cardHeight - equilibriumButtonSize.Y) / 2);

    //score icons
    public static Vector2 scoreBackgroundPlayer1 = new Vector2(1700,580);
    public static Vector2 scoreBackgroundPlayer2 = new Vector2(1700,260);

    // The position for the pass turn button
    public static Rectangle passTurnButtonHitbox = new Rectangle(1700,475,210,80);

    //~282x53
    public static string devourPrompt = "Choose which devourer eats next!";
    public static string demandPrompt = "Satisfy the demand!";
    public static string placeOnTopPrompt = "Choose which card should be on top of the equilibrium!";
    public static string choosePrompt = "Choose a card!";

    //positioning by layout
    public static int biotopeX_player1 = 350; //50 from left,
    public static int biotopeX_player2 = 350;

    public static int biotopeY_player1 = 560;
    public static int biotopeY_player2 = 240; //each

    /// <summary>
    /// Nine cards with eight 5-pixel gaps: 9 * 145 - 5 = 1300, spanning x 350..1650.
    /// </summary>
    public static int biotopeWidth = 9*(cardWidth+spacing) - spacing;

    //area of userinterface defined by all card positions bounding box
    public static Rectangle yourHandArea = new Rectangle(handX_player1, handY_player1,7*cardWidth+(spacing-1)*7,cardHeight);
    /// <summary>
    /// Both hand areas are 7 * 140 + 4 * 7 = 1008 wide. GetHandCardHitbox measures both hands
    /// against this width.
    /// </summary>
    public static Rectangle opponentsHandArea = new Rectangle(handX_player2, handY_player2,7*cardWidth+(spacing-1)*7,cardHeight);
    //add 3 to the y indent because of card overlap
    public static Rectangle yourBiotopeArea = new Rectangle(biotopeX_player1, biotopeY_player1, biotopeWidth,cardHeight);
    public static Rectangle opponentsBiotopeArea = new Rectangle(biotopeX_player2, biotopeY_player2, biotopeWidth, cardHeight);

    //used for centering the language rewards.
    // post instant rewards, there are three types. game, match, and tournmanent.
    public static Vector2 rewardPosition = new Vector2(636,484);

    //display for opponents name, rating, and fancy border
    public static Rectangle opponentsNameAndMMR = new Rectangle(100, 20, 360, 150);
    public static Rectangle yourNameAndMMR = new Rectangle(100, 877, 360, 150); //bottom 8 from 885

    // Hitbox for concede button when competing
    public static Rectangle concedeButtonHitbox = new Rectangle(615,468,335,91);

    // Hitbox for never mind option in concede room
    public static Rectangle neverMindButtonHitbox = new Rectangle(970,468,335,91);

    public static Point clockSize = new Point(322, 194);
    private static int clockX = 16;
    /// <summary>
    /// The clock is centred on the biotope row: (225 - 194) / 2 = 15, so y is 575, and the
    /// opponent's clock is at 255. Static initialisers run in declaration order, so yourBiotopeArea
    /// must stay above this line; read before its own initialiser, it would still be all zeros.
    /// </summary>
    public static Rectangle yourClockHitbox = new Rectangle(
        clockX,
        yourBiotopeArea.Y+(yourBiotopeArea.Height-clockSize.Y)/2,
        clockSize.X,
        clockSize.Y
    );
    public static Rectangle opponentsClockHitbox = new Rectangle(
        clockX,
        opponentsBiotopeArea.Y+(opponentsBiotopeArea.Height-clockSize.Y)/2,
        clockSize.X,
        clockSize.Y
    );

    /// <summary>
    /// hitbox for the next button in the lesson.
    /// </summary>
    public static Rectangle eldrinsTippNextButton = new Rectangle(
        lessonBackground.X + 160,
        lessonBackground.Y + 517,
        132,
        68);

    /// <summary>
    /// The button sits 24 in from the lesson background, at (40, 738). It ends at x 172, 4 pixels
    /// before the next button at 176. Both buttons end at y 806, just inside the background's
    /// bottom at 807.
    /// </summary>
    public static Rectangle eldrinsTippPreviousButton = new Rectangle(
        lessonBackground.X + 24,
        lessonBackground.Y + 517,
        132,
        68);

    public static Rectangle loginButtonHitbox = new Rectangle(1400, 935, 504, 135);

    public static Vector2 usernameBoxCenter = new Vector2(940, 572);
    public static Vector2 passwordBoxCenter = new Vector2(924, 852);
    //log button text field display hitbox

    /// <summary>
    /// log rooms hitboxes and displays
    /// </summary>
    /// 

    //entries are down-scaled in size compared to cards
    //allowing 2 cards for next room hitbox allowance
    public static int logEntryDownScaling = 2;
    public static int logSpacing = spacing;
    /// <summary>
    /// 140 / 2 = 70 pixels.
    /// </summary>
    public static int logSpacingIndentForPlayer1 = cardWidth / logEntryDownScaling;

    //down arrows for logs when at the bottom of the log
    public static float arrowOpacity = 0.5f;

    //leaderboard

    //y positions of every name for each page. note, 1080 height text is generally size 21.
    public static int nameX = 516;
    public static int ratingX = 1380;


    /// <summary>
    /// Must match firstPageUserYs, which has five entries. NAMES_ON_SUBSEQUENT_PAGES likewise
    /// matches the six subsequentPageUserYs.
    /// </summary>
    public static byte NAMES_ON_FIRST_PAGE = 5;
    public static byte NAMES_ON_SUBSEQUENT_PAGES = 6;
    //the first page has 4 people +the place in the top displayed above the page counter.
    public static int[] firstPageUserYs = new int[] { 296, 468, 626, 814, 982 };
    //the act of dividing two users whose username text calculations yield a result still in the range 8.x where the other resulting value would be 9.000 would cause for a user 9 increment
    //because it requires a rounding
    //every user after the hilighting
    public static int[] subsequentPageUserYs = new int[] { 100, 276, 436, 628, 796, 978 };

    //64px on top to see such a looped character
    //it appears the top is y index 
    //mark line font=20, size= 21
    private static int pageButtonsY = 867;
    private static Point pageButtonSize = new Point(146,99);
    private static Point pageUpPosition = new Point(139, pageButtonsY);
    private static Point pageDownPosition = new Point(1653, pageButtonsY);

    /// <summary>
    /// Field initialisers run top to bottom, so the private points above must stay declared before
    /// these hitboxes.
    /// </summary>
    public static Rectangle pageUpHitbox = new Rectangle(pageUpPosition, pageButtonSize);
    public static Rectangle pageDownHitbox = new Rectangle(pageDownPosition, pageButtonSize);

    /// <summary>
    /// shop room stuffs
    /// </summary>
    public static Rectangle shopDoneButtonHitbox = new Rectangle(1427, 900, 473, 133);

    public static Rectangle chestx1hitbox = new Rectangle(500, 595, 350, 290);
    public static Rectangle chestx5hitbox = new Rectangle(955, 595, 350, 290);

    //420
    public static Rectangle priceTag100hitbox = new Rectangle(420, 750, 200, 200);
    public static Rectangle priceTag500hitbox = new Rectangle(875, 750, 200, 200);

    public static Rectangle superDealHitbox = new Rectangle(1160, 625, 200, 200);

    public static Rectangle presentButtonHitbox = new Rectangle(715, 750, 500, 300);

    /// <summary>
    /// shop rooms hitboxes and displays
    /// </summary>
    /// 
    //position for sealed card
    public static Rectangle sealedCardSize = new Rectangle(1700, 450, 210, 135);

    //row positions
    public static int row1pointY = 143;
    public static int row2pointY = 423;
    public static int row3pointY = 719;
    //1920x1080
    //91x148
    //128x208
    //set the size for each card
    public static Point cardSizeSealed = new Point(161, 244);

    //apply same card size to all
    public static Rectangle[] commons =
    {
        new Rectangle(new Point(133, row1pointY),cardSizeSealed),
        new Rectangle(new Point(341, row1pointY),cardSizeSealed),
        new Rectangle(new Point(536, row1pointY),cardSizeSealed),
        new Rectangle(new Point(731, row1pointY),cardSizeSealed),
        new Rectangle(new Point(925, row1pointY),cardSizeSealed),
        new Rectangle(new Point(1116, row1pointY),cardSizeSealed),
        new Rectangle(new Point(1312, row1pointY),cardSizeSealed),
        new Rectangle(new Point(1503, row1pointY),cardSizeSealed)
    };

    public static Rectangle[] uncommons =
    {
        new Rectangle(new Point(133, row2pointY),cardSizeSealed),
        new Rectangle(new Point(341, row2pointY),cardSizeSealed),
        new Rectangle(new Point(536, row2pointY),cardSizeSealed),
        new Rectangle(new Point(731, row2pointY),cardSizeSealed),
        new Rectangle(new Point(925, row2pointY),cardSizeSealed)
    };

    public static Rectangle[] epics =
    {
        new Rectangle(new Point(133, row3pointY),cardSizeSealed),
        new Rectangle(new Point(341, row3pointY),cardSizeSealed),
        new Rectangle(new Point(536, row3pointY),cardSizeSealed),
        new Rectangle(new Point(744, row3pointY),cardSizeSealed)
    };
    //end of cards

    public static Rectangle submitButtonPosition = new Rectangle(900,800,405,120);

    private static Point zoomedCardSize = new Point(560, 900);
    /// <summary>
    /// helper methods
    /// </summary>
    /// 
    /// <param name="buttonIndex"></param>
    /// <returns></returns>

    public static Rectangle ButtonOnTitle(int buttonIndex)
    {
        // Three 600-wide buttons with four equal gaps fill exactly 1920 pixels: (1920 - 1800) / 4
        // = 30. Index 0, 1 and 2 therefore start at x 30, 660 and 1290. The width is fixed at 1920
        // and is not read from screen. The parameter hides the static buttonIndex field inside
        // this method.
        int width = 600;
        int gap = (1920 - 3 * width)/4; //8 up/down

        return new Rectangle (gap + buttonIndex * (width + gap), 844, width, 183);
    }

    public static int DeckListSpacing()
    {
        // This keeps the last card's bottom at or above y 1020, since the last slot's top is at
        // most 176 + (1020 - 176 - 209) = 811. Integer division rounds down, so rounding never
        // pushes it lower. A DECK_SIZE of 1 would divide by zero.
        return 
            (
            (1020 - deckListOrigin.Y) //bottom of screen space, allowing decklist margin
                - deckEditorCardSize.Y //minus one card because the index accounts for that card
            ) 
            / (Rooms.DeckSelector.DECK_SIZE - 1); //but divide by number of positions (-1) because looking ahead the last one takes care of itself
    }

    public static Rectangle HitboxForDeckListSlot(int slotIndex)
    {
        // Slots only move down. When the spacing is under the 209-pixel card height, neighbouring
        // slot hitboxes overlap.
        return new Rectangle(new Point(
            deckListOrigin.X,
            deckListOrigin.Y + slotIndex * DeckListSpacing()),
            deckEditorCardSize
        );
    }

    public static Rectangle HitboxForCollectionItem(int collectionIndex)
    {
        // Positions wrap every 24 items (3 rows of 8), so each page reuses the same rectangles.
        // Index 10 is row 1, column 2: left 138 + 2 * 168 = 474, top 176 + 273 = 449.
        var rowsOfCards = collectionIndex % (collectionRows * collectionColumns);
        var rowNumber = rowsOfCards / collectionColumns;

        // The column needs no page wrap because 24 is a multiple of 8.
        var column = collectionIndex % collectionColumns;
        var left = collectionOrigin.X + column * (deckEditorCardSize.X + collectionSpacing.X);
        var top = collectionOrigin.Y + rowNumber * (deckEditorCardSize.Y + collectionSpacing.Y);

        return new Rectangle(left, top, deckEditorCardSize.X, deckEditorCardSize.Y);
    }

    /// <summary>
    /// deck icon hitbox at the given row and column of the deck selector
    /// </summary>
    /// <returns></returns>

    public static Rectangle deckIconHitboxAt(int row, int column)
    {
        // Icons touch with no gap. The last icon of the 5 x 3 grid, row 2 column 4, starts at
        // (1118, 688). Row and column are not bounds-checked.
        return new Rectangle(decksOrigin + new Point(
            column * deckIconSize.X,
            row * deckIconSize.Y), deckIconSize);
    }

    public static Rectangle ClockHitboxFor(Player player)
    {
        if (player == Game1.GetPlayer1())
        {
            return yourClockHitbox;
        }
        return opponentsClockHitbox;
    }

    //no of cards in hand of each player,
    //from degrees system, calculate positional entitlement across screen.

    //hitboxes!
    private static Rectangle GetyourLeftDropZoneBiotope()
    {
        // Pile -1 is one step left of the first pile, so the indent stays as a gap. With 3 piles
        // the zone starts at x 784 - 145 = 639.
        int x = GetBiotopeCardHitbox(Game1.GetPlayer1(), -1, 0).Left;
        int y = biotopeY_player1;

        // With no piles player 1's left zone is an empty rectangle, which contains no point. The
        // only target left is then the centred right zone.
        if (Game1.GetPlayer1().GetBiotope().PileCount() == 0)
        {
            return new Rectangle(0, 0, 0, 0);
        }
        var hitbox = new Rectangle(x, y, cardWidth, cardHeight);
        return hitbox;
    }
    
    private static Rectangle GetRivalleftDropZoneBiotope()
    {
        int x = GetBiotopeCardHitbox(Game1.GetPlayer2(), -1, 0).Left;
        int y = biotopeY_player2;
        if (Game1.GetPlayer2().GetBiotope().PileCount() == 0)
        {
            // With no piles the rival's left zone is the centred one instead. Pile -1 starts at
            // 1000 - 140 = 860, and adding 70 gives 930..1070, centred on 1000. The rival's right
            // zone is then empty, mirroring player 1.
            return new Rectangle(x + cardWidth / 2, y, cardWidth, cardHeight);
        }
        var hitbox = new Rectangle(x, y, cardWidth, cardHeight);
        return hitbox;
    }

    private static Rectangle GetYourRightDropZoneBiotope()
    {
        // The zone starts at the right edge of the last pile, so unlike the left zone it touches
        // the pile with no indent gap. With 3 piles that edge is at 1214.
        int x = GetBiotopeCardHitbox(
        Game1.GetPlayer1(),
        Game1.GetPlayer1().GetBiotope().PileCount() - 1, 0).Right;
        int y = biotopeY_player1;

        if (Game1.GetPlayer1().GetBiotope().PileCount() == 0)
        {
            // With no piles, pile -1 ends at 1000, so x - 70 gives the same centred 930..1070 slot
            // that the rival gets on its left.
            return new Rectangle(x - cardWidth / 2, y, cardWidth, cardHeight);

        }
        var hitbox = new Rectangle(x, y, cardWidth, cardHeight);
        return hitbox;
    }

    private static Rectangle GetRivalRightDropZoneBiotope()
    {
        int x = GetBiotopeCardHitbox(
        Game1.GetPlayer2(),
        Game1.GetPlayer2().GetBiotope().PileCount() - 1, 0).Right;
        int y = biotopeY_player2;

        if (Game1.GetPlayer2().GetBiotope().PileCount() == 0)
        {
            return new Rectangle(0, 0, 0, 0);
        }
        var hitbox = new Rectangle(x, y, cardWidth, cardHeight);
        return hitbox;
    }

    /// <summary>
    /// Any player that is not Game1.GetPlayer1() by reference gets the rival's zone.
    /// </summary>
    public static Rectangle GetLeftDropZonefor(Player player)
    {
        if (player == Game1.GetPlayer1())
        {
            return GetyourLeftDropZoneBiotope();
        }
        else
        {
            return GetRivalleftDropZoneBiotope();
        }
    }

    public static Rectangle GetRightDropZonefor(Player player)
    {
        if (player == Game1.GetPlayer1())
        {
            return GetYourRightDropZoneBiotope();
        }
        else
        {
            return GetRivalRightDropZoneBiotope();
        }
    }

    /// <summary>
    /// with this function, a card of a given index in a player hand can have its hitbox
    /// determined.
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    public static Rectangle GetHandCardHitbox(Player player, int i)
    {
        var hand = player.GetHand();

        int cardIndentForHand;
        if (hand.Count() < 2)
        {
            cardIndentForHand = 0;
        }
        else
        {
            //that is, when there are two cards in hand, we can calculate indentation
            //when the hand size is 1, we have a division by zero.
            cardIndentForHand = (yourHandArea.Width - hand.Count() * cardWidth) / (hand.Count() - 1);
            // The indent is capped at spacing, so a short hand keeps 5-pixel gaps. Once the cards
            // no longer fit the 1008-pixel hand area the indent goes negative and the cards
            // overlap. Seven cards give (1008 - 980) / 6 = 4, and eight give (1008 - 1120) / 7 =
            // -16.
            cardIndentForHand = Math.Min(cardIndentForHand, spacing);
        }
        // Below, the row is centred on x 1001 for either player. The half step (140 + indent) / 2
        // is rounded down before it is multiplied by the count. For 3 cards with indent 5 the step
        // is 145 and half of it is 72, so the cards start at 1001 - 216 = 785, then 930 and 1075.
        // The index is not range-checked.
        int y;
        if (player == Game1.GetPlayer1())
        {
            y = handY_player1;
        }
        else
        {
            y = handY_player2;
        }
        //format to apply rule for each player, make it cleaner

        return new Rectangle(
            1001 - ((cardWidth + cardIndentForHand) / 2 * hand.Count()) + (cardWidth + cardIndentForHand) * i,
            y,
            cardWidth,
            cardHeight); // a vector
    }

    public static Rectangle GetBiotopeCardHitbox(Player player, int pileIndex, int cardIndex)
    {
        var biotope = player.GetBiotope();

        int cardIndentForBiotope;
        // Both players' piles are spaced against yourBiotopeArea.Width and centred on
        // biotopeX_player1 + 650 = 1000; only y differs between them.
        if (biotope.PileCount() < 2)
        {
            cardIndentForBiotope = 0;
        }
        else
        {
            //that is, when there are two cards in hand, we can calculate indentation
            //when the hand size is 1, we have a division by zero.
            cardIndentForBiotope
            = (yourBiotopeArea.Width
            - biotope.PileCount() * cardWidth)
            / (biotope.PileCount() - 1);
            // This is the same cap as for the hand, measured against the 1300-pixel biotope. Nine
            // piles fit with (1300 - 1260) / 8 = 5. Ten piles give -100 / 9, truncated to -11, so
            // the piles overlap by 11 pixels.
            cardIndentForBiotope = Math.Min(cardIndentForBiotope, spacing);
        }
        // A pileIndex of -1 or PileCount() gives the slot just beyond either end, which the drop
        // zones rely on. Each card deeper in a pile moves 1 right and 1 up, so a stack fans out
        // diagonally. With 3 piles and indent 5 the first pile starts at 1000 - 216 = 784, and
        // player 1's pile 1, card 2 lands at (931, 558).
        int y;
        if (player == Game1.GetPlayer1())
        {
            y = biotopeY_player1;
        }
        else
        {
            y = biotopeY_player2;
        }
        //format to apply rule for each player, make it cleaner
        //add layout-specific offsetting for card overlaps,
        //top edge

        return new Rectangle(
            biotopeX_player1 + biotopeWidth/2
            - ((cardWidth + cardIndentForBiotope) / 2 * biotope.PileCount())
            + (cardWidth + cardIndentForBiotope) * pileIndex
            + cardIndex,
            y - cardIndex,
            cardWidth,
            cardHeight);
    }

    public static Rectangle GetOnBoardHitboxFor(Card card)
    {
        Player player = Game1.GetPlayer1();
        var biotope = player.GetBiotope();
        // PositionOf gives the pile in X and the depth in Y, with a negative X when the card is
        // not in that biotope. Player 1's biotope is searched first.
        int pileIndex = biotope.PositionOf(card).X;
        if (pileIndex >= 0)
        {
            int cardIndex = biotope.PositionOf(card).Y;
            return GetBiotopeCardHitbox(player, pileIndex, cardIndex);
        }

        Player rival = Game1.GetPlayer2();
        var rivalBiotope = rival.GetBiotope();
        pileIndex = rivalBiotope.PositionOf(card).X;
        if (pileIndex >= 0)
        {
            int cardIndex = rivalBiotope.PositionOf(card).Y;
            return GetBiotopeCardHitbox(rival, pileIndex, cardIndex);
        }

        // A card on neither board gets a zero-sized rectangle at the origin, which contains no
        // point.
        return new Rectangle();
    }

    /// <summary>
    /// A pile extends only horizontally, not vertically. This positions the card in its vertical center.
    /// </summary>
    /// <param name="card"></param>
    /// <param name="pile"></param>
    /// <returns></returns>
    public static Rectangle GetPileViewHitboxForIn(Card card, List<Card> pile)
    {
        // screen must already hold the real size, since both the width test and the centring read
        // it.
        var cardIndentSize = spacing;

        var allCardsWidth = pile.Count * cardWidth;
        // Cards keep a 5-pixel indent while n * 145 fits the screen width, which at 1920 wide
        // means up to 13 cards. From 14 cards on, the indent is recomputed to leave a 5-pixel
        // margin each side and goes negative: (1920 - 10 - 1960) / 13 = -3.
        if (allCardsWidth + cardIndentSize * pile.Count > screen.Width)
        {
            cardIndentSize = (screen.Width - 2 * cardIndentSize - allCardsWidth) / (pile.Count - 1);
        }

        // This equals the pile's left edge, centre - (n * step - indent) / 2, plus index * step.
        // With 3 cards on a 1920 screen the step is 145, so card 0 sits at 960 - 215 = 745 and
        // card 2 at 1035. A card missing from the pile gets IndexOf -1 and lands one step left of
        // the first card.
        return new Rectangle(
            screen.Center.X
                - ((cardWidth + cardIndentSize) //compute pile width
                * (pile.Count - 2 * pile.IndexOf(card)) // the piles overall right offset - this cards right offset
                - cardIndentSize) / 2,
            screen.Center.Y - cardHeight / 2,
            cardWidth, cardHeight);
    }

    public static Vector2 BiotopeCountPositionFor(Player player)
    {
        if (player == Game1.GetPlayer1())
        {
            return new Vector2(1825, 600);
        }
        return new Vector2(1825, 280);
    }

    public static Vector2 ExtraWinPointCountPositionFor(Player player)
    {
        if (player == Game1.GetPlayer1())
        {
            return new Vector2(1825, 685);
        }
        return new Vector2(1825, 365);
    }

    public static Rectangle GetHandCardHitboxFor(Card card)
    {
        // Hands are scanned in AllPlayers order and the first match wins. No match gives a
        // zero-sized rectangle.
        foreach (Player player in Game1.AllPlayers())
        {
            Hand hand = player.GetHand();
            for (int i = 0; i < hand.Count(); i++)
            {
                if (hand.CardAt(i) == card)
                {
                    return GetHandCardHitbox(player, i);
                }
            }
        }
        return new Rectangle();
    }

    public static Rectangle GetDeckPosition(Player player, int cardIndex)
    {
        // The index is reversed, so card 0 gets the highest deckIndex and is drawn farthest from
        // the base. With 30 cards, player 1's card 0 is at (1704, 773) and the last card sits on
        // the base at (1675, 802).
        int deckIndex = player.DeckCount() - cardIndex - 1;
        int deckBaseY = deck1BaseY;
        // Any player that is not Game1.GetPlayer2() uses player 1's base.
        if (player == Game1.GetPlayer2())
        {
            deckBaseY = deck2BaseY;
        }
        return new Rectangle(
            deckBaseX + deckOffsetX * deckIndex,
            deckBaseY + deckOffsetY * deckIndex,
            cardWidth, cardHeight);
    }

    // Hitbox for Log Icon
    public static Rectangle LogHitbox()
    {
        // The icon sits at (5, 5) because logSpacing copied spacing when the class was
        // initialised. Changing spacing later does not move it.
        return new Rectangle(logSpacing, logSpacing, 140, 89);
    }

    internal static Rectangle ZoomedCardRectangle()
    {
        // Centres the 560 x 900 zoom on screen, which at 1920 x 1080 puts it at (680, 90). screen
        // must already be set.
        return new Rectangle(
            screen.Center.X - zoomedCardSize.X / 2,
            screen.Center.Y - zoomedCardSize.Y / 2,
            zoomedCardSize.X, zoomedCardSize.Y);
    }
}
