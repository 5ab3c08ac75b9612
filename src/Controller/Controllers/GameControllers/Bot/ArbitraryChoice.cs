using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Players;
using Insectopia.View.Animations;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Bot;

//Selections thought of as abstract by the Model are concrete by the view
//and the controller. This class models arbitrary choices between different
//Controllers, given an "indecisive" AI.
class ArbitraryChoice : GameController
{
    /// <summary>
    /// Controller whose options the AI picks from at random.
    /// </summary>
    GameController toOperate;

    public ArbitraryChoice(AI ai, GameController toOperate) : base(ai)
    {
        this.toOperate = toOperate;
    }
    
    /// <summary>
    /// Each update performs one random option of the wrapped controller, once nothing is left
    /// showing.
    /// </summary>
    internal override void Update()
    {
        if(Animation.IsUpdating() || CardGameEffect.IsRendering()){return;} /*Still showing stuff*/
        //ListOptions returns all options the AI has in the current interaction
        RNG.RandomFrom(ListOptions()).Perform(); //will make choice between them
    }
    
    internal override List<Option> ListOptions()
    {
        return toOperate.ListOptions();
    }
    
    /// <summary>
    /// Passing is never offered, so the choice cannot be skipped.
    /// </summary>
    internal override bool CanPass()
    {
        return false;
    }
    
    /// <summary>
    /// Nothing is drawn over or under biotopes, even if the wrapped controller would draw there.
    /// </summary>
    internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch){}
    internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch){}
}
