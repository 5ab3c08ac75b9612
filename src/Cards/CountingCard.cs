using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using System;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    /// <summary>
    /// A card that has controls for counting cards in a board.
    /// </summary>
    abstract class CountingCard : Card
    {
        /// <summary>
        /// Passes the values straight to Card. Subclasses get the counting helpers and nothing
        /// else.
        /// </summary>
        protected CountingCard(string name, Cardtype type, int exchangeValue, 
            CardBorder color, Microsoft.Xna.Framework.Graphics.Texture2D image, Rarity rarity) :
            base (name, type, exchangeValue, color, image, rarity)
        {}


        /// <summary>
        /// Sums both players' biotopes, so it equals the two per-player calls added together.
        /// </summary>
        protected int CountOf(Cardtype type)
        {
            return CountOf(type, GetPlayer1()) + CountOf(type, GetPlayer2());
        }

        protected int CountOf(string cardName)
        {
            return CountOf(cardName, GetPlayer1()) + CountOf(cardName, GetPlayer2());
        }

        // below are for smaller count checks
        protected int CountOf(string cardName, Player player)
        {
            // Uses exact, case-sensitive name equality, so "StingingNettle" does not match a card
            // named "StingingNettle_".
            return CountOf(NameIs(cardName), player);
        }

        protected int CountOf(CardBorder color, Player player)
        {
            return CountOf(ColorIs(color), player);
        }

        protected int CountOf(Cardtype type, Player player)
        {
            return CountOf(TypeIs(type), player);
        }

        /// <summary>
        /// Counts how many biotope cards of a certain player
        /// fulfil the condition determined by <paramref name="condition"/>.
        /// </summary>
        /// <param name="condition">
        /// The condition to check the biotope cards with.
        /// </param>
        /// <returns>
        /// How many biotope cards far <paramref name="condition"/>
        /// returns True for.
        /// </returns>
        private int CountOf(Predicate<Card> condition, Player player)
        {
            int count = 0;
            // Only the top card of each pile is tested. Each pile adds at most one to the count,
            // and cards placed under a top card are never seen.
            for (int i = 0; i < player.GetBiotope().PileCount(); i++)
            {
                if (condition(player.GetBiotope().GetTopCardAt(i)))
                {
                    count++;
                }
            }
            // Returns 0 for an empty biotope.
            return count;
        }

        // below are for individual checks

        private Predicate<Card> NameIs(string cardName)
        {
            return card => card.GetName() == cardName;
        }

        private Predicate<Card> ColorIs(CardBorder color)
        {
            return card => card.GetCardBorder() == color;
        }

        private Predicate<Card> TypeIs(Cardtype type)
        {
            return card => card.GetCardtype() == type;
        }
    }
}
