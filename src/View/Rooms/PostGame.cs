/*
 * Shows the result screen after a match and settles its rewards. OnEnter scores both players and
 * decides the outcome from a forced winner or from the scores, then adds progress points. Against
 * a remote opponent it also applies an Elo-style rating change, sends the current seed to the
 * backend's delete endpoint, and chooses which player starts next. DrawWith re-derives the outcome
 * every frame from fields that OnEnter fills, so OnEnter must run first.
 */
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Insectopia.View.Rooms
{
    internal class PostGame : Room
    {
        private int yourScore;
        private int opponentsScore;
        /// <summary>
        /// Set through PredetermineThatTheWinnerIs. When it matches either player, it overrides the
        /// score comparison in DetermineOutcome.
        /// </summary>
        private Player predeterminedWinner;
        /// <summary>
        /// Displayed only against a remote opponent, in which case OnEnter overwrites it.
        /// </summary>
        private string yourMMRchange = "MMR: +-0";
        /// <summary>
        /// GainCurrencyForAs replaces this value only for the local account, so it stays "0" when
        /// Home.userAccount is null.
        /// </summary>
        private string progressPointGain = "0"; 

        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            // Only a loss picks the loss screen, so a draw shows the win screen.
            if (DetermineOutcome() == Outcome.loss) DrawAtWith(Resources.lossScreen, new Vector2(0, 0), spriteBatch);
            else DrawAtWith(Resources.winScreen, new Vector2(0, 0), spriteBatch);
            spriteBatch.DrawString(Resources.bigfont, yourScore.ToString(), Layout.yourScorePosition, Color.White);
            spriteBatch.DrawString(Resources.bigfont, opponentsScore.ToString(), Layout.opponentsScorePosition, Color.White);
            TryDrawingMMRChangeWith(spriteBatch);
            spriteBatch.DrawString(Resources.giantfont, progressPointGain, Layout.currencyGainPosition, Color.White);
            spriteBatch.Draw(Resources.progressPointIcon, Layout.postGamePointsIconPosition, Color.White);
            spriteBatch.Draw(Resources.mainMenu_button, Layout.postGameGoHomeButtonHitbox, Color.White);
        }

        internal override void OnEnter()
        {
            CalculatePlayerScores();
            Outcome outcome = DetermineOutcome();
            TryDistributingCurrencyFor(outcome);
            if (Game1.GetPlayer2() is RemoteUser)
            {
                double ratingChange = RatingChangeAfterForAgainst(outcome, Home.userAccount, Battle.opponentAccount);
                // The shown number is the change in the integer part of MMR: with 1500.7 and a
                // change of +0.5, it shows 1501 - 1500 = 1. It is computed before the accounts are
                // updated below, so it uses the pre-match ratings.
                yourMMRchange = (ratingChange > 0 ? "MMR: +" : "MMR: -")
                    + Math.Abs((int)(Home.userAccount.MMR + ratingChange) - (int)Home.userAccount.MMR);
            }
            if (outcome == Outcome.loss)
            {
                // A loss updates only this account and lets player 1 start next.
                if (Game1.GetPlayer2() is RemoteUser) DeleteMatchDataAndUpdateYourAccountAfterAgainst(outcome, Battle.opponentAccount);
                Game1.Player1WillStart();
            }
            else
            {
                Resources.youWin.Play();
                // A win updates both accounts and lets player 2 start next. A draw updates only
                // this account and leaves the starting player alone.
                if (outcome == Outcome.win)
                {
                    if (Game1.GetPlayer2() is RemoteUser) DeleteMatchDataAndUpdateBothAccountsAfterAgainst(outcome, Battle.opponentAccount);
                    Game1.Player2WillStart();
                }
                else if (Game1.GetPlayer2() is RemoteUser) DeleteMatchDataAndUpdateYourAccountAfterAgainst(outcome, Battle.opponentAccount);
            }
            SetControllerTo(new PostGameController());
        }

        private void CalculatePlayerScores()
        {
            yourScore = Game1.GetPlayer1().CalculateScore();
            opponentsScore = Game1.GetPlayer2().CalculateScore();
        }

        /// <summary>
        /// Reads yourScore and opponentsScore, so CalculatePlayerScores must have run for the
        /// comparison to mean anything.
        /// </summary>
        private Outcome DetermineOutcome()
        {
            if (predeterminedWinner == Game1.GetPlayer1()) return Outcome.win;
            if (predeterminedWinner == Game1.GetPlayer2()) return Outcome.loss;
            if (yourScore > opponentsScore) return Outcome.win;
            if (yourScore < opponentsScore) return Outcome.loss;
            return Outcome.draw;
        }

        private void TryDistributingCurrencyFor(Outcome outcome)
        {
            if (Home.userAccount != null) GainCurrencyForAs(outcome, Home.userAccount);
            // The remote opponent is credited with the opposite outcome and with its own score.
            if (Game1.GetPlayer2() is RemoteUser) GainCurrencyForAs(OppositeOf(outcome), Battle.opponentAccount);
        }

        private void TryDrawingMMRChangeWith(SpriteBatch spriteBatch)
        {
            if (Game1.GetPlayer2() is RemoteUser) spriteBatch.DrawString(Resources.giantfont, yourMMRchange, Layout.yourMMRChangePosition, Color.White);
        }

        private void GainCurrencyForAs(Outcome outcome, Account account)
        {
            // Any account other than the user's is paid according to the opponent's score.
            int gain = CurrencyEarnedFor(outcome, account == Home.userAccount ? yourScore : opponentsScore);
            account.progressPoints += gain;
            if (account == Home.userAccount) progressPointGain = "+" + gain.ToString();
            REST.UpdateOwnAccountInBackend();
        }

        private int CurrencyEarnedFor(Outcome outcome, int score)
        {
            // A score of 7 in a draw gives 7 * 0.75 = 5.25, rounded up to 6, and a loss gives 3.5,
            // rounded up to 4.
            double gain = score * CurrencyMultiplierFor(outcome);
            return RoundUp(gain);
        }

        private double CurrencyMultiplierFor(Outcome outcome)
        {
            if (outcome == Outcome.win) return 1.0;
            if (outcome == Outcome.loss) return 0.5;
            return 0.75;
        }

        private int RoundUp(double toRound)
        {
            // Works as a ceiling: the cast truncates toward zero, which already rounds negatives
            // up, and a positive value with a fraction gets one added. For example, 3.5 becomes 4
            // and -2.5 becomes -2.
            int whole = (int)toRound;
            if (whole < toRound) whole++;
            return whole;
        }

        private void DeleteMatchDataAndUpdateBothAccountsAfterAgainst(Outcome outcome, Account opponentsAccount)
        {
            double ratingChange = DeleteMatchDataAndUpdateYourAccountAfterAgainst(outcome, opponentsAccount);
            // The opponent moves by the same amount in the opposite direction, so the pair's total
            // rating is unchanged.
            opponentsAccount.MMR -= ratingChange; // the opponent's own game stores its account: its password stays with it
        }

        private double DeleteMatchDataAndUpdateYourAccountAfterAgainst(Outcome outcome, Account opponentsAccount)
        {
            double ratingChange = RatingChangeAfterForAgainst(outcome, Home.userAccount, opponentsAccount);
            Home.userAccount.MMR += ratingChange;
            REST.UpdateOwnAccountInBackend();
            REST.GET("delete.php", "matchID=" + RNG.RandomSeed());
            return ratingChange;
        }

        private double RatingChangeAfterForAgainst(Outcome outcome, Account protagonist, Account antagonist)
        {
            // Elo expectation with a 400-point scale and K = 32. Equal ratings give 0.5, so a win
            // adds 16. A 400-point deficit gives about 0.09, so a win adds about 29.
            double expectedProtagonistScore = 1.0 / (1.0 + Math.Pow(10, (antagonist.MMR - protagonist.MMR) / 400.0));
            double K = 32;
            return K * (S(outcome) - expectedProtagonistScore);
        }

        private double S(Outcome outcome)
        {
            if (outcome == Outcome.loss) return 0.0;
            if (outcome == Outcome.win) return 1.0;
            return 0.5;
        }

        internal void PredetermineThatTheWinnerIs(Player winner)
        {
            predeterminedWinner = winner;
        }

        /// <summary>
        /// A draw maps to itself.
        /// </summary>
        private Outcome OppositeOf(Outcome outcome)
        {
            if (outcome == Outcome.loss) return Outcome.win;
            if (outcome == Outcome.win) return Outcome.loss;
            return Outcome.draw;
        }
    }
}
