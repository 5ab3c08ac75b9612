/*
 * Playing this red bug card restricts the recipient to yellow cards aimed at the opponent's
 * biotope, and shows the playYellowElsewhere icon.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class LeatherbackBeetle_ : Card
    {
        public LeatherbackBeetle_()
            : base("LeatherbackBeetle_", Cardtype.bug, 2, CardBorder.red, Resources.leatherbackBeetle_, Rarity.C) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The opponent of the recipient supplies the biotope, so the restriction points away
            // from the recipient's own.
            PlayRestriction restriction = new PlayRestriction(CardBorder.yellow, Game1.OpponentOf(recipient).GetBiotope(), card);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playYellowElsewhere));

            recipient.SetPlayRestriction(restriction);
        }
    }
}
