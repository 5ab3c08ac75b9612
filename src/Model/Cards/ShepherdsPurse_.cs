/*
 * Defines the plain shepherd's purse variant: a green flower card that, when played, restricts the
 * recipient to playing a green card onto their own biotope. It shows the matching icon and adds no
 * copies to the deck.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class ShepherdsPurse_ : Card
    {
        public ShepherdsPurse_() : base(name: "ShepherdsPurse_", type: Cardtype.flower, 
            exchangeValue: 1, color: CardBorder.green, image: Resources.shepherdsPurse_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(CardBorder.green, recipient.GetBiotope(), card);
            recipient.SetPlayRestriction(restriction);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreenHere));
        }
    }
}
