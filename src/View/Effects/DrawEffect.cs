/*
 * Draws a card travelling from the deck to its hand spot over 28 frames. Player 1's unrevealed
 * cards flip from back to face, the other player's unrevealed cards stay backs, and revealed cards
 * show their face all along.
 */
using System;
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
    class DrawEffect : CardGameEffect
    {
        Player player;
        Card card;
        Texture2D cardImage;
        Point origin;
        Point destination;

        static int DURATION = 28;
        
        public DrawEffect(Player player, Card card) : base(DURATION)
        {
            this.card = card;
            this.player = player;
            // The sprite is captured once here, and the local in DrawWith shadows this field.
            cardImage = card.GetSprite();
        }
        protected override void DrawWith(SpriteBatch spriteBatch)
        {
            int framesElapsed = DURATION - countdown;
            int originalCardWidthForFlippedAnimation = Layout.cardWidth;
            Point cardSpot = new Point(origin.X, origin.Y);

            float degreesFlippedForFlippedAnimation = framesElapsed * 180f / DURATION;
            
            cardSpot.X += (destination.X - origin.X) * framesElapsed / DURATION;
            cardSpot.Y += (destination.Y - origin.Y) * framesElapsed / DURATION;

            // Only player 1's unrevealed draws narrow and recentre for the flip. At frame 7 the
            // angle is 45 degrees, giving about 70 of 100 pixels.
            if (player == Game1.GetPlayer1() && !card.IsRevealed())
            {
                float radians = MathHelper.ToRadians(degreesFlippedForFlippedAnimation);
                originalCardWidthForFlippedAnimation = (int)Math.Abs(Layout.cardWidth * Math.Cos(radians));
                cardSpot.X += (Layout.cardWidth - originalCardWidthForFlippedAnimation) / 2;
            }

            Texture2D cardImage = this.cardImage;
            Rectangle destinationSpot = new Rectangle(cardSpot.X, cardSpot.Y, originalCardWidthForFlippedAnimation, Layout.cardHeight);

            if (!card.IsRevealed())
            {
                if (player == Game1.GetPlayer1())
                {
                    // The back shows for frames 0 to 13. At frame 14 the angle reaches 90 and the
                    // face appears.
                    if (degreesFlippedForFlippedAnimation < 90)
                    {
                        cardImage = Resources.cardBack;
                    }
                }
                else
                {
                    cardImage = Resources.cardBack;
                }
            }

            spriteBatch.Draw(cardImage, destinationSpot, Color.White);
        }

        protected override void OnStart()
        {
            // The origin uses the deck count at queue time, since Add calls OnStart at once.
            origin = Layout.GetDeckPosition(player, player.DeckCount()).Location;
            destination = Layout.GetHandCardHitboxFor(card).Location;
            // Paired with Show in OnFinish, which runs once the countdown ends and the effect
            // leaves the queue.
            card.Hide();
        }

        protected override void OnFinish()
        {
            card.Show();
        }
    }
}
