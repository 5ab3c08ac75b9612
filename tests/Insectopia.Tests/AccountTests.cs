/*
 * Drives the account rooms through GameHost by clicking Layout hitboxes, then checks the current
 * room, static room state and the accounts returned through REST. The chest and reward rooms keep
 * their state in static fields, so helpers reset those fields by reflection or directly before
 * each test. Otherwise one test's state would carry into the next. Some tests log in from Title
 * with a credentials file written only for the click and deleted afterwards. Others set
 * Home.userAccount directly or through UseAccount. Backend checks compare serialized accounts, so
 * every field has to match.
 */
using System.Reflection;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework;
using Xunit;
using static Insectopia.Tests.GameHost;

namespace Insectopia.Tests;

/// Log in, home, welcome chests, chest opening, shop, earn rewards and leaderboard against the backend stand-in.
public class AccountTests
{
    /// <summary>
    /// The fields these helpers touch are non-public statics.
    /// </summary>
    const BindingFlags Statics = BindingFlags.NonPublic | BindingFlags.Static;

    /// <summary>
    /// null is passed as the instance because the field is static. A wrong name makes GetField
    /// return null and the call throw.
    /// </summary>
    static void SetStatic<T>(string field, object value) => typeof(T).GetField(field, Statics).SetValue(null, value);

    static T GetStatic<T>(Type type, string field) => (T)type.GetField(field, Statics).GetValue(null);

    /// Title -> Login with LoginCredentials.json in the working directory (none for a null user) -> the login button.
    static void LogInFromTitle(string user, string password)
    {
        try
        {
            // A null user writes no file. The finally deletes the file in every case, and
            // File.Delete ignores a missing one.
            if (user != null) File.WriteAllText("LoginCredentials.json", $"{{\"Username\":\"{user}\",\"Password\":\"{password}\"}}");
            Game1.SetRoomTo(new Title());
            Click(Layout.goToLogInButtonHitbox);
            Assert.IsType<Login>(GameHost.CurrentRoom());
            GameHost.Frame();
            Click(Layout.loginButtonHitbox);
        }
        finally { File.Delete("LoginCredentials.json"); }
    }

    static void ResetChests()
    {
        ChestOpening.GetChestQueue().Clear();
        // Three reveal slots are reset, matching the three-card chests used in these tests.
        for (int i = 0; i < 3; i++) ChestOpening.SetIsRevealedFalse(i);
        ChestOpening.possessionAmount = new List<int?>();
        ChestOpening.isFirstCopy = new List<bool> { false, false, false };
    }

    static void ResetEarnRewards()
    {
        // Fresh arrays of 27 entries mark nothing as earned or eligible, and the room goes back to
        // page 1.
        SetStatic<EarnRewardsRoom>("alreadyEarned", new bool[27]);
        SetStatic<EarnRewardsRoom>("eligibleToEarn", new bool[27]);
        SetStatic<EarnRewardsRoom>("currentPage", 1);
    }

    static void OpenAllCardSlots()
    {
        // Clicks every slot in Layout.boosterPosition in order.
        foreach (Rectangle slot in Layout.boosterPosition) Click(slot);
    }

    /// <summary>
    /// Sums amounts over all entries with that collector's number, giving 0 when there are none.
    /// </summary>
    static int Copies(int collectorsNumber) =>
        Home.userAccount.collection.Where(c => c.collectorsNumber == collectorsNumber).Sum(c => c.amount);

    [Fact]
    public void LoginButtonLeadsAKnownAccountHome()
    {
        GameHost.Run(() =>
        {
            LogInFromTitle("quinn", "q&1+ #%"); // characters that the query must encode
            Assert.IsType<Home>(GameHost.CurrentRoom());
            Assert.IsType<HomeController>(Game1.CurrentController());
            // The gold change makes the saved account differ from the loaded one, so the
            // comparison shows that the update reached the backend.
            Home.userAccount.gold++;
            REST.UpdateOwnAccountInBackend();
            Assert.Equal(Game1.Serialize(REST.GETaccount("quinn", "q&1+ #%")), Game1.Serialize(Home.userAccount));
        });
    }

    [Fact]
    public void RequestsWaitForABackendThatIsNotUpYet()
    {
        // Points requests at a free local port where nothing is listening yet. The finally
        // restores Backend so later tests reach it again.
        FieldInfo backendURL = typeof(REST).GetField("backendURL", Statics);
        string url = "http://127.0.0.1:" + FreePort() + "/";
        backendURL.SetValue(null, url);
        try
        {
            var backend = Task.Run(() =>
            {
                Thread.Sleep(10000); // the backend is down for a while
                using var listener = new System.Net.HttpListener();
                listener.Prefixes.Add(url);
                listener.Start();
                // Answers exactly one request, with the body 5.
                var context = listener.GetContext();
                context.Response.OutputStream.Write("5"u8);
                context.Response.Close();
            });
            // Passes only if the request is still being attempted when the listener starts about
            // ten seconds later.
            Assert.Equal(5, REST.GETint("version.php", "version=5"));
            // Waiting rethrows any exception from the listener task.
            backend.Wait();
        }
        finally { backendURL.SetValue(null, Backend); }
    }

