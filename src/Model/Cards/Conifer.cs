/*
 * Green card worth 2 with rarity E whose only behaviour is the XmasTime keyword added in its
 * constructor; playing it does nothing.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Conifer : Card
    {
        public Conifer() : base("Conifer", Cardtype.none, 2, CardBorder.green, Resources.commonBee, Rarity.E)
        {
            keywords.Add(Keyword.XmasTime);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {

        }
    }
}
