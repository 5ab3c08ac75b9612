/*
 * Plays a full demo battle against the AI by stepping GameHost frames. Whenever the user's own
 * controller is active, it performs a picked option through PerformOutOf just as a click would.
 * Pick prefers dragging a card, then playing, then passing, and otherwise takes any option other
 * than the excluded ones.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View.Rooms;
using Xunit;

namespace Insectopia.Tests;

public class BattleTests
{
    /// Plays the user's side as a player would: play a card where it may go, else pass.
    internal static void PlayUntil(Func<bool> done, int maxFrames = 30000)
    {
        // Stops once done is true or after maxFrames; the assert below fails if done never became
        // true.
        for (int frame = 0; frame < maxFrames && !done(); frame++)
        {
            GameHost.Frame();
            // Acts only for player 1's controller, and never while a RandomChooser or
            // PostGameController is active.
            if (Game1.CurrentController() is GameController controller && controller.GetPlayer() == Game1.GetPlayer1()
                && controller is not RandomChooser && controller is not PostGameController)
            {
                List<Option> options = controller.ListOptions();
                Option pick = Pick(options);
                // Going through PerformOutOf by index takes the same path as a click.
                if (pick != null) controller.PerformOutOf(options.IndexOf(pick), options);
            }
        }
        Assert.True(done(), "the battle did not get there");
    }

    /// <summary>
    /// Returns null when only excluded options remain, and the frame then passes without a move.
    /// </summary>
    internal static Option Pick(List<Option> options) =>
        options.FirstOrDefault(o => o is DragCard) ?? options.FirstOrDefault(o => o is PlayOption)
        ?? options.FirstOrDefault(o => o is PassTurn)
        ?? options.FirstOrDefault(o => o is not (ConsiderConcedingOption or NextTipp or PreviousTipp or WhiffRelease or PlayOnIllegalZone));

    [Fact]
    public void DemoBattleAgainstTheAIIsPlayedToThePostGameScreenAndBackToTheTitle()
    {
        GameHost.Run(() =>
        {
            // Clearing the credentials and the account starts the test logged out.
            Login.loginCredentials = null;
            Home.userAccount = null;
            Game1.SetRoomTo(new Title());
            GameHost.Frame();
            var title = (GameController)Game1.CurrentController();
            List<Option> titleOptions = title.ListOptions();
            titleOptions.OfType<PlayVsAI>().Single().Perform();
            Assert.IsType<Battle>(GameHost.CurrentRoom());
            Assert.IsType<AI>(Game1.GetPlayer2());

            PlayUntil(() => GameHost.CurrentRoom() is PostGame);

            var postGame = (GameController)Game1.CurrentController();
            postGame.ListOptions().OfType<GoToTitle>().Single().Perform();
            Assert.IsType<Title>(GameHost.CurrentRoom());
        });
    }
}
