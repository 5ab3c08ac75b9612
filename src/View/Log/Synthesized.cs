/*
 * Logs a synthesis by drawing three of its cards. The third card sits at the right, the first sits
 * one card width to its left, and the second is drawn half-way between them, on top of both.
 */
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.View.Log;

//ONLY FOR DURATION 3!

internal class Synthesized : LogEntry
{
    Player synthesizer;
    List<Card> synthesized = new List<Card>();
    internal Synthesized(List<Card> synthesized, Player synthesizer)
    {
        this.synthesized.AddRange(synthesized);
        this.synthesizer = synthesizer;
    }
    internal override void DrawWithAt(SpriteBatch spriteBatch, int y, out int heightInPixels)
    {
        int width = Layout.cardWidth / Layout.logEntryDownScaling;
        heightInPixels = Layout.cardHeight / Layout.logEntryDownScaling;
        int x = Layout.screen.Right - Layout.logSpacing - width;
        if (synthesizer == Game1.GetPlayer1()) x -= Layout.logSpacingIndentForPlayer1;
        Rectangle destination = new Rectangle(x, y, width, heightInPixels);
        // Only indices 0 to 2 are read, so the list needs at least three cards, and any further
        // cards are not drawn.
        spriteBatch.Draw(synthesized[2].GetSprite(), destination, Color.White);
        destination.X -= width;
        spriteBatch.Draw(synthesized[0].GetSprite(), destination, Color.White);
        destination.X += width/2;
        spriteBatch.Draw(synthesized[1].GetSprite(), destination, Color.White);
    }
}
