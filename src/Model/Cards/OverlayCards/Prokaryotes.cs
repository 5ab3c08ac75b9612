/*
 * A yellow micro overlay card with exchange value 1 that may cover a green or red card. When the
 * card under it on the recipient's biotope is red or green, the player's play restriction is
 * cleared and a play-again icon is shown.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class Prokaryotes : OverlayCard
{
    public Prokaryotes()
    : base(
        "Prokaryotes",
        Cardtype.micro,

        exchangeValue: 1,
        CardBorder.yellow,
        View.Resources.microOrganism!,
        rarity: Rarity.C2)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        Biotope recipientsBiotope = recipient.GetBiotope();
        if(recipientsBiotope.IsRedUnder(card) || recipientsBiotope.IsGreenUnder(card))
        {
            player.SetPlayRestriction(null);
            CardGameEffect.Add(new VisualCardEffect(card,
            View.Resources.playAgain!));
        }
    }

    public override bool CanBePlayedOn(Card card) => IsGreenOrRed(card);
}
