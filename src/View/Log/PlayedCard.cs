/*
 * Logs a card a player placed, drawing its shrunken sprite with a translucent diagonal arrow for
 * the chosen direction on top.
 */
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.View.Log;

internal class PlayedCard : LogEntry
{
    Card card;
    DiagonalDirection direction;
    Player player;
    internal PlayedCard(Card card, DiagonalDirection direction, Player player)
    {
        this.direction = direction;
        this.player = player;
        this.card = card;
    }
    internal override void DrawWithAt(SpriteBatch spriteBatch, int y, out int heightInPixels)
    {
        int width = Layout.cardWidth / Layout.logEntryDownScaling;
        heightInPixels = Layout.cardHeight / Layout.logEntryDownScaling;
        int x = Layout.screen.Right - Layout.logSpacing - width;
        if (player == Game1.GetPlayer1()) x -= Layout.logSpacingIndentForPlayer1;

        Rectangle destination = new Rectangle(x, y, width, heightInPixels);
        spriteBatch.Draw(card.GetSprite(), destination, Color.White);
        // The arrow goes into a square, one card width on each side, centered vertically on the
        // card. For example, a 40 by 60 card gives a 40 by 40 square that starts 10 pixels lower.
        destination.Y += (heightInPixels - width) / 2;
        destination.Height = width;
        spriteBatch.Draw(Resources.diagonalArrows[direction], destination, Color.White * Layout.arrowOpacity);
    }
}
