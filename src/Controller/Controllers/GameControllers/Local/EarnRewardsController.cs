/*
 * Offers the choices on the rewards screen for player 1: a Back button, three chest slots to
 * collect progress rewards from, and page buttons. The page buttons depend on the page
 * EarnRewardsRoom currently shows. Passing is never allowed, and nothing is drawn over or under a
 * biotope.
 */
using System.Collections.Generic;
using Insectopia.Controller.Options;
using Insectopia.Controllers.Options;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Rooms;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    internal class EarnRewardsController : ReleaseController
    {
        public EarnRewardsController() : base(Game1.GetPlayer1())
        {
        }

        internal override List<Option> ListOptions()
        {
            // The back button and the three chest options are always present, each chest bound to
            // its own hitbox and ChestSlot.
            List<Option> list = new List<Option>()
            {
                new Back(Layout.doneButtonHitbox),
                new CollectRewardfromProgressTaskbar(Layout.chestsHitbox1, ChestSlot.leftChest),
                new CollectRewardfromProgressTaskbar(Layout.chestsHitbox2, ChestSlot.middleChest),
                new CollectRewardfromProgressTaskbar(Layout.chestsHitbox3, ChestSlot.rightChest),
            };

            // The next and previous buttons are only listed when the room reports a page in that
            // direction, so a single page shows neither.
            if (EarnRewardsRoom.IsNotOnLastPage())
            {
                list.Add(new NextPage(Layout.nextPageHitbox));
            }

            if (EarnRewardsRoom.IsNotOnFirstPage())
            {
                list.Add(new PreviousPage(Layout.previousPageHitbox));
            }

            return list;
        }

        internal override bool CanPass()
        {
            return false;
        }

        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch _spritebatch)
        {

        }
    }
}
