/*
 * Playing this red bug card restricts the recipient to yellow cards and passes no biotope.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class LeatherbackBeetle : Card
    {
        public LeatherbackBeetle()
            : base("LeatherbackBeetle", Cardtype.bug, 2, CardBorder.red, Resources.leatherbackBeetle, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The constructor receives null instead of a biotope, and the icon is the plain
            // playYellow rather than a "here" or "elsewhere" one.
            PlayRestriction restriction = new PlayRestriction(CardBorder.yellow, null, card);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playYellow));

            recipient.SetPlayRestriction(restriction);
        }
    }
}
