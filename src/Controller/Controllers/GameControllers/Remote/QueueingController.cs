/*
 * Matches the local player with an online opponent through a small REST protocol and starts a
 * remote battle once both sides have exchanged decks. The first idle update joins the server queue
 * with a fresh random seed. The value returned decides whether this game hosts or joins, and it
 * becomes the shared match seed. Each side then uploads its deck under its role plus that seed and
 * polls for the other role's file, waiting a fixed number of updates between attempts. Mouse
 * handling runs only during those waiting updates, so that is when the leave-queue option can be
 * clicked.
 */
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View.Rooms;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using Insectopia.Model;

namespace Insectopia.Controller.Controllers.GameControllers.Remote
{
    /// <summary>
    /// The MouseController for the state where the player is queueing for a pvp match against someone else online
    /// This behavior relies on polling to determine where we fit in the queue, or when someone else has become available to battle
    /// </summary>
    class QueueingController : ReleaseController
    {
        /// <summary>
        /// After a failed download the countdown is set to this value, so 60 updates pass, each
        /// decrementing it, before the next attempt.
        /// </summary>
        private static int framesOfDelayBetweenAttempts = 60;

        int countdown;

        private Status status;

        List<Card> shuffledDeck;
        internal static string HOST = "host";
        internal static string CLIENT = "client";
        internal QueueingController(List<Card> shuffledDeck) : base(Game1.GetPlayer1())
        {
            this.shuffledDeck = shuffledDeck;
        }

        /// <summary>
        /// Network calls and mouse handling never share an update. A nonzero countdown only ticks
        /// down and handles input, while a zero countdown spends the whole update on a request.
        /// </summary>
        internal override void Update()
        {
            if (countdown > 0)
            {
                countdown--;
                base.Update();
            }
            else if (status == Status.findingRivalry)
            {
                JoinQueue();
            }
            else
            {
                TryLoadingOpponentsDecklist();
            }
        }

        private void JoinQueue()
        {
            // Set before the request so that the next idle update polls for the opponent's deck
            // instead of queueing again.
            status = Status.waitingForOpponentsDecklist;
            RNG.SetRandomSeedTo(new Random().Next()); // a seed of its own: two games that just played each other hold the same one
            int randomSeed = RNG.RandomSeed();
            int matchID = REST.GETint("queue.php","randomSeed="+randomSeed.ToString());

            // The server returns our own seed when we become host, and otherwise another game's
            // seed. For example, we send 999 and get 12345, so we join match 12345.
            if (matchID == randomSeed)
            {
                Host();
            }
            else
            {
                Join(matchID);
            }
        }

        private void Host()
        {
            role = HOST;
            Game1.Player1WillStart();
            UploadPvpDataAs(HOST);
        }

        private void Join(int matchID)
        {
            role = CLIENT;
            RNG.SetRandomSeedTo(matchID); // synchronize the random seed.
            Game1.Player2WillStart();
            UploadPvpDataAs(CLIENT);
        }

        private void UploadPvpDataAs(string prefix)
        {
            // Files are keyed by role and seed. With seed 12345 the host uploads host12345 and the
            // client uploads client12345, and each side downloads the other's file.
            string remoteFileName = prefix + RNG.RandomSeed();

            StartOfPvpData dto = new StartOfPvpData();
            dto.opponentsCredentials = new LoginCredentials { Username = Login.loginCredentials.Username }; // the password stays with its owner
            // Cards are sent as their indices in Collection, which keeps the shuffled order.
            dto.decklistIndicesShuffled = shuffledDeck.ConvertAll(Collection.IndexOf);

            // Base64 and then URI escaping keep the payload intact in the query string, because
            // Base64 itself uses the characters +, / and =.
            string serialized = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Game1.Serialize(dto)));
            REST.GETint("submitDecklist.php", "filename="+ remoteFileName +"&decklist=" + Uri.EscapeDataString(serialized));
        }

        private void StartBattlingAfterPopulatingOpponentFrom(StartOfPvpData opponentData)
        {
            // Our shuffled deck and the opponent's index list set up the remote game before the
            // battle room opens with the opponent's username.
            Game1.ResetGameVsRemoteWith(shuffledDeck, opponentData.decklistIndicesShuffled);
            Game1.SetRoomTo(new Battle(opponentData.opponentsCredentials));
        }

        private void TryLoadingOpponentsDecklist()
        {
            StartOfPvpData opponentData = DownloadOpponentData();
            if (opponentData != null)
            {
                StartBattlingAfterPopulatingOpponentFrom(opponentData);
            }
            else
            {
                // set the idle updating to be longer, to not overburden the server
                countdown = framesOfDelayBetweenAttempts;
            }
        }

        private StartOfPvpData DownloadOpponentData()
        {
            string serialized = REST.GET("loadDeck.php", "filename=" + OpponentsRole() + RNG.RandomSeed().ToString());
            StartOfPvpData opponentData;
            try
            {
                opponentData = Game1.DeserializeFrom<StartOfPvpData>(serialized);
            }
            catch
            {
                // Any deserialization failure yields null, which the caller treats as not ready
                // and retries after the delay.
                return null;
            }
            return opponentData;
        }

        private string OpponentsRole()
        {
            // Any role other than HOST counts as client, so in that case the opponent is taken to
            // be the host.
            if (role == HOST)
            {
                return CLIENT;
            }
            else
            {
                return HOST;
            }
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {
        }

        internal override bool CanPass()
        {
            return false;
        }

        internal override List<Option> ListOptions()
        {
            return new List<Option>
            {
                new LeaveQueue(Layout.quitButtonHitbox),
            };
        }
    }
}
