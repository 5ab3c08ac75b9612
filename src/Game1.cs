/*
 * Runs the MonoGame host for the card game. The constructor sizes the back buffer to the display,
 * LoadContent fills the static Resources holder with textures, fonts, songs and sound effects and
 * then enters the title room, and each frame Update and Draw hand over to whichever Room is
 * current. All match state is static: the two Player seats, the starting-player flag, a stack of
 * spider cards and the player enabling supersynthesis, so rooms, players and controllers reach it
 * without a Game1 instance. SetupGameVsAI, ResetGameVsRemoteWith and StartTutorial each call
 * ResetGlobals first, which clears that state together with the controllers' move lists and
 * rerolls the random seed, and only then create the players. Room changes go through SetRoomTo so
 * the old room is left before the new one is entered, and two JSON helpers wrap System.Text.Json
 * with fields included.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Insectopia.Controller.Controllers;
using System.Collections.Generic;
using System.Text.Json;
using Insectopia.View;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Microsoft.Xna.Framework.Media;
using Insectopia.Model.Players;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.View.Rooms;
using Insectopia.View.Animations;
using Insectopia.View.Effects;

namespace Insectopia
{
    /// <summary>
    /// Owns the game loop; instance members handle window setup and content loading, while static
    /// members hold the state shared with the rest of the program during a match.
    /// </summary>
    public class Game1 : Game
    {
        /// <summary>
        /// Built from the constructor, because MonoGame expects the graphics manager to exist
        /// before the game starts running; it also sets the back buffer size.
        /// </summary>
        private GraphicsDeviceManager _graphics;
        /// <summary>
        /// Created in LoadContent and reused every frame; all rooms and effects draw into this one
        /// batch inside a single Begin/End pair.
        /// </summary>
        private SpriteBatch spriteBatch;
        internal static int version = 5;
        /// <summary>
        /// The current screen. Update and Draw use it every frame without a null check, so it has
        /// to be set before the first Update, which GoToOpeningScreen does at the end of
        /// LoadContent. Replace it only through SetRoomTo so that OnLeave and OnEnter run.
        /// </summary>
        private static Room room;

        /// <summary>
        /// The two seats of the current match, replaced on each setup; OpponentOf, SwapBiotopes and
        /// the list helpers all read both, so they only work once a setup has assigned them.
        /// </summary>
        static Player player1, player2;
        /// <summary>
        /// Defaults to false, so GetStartingPlayer returns player2 until Player1WillStart is
        /// called.
        /// </summary>
        static bool willPlayer1Start;


        /// <summary>
        /// The graphics manager is created here, before LoadContent needs GraphicsDevice; the
        /// content root is the folder every Content.Load call below resolves its asset names
        /// against.
        /// </summary>
        public Game1()
        {
            // shows the window full-screen without losing frame or taskbar
            GoFullScreenWithFrameAndTaskbar();

            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        private void GoFullScreenWithFrameAndTaskbar()

        {
            _graphics = new GraphicsDeviceManager(this);
            // This first ApplyChanges gives the manager a graphics device, so
            // GraphicsDevice.Adapter can be read on the next two lines.
            _graphics.ApplyChanges();
            // The back buffer takes the size of the current display mode, for example 1920 by 1080
            // on such a monitor, and the second ApplyChanges puts that size into effect.
            _graphics.PreferredBackBufferWidth = GraphicsDevice.Adapter.CurrentDisplayMode.Width;
            _graphics.PreferredBackBufferHeight = GraphicsDevice.Adapter.CurrentDisplayMode.Height;
            _graphics.ApplyChanges();
            // Layout.screen copies the buffer size so layout code can position elements against
            // the screen without touching the graphics manager.
            Layout.screen = new Rectangle(0, 0, _graphics.PreferredBackBufferWidth, _graphics.PreferredBackBufferHeight);
        }

        /// <summary>
        /// base.Initialize is where MonoGame calls LoadContent, so removing this call would leave
        /// room null when Update first runs.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

         
        }

        /// <summary>
        /// Loads every asset group into Resources and finishes by entering the title room, so the
        /// first room and its music find their assets already loaded.
        /// </summary>
        protected override void LoadContent()
        {
            // SpriteBatch needs a graphics device, which exists by the time LoadContent runs.
            spriteBatch = new SpriteBatch(GraphicsDevice);


            Resources.gameboard = Content.Load<Texture2D>("final");
            Resources.cardBack = Content.Load<Texture2D>("Cardback_");
            Resources.woodenpale = Content.Load<Texture2D>("woodenpale");

            // Loaded before the other groups because GoToOpeningScreen plays it straight away.
            Resources.menumusic = Content.Load<Song>("Menu Sound");

            LoadTutorial();

            LoadImages();
            LoadSoundEffects();
            // Must stay last: it starts the menu music and sets the first room, which Update needs
            // on its first call.
            GoToOpeningScreen();

        }


     

        /**************************************************************************/
        protected override void Update(GameTime gameTime)
        {
            // Passes the window's focus state to the room's controller every frame, before the
            // room updates.
            room.SetControllerActivityTo(IsActive);
            room.Update();

            // The animation queue is advanced after the room has updated, once per frame.
            Animation.UpdateFirstOneInQueue();
            base.Update(gameTime);
        }

        /**************************************************************************/
        protected override void Draw(GameTime gameTime)
        {

            // One Begin/End pair per frame; everything between them is drawn in call order with
            // the default settings.
            spriteBatch.Begin();

            // The room draws into the already open batch, so room code must not call Begin or End
            // on it again, as SpriteBatch rejects a nested Begin.
            room.DrawWith(spriteBatch);

            // Drawn after the room, so the effect appears on top of it.
            CardGameEffect.DrawFirstWith(spriteBatch);

            spriteBatch.End();


            base.Draw(gameTime);
        }

        /**************************************************************************/

        public static Player OpponentOf(Player player)
        {
            // Any argument other than player1, including null, yields player1; with player1 it
            // yields player2.
            if (player == player1) return player2;
            return player1;
        }

        private void LoadTutorial()
        {
            Resources.tutorialButton = Content.Load<Texture2D>("tutorial button");
            Resources.niceButton = Content.Load<Texture2D>("69");
            Resources.scroll = Content.Load<Texture2D>("scroll");
            Resources.gotItButton = Content.Load<Texture2D>("GotIt");
            Resources.eldrinsFace = Content.Load<Texture2D>("EldrinsFace Kopie");
            // Fills every slot of the preallocated lessons array with assets numbered from 1, so
            // slot 0 gets V1 and slot 1 gets V2. The array's length decides how many such assets
            // must exist; a missing one makes Content.Load throw.
            for (int i = 0; i < Resources.lessons.Length; i++)
            Resources.lessons[i] = Content.Load<Texture2D>("V" + (i + 1));
        }

        /// <summary>
        /// Runs the card, icon and other loaders and then fills the screen and menu button
        /// textures; every texture here is stored in a static Resources field for later use by the
        /// rooms.
        /// </summary>
        private void LoadImages()
        {
           

            LoadBaseSet();

            LoadExpansion();

            LoadIcons();

            LoadOtherStuff();
            Resources.titleScreen = Content.Load<Texture2D>("OpeningScreen Kopie");
            Resources.winScreen = Content.Load<Texture2D>("WinningScreen Kopie");
            Resources.shopScreen = Content.Load<Texture2D>("shopScreen");
            Resources.lossScreen = Content.Load<Texture2D>("LoosingScreen Kopie");
            Resources.collectionScreen = Content.Load<Texture2D>("CollectionScreen");

            Resources.homeScreen = Content.Load<Texture2D>("HomeScreen Kopie");
            Resources.logInScreen = Content.Load<Texture2D>("Log-InScreen Kopie");
            Resources.matchMaking = Content.Load<Texture2D>("MatchmakingScreen");
            Resources.sealedDeckBuilderScreen = Content.Load<Texture2D>("SealedDeck_Screen Kopie");
            Resources.earnRewardsScreen = Content.Load<Texture2D>("Earn_Progess_Screen Kopie");
            Resources.chestOpeningScreen = Content.Load<Texture2D>("chestOpeningScreen");
            Resources.deckEditorBackground = Content.Load<Texture2D>("background deck editor");
            Resources.leaderboardFirstPage = Content.Load<Texture2D>("leaderboard first page");
            Resources.leaderboardSubsequentPage = Content.Load<Texture2D>("leaderboard subsequent page");
            Resources.sealedTourneyButton = Content.Load<Texture2D>("Sealed_Tourney");
            Resources.testDeckVSAIButton = Content.Load<Texture2D>("Test_Deck_VS_AI");
            Resources.playRankedButton = Content.Load<Texture2D>("Play_Ranked");
            Resources.earnRewardsButton = Content.Load<Texture2D>("Earn_Rewards");
            Resources.deckeditorButton = Content.Load<Texture2D>("Deckeditor");
            Resources.shopButton = Content.Load<Texture2D>("Shop");
            Resources.optionsButton = Content.Load<Texture2D>("Options");
            Resources.quitButton = Content.Load<Texture2D>("quitButton");
            Resources.doneButton = Content.Load<Texture2D>("doneButton");
            Resources.padlock = Content.Load<Texture2D>("padlock-308589_1280");
            Resources.chestClosed = Content.Load<Texture2D>("chestClosed");
            Resources.chestOpen = Content.Load<Texture2D>("chestOpen");
            Resources.nextChestButton = Content.Load<Texture2D>("NextChestButton");
            Resources.leaderboardButton = Content.Load<Texture2D>("leaderboard button");
            Resources.pageDownButton = Content.Load<Texture2D>("pageDownButton");
            Resources.pageUpButton = Content.Load<Texture2D>("pageUpButton");






        }


        /// <summary>
        /// Loads the base card images; most cards have a second image stored in a field of the same
        /// name ending in an underscore, while a few, such as the one on the first line without a
        /// partner, have only one.
        /// </summary>
        private void LoadBaseSet()
        {
            Resources.adultAntlion = Content.Load<Texture2D>("AdultAntlion Kopie");
            Resources.adultAntlion_ = Content.Load<Texture2D>("AdultAntlion_ Kopie");
            Resources.africanMosquito = Content.Load<Texture2D>("AfricanMosquito Kopie");
            Resources.antQueen = Content.Load<Texture2D>("AntQueen Kopie");
            Resources.armyOfLice = Content.Load<Texture2D>("ArmyOfLice Kopie");
            Resources.bamboos = Content.Load<Texture2D>("Bamboos Kopie");
            Resources.bamboos_ = Content.Load<Texture2D>("Bamboos_ Kopie");
            Resources.beeHive = Content.Load<Texture2D>("BeeHive Kopie");
            Resources.berryTree = Content.Load<Texture2D>("BerryTree Kopie");
            Resources.blackAnts = Content.Load<Texture2D>("BlackAnts Kopie");
            Resources.blackAnts_ = Content.Load<Texture2D>("BlackAnts_ Kopie");
            Resources.blueMorpho = Content.Load<Texture2D>("BlueMorpho Kopie");
            Resources.broadLeaf = Content.Load<Texture2D>("BroadLeaf Kopie");
            Resources.bumblebee = Content.Load<Texture2D>("Bumblebee Kopie");
            Resources.bumblebee_ = Content.Load<Texture2D>("Bumblebee_ Kopie");
            Resources.cabbageMoth = Content.Load<Texture2D>("CabbageMoth Kopie");
            Resources.carpenterAnts = Content.Load<Texture2D>("CarpenterAnts Kopie");
            Resources.carpenterAnts_ = Content.Load<Texture2D>("CarpenterAnts_ Kopie");
            Resources.carrionBeetle = Content.Load<Texture2D>("CarrionBeetle Kopie");
            Resources.carrionBeetle_ = Content.Load<Texture2D>("CarrionBeetle_ Kopie");
            Resources.caterpillars = Content.Load<Texture2D>("Caterpillars Kopie");
            Resources.caterpillars_ = Content.Load<Texture2D>("Caterpillars_ Kopie");
            Resources.centipede = Content.Load<Texture2D>("Centipede Kopie");
            Resources.centipede_ = Content.Load<Texture2D>("Centipede_ Kopie");
            Resources.cockroaches = Content.Load<Texture2D>("Cockroaches Kopie");
            Resources.cockroaches_ = Content.Load<Texture2D>("Cockroaches_ Kopie");
            Resources.commonBee = Content.Load<Texture2D>("CommonBee Kopie");
            Resources.commonBee_ = Content.Load<Texture2D>("CommonBee_ Kopie");
            Resources.commonMosquito = Content.Load<Texture2D>("CommonMosquito Kopie");
            Resources.commonMosquito_ = Content.Load<Texture2D>("CommonMosquito_ Kopie");
            Resources.compost = Content.Load<Texture2D>("Compost Kopie");
            Resources.compost_ = Content.Load<Texture2D>("Compost_ Kopie");
            Resources.cremini = Content.Load<Texture2D>("Cremini Kopie");
            Resources.cremini_ = Content.Load<Texture2D>("Cremini_ Kopie");
            Resources.crickets = Content.Load<Texture2D>("Crickets Kopie");
            Resources.crickets_ = Content.Load<Texture2D>("Crickets_ Kopie");
            Resources.crocus = Content.Load<Texture2D>("Crocus Kopie");
            Resources.crocus_ = Content.Load<Texture2D>("Crocus_ Kopie");
            Resources.daisy = Content.Load<Texture2D>("Daisy Kopie");
            Resources.daisy_ = Content.Load<Texture2D>("Daisy_ Kopie");
            Resources.dragonfly = Content.Load<Texture2D>("Dragonfly Kopie");
            Resources.earthworm = Content.Load<Texture2D>("Earthworm Kopie");
            Resources.earthworm_ = Content.Load<Texture2D>("Earthworm_ Kopie");
            Resources.earwig = Content.Load<Texture2D>("Earwig Kopie");
            Resources.earwig_ = Content.Load<Texture2D>("Earwig_ Kopie");
            Resources.ferny = Content.Load<Texture2D>("Ferny Kopie");
            Resources.ferny_ = Content.Load<Texture2D>("Ferny_ Kopie");
            Resources.flyAgarics = Content.Load<Texture2D>("FlyAgarics Kopie");
            Resources.flyAgarics_ = Content.Load<Texture2D>("FlyAgarics_ Kopie");
            Resources.flyingFlower = Content.Load<Texture2D>("FlyingFlower Kopie");
            Resources.fruitFlies = Content.Load<Texture2D>("FruitFlies Kopie");
            Resources.fruitFlies_ = Content.Load<Texture2D>("FruitFlies_ Kopie");
            Resources.gourds = Content.Load<Texture2D>("Gourds Kopie");
            Resources.gourds_ = Content.Load<Texture2D>("Gourds_ Kopie");
            Resources.grass = Content.Load<Texture2D>("Grass Kopie");
            Resources.grass_ = Content.Load<Texture2D>("Grass_ Kopie");
            Resources.greatDivingBeetle = Content.Load<Texture2D>("GreatDivingBeetle Kopie");
            Resources.greatDivingBeetle_ = Content.Load<Texture2D>("GreatDivingBeetle_ Kopie");
            Resources.greatSandworm = Content.Load<Texture2D>("GreatSandworm Kopie");
            Resources.greenLaceWing = Content.Load<Texture2D>("GreenLaceWing Kopie");
            Resources.greenLaceWing_ = Content.Load<Texture2D>("GreenLaceWing_ Kopie");
            Resources.grubs = Content.Load<Texture2D>("Grubs Kopie");
            Resources.grubs_ = Content.Load<Texture2D>("Grubs_ Kopie");
            Resources.honeyBee = Content.Load<Texture2D>("HoneyBee Kopie");
            Resources.honeyBee_ = Content.Load<Texture2D>("HoneyBee_ Kopie");
            Resources.hornet = Content.Load<Texture2D>("Hornet Kopie");
            Resources.houseFly = Content.Load<Texture2D>("HouseFly Kopie");
            Resources.houseFly_ = Content.Load<Texture2D>("HouseFly_ Kopie");
            Resources.houseMosquito = Content.Load<Texture2D>("HouseMosquito Kopie");
            Resources.houseMosquito_ = Content.Load<Texture2D>("HouseMosquito_ Kopie");
            Resources.ivy = Content.Load<Texture2D>("Ivy Kopie");
            Resources.ivy_ = Content.Load<Texture2D>("Ivy_ Kopie");
            Resources.jumpingSpider = Content.Load<Texture2D>("JumpingSpider Kopie");
            Resources.ladybug = Content.Load<Texture2D>("Ladybug Kopie");
            Resources.ladybug_ = Content.Load<Texture2D>("Ladybug_ Kopie");
            Resources.leafcutterAnts = Content.Load<Texture2D>("LeafcutterAnts Kopie");
            Resources.leafcutterAnts_ = Content.Load<Texture2D>("LeafcutterAnts_ Kopie");
            Resources.locust = Content.Load<Texture2D>("Locust Kopie");
            Resources.locust_ = Content.Load<Texture2D>("Locust_ Kopie");
            Resources.luckyClover = Content.Load<Texture2D>("LuckyClover Kopie");
            Resources.mantis = Content.Load<Texture2D>("Mantis Kopie");
            Resources.mantis_ = Content.Load<Texture2D>("Mantis_ Kopie");
            Resources.mayBug = Content.Load<Texture2D>("MayBug Kopie");
            Resources.mayBug_ = Content.Load<Texture2D>("MayBug_ Kopie");
            Resources.microOrganism = Content.Load<Texture2D>("MicroOrganism Kopie");
            Resources.microOrganism_ = Content.Load<Texture2D>("MicroOrganism_ Kopie");
            Resources.moss = Content.Load<Texture2D>("Moss Kopie");
            Resources.moss_ = Content.Load<Texture2D>("Moss_ Kopie");
            Resources.pasqueFlower = Content.Load<Texture2D>("pasqueFlower Kopie");
            Resources.pasqueFlower_ = Content.Load<Texture2D>("pasqueFlower_ Kopie");
            Resources.pharamecium = Content.Load<Texture2D>("Pharamecium Kopie");
            Resources.pharamecium_ = Content.Load<Texture2D>("Pharamecium_ Kopie");
            Resources.redPoppy = Content.Load<Texture2D>("RedPoppy Kopie");
            Resources.redPoppy_ = Content.Load<Texture2D>("RedPoppy_ Kopie");
            Resources.rose = Content.Load<Texture2D>("Rose Kopie");
            Resources.rose_ = Content.Load<Texture2D>("Rose_ Kopie");
            Resources.scarab = Content.Load<Texture2D>("Scarab Kopie");
            Resources.slug = Content.Load<Texture2D>("Slug Kopie");
            Resources.slug_ = Content.Load<Texture2D>("Slug_ Kopie");
            Resources.snail = Content.Load<Texture2D>("Snail Kopie");
            Resources.snail_ = Content.Load<Texture2D>("Snail_ Kopie");
            Resources.spikeyHead = Content.Load<Texture2D>("spikeyHead Kopie");
            Resources.spikeyHead_ = Content.Load<Texture2D>("spikeyHead_ Kopie");
            Resources.stingingNettle = Content.Load<Texture2D>("StingingNettle Kopie");
            Resources.stingingNettle_ = Content.Load<Texture2D>("StingingNettle_ Kopie");
            Resources.sundew = Content.Load<Texture2D>("Sundew Kopie");
            Resources.sundew_ = Content.Load<Texture2D>("Sundew_ Kopie");
            Resources.sunFlower = Content.Load<Texture2D>("SunFlower Kopie");
            Resources.thistle = Content.Load<Texture2D>("Thistle Kopie");
            Resources.thistle_ = Content.Load<Texture2D>("Thistle_ Kopie");
            Resources.titanBeetle = Content.Load<Texture2D>("TitanBeetle Kopie");
            Resources.trapdoorSpider = Content.Load<Texture2D>("TrapdoorSpider Kopie");
            Resources.tulips = Content.Load<Texture2D>("Tulips Kopie");
            Resources.tulips_ = Content.Load<Texture2D>("Tulips_ Kopie");
            Resources.venusFlyTrap = Content.Load<Texture2D>("VenusFlyTrap Kopie");
            Resources.venusFlyTrap_ = Content.Load<Texture2D>("VenusFlyTrap_ Kopie");
            Resources.waterLily = Content.Load<Texture2D>("WaterLily Kopie");
            Resources.waterLily_ = Content.Load<Texture2D>("WaterLily_ Kopie");
            Resources.webSpider = Content.Load<Texture2D>("WebSpider Kopie");
            Resources.webSpider_ = Content.Load<Texture2D>("WebSpider_ Kopie");
            // The field names and asset names differ on these lines and on the stag beetle lines,
            // so searching for a field by its asset name will not find it.
            Resources.leatherbackBeetle = Content.Load<Texture2D>("Weevil Kopie");
            Resources.leatherbackBeetle_ = Content.Load<Texture2D>("Weevil_ Kopie");
            Resources.linnesCicada = Content.Load<Texture2D>("LinnesCicada Kopie");
            Resources.linnesCicada_ = Content.Load<Texture2D>("LinnesCicada_ Kopie");
            Resources.rainbowStagBeetle = Content.Load<Texture2D>("StagBeetle Kopie");
            Resources.rainbowStagBeetle_ = Content.Load<Texture2D>("StagBeetle_ Kopie");
            Resources.pickerelWeed = Content.Load<Texture2D>("pickerelWeed Kopie");
            Resources.pickerelWeed_ = Content.Load<Texture2D>("pickerelWeed_ Kopie");
            Resources.hoverFly = Content.Load<Texture2D>("HoverFly Kopie");
        }


      


        /// <summary>
        /// Same pattern as the base set, for the expansion cards, with paired underscore variants
        /// where they exist.
        /// </summary>
        private void LoadExpansion()
        {
            Resources.groundBeetle = Content.Load<Texture2D>("GroundBeetle Kopie");
            Resources.groundBeetle_ = Content.Load<Texture2D>("GroundBeetle_ Kopie");
            Resources.ironcladBeetle = Content.Load<Texture2D>("IroncladBeetle Kopie");
            Resources.ironcladBeetle_ = Content.Load<Texture2D>("IroncladBeetle_ Kopie");
            Resources.paintedLady = Content.Load<Texture2D>("Painted Lady Kopie");
            Resources.shepherdsPurse = Content.Load<Texture2D>("ShepherdsPurse Kopie");
            Resources.shepherdsPurse_ = Content.Load<Texture2D>("ShepherdsPurse_ Kopie");
            Resources.termites = Content.Load<Texture2D>("Termites Kopie");
            Resources.termites_ = Content.Load<Texture2D>("Termites_ Kopie");
            Resources.viruses = Content.Load<Texture2D>("Viruses Kopie");
        }

        /// <summary>
        /// Loads the icon textures; the play icons come in colour variants combined with Here or
        /// Elsewhere, each stored in its own field.
        /// </summary>
        private void LoadIcons()
        {
            Resources.box = Content.Load<Texture2D>("karton");
            Resources.buryIcon = Content.Load<Texture2D>("shovel");
            Resources.drawGreenCards = Content.Load<Texture2D>("DrawGreenCards");
            Resources.drawRedCards = Content.Load<Texture2D>("DrawRedCards");
            Resources.drawYellowCards = Content.Load<Texture2D>("DrawYellowCards");
            Resources.drawIcon = Content.Load<Texture2D>("DrawCards");
            Resources.devourIcon = Content.Load<Texture2D>("devourIcon");
            Resources.opponentMustPlayHere = Content.Load<Texture2D>("opponentMustPlayHere");
            Resources.playGreen = Content.Load<Texture2D>("playGreen");
            Resources.playYellow = Content.Load<Texture2D>("playYellow");
            Resources.playRed = Content.Load<Texture2D>("playRed");
            Resources.playGreenHere = Content.Load<Texture2D>("playGreenHere");
            Resources.playYellowHere = Content.Load<Texture2D>("playYellowHere");
            Resources.playYellowElsewhere = Content.Load<Texture2D>("playYellowSomewhereElse");
            Resources.playRedHere = Content.Load<Texture2D>("playRedHere");
            Resources.playAnyColor = Content.Load<Texture2D>("playAnyColor");
            Resources.playGreenOrYellowHere = Content.Load<Texture2D>("playGreenOrYellowHere");
            Resources.playRedOrYellowHere = Content.Load<Texture2D>("playRedOrYellowHere");
            Resources.playRedOrGreenHere = Content.Load<Texture2D>("playRedOrGreenHere");
            Resources.playAnyColorHere = Content.Load<Texture2D>("playAnyColorHere");
            Resources.playGreenOrYellowElsewhere = Content.Load<Texture2D>("playGreenOrYellowElsewhere");
            Resources.playRedOrYellowElsewhere = Content.Load<Texture2D>("playRedOrYellowElsewhere");
            Resources.playAnyColorElsewhere = Content.Load<Texture2D>("playAnyColorElsewhere");
            Resources.playAgain = Content.Load<Texture2D>("playagain");
            Resources.vpGainIcon = Content.Load<Texture2D>("vp gain icon");
            Resources.vpLossIcon = Content.Load<Texture2D>("vp loss icon");
        }

     

        private void LoadOtherStuff()
        {
            Resources.progressPointIcon = Content.Load<Texture2D>("Currency Kopie");
            Resources.goldIcon = Content.Load<Texture2D>("Gold Kopie");
            Resources.howManyIcon = Content.Load<Texture2D>("HowManyIcon");     
            Resources.loginButton = Content.Load<Texture2D>("LogInButton");      
            Resources.passTurnButton = Content.Load<Texture2D>("PassTurn_green");    
            Resources.endGameButton = Content.Load<Texture2D>("EndGame");
            // These three are SpriteFont assets, so their names must refer to compiled font
            // descriptions rather than textures, or Content.Load throws.
            Resources.font = Content.Load<SpriteFont>("File");
            Resources.bigfont = Content.Load<SpriteFont>("FontBig");
            Resources.giantfont = Content.Load<SpriteFont>("giantfont");
            Resources.winpointTasklist = Content.Load<Texture2D>("Winpoint_Tasklist");
            Resources.hitboxFrame = Content.Load<Texture2D>("hitbox");
            Resources.sourceIndicator = Content.Load<Texture2D>("sourceIndicator Kopie");
            Resources.blanko_r = Content.Load<Texture2D>("blanko_r");
            Resources.blanko_y = Content.Load<Texture2D>("blanko_y");
            Resources.blanko_g = Content.Load<Texture2D>("blanko_g");
            Resources.equiliButton = Content.Load<Texture2D>("Insect_Button");
            Resources.submitButton = Content.Load<Texture2D>("submitButton Kopie");
            Resources.revealedIcon = Content.Load<Texture2D>("revealedIcon");
            Resources.nameAndRating = Content.Load<Texture2D>("Name&Rating Kopie");
            Resources.overlayEliminate = Content.Load<Texture2D>("OverlayEffect Kopie");
            Resources.winpointTaskbar = Content.Load<Texture2D>("WinpointTaskBar Kopie");
            Resources.showLogButton = Content.Load<Texture2D>("showLogButton");
            // The four arrows are stored in diagonalArrows keyed by DiagonalDirection, one texture
            // per corner; that collection has to exist in Resources before these writes.
            Resources.diagonalArrows[View.Log.DiagonalDirection.NE] = Content.Load<Texture2D>("arrowUpRight");
            Resources.diagonalArrows[View.Log.DiagonalDirection.SE] = Content.Load<Texture2D>("arrowDownRight");
            Resources.diagonalArrows[View.Log.DiagonalDirection.SW] = Content.Load<Texture2D>("arrowDownLeft");
            Resources.diagonalArrows[View.Log.DiagonalDirection.NW] = Content.Load<Texture2D>("arrowUpLeft");
            Resources.matchMaking = Content.Load<Texture2D>("MatchmakingScreen");
            Resources.backButton = Content.Load<Texture2D>("backButton");
            Resources.concedeButton = Content.Load<Texture2D>("concedeButton");
            Resources.nevermindButton = Content.Load<Texture2D>("nevermindButton");

            Resources.DemoPvPButton = Content.Load<Texture2D>("Demo_PvP");
            Resources.DemoVSAIButton = Content.Load<Texture2D>("Demo_VS_AI");

            Resources.textbox = Content.Load<Texture2D>("textbox");

            Resources.previousPageButton = Content.Load<Texture2D>("previousPageButton");
            Resources.nextPageButton = Content.Load<Texture2D>("nextPageButton");
            Resources.loadButton = Content.Load<Texture2D>("loadButton");
            Resources.saveButton = Content.Load<Texture2D>("saveButton");
            Resources.newButton = Content.Load<Texture2D>("newButton");
            Resources.deckIcon = Content.Load<Texture2D>("deckIcon");

            Resources.mainMenu_button = Content.Load<Texture2D>("mainMenu_button");

            Resources.timer = Content.Load<Texture2D>("timer");

            Resources.common = Content.Load<Texture2D>("common Kopie");
            Resources.uncommon = Content.Load<Texture2D>("uncommon Kopie");
            Resources.epic = Content.Load<Texture2D>("epic Kopie");
            Resources.emptyScroll = Content.Load<Texture2D>("emptyScroll");
            Resources.pixel = Content.Load<Texture2D>("pixel");
            Resources.whiteFrame = Content.Load<Texture2D>("white frame");

            Resources.priceTag500 = Content.Load<Texture2D>("priceTag500");
            Resources.priceTag100 = Content.Load<Texture2D>("priceTag100");
            Resources.superDeal = Content.Load<Texture2D>("superDeal");



            // The texture for a first copy, stored like the others in a static Resources field.
            Resources.firstcopy = Content.Load<Texture2D>("1stCopy");

            Resources.welcomeScreen = Content.Load<Texture2D>("WelcomeScreen Kopie");
        }


        /// <summary>
        /// Loads audio; SoundEffect assets are started with Play and can overlap, while the two
        /// Song assets go through MediaPlayer, which plays one song at a time.
        /// </summary>
        private void LoadSoundEffects()
        {
            Resources.system_notification = Content.Load<SoundEffect>("system-notification-199277");
            Resources.knock = Content.Load<SoundEffect>("nice-simple-knock-on-door-85867");
            Resources.swipe = Content.Load<SoundEffect>("movement-swipe-whoosh-3-186577");
            Resources.tap = Content.Load<SoundEffect>("tap-notification-180637");
            Resources.transition = Content.Load<SoundEffect>("transition-explosion-121425");
            Resources.whoosh = Content.Load<SoundEffect>("fast-whoosh-118248");
            Resources.eating = Content.Load<SoundEffect>("eating-sound-effect-36186");
            Resources.click = Content.Load<SoundEffect>("mouse-click-153941");
            Resources.cashier = Content.Load<SoundEffect>("cashier-quotka-chingquot-sound-effect-129698");
            Resources.negativeBeeps = Content.Load<SoundEffect>("negativeBeeps");
            Resources.shuffle = Content.Load<SoundEffect>("shuffle");
            Resources.unexpected = Content.Load<SoundEffect>("unexpected");
            Resources.youWin = Content.Load<SoundEffect>("youWin");
            Resources.boing = Content.Load<SoundEffect>("boing");
            Resources.lootEpic = Content.Load<SoundEffect>("lootEpic");
            Resources.nextChest = Content.Load<SoundEffect>("nextChest");
            Resources.turnFaceUp = Content.Load<SoundEffect>("turnFaceUp");
            Resources.yourTurn = Content.Load<SoundEffect>("yourTurn");
            // Loaded as a Song rather than a SoundEffect, so it has to be played through
            // MediaPlayer like the menu music, which it then replaces.
            Resources.battleTheme = Content.Load<Song>("battle theme");

            Resources.deckOut = Content.Load<SoundEffect>("deckOut");
            Resources.transition = Content.Load<SoundEffect>("transition");
            Resources.confirmShot = Content.Load<SoundEffect>("confirmShot");
            Resources.danger = Content.Load<SoundEffect>("Danger");
        }

        private void GoToOpeningScreen()
        {

            MediaPlayer.Play(Resources.menumusic);
            // Repeating keeps the menu song looping until another song is started through
            // MediaPlayer.
            MediaPlayer.IsRepeating = true;
            // Goes through SetRoomTo so the title room's OnEnter runs; on this first call there is
            // no previous room to leave.
            SetRoomTo(new Title());

        }

        /// <summary>
        /// Null until a match or tutorial setup assigns the seat.
        /// </summary>
        public static Player GetPlayer1()
        {
            return player1;
        }

        /// <summary>
        /// Null until a match or tutorial setup assigns the seat.
        /// </summary>
        public static Player GetPlayer2()
        {
            return player2;
        }

        /// <summary>
        /// Hands the controller to the current room, so a room must already be set.
        /// </summary>
        public static void SetControllerTo(GameController gameController)
        {
            room.SetControllerTo(gameController);
        }


        /// <summary>
        /// Asks player1 to exchange biotopes with player2, then plays the unexpected sound so the
        /// swap is audible.
        /// </summary>
        public static void SwapBiotopes()
        {
            player1.SwapBiotopesWith(player2);
            Resources.unexpected.Play();
        }

        internal static void SetRoomTo(Room room)
        {
            // The parameter shadows the static field, hence the Game1 prefix; the null check
            // covers the first call from GoToOpeningScreen, when no room exists yet.
            Game1.room?.OnLeave();
            // The field is assigned before OnEnter, so code run during OnEnter that reads the
            // room, for example through CurrentController, already sees the new one.
            Game1.room = room;
            room.OnEnter();
        }

        /// <summary>
        /// Clears shared state before creating the players, so the new match starts without
        /// spiders, supersynthesis or stored moves from an earlier one; the starting player and the
        /// room are left to the caller.
        /// </summary>
        internal static void SetupGameVsAI(List<Card> userDeckShuffled, List<Card> botDeckShuffled)
        {
            ResetGlobals();
            ResetPlayersVsAI(userDeckShuffled, botDeckShuffled);
        }

        internal static void ResetGameVsRemoteWith(List<Card> userDeckShuffled, List<int> opponentsDeckIndicesShuffled)
        {
            // The current seed is read before ResetGlobals because ResetGlobals rerolls it; for
            // example a seed of 42 is saved here, overwritten by the reroll, and set back to 42 on
            // the next line.
            int matchID = RNG.RandomSeed();
            ResetGlobals();
            RNG.SetRandomSeedTo(matchID); // the match keeps the id agreed in the queue, and both games its random numbers
            ResetPlayersVsRemote(userDeckShuffled, opponentsDeckIndicesShuffled);
        }

        /// <summary>
        /// The local user gets real Card objects, while the remote opponent is built from a list of
        /// deck indices.
        /// </summary>
        private static void ResetPlayersVsRemote(List<Card> userDeckShuffled, List<int> opponentsDeckIndicesShuffled)
        {
            player1 = new LocalUser(userDeckShuffled);
            player2 = new RemoteUser(opponentsDeckIndicesShuffled);
        }

        /// <summary>
        /// Clears the static move state kept by the controllers so a new match starts with empty
        /// move lists and a pointer at 0.
        /// </summary>
        private static void ResetStaticVariablesInControllers()
        {
            GameController.sentMoves.Clear();
            RemoteController.receivedMoves.Clear();
            RemoteController.listener = null;
            // Reset together with the received list, so the pointer and the list stay consistent
            // and the next match reads from the start.
            RemoteController.movesListPointer = 0;
        }

        /// <summary>
        /// Called by SetupGameVsAI, ResetGameVsRemoteWith and StartTutorial before any players are
        /// created.
        /// </summary>
        private static void ResetGlobals()
        {
            enablerOfSupersynthesis = null;
            // A fresh stack, so spiders from an earlier match can no longer be popped.
            activeSpiders = new Stack<Card>();
            ResetStaticVariablesInControllers();
            // The reroll comes last; ResetGameVsRemoteWith depends on saving the seed before this
            // call and restoring it afterwards.
            RNG.RerollRandomSeed();
        }

        /// <summary>
        /// Unlike SetupGameVsAI it does not call ResetGlobals, so when called directly the spider
        /// stack, the supersynthesis holder, the controllers' move lists and the seed carry over.
        /// </summary>
        internal static void ResetPlayersVsAI(List<Card> userDeckShuffled, List<Card> botDeckShuffled)
        {
            player1 = new LocalUser(userDeckShuffled);
            player2 = new AI(botDeckShuffled);
        }

        internal static void StartTutorial()
        {
            ResetGlobals();
            player1 = new TutorialUser();
            player2 = new Eldrin();
            // In the tutorial the tutorial user always goes first.
            Player1WillStart();
            // The battle room is entered last, so its OnEnter runs after both players exist and
            // the starter is fixed.
            SetRoomTo(new Battle(null));
        }

        internal static List<Card> ListBoardCards()
        {
            // Appends player2's board cards to the list player1 returns, so player1's cards come
            // first in the result.
            List<Card> cards = GetPlayer1().ListBoardCards();
            cards.AddRange(GetPlayer2().ListBoardCards());
            return cards;
        }

        internal static List<Card> ListHandCards()
        {
            // Builds a new list with player1's hand cards followed by player2's.
            List<Card> cards = new List<Card>();
            cards.AddRange(GetPlayer1().ListHandCards());
            cards.AddRange(GetPlayer2().ListHandCards());
            return cards;
        }

        internal static List<Player> AllPlayers()
        {
            // A fresh two-element list on each call, player1 first; adding to or removing from it
            // does not change the seats.
            return new List<Player>() { GetPlayer1(), GetPlayer2() };
        }

        /// <summary>
        /// Active spiders with the most recent on top. This class never removes a spider when it
        /// leaves play, so PopActiveSpider skips stale entries; only ResetGlobals empties the whole
        /// stack.
        /// </summary>
        static Stack<Card> activeSpiders = new Stack<Card>();
        /// <summary>
        /// The player whose effect turned supersynthesis on, or null when it is off; only one
        /// player can hold it at a time.
        /// </summary>
        static Player enablerOfSupersynthesis = null;

        internal static void AddSpider(Card spider)
        {
            activeSpiders.Push(spider);
        }

        internal static Card PopActiveSpider()
        {
            Card spider = null;
            while (true)
            {
                // An empty stack, or a stack whose remaining spiders have all left play, yields
                // null.
                if (activeSpiders.Count <= 0) return null;
                spider = activeSpiders.Pop();
                // A spider counts if it is the top card of either biotope; for example, with A on
                // top of B where A has since been covered, A is popped and dropped and B is
                // returned. Dropped entries are not pushed back.
                if (IsNotInPlay(spider) == false) break;
            }
            return spider;
        }

        internal static bool IsNotInPlay(Card card)
        {
            // Only top cards count: a card lying under another in a biotope is reported as not in
            // play.
            if (GetPlayer1().GetBiotope().ContainsAsTopCard(card)) return false;
            if (GetPlayer2().GetBiotope().ContainsAsTopCard(card)) return false;
            return true;
        }

        internal static bool EasySynthesisIsPossible()
        {
            // True while any player holds the enabler; the method does not check whose turn it is.
            if (enablerOfSupersynthesis == null) return false;
            return true;
        }

        internal static void TryDisablingEasySynthesisFrom(Player player)
        {
            // Only the holder can switch it off; for example, after player1 enables it, a call for
            // player2 changes nothing and a call for player1 clears it.
            if (enablerOfSupersynthesis == player)
                enablerOfSupersynthesis = null;
        }

        internal static void EnableSupersynthesisFrom(Player player)
        {
            // Overwrites any current holder, so the most recent enabling player takes over.
            enablerOfSupersynthesis = player;
        }

        internal static Player GetStartingPlayer()
        {
            // Reads the flag set by Player1WillStart or Player2WillStart; while it is false,
            // player2 is returned.
            if (willPlayer1Start)
                return player1;
            return player2;
        }

        internal static void Player1WillStart()
        {
            willPlayer1Start = true;
        }

        internal static void Player2WillStart()
        {
            willPlayer1Start = false;
        }

        internal static MouseController CurrentController()
        {
            // Delegates to the current room, so it fails if no room has been set yet.
            return room.CurrentController();
        }

        internal static T DeserializeFrom<T>(string json)
        {
            // IncludeFields makes System.Text.Json read public fields as well as properties, which
            // it otherwise skips; Serialize uses the same setting so its output can be read back
            // here.
            JsonSerializerOptions MyOptions = new JsonSerializerOptions
            {
                IncludeFields = true,
             
            };
            // Throws JsonException on malformed input, and JSON null yields default(T).
            return System.Text.Json.JsonSerializer.Deserialize<T>(json, MyOptions);
        }

        internal static string Serialize<T>(T obj)
        {
            JsonSerializerOptions MyOptions = new JsonSerializerOptions
            {
                IncludeFields = true,
              
            };
            // Writes public fields as well as properties, matching what DeserializeFrom reads.
            return System.Text.Json.JsonSerializer.Serialize(obj, MyOptions);
        }

        internal static bool IsInBattle()
        {
            // A type test, so any room deriving from Battle also counts as being in battle.
            return room is Battle;
        }
    }
}
