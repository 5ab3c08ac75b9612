/*
 * Yellow overlay card worth 2 whose play effect is empty; its PlantDevourer keyword lets
 * Card.CanDevour accept green prey that lacks Ironshell.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class DesertLocust_ : OverlayCard
    {
        public DesertLocust_() : base("DesertLocust_", Cardtype.none, 2, CardBorder.yellow, Resources.locust_, Rarity.U)
        {
            keywords.Add(Keyword.PlantDevourer);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {

        }
    }
}
