/*
 * Yellow bug card that acts when it sits at either end of the recipient's biotope. It moves the
 * recipient's top deck card into a new pile on that end, logs it as played and runs its play
 * effect.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Animations;
using Insectopia.View.Effects;
using Insectopia.View.Log;
using Microsoft.Xna.Framework;
using System;
using System.Linq;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class MayBug : Card
    {
        public MayBug() : base(
                name: "MayBug",
                type: Cardtype.bug,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.mayBug,
                rarity: Rarity.C2)
        { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Biotope ownBiotope = recipient.GetBiotope();
            
            if(ownBiotope.IsMostLeft(card) || ownBiotope.IsMostRight(card))
            {
                Deck deck = recipient.GetDeck();
                if (deck.Count() > 0)
                {
                    Card cardToBury = deck.CardAt(0);
                    // The card is placed at the deck spot before it is removed, so its later
                    // movement starts from there.
                    cardToBury.MoveTo(Layout.GetDeckPosition(recipient, 0).Location);
                    int indexOnBiotopeOfCard = 0;
                    deck.RemoveAt(0);

                    // A lone pile is both leftmost and rightmost, and in that case the card goes
                    // right. PileCount is read before Insert, so with 3 piles the new card lands
                    // at index 3.
                    if (ownBiotope.IsMostRight(card))
                    {
                        indexOnBiotopeOfCard = ownBiotope.PileCount();
                    }
                    
                    ownBiotope.Insert(cardToBury, indexOnBiotopeOfCard);
                    DiagonalDirection whichDiagonal = DirectionForPlayingAsTo(recipient, indexOnBiotopeOfCard);
                    GameLog.Enter(new PlayedCard(cardToBury, whichDiagonal, recipient));
                    // Runs the moved card's effect with the recipient in both roles, so effects
                    // can chain.
                    cardToBury.OnPlayByOnAs(recipient, recipient, cardToBury);

                    CardGameEffect.Add(new VisualCardEffect(card));
                }
            }
        }

        /// <summary>
        /// Index 0 (the left end) maps to SW for player 1 and NW otherwise. Any other index maps to
        /// SE for player 1 and NE otherwise.
        /// </summary>
        private DiagonalDirection DirectionForPlayingAsTo(Player player, int boardDestinationIndex)
        {            
            if (boardDestinationIndex == 0)
            {
                if (player == Game1.GetPlayer1())
                {
                    return DiagonalDirection.SW;
                }
                return DiagonalDirection.NW;
            }
            if (player == Game1.GetPlayer1())
            {
                return DiagonalDirection.SE;
            }
            return DiagonalDirection.NE;
        }
    }
}
