/*
 * Defines a green card that forces the player's opponent to play onto the recipient's biotope. It
 * uses the PlayRestriction constructor that takes no colour and shows the matching icon.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class WildGourd : Card
    {
        public WildGourd() : base(name: "WildGourd", type: Cardtype.none, exchangeValue: 3,
                                  color: CardBorder.green, Resources.gourds, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(recipient.GetBiotope(), card);
            CardGameEffect.Add(new VisualCardEffect(card, Resources.opponentMustPlayHere));
            // The restriction is set on the opponent of player, not on the recipient.
            Game1.OpponentOf(player).SetPlayRestriction(restriction);
        }
    }
}
