/*
 * Holds a named list of collection entries and expands them into new card objects.
 */
using Insectopia.Model;
using Insectopia.Model.Cards;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers.Remote.DTOs
{
    class Decklist
    {
        // serialized
        public string name;
        public List<CollectionItem> cards = new List<CollectionItem>();

        internal void Add(CollectionItem collectionItem)
        {
            cards.Add(collectionItem);
        }

        internal List<Card> ToCardList()
        {
            List<Card> cardList = new List<Card>();
            // Each entry adds amount new cards from the factory at its collector's number, so an
            // entry with amount 3 adds three separate objects.
            foreach (CollectionItem item in cards)
                for (int i = 0; i < item.amount; i++)
                    cardList.Add(Collection.allCards[item.collectorsNumber]());
            return cardList;
        }
    }
}
