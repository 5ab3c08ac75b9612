/*
 * Keeps the board as an ordered row of card piles, each a list whose last element is the top card,
 * and offers lookups, placement, devouring and burying by pile index or by top card. Devouring
 * removes the prey's whole pile and slides it beneath the devourer's pile, so the devourer stays
 * on top. Insert, PlaceOnTopAt, AddUnder and the removal methods call OnChange. Buried cards go to
 * the bottom of a player's deck unless GiantPalouseEarthworm.TryAmbushingFor takes them.
 */
using System.Collections.Generic;
using System.Linq;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View.Animations;
using Insectopia.View.Effects;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.Model.Zones
{
    public class Biotope
    {
        /// <summary>
        /// The outer list is the left-to-right pile order, and each inner list runs from bottom
        /// (index 0) to top. GetPiles and GetPile return these same lists, so edits made through
        /// them skip OnChange.
        /// </summary>
        private List<List<Card>> cards = new();

        public List<List<Card>> GetPiles () {
            return cards;
        }

        public List<Card> GetPile (int i) {
            return cards[i];
        }

        public Card GetTopCardAt(int i)
        {
            // Out-of-range indexes, such as the -1 and Count neighbours probed by DevourWith, give
            // null instead of throwing.
            if (i < 0 || i >= cards.Count)
                return null;
            List<Card> pile = cards [i];
            return pile [pile.Count-1];
        }

        public int PileCount () {
            return cards.Count;
        }

        public Card Get2ndTopCardAt(int i)
        {
            // The pile index is not range-checked here. A single-card pile gives null.
            List<Card> pile = cards [i];
            if (pile.Count > 1)
                return pile [pile.Count-2];
            else
                return null;
        }

        public bool ContainsAsTopCard(Card card)
        {
            for (int i = 0; i < cards.Count; i++)
                if (GetTopCardAt (i) == card)
                    return true;
            return false;
        }

        public int CountAllCards()
        {
            return ListEachCardFromEachPile().Count;
        }

        public void Add(Card card)
        {
            Insert (card, cards.Count);
        }

        public void Insert (Card card, int i)
        {
            // Shifts the pile at i and every later pile one place right. i may equal PileCount to
            // append.
            cards.Insert (i, new List<Card> { card });
            OnChange ();
        }
        
        public void PlaceOnTopAt (Card card, int pileIndex)
        {
            GetPile (pileIndex).Add (card);
            OnChange ();
        }
        internal List<Card> RemovePileAt(int pileIndex)
        {
            if (pileIndex >= 0 && pileIndex < cards.Count)
            {
                List<Card> pile = cards[pileIndex];
                cards.RemoveAt(pileIndex);
                OnChange();
                return pile;
            }
            return null;
        }
        internal Card RemoveCardAt (int pileIndex, int cardIndex)
        {
            if (pileIndex >= 0 && pileIndex < cards.Count)
            {
                List<Card> pile = cards [pileIndex];
                Card card = pile [cardIndex];
                pile.RemoveAt (cardIndex);
                OnChange ();
                return card;
            }
            return null;
        }

        public bool TryFakeDevouringAtFrom(int target, int source)
        {
            // Merges only when the source's top card can devour the target's top card, and returns
            // whether the piles were merged.
            if (GetTopCardAt (source).CanDevour (GetTopCardAt (target)))
                if (FakeDevourAtFrom (target, source))
                    return true;
            return false;

        }

        public bool FakeDevourAtFrom(int target, int source)
        {
            // The devourer pile is taken before the prey pile is removed. If the target lies left
            // of the source, the removal shifts the source's index down by one, but the held
            // reference still names the right pile.
            List<Card> devourerPile = GetPile(source);
            List<Card> preyPile = RemovePileAt(target);
            // An out-of-range target merges nothing. Otherwise the prey pile goes in at index 0,
            // so prey [a,b] and devourer [c,d] become [a,b,c,d].
            if (preyPile == null)
                return false;
            else
                devourerPile.InsertRange(0, preyPile);
            return true;
        }

        public void DevourAtWith(int target, Card devourer)
        {
            // The prey is read before merging, because afterwards its pile is gone and target may
            // name another pile. No CanDevour check is made here.
            Card prey = GetTopCardAt (target);
            FakeDevourAtFrom(target, PileIndexOf(devourer));
            prey.OnDevourByAs(devourer, prey);
        }

        public List<Card> DevourWith(Card card)
        {
            int index = PileIndexOf (card);
            // The neighbours are captured up front because a successful merge removes them from
            // the row.
            Card above = GetTopCardAt(index-1);
            Card below = GetTopCardAt(index+1);
            List<Card> victims = new List<Card>();
            // The right neighbour goes first: removing pile index+1 leaves the devourer at index,
            // so index-1 is still its left neighbour.
            if (TryFakeDevouringAtFrom (index+1, index))
            {
                below.OnDevourByAs (card, below);
                victims.Add (below);
            }
            if (TryFakeDevouringAtFrom (index-1, index))
            {
                above.OnDevourByAs (card, above);
                victims.Add (above);
            }
            return victims;
        }

        public bool? IsGreenAt(int i)
        {
            return IsColorAt(CardBorder.green, i);
        }

        public bool? IsYellowAt(int i)
        {
            return IsColorAt(CardBorder.yellow, i);
        }

        public CardBorder? GetColorAt(int i)
        {
            if (i >= 0 & i < cards.Count)
            {
                List<Card> pile = cards [i];
                return pile [pile.Count-1].GetCardBorder ();
            }
            return null;
        }

        internal Texture2D GetSpriteAt(int pileIndex, int cardIndex)
        {
            return cards [pileIndex][cardIndex].GetSprite();
        }

        public void AddUnder(Card card, Card devourer)
        {
            int pileIndex = PileIndexOf (devourer);
            // Inserting at Count-1 puts the card just beneath the top, so [a,b,top] becomes
            // [a,b,card,top]. The devourer must be a top card, since its index is used unchecked.
            int index = cards [pileIndex].Count - 1;
            cards [pileIndex].Insert (index, card);
            OnChange ();
            card.OnDevourByAs (devourer, card);
        }

        public int PileIndexOf(Card topCard)
        {
            // Matches top cards only, by reference. A card inside a pile gives -1.
            for (int index = 0; index < cards.Count; index++)
                if (GetTopCardAt (index) == topCard)
                    return index;
            return -1;
        }

        public bool IsRedUnder(Card card)
        {
            int pileIndex = PileIndexOf (card);
            // A single-card pile gives null here, and the null-conditional turns that into false.
            if (Get2ndTopCardAt (pileIndex)?.GetCardBorder () == CardBorder.red)
                return true;
            return false;
        }

        public bool IsGreenUnder(Card card)
        {
            int pileIndex = PileIndexOf (card);
            if (Get2ndTopCardAt (pileIndex)?.GetCardBorder () == CardBorder.green)
                return true;
            return false;
        }

        public bool IsYellowUnder(Card card)
        {
            int pileIndex = PileIndexOf (card);
            if (Get2ndTopCardAt (pileIndex)?.GetCardBorder () == CardBorder.yellow)
                return true;
            return false;
        }

        public void AddUnder (List<Card> cards, Card devourer)
        {
            // Each card slides directly under the top, so the list keeps its order: [x,y] ends as
            // ...,x,y,top.
            foreach (Card card in cards)
                AddUnder (card, devourer);
        }

        private bool? IsColorAt (CardBorder color, int pileIndex)
        {
            // Gives true or false for the top card's border, or null when pileIndex lies outside
            // the row.
            if (pileIndex >= 0 & pileIndex < cards.Count)
            {
                if (GetTopCardAt (pileIndex).GetCardBorder() == color)
                    return true;
                return false;
            }
            return null;
        }

        public List<Card> ListEachCardFromEachPile()
        {
            List<Card> allCards = new List<Card>();
            foreach(List<Card> pile in cards)
                allCards.AddRange(pile);
            return allCards;
        }

        //If not on the Biotope, return new Point (-1, -1);
        public Point PositionOf(Card card)
        {
            // Searches every depth, not only top cards. X is the pile index and Y is the depth
            // counted from the bottom.
            for (int i = 0; i < cards.Count; i ++)
            {
                List<Card> pile = cards [i];
                if (pile.Contains (card))
                    return new Point (i, pile.IndexOf (card));
            }
            return new Point (-1,-1);
        }

        public bool IsMostLeft(Card card)
        {
            if (PileIndexOf (card) == 0)
                return true;
            return false;
        }

        public bool IsMostRight (Card card)
        {
            if (PileIndexOf (card) == cards.Count - 1)
                return true;
            return false;
        }

        internal void BuryRightmost2ndLargestPileUnderDeckOf(Player player)
        {
            // Empties the chosen pile from its top card down into the player's deck, then drops
            // the emptied list from the row. If no pile is found, nothing happens.
            List<Card> rightmost2ndLargestPile = Rightmost2ndLargestPile ();
            if (rightmost2ndLargestPile != null) {
                while (rightmost2ndLargestPile.Count > 0) {
                    int index = rightmost2ndLargestPile.Count - 1;
                    BuryUnderDeckOf (rightmost2ndLargestPile [index], player);
                    rightmost2ndLargestPile.RemoveAt (index);
                }
                // Only this removal fires OnChange, since the loop edits the pile list directly.
                Remove (rightmost2ndLargestPile);
            }
        }

        private void OnChange()
        {
            // Queues one BoardAnimation per call, so AddUnder over three cards queues three.
            Animation.Add(new BoardAnimation());
        }

        private List<Card> Rightmost2ndLargestPile()
        {
            int secondLargestPileSize = SizeOf2ndLargestPile ();
            List<Card> rightmost = null;
            // Scans right to left, so the rightmost of equal-sized piles wins.
            for (int i = cards.Count-1; i >= 0; i--)
            {
                List<Card> pile = cards [i];
                if (pile.Count == secondLargestPileSize)
                {
                    rightmost = pile;
                    break;
                }
            }
            return rightmost;
        }

        private int SizeOf2ndLargestPile ()
        {
            // Ties count. For sizes [3,5,5,2], max becomes 5 at the second pile with second at 3.
            // The third pile's 5 is not above max but is above 3, so the result is 5. With fewer
            // than two piles the result stays 0.
            int second = 0;
            if (cards.Count > 1) {
                int max = 0;
                for(int i = 0; i < cards.Count; i ++)
                {
                    int size = cards [i].Count;
                    if (size > max) {
                        second = max;
                        max = size;
                    }
                    else if (size > second)
                        second = size;
                }
            }
            return second;
        }

        private void Remove(List<Card> pile) {
            // IndexOf compares by list reference, because List<T> does not override Equals.
            int index = cards.IndexOf(pile);
            RemovePileAt(index);
        }

        private void BuryUnderDeckOf(Card card, Player player)
        {
            // If the ambush takes the card, it is not put on the deck and no bury effect is added.
            if (!GiantPalouseEarthworm.TryAmbushingFor(card, player)) {
                player.GetDeck().PutOnBottom(card);
                CardGameEffect.Add(new BuryEffect(player, card));
            }
        }

        public string CardnameIsUnder(Card card) {
            int pileIndex = PileIndexOf(card);
            // Requires card to be a top card with at least one card beneath it.
            return Get2ndTopCardAt(pileIndex).GetName();
        }

        internal void ReplaceWith (Card inBiotope, Card replacement)
        {
            // Replaces only the top card, keeping the pile's place and the cards under it.
            // OnChange fires once, from PlaceOnTopAt.
            int index = PileIndexOf (inBiotope);
            List<Card> pile = GetPile (index);
            pile.RemoveAt (pile.Count - 1);
            PlaceOnTopAt (replacement, index);
        }

        internal void BuryCardCurrentlyUnderUnderDeckOf(Card card, Player player)
        {
            // Works on the card directly beneath card and leaves a one-card pile alone. That card
            // leaves the pile whether or not the ambush takes it, and its index is computed before
            // any change.
            int pileIndex = PileIndexOf(card);
            List<Card> pile = GetPile(pileIndex);
            if (pile.Count() > 1)
            {
                Card currentlyUnderCard = pile[pile.Count - 2];
                if (!GiantPalouseEarthworm.TryAmbushingFor(currentlyUnderCard, player))
                {
                    player.GetDeck().PutOnBottom(currentlyUnderCard);
                    Resources.unexpected.Play();
                    CardGameEffect.Add(new BuryEffect(player, currentlyUnderCard));
                }
                RemoveCardAt(pileIndex, pile.Count-2);
            }
        }

    }
}
