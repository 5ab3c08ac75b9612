/*
 * Defines a yellow bug card with the Ironshell keyword and an empty play handler. Its only
 * gameplay difference from a plain card comes from the keyword, which the ambush check tests.
 */
using Insectopia.Controller.Controllers;
using Insectopia.Model;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Model.Cards
{
    class IroncladBeetle_ : Card
    {
        public IroncladBeetle_()
            : base("IroncladBeetle_", Cardtype.bug, 2, CardBorder.yellow, Resources.ironcladBeetle_, Rarity.U)
        {
            // Ironshell makes an underground ambush reveal and refuse this card.
            keywords.Add(Keyword.Ironshell);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }
    }
}
