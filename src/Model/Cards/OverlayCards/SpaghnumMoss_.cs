/*
 * A green overlay that covers green cards. Over a green card it clears the player's play
 * restriction, and when it is used for synthesis the player draws 2 cards.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class SpaghnumMoss_ : OverlayCard
{
    public SpaghnumMoss_()
    : base(
        "SpaghnumMoss_",
        Cardtype.none,

        exchangeValue: 1,
        CardBorder.green,
        View.Resources.moss_!,
        rarity: Rarity.U)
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
        // The draw icon shows only if the deck has cards, but Draw(2) is called regardless.
        if (player.DeckCount() > 0) CardGameEffect.Add(new VisualCardEffect(synthesizee, View.Resources.drawIcon));
        player.Draw(2);
    }

    public override bool CanBePlayedOn(Card card) => IsGreen(card);
}