    [Theory]
    [InlineData("carol", "carol2", "Password for carol is incorrect.")]
    [InlineData("nobody", "carol1", "User nobody not found.")]
    public void RefusedLoginStaysOnLoginWithItsPrompt(string user, string password, string prompt)
    {
        GameHost.Run(() =>
        {
            LogInFromTitle(user, password);
            Assert.IsType<Login>(GameHost.CurrentRoom());
            // StartsWith allows further text after the message.
            Assert.StartsWith(prompt, GetStatic<string>(typeof(Login), "prompt"));
            GameHost.Frame();
        });
    }

    [Theory]
    [InlineData(null, 0)]
    [InlineData("carol", 1)]
    public void NoLoginButtonWithoutCredentialsOrWithAnotherVersionThanTheBackends(string user, int versionChange)
    {
        GameHost.Run(() =>
        {
            // Adding 1 makes the client's version differ from the backend's. The finally undoes it
            // even if logging in throws, so later tests keep the right version.
            Game1.version += versionChange;
            try { LogInFromTitle(user, user + "1"); }
            finally { Game1.version -= versionChange; }
            Assert.IsType<Login>(GameHost.CurrentRoom());
            Assert.DoesNotContain(Options(), o => o is GoToMainMenu);
            if (user == null) Assert.StartsWith("Create a user profile", GetStatic<string>(typeof(Login), "prompt"));
            GameHost.Frame();
        });
    }

    [Fact]
    public void EmptyCollectionGoesFromHomeToWelcomeWhoseChestOpensTenBoosters()
    {
        GameHost.Run(() =>
        {
            // Saves alice with an empty collection, which sends login to the welcome screen
            // instead of Home.
            REST.UpdateAccountInBackend(new Account { MMR = 1000, gold = 500, collection = new() }, "alice", "alice1");
            ResetChests();
            LogInFromTitle("alice", "alice1");
            Assert.IsType<WelcomeScreen>(GameHost.CurrentRoom());
            GameHost.Frame();
            Click(Layout.presentButtonHitbox);
            Assert.IsType<ChestOpening>(GameHost.CurrentRoom());
            // The chest being shown is no longer in the queue, so ten boosters leave nine.
            Assert.Equal(9, ChestOpening.GetChestQueue().Count);
            GameHost.Frame();
        });
    }

    [Fact]
    public void OpenedChestsJoinTheCollectionAndAreSaved()
    {
        GameHost.Run(() =>
        {
            Account account = UseAccount("dave");
            ResetChests();
            Card owned = Collection.allCards[account.collection[0].collectorsNumber]();
            // The first card with no copies in the collection; this throws if the account owns
            // every card.
            Card unowned = Collection.allCards.Select(c => c()).First(c => Copies(Collection.IndexOf(c)) == 0);
            int ownedBefore = Copies(Collection.IndexOf(owned)), goldBefore = account.gold;
            // Queues two chests. The first adds one owned copy and two of the unowned card; the
            // second adds three more owned copies.
            ChestOpening.GetChestQueue().Add(new List<Card> { owned, unowned, unowned });
            ChestOpening.GetChestQueue().Add(new List<Card> { owned, owned, owned });
            Game1.SetRoomTo(new ChestOpening());
            OpenAllCardSlots();
            GameHost.Frame();
            // Moving on adds the first chest's cards and takes the second chest off the queue.
            Click(Layout.nextChestButtonHitbox);
            Assert.Equal(ownedBefore + 1, Copies(Collection.IndexOf(owned)));
            Assert.Equal(2, Copies(Collection.IndexOf(unowned)));
            Assert.Empty(ChestOpening.GetChestQueue());
            OpenAllCardSlots();
            GameHost.Frame();
            Click(Layout.doneButtonHitbox);
            Assert.IsType<EarnRewardsRoom>(GameHost.CurrentRoom());
            Assert.Equal(ownedBefore + 4, Copies(Collection.IndexOf(owned)));
            // Gold rises by each opened card's exchange value. With values 5 and 10 this would be
            // 4*5 + 2*10 = 40.
            Assert.Equal(goldBefore + 4 * owned.GetExchangeValue() + 2 * unowned.GetExchangeValue(), Home.userAccount.gold);
            Assert.Equal(Game1.Serialize(Home.userAccount), Game1.Serialize(REST.GETaccount("dave", "dave1")));
        });
    }

