/*
 * Plays the tutorial as a user would. It starts from the Title room through the StartTutorial
 * option and performs options by their index in the current controller's list. After each step it
 * runs frames, with the animation and effect queues emptied, until Eldrin's controller hands
 * control back. Reflection reads the controller's private lesson and the static visual queues. The
 * tests cover a full run through every lesson, what emptyYourHand allows, quitting on release, and
 * in which lessons an equilibrium counts.
 */
using System.Collections;
using System.Reflection;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.Bot;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Insectopia.Tests;

public class TutorialTests
{
    static GameController Controller() => (GameController)Game1.CurrentController();

    /// <summary>
    /// Reads the private currentLesson field through the controller's runtime type, so only
    /// controllers that declare that field can be passed.
    /// </summary>
    static TutorialLesson LessonOf(GameController controller) => (TutorialLesson)controller.GetType()
        .GetField("currentLesson", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);

    /// Empties the animation and effect queues: they only move pictures, and Eldrin waits for them.
    static void ClearVisuals()
    {
        // Both queues are static lists, cleared through IList.
        foreach (var (type, field) in new[] { (typeof(Insectopia.View.Animations.Animation), "animations"),
            (typeof(Insectopia.View.Effects.CardGameEffect), "currentEffects") })
            ((IList)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
    }

    /// Runs frames until the user may act.
    static void Settle()
    {
        // Runs at most 100 frames and returns as soon as EldrinController no longer has control;
        // if Eldrin still has it after that, Settle returns anyway and the next assertion shows
        // it.
        for (int frame = 0; frame < 100; frame++)
        {
            ClearVisuals();
            GameHost.Frame();
            if (Game1.CurrentController() is not EldrinController) return;
        }
    }

    static void StartTutorialFromTheTitle()
    {
        // Clears visuals left by earlier tests before switching to the Title room.
        ClearVisuals();
        Game1.SetRoomTo(new Title());
        GameHost.Frame();
        List<Option> options = Controller().ListOptions();
        Controller().PerformOutOf(options.FindIndex(o => o is StartTutorial), options);
        Settle();
    }

    static void Perform(Option option)
    {
        List<Option> options = Controller().ListOptions();
        // Options are listed afresh each time, so the given option is found by its type and drawn
        // hitbox rather than by reference.
        Controller().PerformOutOf(options.FindIndex(o => o.GetType() == option.GetType()
            && o.HitboxForDrawing() == option.HitboxForDrawing()), options);
        Settle();
    }

    /// The move a lesson asks for: the one option that is neither quitting nor dropping a card anywhere else.
    static Option AskedMove() => Controller().ListOptions().First(o => o is not GoToTitle and not PlayOnIllegalZone);

    [Fact]
    public void TutorialIsPlayedFromTheTitleThroughEveryLessonToTheEnd()
    {
        GameHost.Run(() =>
        {
            (Login.loginCredentials, Home.userAccount) = (null, null);
            StartTutorialFromTheTitle();
            Assert.IsType<Battle>(GameHost.CurrentRoom());
            Assert.IsType<TutorialUser>(Game1.GetPlayer1());
            Assert.IsType<Eldrin>(Game1.GetPlayer2());

            var lessons = new List<TutorialLesson>();
            for (int move = 0; move < 100; move++)
            {
                GameController controller = Controller();
                Assert.Same(Game1.GetPlayer1(), controller.GetPlayer());
                if (controller is TutorialDragController)
                {
                    TutorialLesson lesson = LessonOf(controller);
                    // A lesson is recorded only when it differs from the last one, so the list
                    // holds each lesson once in the order reached and can be compared with the
                    // enum's declared order.
                    if (lessons.LastOrDefault() != lesson || lessons.Count == 0) lessons.Add(lesson);
                    if (lesson == TutorialLesson.youWin) break;
                }
                // Performs the asked move every time round, so the 100-move cap bounds the whole
                // tutorial.
                Perform(AskedMove());
            }

            Assert.Equal(Enum.GetValues<TutorialLesson>(), lessons);
            Option end = AskedMove();
            Assert.IsType<PassTurn>(end);
            // The last step is a pass drawn on the next-lesson button, taken with an empty deck,
            // and it leads to the post-game room.
            Assert.Equal(Layout.nextLessonButtonHitbox, end.HitboxForDrawing());
            Assert.Equal(0, Game1.GetPlayer1().DeckCount());
            Perform(end);
            Assert.IsType<PostGame>(GameHost.CurrentRoom());
            Controller().ListOptions().OfType<GoToTitle>().Single().Perform();
            Assert.IsType<Title>(GameHost.CurrentRoom());
        });
    }

    [Fact]
    public void EmptyYourHandOffersOnlyTheAskedCardAndSpotAndADropElsewhereReturnsIt()
    {
        GameHost.Run(() =>
        {
            StartTutorialFromTheTitle();
            // Three asked moves reach the emptyYourHand lesson, in which passing is not allowed.
            for (int i = 0; i < 3; i++) Perform(AskedMove());
            Assert.Equal(TutorialLesson.emptyYourHand, LessonOf(Controller()));
            Assert.False(Controller().CanPass());

            DragCard drag = Assert.Single(Controller().ListOptions().OfType<DragCard>());
            Assert.Equal(Layout.GetHandCardHitbox(Game1.GetPlayer1(), 0), drag.HitboxForDrawing());
            Assert.IsType<CarderBee>(Game1.GetPlayer1().GetHand().CardAt(0));
            Perform(drag);
            Assert.IsType<TutorialDropController>(Controller());
            // While a card is dragged, the only drops offered are the asked spot and a drop
            // anywhere else.
            Assert.Equal(new[] { typeof(PlayOnYourRight), typeof(PlayOnIllegalZone) },
                Controller().ListOptions().Select(o => o.GetType()));

            // A drop elsewhere returns the card: there are no piles, the hand still holds three
            // cards, and the lesson stays the same.
            Perform(Controller().ListOptions().OfType<PlayOnIllegalZone>().Single());
            Assert.Equal(0, Game1.GetPlayer1().GetBiotope().PileCount());
            Assert.Equal(3, Game1.GetPlayer1().HandSize());
            Assert.Equal(TutorialLesson.emptyYourHand, LessonOf(Controller()));

            // A drag of the asked card followed by its drop on the asked spot puts the CarderBee
            // on the board.
            Perform(AskedMove());
            Perform(AskedMove());
            Assert.IsType<CarderBee>(Assert.Single(Game1.GetPlayer1().ListBoardCards()));
        });
    }

    [Fact]
    public void QuitGoesBackToTheTitleOnReleaseNotOnPress()
    {
        GameHost.Run(() =>
        {
            StartTutorialFromTheTitle();
            // Moves the pointer onto the quit button and checks that the game reads it there
            // before pressing.
            Mouse.SetPosition(Layout.quitButtonHitbox.Center.X, Layout.quitButtonHitbox.Center.Y);
            Assert.Equal(Layout.quitButtonHitbox.Center, Mouse.GetState().Position);
            var controller = (TutorialDragController)Controller();
            // Pressing alone must leave the Battle open; only the release returns to the Title
            // room.
            controller.OnLeftPress();
            Assert.IsType<Battle>(GameHost.CurrentRoom());
            controller.OnLeftRelease();
            Assert.IsType<Title>(GameHost.CurrentRoom());
            Assert.IsType<TitleScreenController>(Game1.CurrentController());
        });
    }

    /// <summary>
    /// The lesson is passed as its enum value, and the user advances that many times from the first
    /// lesson.
    /// </summary>
    [Theory]
    [InlineData((int)TutorialLesson.beingRestricted, true)]
    [InlineData((int)TutorialLesson.manageToHave, false)]
    public void AnEquilibriumCountsOnlyInTheLessonsAboutIt(int lesson, bool counts)
    {
        GameHost.Run(() =>
        {
            var user = new TutorialUser();
            // These seven cards give pile 0 an equilibrium in either lesson; only the lesson
            // decides whether HasEquilibrium counts it.
            foreach (Card card in new Card[] { new GreenLaceWing(), new PerennialRyegrass(), new WoodlandFern(),
                         new VenusFlyTrap_(), new CarpenterAnts(), new CarpenterAnts(), new HouseMosquito() })
                user.GetBiotope().Add(card);
            ClearVisuals();
            for (int i = 0; i < lesson; i++) user.NextLesson();
            Assert.True(user.HasEquilibriumAt(0));
            Assert.Equal(counts, user.HasEquilibrium());
        });
    }
}
