/*
 * Logs a card played over another. It draws the covered card, then draws the played card half a
 * card width to the right, so the played card overlaps the covered one.
 */
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.View.Log;

internal class OverlaidCard : LogEntry
{
    Card playedCard;
    Card coveredCard;
    Player player;
    internal OverlaidCard(Card playedCard, Card coveredCard, Player player)
    {
        this.coveredCard = coveredCard;
        this.player = player;
        this.playedCard = playedCard;
    }
    internal override void DrawWithAt(SpriteBatch spriteBatch, int y, out int heightInPixels)
    {
        int width = Layout.cardWidth / Layout.logEntryDownScaling;
        heightInPixels = Layout.cardHeight / Layout.logEntryDownScaling;
        // Starts half a card further left than single-card entries, so the overlapping pair, one
        // and a half cards wide, still ends at the log's right margin.
        int x = Layout.screen.Right - Layout.logSpacing - width  - width / 2;
        if (player == Game1.GetPlayer1()) x -= Layout.logSpacingIndentForPlayer1;

        Rectangle destination = new Rectangle(x, y, width, heightInPixels);
        spriteBatch.Draw(coveredCard.GetSprite(), destination, Color.White);
        destination.X += width/2;
        spriteBatch.Draw(playedCard.GetSprite(), destination, Color.White);
    }
    

}
