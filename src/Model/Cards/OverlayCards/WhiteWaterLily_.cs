/*
 * A variant of WhiteWaterLily with exchange value 1 that keeps only the play-again effect for a
 * yellow card underneath and never draws a card.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class WhiteWaterLily_ : OverlayCard
{
    public WhiteWaterLily_()
    : base(
        "WhiteWaterLily_",
        Cardtype.none,    // no Cardtype

        exchangeValue: 1,
        CardBorder.green,
        View.Resources.waterLily_!,
        rarity: Rarity.C)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        if(recipient.GetBiotope().IsYellowUnder(card))
        {
            player.SetPlayRestriction(null);
            CardGameEffect.Add(new VisualCardEffect(card,
                View.Resources.playAgain!));
        }
    }

    public override bool CanBePlayedOn(Card card) => IsYellow(card);
}
