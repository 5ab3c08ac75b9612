/*
 * A variant of Sundew that may also cover only yellow cards but does nothing of its own when
 * played.
 */
namespace Insectopia.Model.Cards.OverlayCards;


using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class Sundew_ : OverlayCard
{
    public Sundew_()
    : base(
        "Sundew_",
        Cardtype.none,    // no Cardtype

        exchangeValue: 2,
        CardBorder.green,
        View.Resources.sundew_!,
        rarity: Rarity.C)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
    }

    public override bool CanBePlayedOn(Card card)
        => IsYellow(card);
}
