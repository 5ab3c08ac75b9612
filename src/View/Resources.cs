/*
 * Gathers the game's MonoGame textures, fonts, songs and sound effects into static fields, so any
 * code in the assembly can reach an asset without passing references around. Each field holds one
 * value shared across the whole process. Apart from the dictionary and the lesson array, every
 * field starts out null, so assets must be assigned before anything draws or plays them. The
 * fields carry no logic of their own and serve only as storage.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using System.Reflection.Metadata;
using Insectopia.View.Log;

namespace Insectopia.View;

/// <summary>
/// Every member is static, so all state lives on the type rather than on any instance.
/// </summary>
internal class Resources
{
    /// <summary>
    /// Creature and plant card art. A name with a trailing underscore is a separate field from its
    /// unsuffixed twin, so each must be assigned on its own.
    /// </summary>
    public static Texture2D adultAntlion, africanMosquito, antQueen, armyOfLice, bamboos, beeHive, berryTree, blackAnts, blueMorpho,
    broadLeaf, bumblebee, cabbageMoth, carpenterAnts, carrionBeetle, caterpillars, centipede, cockroaches, commonBee,
    commonMosquito, compost, cremini, crickets, crocus, daisy, dragonfly, earthworm, earwig, ferny, flyAgarics,
    flyingFlower, fruitFlies, gourds, grass, greatDivingBeetle, greatSandworm, greenLaceWing, grubs, honeyBee, hornet,
    houseFly, houseMosquito, ivy, jumpingSpider, ladybug, leafcutterAnts, locust, luckyClover, mantis, mayBug,
    microOrganism, moss, owlButterfly, pasqueFlower, pharamecium, redPoppy, rose, scarab, slug, snail, spikeyHead,
    stingingNettle, sundew, sunFlower, thistle, titanBeetle, trapdoorSpider, tulips, venusFlyTrap, walkingStick,
    waterLily, webSpider, weevil, adultAntlion_, bamboos_, blackAnts_, bumblebee_, carpenterAnts_, carrionBeetle_,
    caterpillars_, centipede_, cockroaches_, commonBee_, commonMosquito_, compost_, cremini_, crickets_, crocus_,
    daisy_, dragonfly_, earthworm_, earwig_, ferny_, flyAgarics_, fruitFlies_, gourds_, grass_, greatDivingBeetle_,
    greenLaceWing_, grubs_, honeyBee_, houseFly_, houseMosquito_, ivy_, ladybug_, leafcutterAnts_, locust_, mantis_,
    mayBug_, microOrganism_, moss_, pasqueFlower_, pharamecium_, redPoppy_, rose_, slug_, snail_, spikeyHead_,
    stingingNettle_, sundew_, thistle_, tulips_, venusFlyTrap_, waterLily_, webSpider_, weevil_, groundBeetle,
    ironcladBeetle, paintedLady, shepherdsPurse, termites, viruses, groundBeetle_, ironcladBeetle_, shepherdsPurse_,
    termites_, pickerelWeed, rainbowStagBeetle, linnesCicada, leatherbackBeetle, pickerelWeed_, rainbowStagBeetle_,
    linnesCicada_, leatherbackBeetle_, hoverFly;

    /// <summary>
    /// Three text fonts, told apart only by name, each null until assigned.
    /// </summary>
    public static SpriteFont font, bigfont, giantfont;

    public static Texture2D cardBack, revealedIcon;
    public static Song menumusic;
    public static Texture2D woodenpale, hitboxFrame, winpointTasklist;
    /// <summary>
    /// Screen, button and icon textures for menus, matches, rewards and the deck editor.
    /// </summary>
    public static Texture2D sourceIndicator, blanko_g, blanko_y, blanko_r, winpointTaskbar, nameAndRating,
    titleScreen, loginButton, DemoPvPButton, DemoVSAIButton, quitButton, logInScreen, backButton, homeScreen,
    progressPointIcon, goldIcon, sealedTourneyButton, testDeckVSAIButton, playRankedButton, deckeditorButton,
    earnRewardsButton, leaderboardButton, shopButton, optionsButton, earnRewardsScreen, doneButton, padlock,
    chestClosed, chestOpen, leaderboardFirstPage, leaderboardSubsequentPage, pageDownButton, pageUpButton, gameboard,
    showLogButton, concedeButton, nevermindButton, passTurnButton, endGameButton, equiliButton, timer,
    sealedDeckBuilderScreen, overlayEliminate, submitButton, winScreen, lossScreen, mainMenu_button, matchMaking,
    collectionScreen, common, uncommon, epic, howManyIcon, chestOpeningScreen, nextChestButton, firstcopy,
    deckEditorBackground, textbox, previousPageButton, nextPageButton, loadButton, saveButton, newButton, emptyScroll,
    deckIcon;

    /// <summary>
    /// Starts as an empty dictionary rather than null, so each DiagonalDirection needs an entry
    /// first. Reading an absent key with the indexer throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<DiagonalDirection, Texture2D> diagonalArrows = new();

    /// <summary>
    /// Interface sound effects. The field transition_ here and the field transition below are two
    /// separate fields.
    /// </summary>
    public static SoundEffect system_notification, knock, swipe, tap, transition_, whoosh, eating, click, cashier,
    negativeBeeps, shuffle, unexpected, youWin, boing, lootEpic, nextChest, turnFaceUp, yourTurn;

    /// <summary>
    /// Fixed at 26 slots, with valid indices 0 to 25. Slots hold null until filled, and any index
    /// outside that range throws IndexOutOfRangeException.
    /// </summary>
    public static Texture2D[] lessons = new Texture2D[26];

    public static Song battleTheme;
    public static SoundEffect deckOut, confirmShot, transition, danger;
    public static Texture2D tutorialButton, niceButton, gotItButton, scroll, eldrinsFace, pixel, whiteFrame,
    shopScreen, priceTag500, priceTag100, superDeal, box, buryIcon, drawGreenCards, drawRedCards, drawYellowCards,
    drawIcon, devourIcon, playGreen, opponentMustPlayHere, playYellow, playRed, playAnyColor, playGreenHere,
    playYellowHere, playYellowElsewhere, playRedHere, playGreenOrYellowHere, playRedOrYellowHere, playRedOrGreenHere,
    playGreenOrYellowElsewhere, playRedOrYellowElsewhere, playAnyColorHere, playAnyColorElsewhere, playAgain,
    vpGainIcon, vpLossIcon, welcomeScreen;
}
