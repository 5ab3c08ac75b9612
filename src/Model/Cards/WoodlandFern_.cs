/*
 * Defines an unconditional fern variant: a green card that always gives the recipient two extra
 * win points when played, wherever it is placed, and shows the point icon.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class WoodlandFern_ : Card
    {
        public WoodlandFern_() : base(name: "WoodlandFern_", type: Cardtype.none,
            exchangeValue: 2, color: CardBorder.green, Resources.ferny_, rarity: Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            recipient.AddExtraWinPoints(2);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.vpGainIcon));
        }
    }
}
