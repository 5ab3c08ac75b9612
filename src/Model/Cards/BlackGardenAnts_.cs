/*
 * Ant variant worth 2 with an empty play effect; its red border lets Card.CanDevour accept
 * non-green prey without Ironshell.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class BlackGardenAnts_ : Card
    {
        public BlackGardenAnts_() : base("BlackGardenAnts_", Cardtype.ant, 2, CardBorder.red, Resources.blackAnts_, Rarity.C)
        {
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
