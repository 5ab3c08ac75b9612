/*
 * A green overlay that covers yellow cards. A yellow card under it clears the player's play
 * restriction, and when recipient.IsAlone(card) is false the player draws one card. The draw icon
 * shows only if the deck is not empty.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class WhiteWaterLily : OverlayCard
{
    public WhiteWaterLily()
    : base(
        "WhiteWaterLily",
        Cardtype.none,

        exchangeValue: 0,
        CardBorder.green,
        View.Resources.waterLily!,
        rarity: Rarity.C2)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        if(recipient.GetBiotope().IsYellowUnder(card))
        {
            player.SetPlayRestriction(null);
            CardGameEffect.Add(new VisualCardEffect(card,
                View.Resources.playAgain!));
        }

        if(!recipient.IsAlone(card))
        {
            if(player.DeckCount() > 0)
                CardGameEffect.Add(new VisualCardEffect(card, View.Resources.drawIcon));

            player.Draw(1);
        }

    }

    public override bool CanBePlayedOn(Card card) => IsYellow(card);
}
