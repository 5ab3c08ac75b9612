/*
 * Logs an equilibration by a player as a fan of cards with a center piece on top. The last three
 * cards go leftward from the right edge in half-width steps. The first three are then laid
 * rightward from further left, and the overridable DrawCenterIconWithAt paints the slot between
 * the two groups, which Colonized replaces with an icon. It needs at least three cards, and four
 * for the default center.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Insectopia.Model;

namespace Insectopia.View.Log;

internal class Equilibrated : LogEntry
{
    Player equilibrator;
    List<Card> equilibrated = new List<Card>();
    internal Equilibrated(List<Card> equilibrated, Player equilibrator)
    {
        this.equilibrated.AddRange(equilibrated);
        this.equilibrator = equilibrator;
    }
    internal override void DrawWithAt(SpriteBatch spriteBatch, int y, out int heightInPixels)
    {
        int width = Layout.cardWidth / Layout.logEntryDownScaling;
        heightInPixels = Layout.cardHeight / Layout.logEntryDownScaling;
        int x = Layout.screen.Right - Layout.logSpacing - width;
        if (equilibrator == Game1.GetPlayer1()) x -= Layout.logSpacingIndentForPlayer1;
        Rectangle destination = new Rectangle(x, y, width, heightInPixels);
        // With width 40 and start x, the right group lands at x, x-20 and x-40, leaving X at x-60.
        // The next step moves X to x-120, the left group lands at x-120, x-100 and x-80, and the
        // center is drawn at x-60, between the groups.
        for (int i = equilibrated.Count - 1; i > equilibrated.Count - 4; i--)
        {
            spriteBatch.Draw(equilibrated[i].GetSprite(), destination, Color.White);
            destination.X -= width / 2;
        }
        destination.X -= 3 * (width / 2);
        for (int i = 0; i < 3; i++)
        {
            spriteBatch.Draw(equilibrated[i].GetSprite(), destination, Color.White);
            destination.X += width / 2;
        }
        DrawCenterIconWithAt(spriteBatch, destination);
    }
    internal virtual void DrawCenterIconWithAt(SpriteBatch spriteBatch, Rectangle destination)
    {
        // Reads index 3, so the default center drawing needs at least four cards.
        spriteBatch.Draw(equilibrated[3].GetSprite(), destination, Color.White);
    }
}
