using Insectopia.Model.Zones;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    /// <summary>
    /// Limits which colors a player may play next, and into which biotope (any biotope when it is null).
    /// </summary>
    public class PlayRestriction
    {
        private List<CardBorder> colors;
        private Biotope zone;
        private Card source;

        public PlayRestriction(CardBorder color, Biotope zone, Card source) : this(new List<CardBorder> { color }, zone, source)
        {
        }

        /// <summary>
        /// The list is kept by reference, so a caller who later changes it also changes this
        /// restriction.
        /// </summary>
        public PlayRestriction(List<CardBorder> colors, Biotope zone, Card source)
        {
            this.colors = colors;
            this.zone = zone;
            this.source = source;
        }

        /// <summary>
        /// All three colors are allowed; only the biotope is limited.
        /// </summary>
        public PlayRestriction(Biotope zone, Card source) : this(new List<CardBorder> { CardBorder.green, CardBorder.yellow, CardBorder.red }, zone, source)
        {
        }

        public virtual bool Allows(Card card)
        {
            // An empty color list allows no card at all, which OutOfActions relies on.
            return colors.Contains(card.GetCardBorder());
        }

        public virtual bool Allows(Biotope biotope)
        {
            // A null zone allows every biotope.
            return zone == null || zone == biotope;
        }

        public Card Source()
        {
            return source;
        }
    }

    /// <summary>
    /// The restriction of a player who has already played a card this turn: nothing more may be played.
    /// </summary>
    public class OutOfActions : PlayRestriction
    {
        /// <summary>
        /// No colors and no source card: nothing may be played, and no card caused the limit.
        /// </summary>
        public OutOfActions() : base(new List<CardBorder>(), null, null)
        {
        }

        /// <summary>
        /// Overridden so that the null zone cannot open any biotope.
        /// </summary>
        public override bool Allows(Biotope biotope)
        {
            return false;
        }
    }
}
