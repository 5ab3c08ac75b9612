/*
 * Defines a weaker cricket variant: a yellow overlay card that goes only on green cards. When a
 * green card lies beneath it, it clears the player's play restriction and shows the play-again
 * icon. Unlike FieldCrickets, it has no draw effect.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.View;
using Insectopia.Cards;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class FieldCrickets_ : OverlayCard
    {
        public FieldCrickets_() : base("FieldCrickets_", type: Cardtype.none, 
            exchangeValue: 1, color: CardBorder.yellow, Resources.crickets_, Rarity.U) {}
        
        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            if (recipient.GetBiotope().IsGreenUnder(card))
            {
                player.SetPlayRestriction(null);
                CardGameEffect.Add(new VisualCardEffect(card, Resources.playAgain));
            }
        }
        public override bool CanBePlayedOn(Card card)
        {
            return IsGreen(card);
        }
    }
}
