/*
 * Holds a player's hand cards and queues a HandAnimation after every add or removal.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Insectopia.View.Animations;

namespace Insectopia.Model.Zones
{
    public class Hand
    {
        private List<Card> cards = new();

        public int Count()
        {
            return cards.Count;
        }

        public Card CardAt(int i)
        {
            return cards[i];
        }

        public Card RemoveAt(int i)
        {
            Card card = cards[i];
            cards.RemoveAt(i);
            OnChange();
            return card;
        }

        public void Remove(Card card)
        {
            // A card that is not in the hand is simply not removed, but an animation is still
            // queued.
            cards.Remove(card);
            OnChange();
        }

        public void Add(Card card)
        {
            cards.Add(card);
            OnChange();
        }

        /// <summary>
        /// Returns null for an out-of-range index instead of throwing.
        /// </summary>
        public bool? IsGreenAt(int i)
        {
            if (i < 0 || i >= cards.Count) return null;
            return cards[i].Is(CardBorder.green);
        }

        public List<Card> Cards()
        {
            // Returns a copy, so changing the result neither alters the hand nor queues an
            // animation.
            return new List<Card>(cards);
        }

        public void RevealCards()
        {
            foreach (Card card in cards)
                card.Reveal();
        }

        private void OnChange()
        {
            Animation.Add(new HandAnimation());
        }
    }
}
