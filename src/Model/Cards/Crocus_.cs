using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    /// <summary>
    /// Flower variant worth 2 that only counts the green top cards of the recipient's biotope
    /// piles. The recipient draws two when exactly one pile is topped green; no restriction is set
    /// and no icon is queued.
    /// </summary>
    class Crocus_ : Card
    {
        public Crocus_() : base("Crocus_", Cardtype.flower, 2, CardBorder.green, Resources.crocus_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            int numGreenCards = 0;
            for (int i = 0; i < recipient.GetBiotope().GetPiles().Count; i++)
            {
                if (recipient.GetBiotope().GetTopCardAt(i).GetCardBorder() == CardBorder.green) { numGreenCards++; }
            }
            // Exact match: zero or two green tops both skip the draw.
            if (numGreenCards == 1)
            {
                recipient.Draw(2);
            }
        }
    }
}
