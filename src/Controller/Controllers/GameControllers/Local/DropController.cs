/*
 * Decides what releasing the mouse can do during a player's turn, and marks which biotope cards
 * light up while a card is held. Update runs every frame: it sets the selectability of top cards
 * in the player's biotope and, when a card is held and play there is allowed, in the opponent's
 * biotope, then calls the base update. ListOptions builds the choices for the release. With a held
 * card these are drop zones, overlays on matching top cards and an illegal-zone fallback; without
 * one they are turn actions such as passing, equilibrium, synthesis, conceding and tips. Most
 * options receive the DragController that created this one, and the draw methods paint drop frames
 * and the held card at the cursor.
 */
using Insectopia.Controllers.Options;
using System.Collections.Generic;
using Insectopia.Controller.Options;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Insectopia.Controller.Controllers.GameControllers.Local
{
    /// <summary>
    ///     When the player drags a card.
    ///     Where should this card be dropped?
    ///     Or are you just messing around?
    /// </summary>
    internal class DropController : ReleaseController
    {
        /// <summary>
        /// Null means the release came without a held card, which switches both Update and
        /// ListOptions to their turn-action branches.
        /// </summary>
        private Card? draggingCard;
        /// <summary>
        /// Handed to most of the options built here and consulted by CanPass.
        /// </summary>
        private DragController previousController;
        internal DropController(Player player, Card? draggingCard, DragController previousController) : base(player)
        {
            this.draggingCard = draggingCard;
            this.previousController = previousController;
            player = previousController.GetPlayer();
        }

        internal override void Update()
        {
            for (int i = 0; i < player.GetBiotope().PileCount(); i++)
            {
                // This branch is only taken while nothing is held, and it marks the top card one
                // pile to the right of i, not pile i itself.
                if (player.HasSynthesisAt(i) && draggingCard == null)//synthese
                {
                    player.GetBiotope().GetTopCardAt(i+1).SetIsSelectable(true);
                }
                else
                {
                    // A missing play restriction counts as allowing play. If the restriction
                    // forbids the player's own biotope, the else branch below makes every own top
                    // card unselectable.
                    if (draggingCard != null && (player.GetPlayRestriction()?.Allows(player.GetBiotope()) ?? true))
                    {
                        Card topCard = player.GetBiotope().GetTopCardAt(i);
                        if (draggingCard.CanBePlayedOn(topCard))
                        {
                            topCard.SetIsSelectable(true);
                        }
                        else
                        {
                            topCard.SetIsSelectable(false);
                        }
                    }
                    else
                    {
                        player.GetBiotope().GetTopCardAt(i).SetIsSelectable(false);
                    }
                }
            }
            // The opponent's top cards are only updated while a card is held and the restriction
            // allows the opponent's biotope; otherwise their flags are left as they were.
            Player opponent = Game1.OpponentOf(player);
            if (draggingCard != null)
                if (player.GetPlayRestriction()?.Allows(opponent.GetBiotope()) ?? true)
                {
                    for (int i = 0; i < opponent.GetBiotope().PileCount(); i++)
                    {
                        Card topCard = opponent.GetBiotope().GetTopCardAt(i);
                        if (draggingCard.CanBePlayedOn(topCard))
                        {
                            opponent.GetBiotope().GetTopCardAt(i).SetIsSelectable(true);
                        }
                        else
                        {
                            opponent.GetBiotope().GetTopCardAt(i).SetIsSelectable(false);
                        }
                    }
                }
            // The base update runs last, after this frame's selectability flags are set.
            base.Update();
        }

        internal override bool CanPass()
        {
            return draggingCard == null && previousController.CanPass(); //so that dropping when you cant play gives empty options
        }

        /// <summary>
        /// Counts, pile and deck count are drawn first and then the drop frames. The held card is
        /// issued last of all so it follows the cursor.
        /// </summary>
        internal override void DrawOverBiotopeOfWith(Player player, SpriteBatch spriteBatch)
        {
            DrawBiotopeCountsForWith(player, spriteBatch);
            TryShowingPileWith(spriteBatch);
            TryShowingDeckCountWith(spriteBatch);
            TryDrawingDropZonesForWith(player, spriteBatch);
            TryDrawingDraggingCardWith(spriteBatch);
        }

        internal override void DrawUnderBiotopeOfWith(Player player, SpriteBatch spriteBatch)
        {
            // Drop frames are drawn in both the under-biotope and over-biotope passes.
            TryDrawingDropZonesForWith(player, spriteBatch);
        }

        private void TryDrawingDropZonesForWith(Player player, SpriteBatch spriteBatch)
        {
            if (draggingCard != null)
            {
                DrawDropZonesForWith(player, spriteBatch);
            }
        }

        protected virtual void DrawDropZonesForWith(Player player, SpriteBatch spriteBatch)
        {
            // this.player is the acting player, while the parameter is the owner of the biotope
            // being drawn, so frames appear only where the acting player may play.
            if (this.player.CanPlayIntoBiotopeOf(player))
            {
                spriteBatch.Draw(Resources.hitboxFrame, Layout.GetLeftDropZonefor(player), Color.White);
                spriteBatch.Draw(Resources.hitboxFrame, Layout.GetRightDropZonefor(player), Color.White);
            }
        }

        internal override List<Option> ListOptions()
        {
            List<Option> options = new List<Option>();

            // With a held card, rival drop options are listed before the player's own. A human
            // player also gets a PlayOnIllegalZone option for the same card, which AI players
            // never get.
            if (draggingCard != null)
            {
                options.AddRange(ListRivalBiotopeDropOptions());
                options.AddRange(ListOwnBiotopeDropOptions());
                if (player is not AI)
                {
                    options.Add(new PlayOnIllegalZone(previousController, player, draggingCard));
                }
            }
            else
            {
                // Without a held card the release offers turn actions. The tip buttons appear only
                // for a human facing an AI, and WhiffRelease only for humans.
                TryAddingPassTurnOptionTo(options);
                TryAddingEquilibriumOptionsTo(options);
                TryAddingSynthesisOptionTo(options);
                options.Add(new ConsiderConcedingOption(player, new DragController(player)));

                if (player is not AI)
                {
                    if (Game1.OpponentOf(player) is AI)
                    {
                        options.Add(new NextTipp(previousController, Layout.eldrinsTippNextButton));
                        options.Add(new PreviousTipp(previousController, Layout.eldrinsTippPreviousButton));
                    }
                    options.Add(new WhiffRelease(previousController));
                }                
            }

            return options;
        }

        internal List<Option> ListRivalBiotopeDropOptions()
        {
            List<Option> options = new List<Option>();

            // Both the drop zones and the overlays require that the acting player may play into
            // the opponent's biotope. ListOptions calls this only with a held card, since
            // draggingCard is dereferenced below.
            if (player.CanPlayIntoBiotopeOf(Game1.OpponentOf(player)))
            {
                options.Add(new PlayOnOppLeft(Layout.GetLeftDropZonefor(Game1.OpponentOf(player)), previousController, player, draggingCard));
                options.Add(new PlayOnOppRight(Layout.GetRightDropZonefor(Game1.OpponentOf(player)), previousController, player, draggingCard));

                // Adds one OverlayOption for each opponent pile whose top card accepts the held
                // card, with its hitbox taken at card index 0 of pile i.
                for (int i = 0; i < Game1.OpponentOf(player).GetBiotope().PileCount(); i++)
                {
                    Card cardUnderTested = Game1.OpponentOf(player).GetBiotope().GetTopCardAt(i);
                    if (draggingCard.CanBePlayedOn(cardUnderTested))
                    {
                        options.Add(new OverlayOption(Layout.GetBiotopeCardHitbox(Game1.OpponentOf(player), i, 0), previousController, player, Game1.OpponentOf(player), draggingCard, i));
                    }
                }
            }

            return options;
        }

        internal List<Option> ListOwnBiotopeDropOptions()
        {
            List<Option> options = new List<Option>();

            // Same scheme as the rival list, with the player as both actor and biotope owner of
            // each OverlayOption.
            if (player.CanPlayIntoBiotopeOf(player))
            {
                options.Add(new PlayOnYourLeft(Layout.GetLeftDropZonefor(player), previousController, player, draggingCard));
                options.Add(new PlayOnYourRight(Layout.GetRightDropZonefor(player), previousController, player, draggingCard));

                for (int i = 0; i < player.GetBiotope().PileCount(); i++)
                {
                    Card cardUnderTested = player.GetBiotope().GetTopCardAt(i);
                    if (draggingCard.CanBePlayedOn(cardUnderTested))
                    {
                        options.Add(new OverlayOption(Layout.GetBiotopeCardHitbox(player, i, 0), previousController, player, player, draggingCard, i));
                    }
                }
            }

            return options;
        }

        internal void TryAddingPassTurnOptionTo(List<Option> dragOptions)
        {
            // CanPass is false whenever a card is held, so PassTurn can only appear on an empty
            // release.
            if (CanPass())
            {
                dragOptions.Add(new PassTurn(player));
            }
        }

        internal void TryAddingEquilibriumOptionsTo(List<Option> options)
        {
            for (int i = 0; i < player.GetBiotope().PileCount(); i++)
            {
                if (player.HasEquilibriumAt(i))
                {
                    // The button sits at a fixed offset from the top card of pile i+3, so an
                    // equilibrium found at pile 0 gets its button placed relative to pile 3. The
                    // option still keeps i as its starting pile.
                    Point equilibriumButtonPosition = Layout.GetOnBoardHitboxFor(player.GetBiotope().GetTopCardAt(i + 3)).Location + Layout.equilibriumButtonOffset;
                    options.Add(new CashInBiotope(previousController, new Rectangle(equilibriumButtonPosition, Layout.equilibriumButtonSize), i));
                }
            }
        }

        internal void TryAddingSynthesisOptionTo(List<Option> options)
        {
            for (int i = 0; i < player.GetBiotope().PileCount(); i++)
            {
                if (player.HasSynthesisAt(i))
                    options.Add(new Synthese(Layout.GetBiotopeCardHitbox(player, i + 1, 0), previousController, i + 1));
            }
        }

        protected void TryDrawingDraggingCardWith(SpriteBatch spriteBatch)
        {
            if (draggingCard != null)
            {
                // Centres the card on the cursor: for a cursor at (500, 300) and a card 100 wide
                // and 140 high, the rectangle starts at (450, 230).
                Rectangle cardFollowMouse = new Rectangle(currentMouseState.Position.X - Layout.cardWidth / 2,
                    currentMouseState.Position.Y - Layout.cardHeight / 2, Layout.cardWidth, Layout.cardHeight);
                
                spriteBatch.Draw(draggingCard.GetSprite(), cardFollowMouse, Color.White);
            }
        }

        internal Card? GetDraggingCard()
        {
            return draggingCard;
        }

        internal DragController GetPreviousController()
        {
            return previousController;
        }
    }
}
