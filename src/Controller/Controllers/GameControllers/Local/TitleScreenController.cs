/*
 * Title screen for player 1 offering login, exit, a match against the AI and the tutorial. Passing
 * is never allowed, and nothing is drawn over or under biotopes.
 */
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local;

class TitleScreenController : ReleaseController
{
    public TitleScreenController() : base(Game1.GetPlayer1())
    {
    }
    
    internal override List<Option> ListOptions()
    {
        // Two random starter decks are drawn and shuffled on every ListOptions call, so the decks
        // handed to PlayVsAI change each time the list is rebuilt.
        var playerDeck = Collection.GetRandomStarterDeck().ToCardList();
        var aiDeck = Collection.GetRandomStarterDeck().ToCardList();
        RNG.Shuffle(playerDeck);
        RNG.Shuffle(aiDeck);
        return new List<Option>() 
            { 
                new GoToLogin(),
                new Exit(Layout.quitButtonHitbox),
                new PlayVsAI(playerDeck, aiDeck, Layout.DemoPvAIHitbox),
                new StartTutorial()
            };
    }
    
    internal override bool CanPass()
    {
        return false;
    }
    
    internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch){}
    internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch){}
}
