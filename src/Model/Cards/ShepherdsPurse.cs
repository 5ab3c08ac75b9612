/*
 * Defines a green flower card that restricts the recipient to playing green onto their own
 * biotope. It also adds another ShepherdsPurse to the recipient's deck, plays a knock sound,
 * animates the new copy from this card's position and shuffles the deck.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View.Effects;
using Insectopia.View;

namespace Insectopia.Model.Cards
{
    internal class ShepherdsPurse : Card
    {
        public ShepherdsPurse() : base(name: "ShepherdsPurse", type: Cardtype.flower, 
            exchangeValue: 1, color: CardBorder.green, Resources.shepherdsPurse, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(CardBorder.green, recipient.GetBiotope(), card);
            recipient.SetPlayRestriction(restriction);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreenHere));
            recipient.GetDeck().Add<ShepherdsPurse>();
            Resources.knock.Play();
            VisualizeGainingShepherdsPurseFromAs(card, recipient);
            // The shuffle comes after the Add, so the newly added card is mixed into the deck.
            recipient.ShuffleDeck();
            CardGameEffect.Add(new VisualCardEffect(card));
        }

        private void VisualizeGainingShepherdsPurseFromAs(Card source, Player player)
        {
            // This copy exists only for the animation; the deck received its own card through Add.
            Card copy = new ShepherdsPurse();
            copy.MoveTo(source.Hitbox().Location);
            copy.Reveal();
            CardGameEffect.Add(new BuryEffect(player, copy));
        }
    }
}
