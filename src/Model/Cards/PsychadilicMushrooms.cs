/*
 * Defines a green mushroom-typed card whose play handler is empty, so playing it triggers no
 * effect of its own.
 */
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class PsychadilicMushrooms : Card
    {
        /// <summary>
        /// Passes its fixed name, mushroom type, green border, artwork and rarity to the base
        /// constructor.
        /// </summary>
        public PsychadilicMushrooms()
            : base("PsychadilicMushrooms", Cardtype.mushroom, 3, CardBorder.green, Resources.commonBee, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
