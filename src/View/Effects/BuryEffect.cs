/*
 * Draws a card sliding from its current spot to its owner's deck position 0 over 15 frames. A
 * face-up card flips to its back halfway; any other card shows its back throughout.
 */
using System;
using System.Linq;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using static Insectopia.View.Layout;
using static Insectopia.Game1;

namespace Insectopia.View.Effects
{
    class BuryEffect : CardGameEffect
    {
        Player player;
        Card card;
        Point origin;
        Point destination;
        bool wasFaceUpOriginally;

        static int DURATION = 15;
        public BuryEffect(Player player, Card card) : base(DURATION)
        {            
            this.card = card;
            this.player = player;
            // A card counts as face up if it belongs to player 1, is revealed or is on the board,
            // so opponent hand cards stay face down.
            this.wasFaceUpOriginally = player == Game1.GetPlayer1() || card.IsRevealed() || Game1.ListBoardCards().Contains(card);
        }

        protected override void DrawWith(SpriteBatch spriteBatch)
        {
            // The base class draws before ticking down, so this value runs from 0 to 14.
            int framesElapsed = DURATION - countdown;
            int originalCardWidthForFlippedAnimation = Layout.cardWidth;
            Point cardSpot = new Point(origin.X, origin.Y);

            float degreesFlippedForFlippedAnimation = framesElapsed * 180f / DURATION;

            cardSpot.X += (destination.X - origin.X) * framesElapsed / DURATION;
            cardSpot.Y += (destination.Y - origin.Y) * framesElapsed / DURATION;

            if (wasFaceUpOriginally)
            {
                float radians = MathHelper.ToRadians(degreesFlippedForFlippedAnimation);
                // The width shrinks with the cosine of the flip angle and is recentred. At frame 5
                // the angle is 60 degrees, so a 100-wide card is drawn 50 wide and shifted by 25.
                originalCardWidthForFlippedAnimation = (int)Math.Abs(Layout.cardWidth * Math.Cos(radians));
                cardSpot.X += (Layout.cardWidth - originalCardWidthForFlippedAnimation) / 2;
            }

            Texture2D cardImage = Resources.cardBack;
            Rectangle destinationSpot = new Rectangle(cardSpot.X, cardSpot.Y, originalCardWidthForFlippedAnimation, Layout.cardHeight);

            // The face shows through frame 7 (84 degrees), and the back from frame 8 (96 degrees).
            if (degreesFlippedForFlippedAnimation < 90 && wasFaceUpOriginally)
            {
                cardImage = card.GetSprite();
            }      

            spriteBatch.Draw(cardImage, destinationSpot, Color.White);
        }

        protected override void OnStart()
        {
            // Add calls OnStart at once, so both ends are fixed when the effect is queued, not
            // when it is drawn.
            origin = card.Hitbox().Location;
            destination = Layout.GetDeckPosition(player, 0).Location;
        }
    }
}
