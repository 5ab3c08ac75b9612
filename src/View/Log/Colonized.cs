/*
 * A log entry drawn like Equilibrated, with the same fan of equilibrated cards, except that the
 * ant queen texture fills the center slot instead of the fourth card.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Insectopia.View.Log
{
    internal class Colonized : Equilibrated
    {
        internal Colonized(List<Card> colonized, Player colonizer) : base(colonized, colonizer)
        {
        }
        internal override void DrawCenterIconWithAt(SpriteBatch spriteBatch, Rectangle destination)
        {
            spriteBatch.Draw(Resources.antQueen, destination, Color.White);
        }
    }
}
