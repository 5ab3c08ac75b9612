/*
 * Defines a green card that gives the recipient two extra win points only when it sits in the
 * rightmost pile of the recipient's biotope.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View ;

namespace Insectopia.Model.Cards
{
    internal class WoodlandFern : Card
    {
        public WoodlandFern() : base(name: "WoodlandFern", type: Cardtype.none, 
            exchangeValue: 2, color: CardBorder.green, Resources.ferny, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.GetBiotope().IsMostRight(card))
            {
                // Any other position, including the leftmost, gains nothing and shows no icon.
                recipient.AddExtraWinPoints(2);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.vpGainIcon));
            }
        }
    }
}
