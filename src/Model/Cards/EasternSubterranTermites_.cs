/*
 * Defines a yellow-bordered card with no card type whose play handler is empty, so playing it
 * queues no effect of its own.
 */
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class EasternSubterranTermites_ : Card
    {
        /// <summary>
        /// Passes the card's fixed name, type, border, artwork and rarity to the base constructor.
        /// </summary>
        public EasternSubterranTermites_()
            : base("EasternSubterranTermites_", Cardtype.none, 2, CardBorder.yellow, Resources.termites_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {

        }
    }
}
