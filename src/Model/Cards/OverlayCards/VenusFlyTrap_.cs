/*
 * A variant of VenusFlyTrap with exchange value 1 that keeps only the play-again effect for a red
 * card underneath and never draws a card.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class VenusFlyTrap_ : OverlayCard
{
    public VenusFlyTrap_()
    : base(
        "VenusFlyTrap_",
        Cardtype.none,    // no Cardtype

        exchangeValue: 1,
        CardBorder.green,
        View.Resources.venusFlyTrap_!,
        rarity: Rarity.C)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        Biotope recipientsBiotope = recipient.GetBiotope();
        if(recipientsBiotope.IsRedUnder(card))
        {
            player.SetPlayRestriction(null);
            CardGameEffect.Add(new VisualCardEffect(card,
                View.Resources.playAgain!));
        }
    }

    public override bool CanBePlayedOn(Card card) => IsRed(card);
}
