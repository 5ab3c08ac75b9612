/*
 * Keeps the game log as a static list that Enter only appends to, since nothing here removes
 * entries. DrawWith paints the entries newest first, from the top down, and each entry reports its
 * height so the next one starts below it, plus the log spacing.
 */
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace Insectopia.View.Log
{
    internal static class GameLog
    {
        static List<LogEntry> log = new();
        internal static void Enter(LogEntry logEntry)
        {
            log.Add(logEntry);
        }
        internal static void DrawWith(SpriteBatch spriteBatch)
        {
            int at = Layout.logSpacing;
            for (int i = log.Count - 1; i >= 0; i--)
            {
                log[i].DrawWithAt(spriteBatch, at, out int heightInPixels);
                at += heightInPixels + Layout.logSpacing;
            }
        }
    }
}
