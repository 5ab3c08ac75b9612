/*
 * Red ant card worth 3 with no keywords and an empty play effect. As a red card, Card.CanDevour
 * lets it devour any non-null, non-green prey that lacks Ironshell.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class BlackGardenAnts : Card
    {
        public BlackGardenAnts() : base("BlackGardenAnts", Cardtype.ant, 3, CardBorder.red, Resources.blackAnts, Rarity.C2)
        {

        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {

        }
    }
}
