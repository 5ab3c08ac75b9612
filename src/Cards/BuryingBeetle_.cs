/*
 * Red bug card that reads the playing player's top deck card without removing it. It limits the
 * recipient's next play to that card's border color and shows a play icon in the matching color.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework.Graphics;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class BuryingBeetle_ : Card
    {
        public BuryingBeetle_() : base(
                name: "BuryingBeetle_",
                type: Cardtype.bug,
                exchangeValue: 2,
                color: CardBorder.red,
                image: Resources.carrionBeetle_,
                rarity: Rarity.C
                )
        {}
        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Card toBury = player.GetDeck().CardAt(0);
            // When no top card is returned, no icon and no restriction are set.
            if(toBury != null)
            {
                CardBorder borderOfBuriedCard = toBury.GetCardBorder();

                CardGameEffect.Add(new VisualCardEffect(card, AppropriateIconFor(borderOfBuriedCard)));

                PlayRestriction playRestriction = new PlayRestriction(borderOfBuriedCard, null, card);
                recipient.SetPlayRestriction(playRestriction);
                
            }
        }
        

        /// <summary>
        /// Maps a border to its play icon. Green and yellow get their own icons, and red or any
        /// other value falls through to the red one.
        /// </summary>
        private static Texture2D AppropriateIconFor(CardBorder revealedColor)
        {
            if(revealedColor == CardBorder.green)
            {
                return Resources.playGreen;
            }
            else if(revealedColor == CardBorder.yellow)
            {
                return Resources.playYellow;
            }
            
            return Resources.playRed;
        }
    }
}
