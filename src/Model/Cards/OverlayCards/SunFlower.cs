/*
 * A green flower overlay with the ResourceHunter keyword that may cover only green cards and does
 * nothing of its own when played.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;

internal class SunFlower : OverlayCard
{
    public SunFlower()
    : base(
        "SunFlower",
        Cardtype.flower,

        exchangeValue: 3,
        CardBorder.green,
        View.Resources.sunFlower!,
        rarity: Rarity.E)
    {
        keywords.Add(Keyword.ResourceHunter);
    }

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {

    }

    public override bool CanBePlayedOn(Card card)
        => IsGreen(card);
}
