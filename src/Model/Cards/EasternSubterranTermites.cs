/*
 * Yellow card worth 2 that restricts the recipient to yellow, passing null where other cards give
 * a biotope, and shows the play-yellow icon.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class EasternSubterranTermites : Card
    {
        public EasternSubterranTermites() : base("EasternSubterranTermites", Cardtype.none, 2, CardBorder.yellow, Resources.termites, Rarity.C2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(CardBorder.yellow, null, card);
            // Here the icon is queued before the restriction is set; the other restricting cards
            // set it first.
            CardGameEffect.Add(new VisualCardEffect(card, Resources.playYellow));
            recipient.SetPlayRestriction(restriction);
        }
    }
}
