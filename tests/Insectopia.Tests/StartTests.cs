/*
 * Checks that GameHost's start-up loaded content and opened on the Title room, and that reopening
 * the title gives control to TitleScreenController after one frame.
 */
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.View;
using Insectopia.View.Rooms;
using Xunit;

namespace Insectopia.Tests;

public class StartTests
{
    [Fact]
    public void GameLoadsItsContentAndOpensOnTheTitleScreen()
    {
        GameHost.Run(() =>
        {
            Assert.NotNull(Resources.lessons[25]);
            Assert.NotNull(Resources.giantfont);
            Assert.IsType<Title>(GameHost.StartRoom);
            Game1.SetRoomTo(new Title());
            GameHost.Frame();
            Assert.IsType<TitleScreenController>(Game1.CurrentController());
        });
    }
}
