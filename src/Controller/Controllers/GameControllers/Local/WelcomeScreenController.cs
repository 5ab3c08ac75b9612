/*
 * Welcome screen for player 1 whose only option collects a reward of 10 through the present
 * button. The screen cannot be passed and draws nothing over or under biotopes.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local;

class WelcomeScreenController : ReleaseController
{
    public WelcomeScreenController() : base(Game1.GetPlayer1())
    {
    }
    
    internal override List<Option> ListOptions()
    {
        // A new option object is built on every call.
        return new List<Option>() 
            { 
                new CollectReward(Layout.presentButtonHitbox, 10)
            };
    }
    
    internal override bool CanPass()
    {
        return false;
    }
    
    internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch){}
    internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch){}
}
