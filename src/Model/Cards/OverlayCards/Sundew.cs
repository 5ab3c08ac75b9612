/*
 * A green overlay that covers yellow cards. When played, it sets a play restriction that allows
 * only green cards, tied to the recipient's biotope and this card, and shows the play-green-here
 * icon.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using System.Collections.Generic;

using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class Sundew : OverlayCard
{
    public Sundew()
    : base(
        "Sundew",
        Cardtype.none,    // no Cardtype

        exchangeValue: 2,
        CardBorder.green,
        View.Resources.sundew!,
        rarity: Rarity.C2)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        PlayRestriction playRestriction = new PlayRestriction(new List<CardBorder>{CardBorder.green}, recipient.GetBiotope(), card);
        // The restriction is given to the recipient, not to the acting player.
        recipient.SetPlayRestriction(playRestriction);

        CardGameEffect.Add(new VisualCardEffect(card,
            View.Resources.playGreenHere!));
    }

    public override bool CanBePlayedOn(Card card)
        => IsYellow(card);
}
