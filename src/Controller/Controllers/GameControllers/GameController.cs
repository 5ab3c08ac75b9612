/*
 * Turns mouse input into a chosen option for one player and draws hover information over the
 * board. TrySelectingOption asks the subclass for its options through ListOptions, finds the first
 * option whose hitbox holds the cursor and passes its index to PerformOutOf. PerformOutOf checks
 * for a battle against a RemoteUser in which this controller's player is not the remote one. In
 * that case it appends the index to the static sentMoves list and sends the whole list before
 * performing the option. The drawing helpers read the players' biotope piles and decks through
 * Layout's hitboxes and change no game state.
 */
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controllers.Options;
using Insectopia.Model;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace Insectopia.Controller.Controllers.GameControllers
{
    /// <summary>
    /// A mouse controller that acts for a player by performing one of the options it lists.
    /// </summary>
    public abstract class GameController : MouseController
    {
        /// <summary>
        /// Static, so every controller shares it; it is sent as the role parameter of each move
        /// request.
        /// </summary>
        internal static string role;
        /// <summary>
        /// Only ever appended to here, so each request carries every index sent so far. For
        /// example, after picking 2 and then 0, the moves parameter is "2;0".
        /// </summary>
        internal static List<int> sentMoves = new List<int>();

        protected Player player;

        public GameController(Player player)
        {
            this.player = player;
        }

        internal Player GetPlayer()
        {
            return player;
        }

        internal abstract List<Option> ListOptions();

        internal abstract bool CanPass();

        internal abstract void DrawOverBiotopeOfWith(Player player, SpriteBatch spriteBatch);

        internal abstract void DrawUnderBiotopeOfWith(Player player, SpriteBatch spriteBatch);

        internal override void OnLeftHold()
        {
        }

        internal override void OnLeftPress()
        {
        }

        internal override void OnLeftRelease()
        {
        }

        internal void TrySelectingOption()
        {
            List<Option> options = ListOptions();
            // Options are tested in list order, so where hitboxes overlap the earliest option wins
            // and at most one option is performed.
            for (int i = 0; i < options.Count; i++)
            {
                if (options[i].HitboxContains(Cursor()))
                {
                    PerformOutOf(i, options);
                    return;
                }
            }
        }

        /// <summary>
        /// index must be valid for options. Only the index is sent, so it must come from this same
        /// list.
        /// </summary>
        internal void PerformOutOf(int index, List<Option> options)
        {
            if (Game1.IsInBattle() && Game1.GetPlayer2() is RemoteUser && player is not RemoteUser)
            {
                sentMoves.Add(index);
                // The match ID sent is the current RNG seed.
                REST.GET("sendmove.php", "role=" + role + "&matchID=" + RNG.RandomSeed() + "&moves=" + string.Join(";", sentMoves));
            }
            options[index].Perform();
        }

        internal void DrawBiotopeCountsForWith(Player player, SpriteBatch spriteBatch)
        {
            for (int i = 0; i < player.GetBiotope().PileCount(); i++)
            {
                int pileSize = player.GetBiotope().GetPile(i).Count;
                // A single card gets no number. A pile of 3 gets "3" drawn at its top card's
                // corner, which is index 2, offset by Layout.spacing.
                if (pileSize > 1)
                {
                    Rectangle topCard = Layout.GetBiotopeCardHitbox(player, i, pileSize - 1);
                    spriteBatch.DrawString(Resources.bigfont, pileSize.ToString(), topCard.Location.ToVector2() + new Vector2(Layout.spacing), Color.White);
                }
            }
        }

        internal void TryShowingPileWith(SpriteBatch spriteBatch)
        {
            // The pile view is drawn only while the right mouse button is held.
            if (Mouse.GetState().RightButton != ButtonState.Pressed) return;
            foreach (Player player in Game1.AllPlayers())
            {
                for (int i = 0; i < player.GetBiotope().PileCount(); i++)
                {
                    List<Card> pile = player.GetBiotope().GetPile(i);
                    // Only the top card's hitbox, at index Count - 1, is tested against the
                    // cursor.
                    if (Layout.GetBiotopeCardHitbox(player, i, pile.Count - 1).Contains(Cursor()))
                    {
                        foreach (Card card in pile)
                            spriteBatch.Draw(card.GetSprite(), Layout.GetPileViewHitboxForIn(card, pile), Color.White);
                        // Stops at the first pile under the cursor, so at most one pile is shown.
                        return;
                    }
                }
            }
        }

        internal void TryShowingDeckCountWith(SpriteBatch spriteBatch)
        {
            foreach (Player player in Game1.AllPlayers())
            {
                // The deck's hitbox is taken at its last card. Unlike the pile view, every deck
                // under the cursor gets its count, centred by subtracting half the measured text
                // size.
                Rectangle deck = Layout.GetDeckPosition(player, player.DeckCount() - 1);
                if (deck.Contains(Cursor()))
                {
                    string count = player.DeckCount().ToString();
                    Vector2 size = Resources.bigfont.MeasureString(count);
                    spriteBatch.DrawString(Resources.bigfont, count, deck.Center.ToVector2() - size / 2, Color.White);
                }
            }
        }
    }
}
