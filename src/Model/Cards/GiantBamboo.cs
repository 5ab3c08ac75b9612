/*
 * Defines a green card with the RapidGrowth keyword. Playing it restricts the recipient to yellow
 * cards in the recipient's own biotope.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class GiantBamboo : Card
    {
        /// <summary>
        /// This is a static field, so one value is shared by every GiantBamboo instance.
        /// </summary>
        internal static int bonusValue = 5;

        public GiantBamboo()
            : base("GiantBamboo", Cardtype.none, 1, CardBorder.green, Resources.bamboos, Rarity.U2)
        {
            keywords.Add(Keyword.RapidGrowth);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // Uses the single-color constructor, and the recipient's own biotope gives the "here"
            // restriction.
            PlayRestriction restriction = new PlayRestriction(CardBorder.yellow, recipient.GetBiotope(), card);

            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playYellowHere));
        }
    }
}
