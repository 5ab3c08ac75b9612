using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Players;
using Insectopia.View.Rooms;
using System.Reflection;
using Xunit;

namespace Insectopia.Tests;

/// The local game plays against a second player whose side the test takes over the stand-in, as its game would:
/// queueing, uploading its StartOfPvpData and appending its chosen option indices for getmove.php.
public class RankedTests
{
    const int SHUFFLE_SEED = 1;

    /// <summary>
    /// Uploads under the file name role followed by matchID, carrying only a username and no
    /// password, just as the assertions expect of the local game's own upload.
    /// </summary>
    static void SubmitDecklistAs(string role, int matchID, string name)
    {
        // Each starter card becomes its index in Collection; the indices stay in starter-deck
        // order.
        var data = new StartOfPvpData
        {
            opponentsCredentials = new LoginCredentials { Username = name },
            decklistIndicesShuffled = Collection.StarterDeckBugs().ToCardList().ConvertAll(Collection.IndexOf)
        };
        // The serialized data is encoded as UTF-8, then Base64, then URL-escaped, because Base64's
        // '+', '/' and '=' would otherwise be misread inside the query string.
        string base64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Game1.Serialize(data)));
        REST.GET("submitDecklist.php", "filename=" + role + matchID + "&decklist=" + Uri.EscapeDataString(base64));
    }

    /// <summary>
    /// One frame in the Matchmaking room is enough for the game to queue; callers check the role it
    /// took right afterwards.
    /// </summary>
    static void Queue()
    {
        Game1.SetRoomTo(new Matchmaking(Collection.StarterDeckBugs().ToCardList()));
        GameHost.Frame();
    }

    /// <summary>
    /// Reads the private text the post-game screen shows, such as "+2".
    /// </summary>
    static string ShownProgressPointGain(PostGame postGame) =>
        (string)typeof(PostGame).GetField("progressPointGain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(postGame);

    /// Plays match matchID to the post-game screen: the opponent plays a card and passes, and concedes on its second turn.
    static void PlayToThePostGameScreenAgainst(string opponentsRole, int matchID)
    {
        // The local account is read before the match so that its gains can be measured against the
        // stored account afterwards.
        Account ivanBefore = REST.GETaccount("ivan", "ivan1");
        double heidiMMR = REST.GETaccount("heidi", "heidi1").MMR;
        for (int i = 0; i < 200 && GameHost.CurrentRoom() is not Battle; i++) GameHost.Frame();
        Assert.IsType<RemoteUser>(Game1.GetPlayer2());
        Assert.Equal(heidiMMR, Battle.opponentAccount.MMR);
        // Holds the opponent's whole move list; each sendmove.php call sends all of it again,
        // joined by ';', for example "3;0;5".
        var opponentsMoves = new List<int>();
        int opponentsTurns = 0;
        for (int frame = 0; frame < 5000 && GameHost.CurrentRoom() is Battle; frame++)
        {
            GameHost.Frame();
            // The frame just run may have ended the battle, so the room is checked again before
            // any controller is used.
            if (GameHost.CurrentRoom() is not Battle) break;
            var controller = (GameController)Game1.CurrentController();
            // A new opponent move is added only once RemoteController has consumed every posted
            // move; otherwise a second move could be posted for the same decision.
            if (controller is RemoteController remote && RemoteController.movesListPointer == opponentsMoves.Count)
            {
                List<Option> options = remote.ListOptions();
                // On its first turn the opponent plays like BattleTests.Pick. After its first pass
                // it takes a button or conceding option if one is offered, so it concedes on its
                // second turn.
                Option pick = (opponentsTurns > 0 ? options.FirstOrDefault(o => o is TryClickingButton or ConsiderConcedingOption or ConcedeOption) : null)
                    ?? BattleTests.Pick(options);
                if (pick is PassTurn) opponentsTurns++;
                // A move is stored as an index into the remote controller's option list, so both
                // games must list the same options in the same order.
                opponentsMoves.Add(options.IndexOf(pick));
                REST.GET("sendmove.php", "role=" + opponentsRole + "&matchID=" + matchID + "&moves=" + string.Join(";", opponentsMoves));
            }
            else if (controller is not RemoteController && controller.GetPlayer() == Game1.GetPlayer1())
            {
                List<Option> options = controller.ListOptions();
                controller.PerformOutOf(options.IndexOf(BattleTests.Pick(options)), options);
            }
        }
        var postGame = Assert.IsType<PostGame>(GameHost.CurrentRoom());
        Assert.True(opponentsTurns > 0 && GameController.sentMoves.Count > 0);
        Assert.Equal(Game1.Serialize(new Moves(GameController.sentMoves)), REST.GET("getmove.php", "role=" + GameController.role + "&matchID=" + matchID));

        Account ivanAfter = REST.GETaccount("ivan", "ivan1");
        // The gain shown on screen must equal the difference in the stored account, for example
        // "+2" for two points.
        Assert.Equal("+" + (ivanAfter.progressPoints - ivanBefore.progressPoints), ShownProgressPointGain(postGame));
        // Winning by the opponent's concession must raise the local rating.
        Assert.True(ivanAfter.MMR > ivanBefore.MMR);
        Assert.Equal(heidiMMR, REST.GETaccount("heidi", "heidi1").MMR); // heidi's account is stored by heidi's own game

        REST.GET("delete.php", "matchID=" + matchID); // the opponent's game is over too: nothing of the match is left
        // After delete.php, both decklist files read as empty strings, so their concatenation is
        // "".
        Assert.Equal("", REST.GET("loadDeck.php", "filename=host" + matchID) + REST.GET("loadDeck.php", "filename=client" + matchID));
        Assert.Equal("{\"moves\":[]}", REST.GET("getmove.php", "role=" + GameController.role + "&matchID=" + matchID));

        // Going back to Home lets the next match in the same test queue again.
        GameHost.Options().OfType<GoToMainMenu>().Single().Perform();
        Assert.IsType<Home>(GameHost.CurrentRoom());
    }

    [Fact]
    public void TwoRankedMatchesInARowArePlayedThroughTheStandInToThePostGameScreen()
    {
        GameHost.Run(() =>
        {
            GameHost.UseAccount("ivan");
            Queue();
            Assert.Equal(QueueingController.HOST, GameController.role);
            // The seed the local game queued with serves as the match ID under which its deck was
            // uploaded.
            int matchID = RNG.RandomSeed();
            string uploaded = REST.GET("loadDeck.php", "filename=" + QueueingController.HOST + matchID);
            Assert.Contains("\"ivan\"", uploaded);
            Assert.DoesNotContain("ivan1", uploaded); // the opponent's game gets the name, not the password
            REST.GET("queue.php", "randomSeed=7"); // the opponent's game queues, and joins
            SubmitDecklistAs(QueueingController.CLIENT, matchID, "heidi");
            PlayToThePostGameScreenAgainst(QueueingController.CLIENT, matchID);

            // The opponent's game played the same match, so it holds the same seed; it queues first this time.
            int opponentsSeed = RNG.RandomSeed();
            // This time the opponent queues first and uploads as HOST, so the local Queue call
            // joins the match and must become CLIENT.
            REST.GET("queue.php", "randomSeed=" + opponentsSeed);
            SubmitDecklistAs(QueueingController.HOST, opponentsSeed, "heidi");
            Queue();
            Assert.Equal(QueueingController.CLIENT, GameController.role);
            PlayToThePostGameScreenAgainst(QueueingController.HOST, opponentsSeed);
        });
    }

    [Fact]
    public void AShuffledDeckReachesTheOtherGameOnceItIsUploaded()
    {
        GameHost.Run(() =>
        {
            RNG.SetRandomSeedTo(SHUFFLE_SEED);
            // Player 2 is the remote side, whose deck comes from the other game's upload.
            Game1.ResetGameVsRemoteWith(Collection.StarterDeckBugs().ToCardList(), new List<int> { 0, 1, 2 });
            Player user = Game1.GetPlayer1(), opponent = Game1.GetPlayer2();
            user.ShuffleDeck();
            string upload = REST.GET("loadDeck.php", "filename=" + SHUFFLE_SEED);
            // The game uploaded its shuffled order under the seed, and that order matches the
            // local deck.
            Assert.Equal(user.Decklist(), Game1.DeserializeFrom<StartOfPvpData>(upload).decklistIndicesShuffled);

            // Removes the stored match, so the opponent's shuffle can only get the deck that is
            // uploaded later.
            for (int i = 0; i < 2; i++) REST.GET("delete.php", "matchID=" + SHUFFLE_SEED);
            var othersUpload = Task.Run(() =>
            {
                Thread.Sleep(10000); // the other game uploads a while later
                REST.GET("submitDecklist.php", "filename=" + SHUFFLE_SEED + "&decklist=" + Uri.EscapeDataString(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(upload))));
            });
            // The test expects this call to wait until the delayed upload arrives and to adopt
            // that order, which the equality below checks.
            opponent.ShuffleDeck();
            othersUpload.Wait();
            Assert.Equal(user.Decklist(), opponent.Decklist());
        });
    }

    [Fact]
    public void LeavingTheQueueFreesIt()
    {
        GameHost.Run(() =>
        {
            GameHost.UseAccount("judy");
            Queue();
            Assert.Equal(QueueingController.HOST, GameController.role);
            // Leaving the queue must return to Home.
            GameHost.Options().OfType<LeaveQueue>().Single().Perform();
            Assert.IsType<Home>(GameHost.CurrentRoom());
            Assert.Equal("13", REST.GET("queue.php", "randomSeed=13"));
            // Leaves the queue again so that later tests find it empty.
            REST.GET("leaveQueue.php", "matchID=13");
        });
    }

    /// <summary>
    /// Winner 1 is the local player with score 1.0, and winner 2 is the opponent with score 0.0.
    /// Winner 0 predetermines nobody, and with two cards on each side the expected outcome is a 0.5
    /// draw that gains the same points as a win.
    /// </summary>
    [Theory]
    [InlineData(1, 1.0, 2, 3)]
    [InlineData(2, 0.0, 1, 3)]
    [InlineData(0, 0.5, 2, 2)]
    public void RankedOutcomeChangesRatingAndProgressPoints(int winner, double score, int progressPointsGained, int opponentsCards)
    {
        GameHost.Run(() =>
        {
            GameHost.UseAccount("olivia");
            (double mmr, int progressPoints) = (Home.userAccount.MMR, Home.userAccount.progressPoints);
            Account opponent = REST.GETaccount("peggy", "peggy1");
            Battle.opponentAccount = opponent;
            (Battle.opponentUsername, Battle.opponentPassword) = ("peggy", "peggy1"); // even where the game holds it
            Game1.ResetGameVsRemoteWith(Collection.StarterDeckBugs().ToCardList(), new List<int> { 0, 1, 2 });
            for (int i = 0; i < 2; i++) Game1.GetPlayer1().GetBiotope().Add(Collection.allCards[0]());
            for (int i = 0; i < opponentsCards; i++) Game1.GetPlayer2().GetBiotope().Add(Collection.allCards[0]());
            // Elo with factor 32: the expected score is 1/(1+10^((opponent−own)/400)). With equal
            // ratings that is 0.5, so a win adds 16 and a loss takes away 16.
            double expectedChange = 32 * (score - 1 / (1 + Math.Pow(10, (opponent.MMR - mmr) / 400)));
            (double opponentsMMR, int opponentsProgressPoints) = (opponent.MMR, opponent.progressPoints);

            var postGame = new PostGame();
            // A predetermined winner decides the result even though the opponent holds three cards
            // against two.
            if (winner > 0) postGame.PredetermineThatTheWinnerIs(winner == 1 ? Game1.GetPlayer1() : Game1.GetPlayer2());
            // Entering the post-game room is what stores the results; the accounts are read right
            // after it.
            Game1.SetRoomTo(postGame);
            Assert.Equal("+" + progressPointsGained, ShownProgressPointGain(postGame));

            Account after = REST.GETaccount("olivia", "olivia1");
            // The rating is compared to six decimal places.
            Assert.Equal(mmr + expectedChange, after.MMR, 6);
            Assert.Equal(progressPoints + progressPointsGained, after.progressPoints);
            Account opponentAfter = REST.GETaccount("peggy", "peggy1"); // each game stores its own account only
            Assert.Equal((opponentsMMR, opponentsProgressPoints), (opponentAfter.MMR, opponentAfter.progressPoints));
        });
    }
}
