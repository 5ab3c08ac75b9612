/*
 * Defines a green flower card that, when played, restricts the recipient to playing red. The
 * restriction is not tied to any biotope: it passes null where the other restriction cards pass
 * the recipient's biotope.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.Model.Cards;
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    internal class RedPoppy_ : Card
    {
        public RedPoppy_() : base(name: "RedPoppy_", type: Cardtype.flower, 
            exchangeValue: 1, color: CardBorder.green, Resources.redPoppy_, rarity: Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(CardBorder.red, null, card);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playRed));
            recipient.SetPlayRestriction(restriction);
        }
    }
}
