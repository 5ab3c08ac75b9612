using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Controllers.Options;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Insectopia.View.Animations;
using Insectopia.View.Effects;

namespace Insectopia.Controller.Controllers.GameControllers.Bot;

class AIController : DragController
{
    Card draggingCard;
    
    /// <summary>
    /// AI controller managing the AI players of the game.
    /// 
    /// The AI can take random legitimate actions at any time,
    /// this is determined with a List of Options that she can take.
    /// </summary>
    /// 
    /// <param name="AI">
    /// The AI player.
    /// </param>
    /// 
    /// <param name="draggingCard">
    /// The card the AI currently plays, may be null.
    /// </param>
    /// 
    /// <seealso cref ="DragController"/>
    /// <seealso cref="Controllers.Options.DragCard"/>
    /// <seealso cref="Controllers.Options.PassTurn"/>
    /// <seealso cref="Controllers.Options.OverlayOption"/>
    public AIController(Player AI, Card draggingCard) : base(AI)
    {
        this.draggingCard = draggingCard;
    }
    
    internal override void Update()
    {
        // No action is taken while an animation or card effect is still showing, so each AI step
        // is visible before the next one.
        if(Animation.IsUpdating() || CardGameEffect.IsRendering()){return;}
        var nextOptions = new List<Option>();   
        // Equilibrium options are checked first; if any exist, they are the only candidates and
        // the branches below are skipped.
        var cashInController = new DropController(player, null, this);
        cashInController.TryAddingEquilibriumOptionsTo(nextOptions);
        
        if(nextOptions.Count == 0){
            if(draggingCard == null){
                nextOptions.AddRange(ListOptions());
                if(nextOptions.Count == 1) /*Can only pass*/{
                    // If the AI passes while it is not out of actions, every card in its hand is
                    // marked as having a known color.
                    if(AIstillHadActions()){
                        for(int i = 0; i < player.HandSize(); i++){
                            player.GetHand().CardAt(i).SetIsKnownColor(true);
                        }
                    }
                    new PassTurn(player).Perform();
                    return;
                }
            } else {
                var localDropController = new DropController(player, draggingCard, new AIController(player, null));
                // With cards left in hand, drops on its own biotope are preferred and the rival's
                // are a fallback; with an empty hand the order is reversed.
                if(player.GetHand().Count() > 0){
                    nextOptions.AddRange(localDropController.ListOwnBiotopeDropOptions());
                    if(nextOptions.Count == 0)
                        nextOptions.AddRange(localDropController.ListRivalBiotopeDropOptions());
                } else {
                    nextOptions.AddRange(localDropController.ListRivalBiotopeDropOptions());
                    if(nextOptions.Count == 0)
                        nextOptions.AddRange(localDropController.ListOwnBiotopeDropOptions());
                }
            }
        }
        RNG.RandomFrom(nextOptions).Perform();
    }
    
    /// <summary>
    /// A missing restriction counts as still having actions; only an OutOfActions restriction
    /// returns false.
    /// </summary>
    bool AIstillHadActions() {
        var playRestriction = player.GetPlayRestriction();
        if(playRestriction == null){
            return true;
        }
        if(playRestriction is OutOfActions) {
            return false;
        }
        return true;
    }
}
