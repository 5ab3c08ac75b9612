/*
 * A green overlay that covers green cards. Over a green card it clears the player's play
 * restriction, and when it is used for synthesis the player draws 3 cards.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class SpaghnumMoss : OverlayCard
{
    public SpaghnumMoss()
    : base(
        "SpaghnumMoss",
        Cardtype.none,

        exchangeValue: 1,
        CardBorder.green,
        View.Resources.moss!,
        rarity: Rarity.U2)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        if(recipient.GetBiotope().IsGreenUnder(card))
        {
            player.SetPlayRestriction(null);
            CardGameEffect.Add(new VisualCardEffect(card,
            View.Resources.playAgain!));
        }
    }

    public override void OnSynthesisByAs(Player player, Card synthesizee)
    {
        // The draw icon shows only if the deck has cards, but Draw(3) is called regardless.
        if (player.DeckCount() > 0) CardGameEffect.Add(new VisualCardEffect(synthesizee, View.Resources.drawIcon));
        player.Draw(3);
    }

    public override bool CanBePlayedOn(Card card) => IsGreen(card);
}
