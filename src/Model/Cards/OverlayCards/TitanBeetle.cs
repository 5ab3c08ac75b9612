/*
 * A red bug overlay with the Omnivore keyword that may cover only red cards and does nothing of
 * its own when played.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;

internal class TitanBeetle : OverlayCard
{
    public TitanBeetle()
    : base(
        "TitanBeetle",
        Cardtype.bug,

        exchangeValue: 3,
        CardBorder.red,
        View.Resources.titanBeetle!,
        rarity: Rarity.E)
    {
        keywords.Add(Keyword.Omnivore);
    }

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
    }

    public override bool CanBePlayedOn(Card card)
        => IsRed(card);
}
