/*
 * Handles the tutorial player's drop step after a hand card has been picked up. For the current
 * lesson it lists at most one scripted target for the dragged card, plus a PlayOnIllegalZone
 * option, and it deselects every top card in both players' biotopes. The scripted targets are the
 * right drop zone of either player, the player's own left drop zone, or an overlay on a fixed pile
 * index. Drawing shows the lesson scroll and frames the hitbox of each listed option.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local;

class TutorialDropController : DropController
{
    /// <summary>
    /// These three fields repeat what the constructor receives, so ListOptions can pass the dragged
    /// card and previousController unchanged into every option it creates.
    /// </summary>
    TutorialLesson currentLesson;
    Card draggingCard;
    DragController previousController;
    
    /// <summary>
    /// Drop controller of the tutorial.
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
    /// <param name="draggingCard">
    /// The card the player has played.
    /// </param>
    /// 
    /// <param name="previousController">
    /// The controller only operating between dragging cards from the hand.
    /// </param>
    /// 
    /// <param name="currentLesson">
    /// The current lesson the player is at.
    /// </param>
    /// 
    /// <seealso cref ="TutorialUser"/>
    /// <seealso cref="Controller.Controllers.GameControllers.Bot.AIController"/>
    /// <seealso cref="TutorialDragController"/>
    /// <seealso cref="TutorialLesson"/>
    internal TutorialDropController(TutorialUser player, Card draggingCard, DragController previousController, TutorialLesson currentLesson)
    : base(player, draggingCard, previousController)
    {
        this.currentLesson = currentLesson;
        this.draggingCard = draggingCard;
        this.previousController = previousController;
    }
    
    internal override void Update()
    {
        // After the base update, the top card of every pile in player 2's biotope and then player
        // 1's is deselected, so no board card stays highlighted while dropping.
        base.Update();
        var biotope = Game1.GetPlayer2().GetBiotope();
        for(int i = 0; i < biotope.PileCount(); i++){
            biotope.GetTopCardAt(i).SetIsSelectable(false);
        }
        biotope = Game1.GetPlayer1().GetBiotope();
        for(int i = 0; i < biotope.PileCount(); i++){
            biotope.GetTopCardAt(i).SetIsSelectable(false);
        }
    }
    
    internal override List<Option> ListOptions()
    {
        var options = new List<Option>();
        switch (currentLesson) {
            
            // In lessons that build up the player's own row, the card goes to the player's right
            // drop zone.
            case TutorialLesson.emptyYourHand:
            case TutorialLesson.noRedNextToYellow:
            case TutorialLesson.biotopeCollapse:
                options.Add(new PlayOnYourRight(Layout.GetRightDropZonefor(player), 
                                                previousController,
                                                player,
                                                draggingCard));
                break;
            // In these lessons the card goes to the opponent's right drop zone.
            case TutorialLesson.exchangeValue:
            case TutorialLesson.haveRivalsSitOut:
                options.Add(new PlayOnOppRight(Layout.GetRightDropZonefor(Game1.OpponentOf(player)), 
                                               previousController,
                                               player,
                                               draggingCard));
                break;
            case TutorialLesson.overlayingMayGrant:
                // FieldCrickets overlays the opponent's pile 2. Any other card overlays pile 0,
                // the pile whose top card the drag controller's CanPass checks in this lesson.
                if(draggingCard is FieldCrickets){
                    options.Add(new OverlayOption(Layout.GetOnBoardHitboxFor(Game1.OpponentOf(player).GetBiotope().GetTopCardAt(2)), 
                                                  previousController,
                                                  player,
                                                  Game1.OpponentOf(player),
                                                  draggingCard,
                                                  2));
                } else {
                    options.Add(new OverlayOption(Layout.GetOnBoardHitboxFor(Game1.OpponentOf(player).GetBiotope().GetTopCardAt(0)), 
                                                  previousController,
                                                  player,
                                                  Game1.OpponentOf(player),
                                                  draggingCard,
                                                  0));
                }
                break;
            case TutorialLesson.beingRestricted:
                // VenusFlyTrap_ overlays the player's own pile 3, RedPoppy and LeatherbackBeetle
                // go to the left, and any other card, such as the CarpenterAnts, goes to the
                // right.
                if(draggingCard is VenusFlyTrap_){
                    options.Add(new OverlayOption(Layout.GetOnBoardHitboxFor(player.GetBiotope().GetTopCardAt(3)), 
                                                  previousController,
                                                  player,
                                                  player,
                                                  draggingCard,
                                                  3));
                } else if (draggingCard is RedPoppy || draggingCard is LeatherbackBeetle){
                    options.Add(new PlayOnYourLeft(Layout.GetLeftDropZonefor(player), 
                                                 previousController,
                                                 player,
                                                 draggingCard));
                } else {
                    options.Add(new PlayOnYourRight(Layout.GetRightDropZonefor(player), 
                                                    previousController,
                                                    player,
                                                    draggingCard));
                }
                break;
            default:
                break;
        }
        // Added in every lesson after the scripted target, so even a lesson without a target lists
        // one option.
        options.Add(new PlayOnIllegalZone(previousController,
                                          player,
                                          draggingCard));
        return options;
    }
    
    internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch spriteBatch){
        spriteBatch.Draw(Resources.scroll, Layout.lessonBackground, Color.White);
        spriteBatch.Draw(Resources.eldrinsFace, Layout.lessonBackground, Color.White);
        spriteBatch.Draw(Resources.lessons[(int)currentLesson], Layout.lessonBackground, Color.White);
        DrawBiotopeCountsForWith(player, spriteBatch);
        TryShowingPileWith(spriteBatch);
        TryShowingDeckCountWith(spriteBatch);
        DrawDropZonesForWith(player, spriteBatch);
        TryDrawingDraggingCardWith(spriteBatch);
    }
    
    protected override void DrawDropZonesForWith(Player player, SpriteBatch spriteBatch)
    {
        // Calls ListOptions again, so a new option list is built for every draw, and each option's
        // drawing hitbox gets a frame.
        foreach(var option in ListOptions()){
            spriteBatch.Draw(Resources.hitboxFrame, option.HitboxForDrawing(), Color.White);
        }
    }
}
