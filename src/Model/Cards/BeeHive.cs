/*
 * Green card worth 3 with rarity E whose only behaviour is the DefensiveSwarming keyword added in
 * its constructor; its play effect is empty.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class BeeHive : Card
    {
        public BeeHive() : base("BeeHive", Cardtype.none, 3, CardBorder.green, Resources.beeHive, Rarity.E)
        {
            keywords.Add(Keyword.DefensiveSwarming);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {

        }
    }
}