    [Theory]
    [InlineData(5, 500, true)]
    [InlineData(1, 99, false)]
    public void ShopSellsChestsForTheirPriceOnly(int chests, int gold, bool sold)
    {
        GameHost.Run(() =>
        {
            UseAccount("erin").gold = gold;
            REST.UpdateOwnAccountInBackend();
            ResetChests();
            Game1.SetRoomTo(new Home());
            Click(Layout.shopHitbox);
            Assert.IsType<ShopRoom>(GameHost.CurrentRoom());
            GameHost.Frame();
            // 500 gold buys five chests and leaves nothing, while 99 gold is not enough for one
            // chest.
            Click(chests == 1 ? Layout.chestx1hitbox : Layout.chestx5hitbox);
            Assert.Equal(sold ? 0 : gold, Home.userAccount.gold);
            Assert.Equal(sold ? 0 : gold, REST.GETaccount("erin", "erin1").gold);
            // One bought chest opens at once, so chests - 1 remain queued.
            Assert.Equal(sold ? chests - 1 : 0, ChestOpening.GetChestQueue().Count);
            Assert.Equal(sold ? typeof(ChestOpening) : typeof(ShopRoom), GameHost.CurrentRoom().GetType());
        });
    }

    [Fact]
    public void EarnedChestsAreCollectedOnceAndTheSeasonalRewardOnItsPage()
    {
        GameHost.Run(() =>
        {
            // 140 points are enough for both the first chest on page 1 and the third slot on page
            // 4.
            UseAccount("frank").progressPoints = 140;
            ResetEarnRewards();
            ResetChests();
            Game1.SetRoomTo(new Home());
            Click(Layout.earnRewardsHitbox);
            GameHost.Frame();
            Click(Layout.chestsHitbox1);
            Assert.IsType<ChestOpening>(GameHost.CurrentRoom());
            OpenAllCardSlots();
            Click(Layout.doneButtonHitbox);
            Assert.IsType<EarnRewardsRoom>(GameHost.CurrentRoom());
            // Clicking the collected chest again leaves the room unchanged, so it pays out only
            // once.
            Click(Layout.chestsHitbox1);
            Assert.IsType<EarnRewardsRoom>(GameHost.CurrentRoom());
            // Three page turns from page 1 reach page 4.
            for (int i = 0; i < 3; i++) Click(Layout.nextPageHitbox);
            Assert.Equal(4, EarnRewardsRoom.GetCurrentPage());
            GameHost.Frame();
            int titanBeetles = Copies(Collection.IndexOf(EarnRewardsRoom.GetSeasonalRewardCard()));
            Click(Layout.chestsHitbox3);
            OpenAllCardSlots();
            GameHost.Frame();
            Click(Layout.doneButtonHitbox);
            // The third slot on page 4 gives three copies of the seasonal card.
            Assert.Equal(titanBeetles + 3, Copies(Collection.IndexOf(EarnRewardsRoom.GetSeasonalRewardCard())));
            Click(Layout.previousPageHitbox);
            Assert.Equal(3, EarnRewardsRoom.GetCurrentPage());
            Click(Layout.doneButtonHitbox);
            Assert.IsType<Home>(GameHost.CurrentRoom());
        });
    }

    [Theory]
    [InlineData(9, false)]
    [InlineData(10, true)]
    [InlineData(6000, true)] // past the last goal, which has no chest
    public void ChestsUnlockAtTheirProgressGoal(int progressPoints, bool unlocked)
    {
        GameHost.Run(() =>
        {
            // 9 points fall short of the first goal and 10 reach it.
            Home.userAccount = new Account { progressPoints = progressPoints, collection = new() };
            ResetEarnRewards();
            ResetChests();
            Game1.SetRoomTo(new EarnRewardsRoom());
            GameHost.Frame();
            Click(Layout.chestsHitbox1);
            Assert.Equal(unlocked, GameHost.CurrentRoom() is ChestOpening);
            // Index 0 is the first chest's earned flag.
            Assert.Equal(unlocked, EarnRewardsRoom.GetAlreadyEarned(0));
        });
    }

    [Fact]
    public void LeaderboardSortsTheBackendsAccountsByMMRAndPages()
    {
        GameHost.Run(() =>
        {
            UseAccount("carol");
            Game1.SetRoomTo(new Home());
            Click(Layout.leaderboardHitbox);
            Assert.IsType<Leaderboard>(GameHost.CurrentRoom());
            var ratings = GetStatic<List<KeyValuePair<string, double>>>(typeof(Leaderboard), "userRatings");
            // The response has two semicolon-separated fields per account, so half its field count
            // is the number of accounts.
            Assert.Equal(REST.GET("leaderboard.php").Split(";").Length / 2, ratings.Count);
            Assert.Equal(ratings.Select(r => r.Value).OrderByDescending(v => v), ratings.Select(r => r.Value));
            // At the top no page-up is offered. Two page-downs reach the last page, where no
            // page-down is offered.
            Assert.DoesNotContain(Options(), o => o is PageUpOnLeaderboard);
            Click(Layout.pageDownHitbox);
            Click(Layout.pageDownHitbox);
            GameHost.Frame();
            Assert.DoesNotContain(Options(), o => o is PageDownOnLeaderboard);
            Click(Layout.pageUpHitbox);
            Click(Layout.pageUpHitbox);
            Assert.DoesNotContain(Options(), o => o is PageUpOnLeaderboard);
            Click(Layout.quitButtonHitbox);
            Assert.IsType<Home>(GameHost.CurrentRoom());
        });
    }
}
