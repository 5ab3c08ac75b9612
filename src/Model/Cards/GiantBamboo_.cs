/*
 * Defines a green card without keywords. Playing it restricts the recipient to yellow cards in the
 * recipient's own biotope.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class GiantBamboo_ : Card
    {
        /// <summary>
        /// This is a static field, shared by all instances and separate from GiantBamboo's field of
        /// the same name.
        /// </summary>
        internal static int bonusValue = 5;

        public GiantBamboo_()
            : base("GiantBamboo_", Cardtype.none, 1, CardBorder.green, Resources.bamboos_, Rarity.U)
        {
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // A single yellow color bound to the recipient's own biotope matches the
            // playYellowHere icon.
            PlayRestriction restriction = new PlayRestriction(CardBorder.yellow, recipient.GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playYellowHere));
        }
    }
}
