/*
 * Shop screen: it draws the background, a done button, two closed chests with their price-tag
 * textures and a super-deal panel, and hands input to a ShopController on entry.
 */
using Insectopia.Controller.Controllers;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.View;

namespace Insectopia.View.Rooms
{
    internal class ShopRoom : Room
    {

        /// <summary>
        /// Apart from the background, each texture is stretched into its Layout rectangle.
        /// </summary>
        internal override void DrawWith(SpriteBatch spriteBatch)
        {
            DrawAtWith(Resources.shopScreen, new(0, 0), spriteBatch);
            DrawInWith(Resources.doneButton, Layout.shopDoneButtonHitbox, spriteBatch);
            DrawInWith(Resources.chestClosed, Layout.chestx1hitbox, spriteBatch);
            DrawInWith(Resources.chestClosed, Layout.chestx5hitbox, spriteBatch);
            DrawInWith(Resources.priceTag100, Layout.priceTag100hitbox, spriteBatch);
            DrawInWith(Resources.priceTag500, Layout.priceTag500hitbox, spriteBatch);

            DrawInWith(Resources.superDeal, Layout.superDealHitbox, spriteBatch);


        }

        internal override void OnEnter()
        {
            SetControllerTo(new ShopController());
        }

    }
}
