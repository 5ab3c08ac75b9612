/*
 * Runs the tutorial player's turn between card drags. The current lesson decides which hand cards
 * may be played, which options are offered, whether the turn may be passed and what the lesson
 * scroll shows. Update marks playable cards as selectable and moves to the next lesson once the
 * board reaches the state that lesson scripts. NextLesson advances both this controller's lesson
 * and the TutorialUser's, so the two stay in step. ListOptions, CanBePlayed and CanPass switch on
 * the same lesson value, and the Option helpers offer one scripted card or fall back to passing.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Animations;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local;

class TutorialDragController : DragController
{
    /// <summary>
    /// NextLesson increments this by one, so lessons advance in the enum's declaration order. Its
    /// integer value also indexes Resources.lessons when drawing.
    /// </summary>
    TutorialLesson currentLesson;
    
    /// <summary>
    /// Dragging Controller of the tutorial.
    /// To play nice with matchmaking and stay strict to implementing 
    /// code functionality at the right place in the MVC architecture,
    /// another Player type is introduced: the tutorial user, which
    /// calls function on the controllers to connect model code to the game.
    /// </summary>
    /// 
    /// <param name="player">
    /// The player the tutorial is operating on.
    /// </param>
    /// 
    /// <param name="lesson">
    /// The current lesson the player is at.
    /// </param>
    /// 
    /// <seealso cref ="TutorialUser"/>
    /// <seealso cref="Controller.Controllers.GameControllers.Bot.AIController"/>
    /// <seealso cref="TutorialDropController"/>
    /// <seealso cref="TutorialLesson"/>
    public TutorialDragController(TutorialUser player, TutorialLesson lesson) : base(player)
    {
        currentLesson = lesson;
    }
    
    internal override void Update()
    {
        base.Update();
        // Only cards the lesson allows are highlighted, and only while this controller is the
        // active one. Once another controller takes over, every hand card is shown as not
        // selectable.
        for(int i = 0; i < player.HandSize(); i++){
            var card = player.GetHand().CardAt(i);
            if(CanBePlayed(card) && Game1.CurrentController() == this){
                card.SetIsSelectable(true);
            } else {
                card.SetIsSelectable(false);
            }
        }
        
        // These checks run one after another against the current value. If one advances the
        // lesson, the later checks in the same Update already see the new lesson.
        if(CanPass() && currentLesson == TutorialLesson.emptyYourHand){
            NextLesson();
        }
        // The scripted play in this lesson leaves the player's biotope with four piles, which ends
        // the lesson.
        if (currentLesson == TutorialLesson.noRedNextToYellow && player.GetBiotope().PileCount() == 4){
            NextLesson();
        }
        // beingRestricted ends when an equilibrium appears, and cashIn ends once it is gone again.
        if (currentLesson == TutorialLesson.beingRestricted && player.HasEquilibrium()){
            NextLesson();
        }
        if (currentLesson == TutorialLesson.cashIn && !player.HasEquilibrium()){
            NextLesson();
        }
        if (currentLesson == TutorialLesson.biotopeCollapse && player.GetBiotope().PileCount() == 6){
            NextLesson();
        }
        // While the player has a synthesis at pile 3, the top card of pile 4 is kept selectable.
        // When it is gone, pile 3's top card is deselected and the lesson advances, so this branch
        // fires NextLesson only once.
        if (currentLesson == TutorialLesson.synthesis){
            if(player.HasSynthesisAt(3)){
                player.GetBiotope().GetTopCardAt(4).SetIsSelectable(true);
            } else {
                player.GetBiotope().GetTopCardAt(3).SetIsSelectable(false);
                NextLesson();
            }
        }
    }
    
    internal override List<Option> ListOptions()
    {
        // The quit option is listed in every lesson, so the tutorial can always be left.
        var options = new List<Option> (){
                new GoToTitle(Layout.quitButtonHitbox)
            };
        
        switch (currentLesson) {
            // Reading-only lessons offer nothing but a button to move on.
            case TutorialLesson.greetings:
            case TutorialLesson.pepTalk:
            case TutorialLesson.cardAreWorthPoints:
            case TutorialLesson.inEitherBiotope:
            case TutorialLesson.lure:
            case TutorialLesson.demandYourself:
            case TutorialLesson.demandOnRival:
            case TutorialLesson.notFulfillingDemand:
            case TutorialLesson.overlay1:
            case TutorialLesson.devour:
            case TutorialLesson.manageToHave:
            case TutorialLesson.asLongAsEquilibrium:
            case TutorialLesson.unfulfilledDemand:
                options.Add(new NextLessonPlease(this));
                break;
            // A single playable card is offered at a time, chosen by EmptyYourStartingHandOptions.
            case TutorialLesson.emptyYourHand:
            case TutorialLesson.cardsInFrontOfYou:
                options.AddRange(EmptyYourStartingHandOptions());
                break;
            case TutorialLesson.exchangeValue:
                options.Add(ExchangeValueOption());
                break;
            case TutorialLesson.haveRivalsSitOut:
                options.Add(HaveRivalSitOutOption());
                break;
            case TutorialLesson.noRedNextToYellow:
                options.Add(RedNotNextToYellowOption());
                break;
            case TutorialLesson.overlayingMayGrant:
                options.Add(OverlayingOption());
                break;
            case TutorialLesson.beingRestricted:
            case TutorialLesson.biotopeCollapse:
                // Offers a drag only for the first hand card that CanBePlayed accepts, then stops.
                // If no card qualifies, only the quit option remains.
                for(int i = 0; i < player.HandSize(); i++){
                    var card = player.GetHand().CardAt(i);
                    if(CanBePlayed(card)){
                        options.Add(new DragCard(this, Layout.GetHandCardHitbox(player, i), player, card));
                        break;
                    }
                }
                break;
            case TutorialLesson.cashIn:
                // The cash-in button sits at a fixed offset from the on-board hitbox of pile 5's
                // top card.
                var equilibriumButtonPosition = Layout.GetOnBoardHitboxFor(player.GetBiotope().GetTopCardAt(5)).Location 
                    + Layout.equilibriumButtonOffset;
                options.Add(new CashInBiotope(this, new Rectangle(equilibriumButtonPosition, Layout.equilibriumButtonSize), 
                                              2));
                break;
            case TutorialLesson.woodenBoxes:
            case TutorialLesson.deckIsEmpty:
                options.Add(new PassTurn(player));
                break;
            case TutorialLesson.synthesis:
                // The synthesis option is bound to the hitbox of card 0 in pile 4 of the player's
                // biotope.
                options.Add(new Synthese(Layout.GetBiotopeCardHitbox(player, 4, 0), this,
                                         4));
                break;
            case TutorialLesson.youWin:
                // Here the pass belongs to the opponent and is placed on the next-lesson button's
                // hitbox.
                options.Add(new PassTurn(Game1.OpponentOf(player), Layout.nextLessonButtonHitbox));
                break;
            default:
                break;
        }
        return options;
    }
    
    /// <summary>
    /// Scans the hand from the last slot to the first and offers a drag only for the first card
    /// CanBePlayed accepts; an empty hand yields a pass instead. Example: with three cards in
    /// emptyYourHand only the CarderBee is accepted, wherever it sits.
    /// </summary>
    List<Option> EmptyYourStartingHandOptions()
    {
        var options = new List<Option>();
        var handSize = player.GetHand().Count();
        if(handSize == 0){
            options.Add(new PassTurn(player));
        } else {
            for(int i = handSize - 1; i >= 0; i--){
                var card = player.GetHand().CardAt(i);
                if(CanBePlayed(card)){
                    options.Add(new DragCard(this, Layout.GetHandCardHitbox(player, i), player, card));
                    break;
                }
            }
        }
        return options;
    }
    
    internal override void OnLeftPress()
    {
        // Presses select any option except the quit button, which is selected on release instead,
        // so quitting needs the button to be released over the button.
        if(!Layout.quitButtonHitbox.Contains(Cursor())){
            TrySelectingOption();
        }
    }
    
    internal override void OnLeftRelease()
    {
        if(Layout.quitButtonHitbox.Contains(Cursor())){
            TrySelectingOption();
        }
    }
    
    /// <summary>
    /// Both lesson counters move by one so they stay aligned. The cast relies on player being the
    /// TutorialUser given to the constructor.
    /// </summary>
    internal void NextLesson()
    {
        currentLesson += 1;
        ((TutorialUser)player).NextLesson();
    }
    
    internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch spriteBatch){
        spriteBatch.Draw(Resources.scroll, Layout.lessonBackground, Color.White);
        spriteBatch.Draw(Resources.eldrinsFace, Layout.lessonBackground, Color.White);
        // Lesson art is looked up by the lesson's integer value, so Resources.lessons needs one
        // entry per lesson, in enum order.
        spriteBatch.Draw(Resources.lessons[(int)currentLesson], Layout.lessonBackground, Color.White);
        // Only lessons that wait for the player to read draw a continue button. The art differs
        // between lessons, but all of them share nextLessonButtonHitbox.
        switch (currentLesson) {
            case TutorialLesson.greetings:
            case TutorialLesson.notFulfillingDemand:
            case TutorialLesson.overlay1:
            case TutorialLesson.asLongAsEquilibrium:
            case TutorialLesson.unfulfilledDemand:
            case TutorialLesson.youWin:
                spriteBatch.Draw(Resources.niceButton, Layout.nextLessonButtonHitbox, Color.White);
                break;
            case TutorialLesson.pepTalk:
            case TutorialLesson.cardAreWorthPoints:
            case TutorialLesson.inEitherBiotope:
            case TutorialLesson.lure:
            case TutorialLesson.demandYourself:
            case TutorialLesson.demandOnRival:
            case TutorialLesson.devour:
            case TutorialLesson.manageToHave:
                spriteBatch.Draw(Resources.gotItButton, Layout.nextLessonButtonHitbox, Color.White);
                break;
            default:
                break;
        }
        DrawBiotopeCountsForWith(player, spriteBatch);
        TryShowingPileWith(spriteBatch);
        TryShowingDeckCountWith(spriteBatch);
        // The pass button appears only once CanPass reports the lesson's scripted plays are done.
        if(CanPass()){
            spriteBatch.Draw(Resources.passTurnButton, Layout.passTurnButtonHitbox, Color.White);
        }
    }
    
    /// <summary>
    /// Decides from the lesson and the current hand size which card the script allows next, so the
    /// order of plays follows the hand counting down. Example in emptyYourHand: with 3 cards only
    /// CarderBee, with 2 only PerennialRyegrass, with 1 whatever is left, and any other size allows
    /// nothing. Lessons not listed allow no card at all.
    /// </summary>
    bool CanBePlayed(Card handCard)
    {
        int handCardCount = player.HandSize();
        switch(currentLesson){
            case TutorialLesson.emptyYourHand:
                switch(handCardCount){
                    case 3:
                        return handCard is CarderBee;
                    case 2:
                        return handCard is PerennialRyegrass;
                    case 1:
                        return true;
                    default:
                        return false;
                }
            case TutorialLesson.exchangeValue:
                // Only the last remaining card may be played in this lesson.
                return handCardCount == 1;
            case TutorialLesson.haveRivalsSitOut:
                return handCard is CarderBee;
            case TutorialLesson.noRedNextToYellow:
                return handCard is LeatherbackBeetle;
            case TutorialLesson.overlayingMayGrant:
                // FieldCrickets is always playable, while ForestLeafCaterpillar becomes playable
                // only once no FieldCrickets remains in hand, so the crickets go first.
                if(handCard is FieldCrickets){
                    return true;
                } else if (handCard is ForestLeafCaterpillar){
                    for(int i = 0; i < player.HandSize(); i++){
                        if(player.GetHand().CardAt(i) is FieldCrickets){
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            case TutorialLesson.beingRestricted:
                // Script by hand size: 6 cards VenusFlyTrap_, 5 RedPoppy, 4 LeatherbackBeetle, 3
                // or 2 CarpenterAnts, and any card at any other size.
                switch(handCardCount){
                    case 6:
                        return handCard is VenusFlyTrap_;
                    case 5:
                        return handCard is RedPoppy;
                    case 4:
                        return handCard is LeatherbackBeetle;
                    case 3:
                    case 2:
                        return handCard is CarpenterAnts;
                    default:
                        return true;
                }
            case TutorialLesson.biotopeCollapse:
                // The last card is always playable; before that only PerennialRyegrass is.
                if(handCardCount == 1){
                    return true;
                }
                return handCard is PerennialRyegrass;
            default:
                return false;
        }
    }
    
    /// <summary>
    /// Passing is allowed once the lesson's scripted plays have left their mark on the board.
    /// Examples: three piles in the player's biotope for emptyYourHand, or the hand back at three
    /// cards for exchangeValue.
    /// </summary>
    internal override bool CanPass()
    {
        switch(currentLesson){
            case TutorialLesson.emptyYourHand:
            case TutorialLesson.cardsInFrontOfYou:
                return player.GetBiotope().PileCount() == 3;
            case TutorialLesson.exchangeValue:
                return player.HandSize() == 3;
            case TutorialLesson.haveRivalsSitOut:
                return Game1.OpponentOf(player).GetBiotope().PileCount() == 4;
            case TutorialLesson.overlayingMayGrant:
                // Passing opens once a ForestLeafCaterpillar tops pile 0 of player 2's biotope.
                return Game1.GetPlayer2().GetBiotope().GetTopCardAt(0) is ForestLeafCaterpillar;
            case TutorialLesson.woodenBoxes:
            case TutorialLesson.deckIsEmpty:
                return true;
            default:
                return false;
        }
    }
    
    Option ExchangeValueOption()
    {
        // With a single card left, that card is offered from hand slot 0; otherwise only passing
        // is offered.
        if(player.HandSize() == 1){
            return new DragCard(this, Layout.GetHandCardHitbox(player, 0), player, player.GetHand().CardAt(0));
        } else {
            return new PassTurn(player);
        }
    }
    
    Option HaveRivalSitOutOption()
    {
        // Looks for the CarderBee only while the hand holds exactly three cards, scanning slots 0
        // to 2; otherwise the turn is passed.
        if(player.HandSize() == 3){
            for(int i = 0; i < 3; i++){
                var card = player.GetHand().CardAt(i);
                if(card is CarderBee){
                    return new DragCard(this, Layout.GetHandCardHitbox(player, i), player, card);
                }
            }
        }
        return new PassTurn(player);
    }
    
    Option RedNotNextToYellowOption()
    {
        // Offers the first LeatherbackBeetle in hand, or a pass if there is none.
        for(int i = 0; i < player.HandSize(); i++){
            var card = player.GetHand().CardAt(i);
            if(card is LeatherbackBeetle){
                return new DragCard(this, Layout.GetHandCardHitbox(player, i), player, card);
            }
        }
        return new PassTurn(player);
    }
    
    /// <summary>
    /// Two passes over the hand give FieldCrickets priority over ForestLeafCaterpillar, the same
    /// order CanBePlayed enforces. With neither card in hand, passing is offered.
    /// </summary>
    Option OverlayingOption()
    {
        for(int i = 0; i < player.HandSize(); i++){
            var card = player.GetHand().CardAt(i);
            if(card is FieldCrickets){
                return new DragCard(this, Layout.GetHandCardHitbox(player, i), player, card);
            }
        }
        for(int i = 0; i < player.HandSize(); i++){
            var card = player.GetHand().CardAt(i);
            if(card is ForestLeafCaterpillar){
                return new DragCard(this, Layout.GetHandCardHitbox(player, i), player, card);
            }
        }
        return new PassTurn(player);
    }
}
