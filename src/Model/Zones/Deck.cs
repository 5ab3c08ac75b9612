/*
 * Keeps a player's deck as a list whose index 0 is the top, and moves cards out of it into a hand
 * or under a card in a biotope. Every drawing method goes through DrawCardsThat. It scans from the
 * top and takes each matching card until the amount is reached, queueing a DrawEffect for each
 * card. The filtered variants return only how many cards were drawn.
 */
using System;
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View.Effects;

namespace Insectopia.Model.Zones
{
    /// <summary>
    /// A player's deck. The top card is at index 0, the bottom card at the end.
    /// </summary>
    public class Deck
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

        public void Add(Card card)
        {
            cards.Add(card);
        }

        public void Add<T>() where T : Card, new()
        {
            Add(new T());
        }

        public void AddCopiesOf<T>(int amount) where T : Card, new()
        {
            for (int i = 0; i < amount; i++)
                Add<T>();
        }

        public void Clear()
        {
            cards.Clear();
        }

        public void RemoveAt(int i)
        {
            cards.RemoveAt(i);
        }

        public void Shuffle()
        {
            RNG.Shuffle(cards);
        }

        public void PutOnBottom(Card card)
        {
            // Same as Add, because the end of the list is the bottom.
            cards.Add(card);
        }

        public Card DevourTopCard()
        {
            // An empty deck throws here, so callers must check Count first.
            Card top = cards[0];
            cards.RemoveAt(0);
            return top;
        }

        public void DevourAtWithIn(int i, Card devourer, Biotope biotope)
        {
            Card prey = cards[i];
            cards.RemoveAt(i);
            // The removed card is not returned; it is placed under devourer in biotope.
            biotope.AddUnder(prey, devourer);
        }

        public List<Card> DrawCards(Player player, int amount)
        {
            return DrawCardsThat(player, amount, card => true);
        }

        public int DrawColoredCards(Player player, int amount, CardBorder color)
        {
            return DrawCardsThat(player, amount, card => card.Is(color)).Count;
        }

        public int DrawCardsOfType(Player player, int amount, Cardtype type)
        {
            return DrawCardsThat(player, amount, card => card.GetCardtype() == type).Count;
        }

        public int TryDrawingCardsWithExchangeValueLessThan(Player player, int amount, int exchangeValue)
        {
            return DrawCardsThat(player, amount, card => card.GetExchangeValue() < exchangeValue).Count;
        }

        public int DrawCardsWithExchangeValueMoreThan(Player player, int amount, int exchangeValue)
        {
            return DrawCardsThat(player, amount, card => card.GetExchangeValue() > exchangeValue).Count;
        }

        // draws the topmost cards that fulfil the condition into the player's hand
        private List<Card> DrawCardsThat(Player player, int amount, Predicate<Card> condition)
        {
            List<Card> drawn = new List<Card>();
            // i advances only past a skipped card, because RemoveAt shifts the next card into slot
            // i. For example, drawing 2 red cards from [red, green, red] takes index 0, skips the
            // green now at 0, then takes the red at 1. With too few matches the loop ends early
            // and returns fewer than amount.
            for (int i = 0; i < cards.Count && drawn.Count < amount;)
            {
                if (condition(cards[i]))
                {
                    Card card = cards[i];
                    cards.RemoveAt(i);
                    player.GainToHand(card);
                    CardGameEffect.Add(new DrawEffect(player, card));
                    drawn.Add(card);
                }
                else i++;
            }
            return drawn;
        }
    }
}
