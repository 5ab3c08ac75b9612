using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controllers.Options;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Insectopia.Tests;

/// <summary>
/// Runs the real Game1 (under Xvfb) on one thread of its own, so that its LoadContent fills Resources,
/// and runs each test's body on that thread. Starts the backend stand-in on a free port for the tests that log in.
/// </summary>
static class GameHost
{
    static readonly BlockingCollection<Action> work = new();
    static Game1 game;
    internal static string Backend;
    internal static Room StartRoom;

    static GameHost()
    {
        // The port is found by binding a listener to port 0 and reading back the port it was
        // given.
        int port = FreePort();
        Backend = "http://127.0.0.1:" + port + "/";
        Environment.SetEnvironmentVariable("INSECTOPIA_BACKEND_URL", Backend);
        string server = Path.Combine(RepoRoot(), "stubs", "backend", "server.py");
        var stub = Process.Start(new ProcessStartInfo("python3", $"\"{server}\" --port {port} -q") { UseShellExecute = false });
        AppDomain.CurrentDomain.ProcessExit += (_, _) => stub.Kill();
        WaitForPort(port);
        // Relative paths such as "decks/" resolve against the build output directory.
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        new Thread(() =>
        {
            // With a fixed time step off, each RunOneFrame updates at once instead of waiting out
            // the fixed step.
            game = new Game1() { IsFixedTimeStep = false };
            // The first frame loads content and the opening room, which is recorded as StartRoom.
            game.RunOneFrame();
            StartRoom = CurrentRoom();
            // Bodies run one at a time, in the order they were queued. The thread is a background
            // thread so that it does not keep the process alive.
            foreach (Action action in work.GetConsumingEnumerable()) action();
        }) { IsBackground = true }.Start();
    }

    /// Runs the body on the game's thread and rethrows what it threw.
    internal static void Run(Action body)
    {
        Exception failure = null;
        using var done = new ManualResetEventSlim();
        // done is set in finally, so Wait returns even when the body throws.
        work.Add(() => { try { body(); } catch (Exception e) { failure = e; } finally { done.Set(); } });
        done.Wait();
        // The original exception is kept as InnerException, so its stack trace survives.
        if (failure != null) throw new Exception(failure.Message, failure);
    }

    /// One Update and Draw of the game, as a frame of the running program.
    internal static void Frame() => game.RunOneFrame();

    /// <summary>
    /// This throws if the current controller is not a GameController.
    /// </summary>
    internal static List<Option> Options() => ((GameController)Game1.CurrentController()).ListOptions();

    /// Performs the option a click on the centre of the hitbox selects, as GameController.TrySelectingOption does.
    internal static void Click(Rectangle hitbox) => Options().FirstOrDefault(o => o.HitboxContains(hitbox.Center))?.Perform();

    /// Logs in as the account of the stand-in without passing the login screen.
    internal static Account UseAccount(string user)
    {
        Login.loginCredentials = new LoginCredentials { Username = user, Password = user + "1" };
        return Home.userAccount = REST.GETaccount(user, user + "1");
    }

    internal static Room CurrentRoom() =>
        (Room)typeof(Game1).GetField("room", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    static string RepoRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
        return dir.FullName;
    }

    internal static int FreePort()
    {
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static void WaitForPort(int port)
    {
        // 100 tries, 100 ms apart, give roughly 10 seconds.
        for (int i = 0; i < 100; i++)
        {
            try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Dispose(); return; }
            catch { Thread.Sleep(100); }
        }
        throw new Exception("backend stand-in did not start");
    }
}
