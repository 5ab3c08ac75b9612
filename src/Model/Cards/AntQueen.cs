/*
 * Yellow ant card worth 3 that does nothing when played; what it adds lies in its Colony keyword
 * and the static threshold below.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class AntQueen : Card
    {
        /// <summary>
        /// Static and not readonly, so one value, 5, is shared by every instance and can be
        /// reassigned at runtime.
        /// </summary>
        public static int adjacentYellowsNeededForColony = 5;

        public AntQueen() : base("AntQueen", Cardtype.ant, 3, CardBorder.yellow, Resources.antQueen, Rarity.E)
        {
            keywords.Add(Keyword.Colony);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {

        }
    }
}
