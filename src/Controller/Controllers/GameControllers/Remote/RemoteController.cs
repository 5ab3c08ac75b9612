/*
 * Replays the remote opponent's choices. The opponent's moves arrive from the backend as a list of
 * option indices, and each Update performs the next unread index against the options of the
 * wrapped controller. When no unread move exists, a background thread polls the getmove endpoint
 * and replaces the held moves if the reply extends them. The move list, the read position and the
 * listener thread are static, so every RemoteController shares them. REST wraps backend GET calls,
 * which retry until an answer arrives.
 */
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Insectopia.Controller.Controllers.GameControllers.Remote
{
    class RemoteController : ReleaseController
    {
        /// <summary>
        /// The controller whose options the opponent chose from. ListOptions delegates to it, so
        /// received indices are looked up in its list.
        /// </summary>
        GameController controller;

        /// <summary>
        /// Every opponent move received so far, in order. The listener thread replaces the whole
        /// list when it accepts a reply.
        /// </summary>
        internal static List<int> receivedMoves = new List<int>();

        /// <summary>
        /// Non-null while a poll is running. Update starts a new poll only when this is null.
        /// </summary>
        internal static Thread? listener = null;

        /// <summary>
        /// The index of the next move to perform. For example, with 3 moves held and the pointer at
        /// 2, move 2 is performed and the pointer becomes 3.
        /// </summary>
        internal static int movesListPointer = 0;

        public RemoteController(GameController controller) : base(Game1.GetPlayer2())
        {
            this.controller = controller;
        }

        internal override void Update()
        {
            bool enemyHasChosen = receivedMoves.Count > movesListPointer;
            if (enemyHasChosen)
            { 
                int choice = receivedMoves[movesListPointer];
                // A negative entry is not performed, and the pointer does not move past it.
                if (choice >= 0)
                {
                    List<Option> opponentsOptions = ListOptions();
                    bool validChoice = choice < opponentsOptions.Count;
                    if (validChoice)
                    {
                        // The pointer advances before logging and performing. The log entry relies
                        // on this, which is why it prints movesListPointer - 1 as the element
                        // used.
                        movesListPointer++;
                        AppendToLogFile(opponentsOptions, choice);
                        opponentsOptions[choice].Perform();
                    }
                    else
                    {
                        LogError(opponentsOptions, choice);
                        // An index past the end of the options cannot be performed, so it is
                        // logged and then thrown, which stops play.
                        throw new Exception("The index (" + choice + ") isn't smaller than the number of options (" + opponentsOptions.Count + ").");
                    }
                }
            }
            else if (listener == null)
            {
                ListenForChoiceAsynchronously();
            }
        }

        private void LogError(List<Option> options, int choice)
        {
            string logEntry = "According to element " + movesListPointer + " in " + MovesString() + ", choice " + receivedMoves[movesListPointer] + " should have been picked from:\n";
            logEntry += LinesFrom(options);
            logEntry += "That would be an invalid choice.  An exception has been thrown.";
            AppendToLogFile(logEntry);
        }

        private void AppendToLogFile(List<Option> options, int choice)
        {
            string logEntry = "Choice " + movesListPointer + " of the game was between:\n";
            logEntry += LinesFrom(options);
            logEntry += "Out of " + MovesString() + ", element " + (movesListPointer - 1) + ": [" + choice + "] was determined to be the opponent's choice (" + options[choice] + ").\n";
            AppendToLogFile(logEntry);
        }

        private void AppendToLogFile(string logEntry)
        {
            // Writes only when AdminOptions.logToFile is set. The file is named after the random
            // seed, which also serves as the match ID when polling, so each match gets its own
            // log. AppendAllText does not create the Logs folder, so it has to exist.
            if (AdminOptions.logToFile) System.IO.File.AppendAllText("Logs/" + RNG.RandomSeed() + ".txt", logEntry);
        }

        private string MovesString()
        {
            // Reads element 0 directly, so it is only called once at least one move is held. For
            // example, moves 3, 0 and 5 give "(3;0;5)".
            string str = "(" + receivedMoves[0];
            for (int i = 1; i < receivedMoves.Count; i++) str += ";" + receivedMoves[i];
            str += ")";
            return str;
        }

        private string LinesFrom(List<Option> options)
        {
            string str = "";
            for (int i = 0; i < options.Count; i++) str += options[i] + "\n";
            return str;
        }

        private void ListenForChoiceAsynchronously()
        {
            // The backend call blocks and retries until answered, so it runs on its own thread and
            // Update never waits on it.
            listener = new Thread(ListenForChoice);
            listener.Start();
        }

        void ListenForChoice()
        {
            string response;
            // Asks for the moves of the other role in this match. The match is identified by the
            // random seed both sides use.
            response = REST.GET("getmove.php", "role=" + opponentsRole() + "&matchID=" + RNG.RandomSeed());
            try
            {
                // A reply that cannot be parsed, or that yields null, raises an exception that the
                // empty catch swallows. The next Update then simply polls again.
                Moves getMoveResponse = Game1.DeserializeFrom<Moves>(response)!;
                if (IsValid(getMoveResponse))
                {
                    receivedMoves.Clear();
                    receivedMoves.AddRange(getMoveResponse.moves);
                }
            }
            catch
            {
            }
            finally
            {
                // Clearing listener in finally, whether the poll succeeded or failed, is what lets
                // Update start the next poll.
                listener = null;
            }
        }

        bool IsValid(Moves moves)
        {
            // Replies that arrive after the battle has ended are ignored.
            bool stillInBattle = Game1.IsInBattle();
            if (!stillInBattle) return false;

            // Only a strictly longer list is accepted, so getting the same moves again changes
            // nothing.
            bool enemyHadMoreMoves = moves.moves.Count > receivedMoves.Count;
            if (!enemyHadMoreMoves) return false;

            bool outdated = false;
            // Each move already held must match the reply at the same index. For example, with
            // (2;1) held, a reply of (2;1;4) is accepted and a reply of (2;3;4) is dropped as
            // outdated.
            for (int i = 0; i < receivedMoves.Count; i++)
                if (moves.moves[i] != receivedMoves[i])
                {
                    outdated = true;
                    break;
                }
            if (outdated) return false;

            return true;
        }

        string opponentsRole()
        {
            // The opponent has the other role, so a host polls for the client's moves and a client
            // for the host's.
            if (GameController.role == QueueingController.HOST) return QueueingController.CLIENT;
            else return QueueingController.HOST;
        }

        #region Unused methods
        internal override bool CanPass() => false;
        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
            DrawBiotopeCountsForWith(player, _spritebatch);
            TryShowingPileWith(_spritebatch);
            TryShowingDeckCountWith(_spritebatch);
        }
        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch spriteBatch)
        {
        }
        internal override void OnLeftHold()
        {
        }
        internal override void OnLeftPress()
        {
        }
        #endregion Unused methods

        internal override List<Option> ListOptions() => controller.ListOptions();
    }

    /// <summary>
    /// Sends HTTP GET requests to the backend's PHP endpoints. The base URL comes from the
    /// INSECTOPIA_BACKEND_URL environment variable, with a built-in default when that is unset.
    /// </summary>
    static class REST
    {
        static string backendURL = Environment.GetEnvironmentVariable("INSECTOPIA_BACKEND_URL") ?? "http://www.cardgame-backend.example/backend/";
        /// <summary>
        /// The pause between failed attempts in GET.
        /// </summary>
        internal static int RETRY_DELAY_MILLISECONDS = 500;

        internal static void UpdateOwnAccountInBackend()
        {
            // Needs a logged-in user, since both the account and the credentials are dereferenced
            // with the null-forgiving operator.
            UpdateAccountInBackend(Home.userAccount!, Login.loginCredentials!.Username, Login.loginCredentials.Password);
        }

        internal static void UpdateAccountInBackend(Account account, string username /*<- should be same as Login.loginCredentials.Username*/, string? password /*<- should be same as Login.loginCredentials.Password*/)
        {
            string accountStr = Game1.Serialize(account);
            // Every value is URL-escaped, and a null password is sent as an empty string. The
            // account goes serialized as a query parameter.
            GET("updateAccount.php", "username=" + Uri.EscapeDataString(username) + "&password=" + Uri.EscapeDataString(password ?? "") + "&accountData=" + Uri.EscapeDataString(accountStr));
        }

        internal static Account? GETaccount(string username, string? password)
        {
            string response = GET("login.php", "username=" + Uri.EscapeDataString(username) + "&password=" + Uri.EscapeDataString(password ?? ""));
            // Returns whatever the deserializer makes of the reply, which may be null.
            return Game1.DeserializeFrom<Account>(response);
        }

        internal static int GETint(string phpFile, string parameters)
        {
            string response = GET(phpFile, parameters);
            // int.Parse throws if the reply is not a plain integer. Network failures never reach
            // here, because GET keeps retrying.
            return int.Parse(response);
        }

        internal static string GET(string phpFile, string parameters)
        {
            // Any exception, such as a network error or an error status from GetResponse, is
            // caught and retried after RETRY_DELAY_MILLISECONDS. The call can therefore block for
            // as long as the backend stays unreachable.
            while (true) // until the backend answers
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(backendURL + phpFile + "?" + parameters);
                request.Method = "GET";

                try
                {
                    using WebResponse response = request.GetResponse();
                    using StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    string responseStr = sr.ReadToEnd();
                    return responseStr;
                }
                catch
                {
                    Thread.Sleep(RETRY_DELAY_MILLISECONDS);
                }
            }
        }

        /// <summary>
        /// Overload for endpoints that take no parameters. It sends params=0 as the query string.
        /// </summary>
        internal static string GET(string phpFile) => GET(phpFile, "params=0");
    }
}
