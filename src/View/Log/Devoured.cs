/*
 * Records one player's devour event for the game log and draws it as a row of shrunken card
 * sprites. The devoured cards fan out leftward in half-card steps from the right edge, and the
 * devourer is drawn last, on top, at the leftmost position.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Insectopia.Model;
using Microsoft.Xna.Framework.Graphics;
namespace Insectopia.View.Log;

internal class Devoured : LogEntry
{
    Player player;
    Card devourer;
    List<Card> devoured = new List<Card>();
    internal Devoured(Player player, Card devourer, List<Card> devoured)
    {
        this.player = player;
        this.devourer = devourer;
        // The entries are copied into this entry's own list, so adding to or removing from the
        // caller's list afterwards doesn't change what is drawn.
        this.devoured.AddRange(devoured);
    }
    internal Devoured(Player player, Card devourer, Card devoured)
        : this(player, devourer, new List<Card>() { devoured }) { }
    internal override void DrawWithAt(SpriteBatch spriteBatch, int y, out int heightInPixels)
    {
        int width = Layout.cardWidth / Layout.logEntryDownScaling;
        heightInPixels = Layout.cardHeight / Layout.logEntryDownScaling;
        int x = Layout.screen.Right - Layout.logSpacing - width;
        // Player 1's entries start further left, so the indent shows which player each log row
        // belongs to.
        if (player == Game1.GetPlayer1()) x -= Layout.logSpacingIndentForPlayer1;

        Rectangle destination = new Rectangle(x, y, width, heightInPixels);
        foreach (Card card in devoured)
        {
            spriteBatch.Draw(card.GetSprite(), destination, Color.White);
            // With three devoured cards of width 40, they land at x, x-20 and x-40, and the
            // devourer then lands at x-60, on top of them.
            destination.X -= width / 2;
        }
        spriteBatch.Draw(devourer.GetSprite(), destination, Color.White);
    }
}
