/*
 * Runs the battle screen. Each frame, Update checks the per-turn clock and advances a shared pulse
 * counter, and DrawWith paints the board, decks, hands, biotopes, scores, prompts and overlays in
 * a fixed order. Turn state lives in static fields: StartTurnFor, called with the player whose
 * turn begins, sets activePlayer and restarts the clock that Update, the greying-out and the
 * countdown all read. OnEnter starts the match by loading opponent details, dealing three cards to
 * each player and starting the first player's turn. When a remote opponent is involved and the
 * turn time runs out, the win goes to the other player through PostGame, and the current
 * controller type decides which prompts and buttons appear.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Model.Cards;
using Insectopia.Model.Zones;
using Insectopia.View.Log;
using Insectopia.Model.Players;
using Insectopia.View.Animations;
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Microsoft.Xna.Framework.Media;
using System.Timers;
using Timer = System.Timers.Timer;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Controllers.GameControllers.Remote;

namespace Insectopia.View.Rooms {
    internal class Battle : Room {
        /// <summary>
        /// Shared pulse counter for the selection highlight. AdvancePulse moves it up by one per
        /// Update from 0 to PULSING_INTERVAL_FRAMES and back down. Highlight opacity is 1 / (30 -
        /// intensity), so it is about 0.033 at 0 and 1 at 29.
        /// </summary>
        private static int currentPulseIntensity = 0;
        private static bool pulseIsIntensifying = true;

        /// <summary>
        /// Turn length in seconds, five minutes. TimeRemainingInCurrentTurn counts down from it,
        /// and a match against a RemoteUser ends when it reaches zero.
        /// </summary>
        private static int SECONDS_PER_TURN = 300;
        /// <summary>
        /// When this many seconds or fewer remain, DrawCountdownWith turns the clock text red.
        /// </summary>
        private static int SECONDS_OF_COUNTDOWN = 60;

        private LoginCredentials? opponentCredentials;
        /// <summary>
        /// Opponent details are public and static, filled by
        /// TrySettingOpponentsUsernamePasswordAndAccount only when a Battle is entered with
        /// credentials. A later battle without credentials leaves the earlier values in place.
        /// </summary>
        public static string opponentUsername = "";
        public static string opponentPassword = "";
        public static Account? opponentAccount;

        /// <summary>
        /// Shown as the opponent's label when no opponent credentials and account are available.
        /// </summary>
        private static string BOT_NAME = "Eldrin";

        private static float GREYED_OUT_OPACITY = 0.5f;
        private static float PULSING_INTERVAL_FRAMES = 30;

        /// <summary>
        /// Written only by StartTurnFor. While it is null, neither biotope is greyed and no
        /// equilibrium buttons are drawn.
        /// </summary>
        private static Player? activePlayer;
        /// <summary>
        /// Set by each StartTurnFor; every remaining-time figure is measured from it.
        /// </summary>
        private static DateTime startOfTurn;

        /// <summary>
        /// IncreaseCurrentTippCount wraps this back to 0 after 5; it is read and changed through
        /// the three static accessors below.
        /// </summary>
        private static int eldrinsTippCount = 0;

        public Battle(LoginCredentials? opponentCredentials)
        {
            this.opponentCredentials = opponentCredentials;
        }

        internal override void Update() {
            if (!AdminOptions.infiniteTime)
            {
                // The timeout only applies when player 2 is a RemoteUser. Returning right after
                // switching rooms skips the pulse and base update for this frame.
                if (TimeRemainingInCurrentTurn() <= 0 && Game1.GetPlayer2() is RemoteUser)
                {
                    ActivePlayerLoses();
                    return;
                }
                //Run out of Time should mean lose
            }
            // The pulse advances once per Update, so its speed follows the update rate rather than
            // wall time.
            AdvancePulse();
            base.Update();
        }

        /// <summary>
        /// The call order sets the stacking when the batch draws in submission order. Board and
        /// underlays come first, then hands and scores, back vines, biotope cards, the restriction
        /// marker and front vines, then prompts, buttons, the log and clock, and the zoomed card
        /// last so it covers the rest.
        /// </summary>
        internal override void DrawWith(SpriteBatch spriteBatch) {
            DrawGameboardWith(spriteBatch);
            DrawBiotopeUnderlayWith(spriteBatch);
            DrawDecksWith(spriteBatch);
            DrawYourHandCardsWith(spriteBatch);
            DrawOpponentsHandCardsWith(spriteBatch);
            TryDrawingPassTurnButtonWith(spriteBatch);
            DrawScoreBackgroundsWith(spriteBatch);
            DrawBiotopeCountScoreForWith(Game1.GetPlayer1(), spriteBatch);
            DrawBiotopeCountScoreForWith(Game1.GetPlayer2(), spriteBatch);
            DrawExtraWinPointsScoreForWith(Game1.GetPlayer1(), spriteBatch);
            DrawExtraWinPointsScoreForWith(Game1.GetPlayer2(), spriteBatch);

            ((GameController)controller).DrawUnderBiotopeOfWith(Game1.GetPlayer1(), spriteBatch); //Vine animation in the background
            ((GameController)controller).DrawUnderBiotopeOfWith(Game1.GetPlayer2(), spriteBatch); //Vine animation in the background

            DrawBiotopeCardsForWith(Game1.GetPlayer1(), spriteBatch);
            DrawBiotopeCardsForWith(Game1.GetPlayer2(), spriteBatch);

            TryIndicatingSourceOfPlayRestrictionWith(spriteBatch);

            ((GameController)controller).DrawOverBiotopeOfWith(Game1.GetPlayer1(), spriteBatch); //Vine animation in the foreground
            ((GameController)controller).DrawOverBiotopeOfWith(Game1.GetPlayer2(), spriteBatch); //Vine animation in the foreground     
            
            TryDrawingDevourPromptWith(spriteBatch);
            TryDrawingPlaceOnTopPromptWith(spriteBatch);

            TryDrawingEquilibriumButtonWith(spriteBatch);

            // Name and rating plates are skipped entirely against the Eldrin bot.
            if (Game1.GetPlayer2() is not Eldrin) {
                DrawPlayerNamesAndRatingsWith(spriteBatch);
            }

            DrawInWith(Resources.quitButton, Layout.quitButtonHitbox, spriteBatch);
            DrawInWith(Resources.showLogButton, Layout.LogHitbox(), spriteBatch);
            // The log is visible only while the left button is held over its button.
            if (LeftMouseButtonIsHeldOverLogButton()) GameLog.DrawWith(spriteBatch);
            DrawCountdownWith(spriteBatch);
            TryDrawingZoomedCardWith(spriteBatch);
        }

        internal override void OnEnter() {
            MediaPlayer.Play(Resources.battleTheme);
            MediaPlayer.IsRepeating = true;
            // The clock starts on the hitbox that ClockHitboxFor returns for the opponent of the
            // starting player.
            Layout.clockCurrentHitbox = Layout.ClockHitboxFor(Game1.OpponentOf(Game1.GetStartingPlayer()));
            // Opponent details are loaded first. Then each player draws three cards, and the
            // starting player's OnStartTurn runs last, once both hands exist.
            TrySettingOpponentsUsernamePasswordAndAccount();
            Resources.shuffle.Play();
            Game1.GetPlayer1().Draw(3);
            Game1.GetPlayer2().Draw(3);
            Game1.GetStartingPlayer().OnStartTurn();
        }
        internal override void OnLeave() {
            MediaPlayer.Play(Resources.menumusic);
            MediaPlayer.IsRepeating = true;
        }
        /// <summary>
        /// Sets the shared activePlayer, queues a ClockAnimation, and plays a danger sound when the
        /// user starts a turn while player 2's deck is empty. Resetting startOfTurn gives the new
        /// player the full SECONDS_PER_TURN.
        /// </summary>
        internal static void StartTurnFor(Player player) {
            activePlayer = player;
            //Tell the player they've been passed the torch
            //i.e animation

            Animation.Add(new ClockAnimation(player));

            if(UserIsActivePlayer() && Player2IsDeckOut())
            {
                Resources.danger.Play();
            }
            startOfTurn = DateTime.Now;
        }

        private void ActivePlayerLoses() {
            PostGame match = new PostGame();
            // The opponent of whoever held the turn when time ran out is recorded as the winner
            // before the PostGame room is shown.
            match.PredetermineThatTheWinnerIs(Game1.OpponentOf(activePlayer));
            Game1.SetRoomTo(match);
        }
        private void TrySettingOpponentsUsernamePasswordAndAccount()
        {
            if (opponentCredentials != null)
            {
                opponentUsername = opponentCredentials.Username;
                opponentPassword = opponentCredentials.Password;
                string[] entries = REST.GET("leaderboard.php").Split(";"); // the opponent's password is not ours to log in with
                // The leaderboard reply is read as a ';'-separated list in which an account's
                // serialized data follows its username. With entries [nameA, dataA, nameB, dataB]
                // and username nameB at index 2, entry 3 is deserialized. A missing name, or a
                // name in the last slot, leaves opponentAccount null.
                int index = Array.IndexOf(entries, opponentUsername);
                opponentAccount = index >= 0 && index + 1 < entries.Length ? Game1.DeserializeFrom<Account>(entries[index + 1]) : null;
            }
        }

        private void DrawGameboardWith(SpriteBatch spriteBatch) {
            DrawToWith(Resources.gameboard, Layout.screen, spriteBatch);
        }

        private void DrawToWith(Texture2D sprite, Rectangle destination, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(sprite, destination, Color.White);
        }

        private void DrawBiotopeUnderlayWith(SpriteBatch spriteBatch) {
            DrawToWith(Resources.woodenpale, Layout.yourBiotopeArea, spriteBatch);
            DrawToWith(Resources.woodenpale, Layout.opponentsBiotopeArea, spriteBatch);

            // Greys the biotope area of the player whose turn it is not, at 50% black. When player
            // 2 is active your area is darkened; when player 1 is active theirs is.
            if (activePlayer == Game1.GetPlayer2()) {
                spriteBatch.Draw(Resources.pixel, Layout.yourBiotopeArea, Color.Black * GREYED_OUT_OPACITY);
            }
            else if (activePlayer == Game1.GetPlayer1()) {
                spriteBatch.Draw(Resources.pixel, Layout.opponentsBiotopeArea, Color.Black * GREYED_OUT_OPACITY);
            }
        }

        private void DrawDecksWith(SpriteBatch spriteBatch)
        {
            
            foreach (Player player in Game1.AllPlayers()) {
                
                int gameDeckSize = player.DeckCount();
                Rectangle target;
                // Position i takes the card counted from the end of the deck. With three cards,
                // position 0 draws CardAt(2) and position 2 draws CardAt(0). Revealed cards show
                // their face, others the card back.
                for (int i = 0; i < gameDeckSize; i++) {
                    target = Layout.GetDeckPosition(player, i);
                    Card card = player.GetDeck().CardAt(gameDeckSize - i - 1);
                    if (card.IsRevealed()) {
                        DrawToWith(card.GetSprite(), target, spriteBatch);
                    } else {
                        DrawToWith(Resources.cardBack, target, spriteBatch);
                    }
                }
            }
        }

        private void DrawYourHandCardsWith(SpriteBatch spriteBatch) {
            Model.Zones.Hand yourHand = Game1.GetPlayer1().GetHand();
            Rectangle target;
            Card card;
            for (int i = 0; i < yourHand.Count(); i++)
            {
                card = yourHand.CardAt(i);
                if (card.IsVisible())
                {
                    Texture2D sprite = card.GetSprite();
                    target = card.Hitbox();
                    DrawToWith(sprite, target, spriteBatch);
                    // Selectable hand cards get a frame plus a black overlay whose opacity follows
                    // the pulse, so they throb.
                    if (card.IsSelectable()) {
                        DrawToWith(Resources.hitboxFrame, target, spriteBatch);
                        spriteBatch.Draw(Resources.whiteFrame, target, Color.Black * (1.0f/(PULSING_INTERVAL_FRAMES - currentPulseIntensity)));
                    }
                    if (card.IsKnownColor() || card.IsRevealed())
                    {
                        // Draw "Revealed!" above the card
                        target = new Rectangle(target.Location + Layout.revealIconRelativePosition.Location, Layout.revealIconRelativePosition.Size);
                        DrawToWith(Resources.revealedIcon, target, spriteBatch);
                    }
                }
            }
        }

        private void DrawBiotopeCardsForWith(Player player, SpriteBatch spriteBatch) {
            Biotope biotope = player.GetBiotope();
            Card card;
            Rectangle target;
            // Piles are drawn from the last index down to 0, and each pile from index 0 upward, so
            // within a pile later cards cover earlier ones.
            for (int i = biotope.PileCount() - 1; i >= 0; i--)
            {
                List<Card> pile = player.GetBiotope().GetPile(i);
                for (int j = 0; j < pile.Count; j++) {
                    card = pile[j];
                    target = card.Hitbox();
                    // The sprite comes from the biotope by pile and position, not from the card
                    // itself.
                    DrawToWith(player.GetBiotope().GetSpriteAt(i, j), target, spriteBatch);
                    // Highlighting depends on the pile's top card, so every card of a selectable
                    // pile gets the frame. Otherwise, cards of the player not on turn are greyed.
                    if (player.GetBiotope().GetTopCardAt(i).IsSelectable()) {
                            DrawToWith(Resources.hitboxFrame, target, spriteBatch);
                            spriteBatch.Draw(Resources.whiteFrame, target, Color.Black * (1.0f/(PULSING_INTERVAL_FRAMES - currentPulseIntensity)));
                    }
                    else if (activePlayer != player)
                    {
                        spriteBatch.Draw(Resources.pixel, target, Color.Black * GREYED_OUT_OPACITY);
                    }
                }
            }
        }

        /// <summary>
        /// Drawn only on player 1's turn when the controller allows passing. If the opponent's deck
        /// is empty, the same hitbox shows the end-game button instead.
        /// </summary>
        private void TryDrawingPassTurnButtonWith(SpriteBatch spriteBatch) {
            //If the player can pass...
            if (activePlayer == Game1.GetPlayer1() && TurnCanBePassed())
            {
                if (Game1.OpponentOf(activePlayer).DeckCount() == 0)
                {
                    DrawEndGameButtonWith(spriteBatch);
                }
                else
                {
                    //...draw the pass turn button!
                    DrawPassTurnButtonWith(spriteBatch);
                }
            }
        }

        private bool TurnCanBePassed() {
            // The controller must be a GameController here, or the cast throws
            // InvalidCastException.
            if (((GameController)controller).CanPass()) {
                return true;
            }
            return false;
        }

        private void DrawPassTurnButtonWith(SpriteBatch spriteBatch) {
            DrawToWith(Resources.passTurnButton, Layout.passTurnButtonHitbox, spriteBatch);
        }
        private void DrawEndGameButtonWith(SpriteBatch spriteBatch) {
            DrawToWith(Resources.endGameButton, Layout.passTurnButtonHitbox, spriteBatch);
        }
        /// <summary>
        /// The condition checks player 1's equilibrium, while DrawAnyEquilibriumButtonsWith walks
        /// the piles of activePlayer.
        /// </summary>
        private void TryDrawingEquilibriumButtonWith(SpriteBatch spriteBatch)
        {
            //Eq's only appear during a battle and if the user is playing locally
            if (controller is DragController && Game1.GetPlayer1().HasEquilibrium()) {
                DrawAnyEquilibriumButtonsWith(spriteBatch);
            }
        }

        private void DrawAnyEquilibriumButtonsWith(SpriteBatch spriteBatch) {
            if (activePlayer != null) {
                int pileCount = activePlayer.GetBiotope().PileCount();
                for (int i = 0; i < pileCount; i++) {
                    if (activePlayer.HasEquilibriumAt(i))
                    {
                        // Each button is placed at the on-board hitbox of the top card at index i
                        // + 3, shifted by equilibriumButtonOffset and sized by
                        // equilibriumButtonSize.
                        Point equilibriumButtonCenter = Layout.GetOnBoardHitboxFor(activePlayer.GetBiotope().GetTopCardAt(i + 3)).Location + Layout.equilibriumButtonOffset;
                        DrawToWith(Resources.equiliButton, new Rectangle(equilibriumButtonCenter, Layout.equilibriumButtonSize), spriteBatch);
                    }
                }
            }
        }

        private void DrawScoreBackgroundsWith(SpriteBatch spriteBatch) {
            DrawAtWith(Resources.winpointTaskbar, Layout.scoreBackgroundPlayer1, spriteBatch);
            DrawAtWith(Resources.winpointTaskbar, Layout.scoreBackgroundPlayer2, spriteBatch);
        }
        private void DrawBiotopeCountScoreForWith(Player player, SpriteBatch spriteBatch) {
            // The figure is the total number of cards across all of the player's biotope piles.
            int number = player.GetBiotope().CountAllCards();
            string numberText = number.ToString();
            spriteBatch.DrawString(Resources.bigfont, numberText, Layout.BiotopeCountPositionFor(player), Color.Black);
        }

        private void DrawExtraWinPointsScoreForWith(Player player, SpriteBatch spriteBatch) {
            // Drawn at the player's own layout position, beside the biotope count.
            int number = player.GetExtraWinPoints();
            string numberText = number.ToString();
            spriteBatch.DrawString(Resources.bigfont, numberText, Layout.ExtraWinPointCountPositionFor(player), Color.Black);
        }

        private void DrawPlayerNamesAndRatingsWith(SpriteBatch spriteBatch)
        {
            DrawInWith(Resources.nameAndRating, Layout.yourNameAndMMR, spriteBatch);
            DrawInWith(Resources.nameAndRating, Layout.opponentsNameAndMMR, spriteBatch);

            Vector2 messageLocation = new Vector2(Layout.yourNameAndMMR.Center.X, Layout.yourNameAndMMR.Bottom - 20);
            string message = "Guest";
            // Player 1 shows as Guest unless both login credentials and the account are present.
            // The MMR is truncated by the int cast, so 1523.8 reads 1523.
            if (Login.loginCredentials != null && Home.userAccount != null)
            {
                message = Login.loginCredentials.Username + "(" + ((int)Home.userAccount.MMR).ToString() + " MMR)";
            }
            DrawTextInColoredCenteredOnWith(message, Resources.font, Color.Black, messageLocation, spriteBatch);


            messageLocation = new Vector2(Layout.opponentsNameAndMMR.Center.X, Layout.opponentsNameAndMMR.Bottom - 20);
            message = BOT_NAME;
            // The opponent falls back to BOT_NAME unless this battle received credentials and the
            // leaderboard lookup found an account.
            if (opponentCredentials != null && opponentAccount != null)
            {
                message = opponentCredentials.Username + "(" + ((int)opponentAccount.MMR).ToString() + " MMR)";
            }
            DrawTextInColoredCenteredOnWith(message, Resources.font, Color.Black, messageLocation, spriteBatch);
        }

        public static int GetCurrentTippCount()
        {
            return eldrinsTippCount;
        }

        public static void IncreaseCurrentTippCount()
        {
            // Counts 0, 1, …, 5 and then wraps to 0 on the next call.
            if (eldrinsTippCount == 5)
            {
                eldrinsTippCount = 0;
            }
            else
            {
                eldrinsTippCount++;
            }
        }

        public static void DecreaseCurrentTippCount()
        {
            // Steps back by one; unlike the increase, it does not wrap.
            eldrinsTippCount -= 1;
        }

        private void TryIndicatingSourceOfPlayRestrictionWith(SpriteBatch spriteBatch) {
            // Only player 1's play restriction is indicated, and only while its source card is
            // still in play. The null-conditional yields null when there is no restriction.
            Card? source = Game1.GetPlayer1().GetPlayRestriction()?.Source();
            if(source != null && IsInPlay(source)) {
                IndicateWith(source, spriteBatch);
            }
        }

        private bool IsInPlay(Card card) {
            if (Game1.IsNotInPlay(card)) {
                return false;
            } 
            return true;
        }

        private void IndicateWith(Card source, SpriteBatch spriteBatch)
        {
            Rectangle sourceHitbox = Layout.GetOnBoardHitboxFor(source);
            // The indicator is a 50x75 sprite whose left edge sits 17 px left of the source's
            // centre and 25 px above its top. For a hitbox centred at x 400 with top 300, it lands
            // at (383, 275).
            Rectangle target = new Rectangle(sourceHitbox.Center.X - 17, sourceHitbox.Y - 25, 50, 75);
            DrawToWith(Resources.sourceIndicator, target, spriteBatch);

            // The origin is half the size measured with Resources.font, while the text is drawn in
            // bigfont around a fixed point. It is shown only under a DragController.
            Vector2 middle = Resources.font.MeasureString(Layout.demandPrompt) / 2;
            Vector2 promptPosition = new Vector2(910, 490);

            if (controller is DragController) {
                spriteBatch.DrawString(Resources.bigfont, Layout.demandPrompt, promptPosition, Color.White, 0, middle, 1, 0, 0.5f);
            }
        }

        private void DrawOpponentsHandCardsWith(SpriteBatch spriteBatch)
        {
            Model.Zones.Hand opponentsHand = Game1.GetPlayer2().GetHand();
            for (int i = 0; i < opponentsHand.Count(); i++)
            {
                Card card = opponentsHand.CardAt(i);
                if (card.IsVisible())
                {
                    Texture2D sprite;
                    // Opponent cards show their face only when revealed. When only the colour is
                    // known they show a plain sprite of that border colour, and otherwise the card
                    // back.
                    if (card.IsRevealed())
                    {
                        sprite = card.GetSprite();
                    }
                    else if (card.IsKnownColor())
                    {
                        sprite = SpriteFor(card.GetCardBorder());
                    }
                    else
                    {
                        sprite = Resources.cardBack;
                    }
                    DrawToWith(sprite, card.Hitbox(), spriteBatch);
                }
            }
        }

        private void TryDrawingDevourPromptWith(SpriteBatch spriteBatch) {
            // The devour and place-on-top prompts appear only while the matching controller type
            // is active, both at the fixed point (860, 490).
            if (controller is DevourController) {
                DrawDevourPromptWith(spriteBatch);
            }
        }
        private void TryDrawingPlaceOnTopPromptWith(SpriteBatch spriteBatch) {
            if (controller is PlaceOnTopController) {
                DrawPlaceOnTopPromptWith(spriteBatch);
            }
        }

        private void DrawDevourPromptWith(SpriteBatch spriteBatch) {
            Vector2 middle = Resources.font.MeasureString(Layout.devourPrompt) / 2;
            Vector2 promptPosition = new Vector2(860, 490);
            spriteBatch.DrawString(Resources.bigfont, Layout.devourPrompt, promptPosition, Color.White, 0, middle, 1, 0, 0.5f);
        }

        private void DrawPlaceOnTopPromptWith(SpriteBatch spriteBatch)
        {
            Vector2 middle = Resources.font.MeasureString(Layout.placeOnTopPrompt) / 2;
            Vector2 promptPosition = new Vector2(860, 490);
            spriteBatch.DrawString(Resources.bigfont, Layout.placeOnTopPrompt, promptPosition, Color.White, 0, middle, 1, 0, 0.5f);
        }

        /// <summary>
        /// Maps each of the three border colours to its blank sprite; any other value throws.
        /// </summary>
        private Texture2D SpriteFor(CardBorder cardBorder) {
            if (cardBorder == CardBorder.green) {
                return Resources.blanko_g;
            }
            if (cardBorder == CardBorder.yellow) {
                return Resources.blanko_y;
            }
            if (cardBorder == CardBorder.red) {
                return Resources.blanko_r;
            }
            throw new Exception("'cardBorder' is expected to be CardBorder.red, but it isn't!");
        }

        private bool LeftMouseButtonIsHeldOverLogButton() {
            MouseState mouseState = Mouse.GetState();
            if (mouseState.LeftButton == ButtonState.Pressed) {
                if (Layout.LogHitbox().Contains(mouseState.Position)) {
                    return true;
                }
            }
            return false;
        }

        private int TimeRemainingInCurrentTurn() {
            // Seconds left, truncated toward zero by the int cast. For example, 120.7 s after the
            // start gives 300 - 120.7 = 179.3, reported as 179. The value goes negative once the
            // turn overruns.
            TimeSpan timePassed = DateTime.Now - startOfTurn;
            return (int)(SECONDS_PER_TURN - timePassed.TotalSeconds);
        }

        private void DrawCountdownWith(SpriteBatch spriteBatch) {

            // The clock shows only against a RemoteUser, on your side unless player 2 is active.
            if (Game1.GetPlayer2() is RemoteUser)
            {
                Rectangle timerTarget = Layout.yourClockHitbox;
                
                Color timerColor = Color.White;

                if (activePlayer == Game1.GetPlayer2())
                {
                    timerTarget = Layout.opponentsClockHitbox;
                }
                if (TimeRemainingInCurrentTurn() <= SECONDS_OF_COUNTDOWN)
                {
                    timerColor = Color.Red;
                }
                DrawInWith(Resources.timer, timerTarget, spriteBatch);
                DrawTextInColoredCenteredOnWith(TimeLeftString(), Resources.bigfont, timerColor, timerTarget.Center, spriteBatch);
            }
        }

        private string TimeLeftString()
        {
            // Formats as 0M:SS, which fits because a turn starts at five minutes. 179 gives 2 and
            // 59, shown as 02:59, and 65 shows as 01:05.
            int minutes = TimeRemainingInCurrentTurn() / 60;
            int seconds = TimeRemainingInCurrentTurn() % 60;
            return "0" + minutes.ToString() + ":" + ((seconds < 10) ? "0" : "") + seconds.ToString();
        }

        private void AdvancePulse()
        {
            // Direction flips at the ends: reaching 30 starts counting down and reaching 0 starts
            // counting up. The value sweeps from 0 to 30 and back every 60 updates.
            if (currentPulseIntensity == PULSING_INTERVAL_FRAMES)
            {
                pulseIsIntensifying = false;
            }
            else if(currentPulseIntensity == 0)
            {
                pulseIsIntensifying = true;
            }

            if (pulseIsIntensifying)
            {
                ++currentPulseIntensity;
            }
            else
            {
                --currentPulseIntensity;
            }
        }

        private void TryDrawingZoomedCardWith(SpriteBatch spriteBatch) {
            MouseState state = Mouse.GetState();
            // While the middle button is held, each player is checked in turn, hand cards before
            // biotope pile tops. Returning on the first hit means only one zoomed card is drawn.
            if(state.MiddleButton == ButtonState.Pressed) {
                foreach(Player player in Game1.AllPlayers()) {
                    for (int i = 0; i < player.HandSize(); ++i) {
                        Rectangle handCardHitbox = Layout.GetHandCardHitbox(player, i);
                        if(handCardHitbox.Contains(state.Position)) {
                            DrawInWith(player.GetHand().CardAt(i).GetSprite(), Layout.ZoomedCardRectangle(), spriteBatch);
                            return; //no need to keep iterating, can only hover one card
                        }
                    }
                    for (int i = 0; i < player.GetBiotope().PileCount(); ++i) {
                        // Only the hitbox of each pile's top card, at index Count - 1, is tested.
                        Rectangle biotopeCardHitbox = Layout.GetBiotopeCardHitbox(player, i, player.GetBiotope().GetPile(i).Count -1);
                        if (biotopeCardHitbox.Contains(state.Position)) {
                            DrawInWith(player.GetBiotope().GetTopCardAt(i).GetSprite(), Layout.ZoomedCardRectangle(), spriteBatch);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// StartTurnFor uses this together with Player2IsDeckOut to decide whether to play the
        /// danger sound.
        /// </summary>
        private static bool UserIsActivePlayer()
        {
            if (activePlayer == Game1.GetPlayer1())
            {
                return true;
            }
            return false;
        }

        private static bool Player2IsDeckOut()
        {
            if(Game1.GetPlayer2().DeckCount() == 0)
            {
                return true;
            }
            return false;
        }
    }
}
