/*
 * Drives an AI player through the devour phase by handing the work to a DevourController built for
 * the same AI. On each Update, once nothing is still being animated or rendered, it either ends
 * the phase with player.AfterDevourPhase when the DevourController allows passing, or performs one
 * option picked at random from that controller's list. Drawing and option listing are forwarded to
 * the same controller, and mouse input is ignored.
 */
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View.Animations;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Bot;

class AIdevouring : GameController
{
    DevourController devourController;
    
    public AIdevouring(AI ai) : base (ai)
    {
        devourController = new DevourController(ai);
    }
    
    internal override void Update()
    {
        if (Animation.IsUpdating() || CardGameEffect.IsRendering()) {return;}
        if(CanPass()){
            player.AfterDevourPhase();
        } else {
            // Reached only when passing is refused, so the random pick draws from the
            // DevourController's current options.
            RNG.RandomFrom(ListOptions()).Perform();
        }
    }
    
    internal override bool CanPass()
    {
        return devourController.CanPass();
    }
    
    internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch spriteBatch)
    {
        devourController.DrawOverBiotopeOfWith(player, spriteBatch);
    }
    
    internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch spriteBatch)
    {
        devourController.DrawUnderBiotopeOfWith(player, spriteBatch);
    }
    
    internal override void OnLeftHold(){}
    internal override void OnLeftPress(){}
    
    internal override List<Option> ListOptions()
    {
        return devourController.ListOptions();
    }
    
    internal override void OnLeftRelease(){}
}
