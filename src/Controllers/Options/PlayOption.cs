/*
 * Drops a dragged card into play and runs everything that a play sets off. Drop places the card,
 * marks the turn's action as used, lets the subclass put the card on the board and log it, and
 * fires the card's on-play effect. It then checks Defensive Swarming on the recipient's board and
 * Xmas Time on both boards. Subclasses only choose where the card goes and how it is logged.
 */
using Insectopia.Model.Cards;
using Insectopia.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Insectopia.Controllers.Options
{
    abstract class PlayOption : DropOption
    {
        protected Model.Players.Player player; // The player playing this card
        protected Model.Players.Player recipient; // the recipient of this card
        protected Model.Cards.Card card;

        internal abstract void PlaceCardOnBoard();

        protected abstract void EnterInLog();

        public PlayOption(Rectangle hitbox, Controller.Controllers.GameControllers.GameController controller,
            Model.Players.Player player, Model.Players.Player recipient, Model.Cards.Card card)
            : base(controller, hitbox)
        {
            this.player = player;
            this.recipient = recipient;
            this.card = card;
        }

        internal override void Drop()
        {
            // Position card and mark it unselectable
            if (player == Game1.GetPlayer1())
            {
                // Centres the card on the cursor by shifting it up and left by half a card width
                // and half a card height.
                card.MoveTo(Mouse.GetState().Position - new Point(View.Layout.cardWidth / 2, View.Layout.cardHeight / 2));
            }
            else
            {
                // Any other player's card goes to the top centre of the screen, one spacing below
                // the top edge.
                card.MoveTo(new Point(View.Layout.screen.Center.X - View.Layout.cardWidth / 2, View.Layout.spacing)); //put at top of screen and center
            }
            card.SetIsSelectable(false);
            // Update turn state
            player.SetHasPlayedCard(true);
            var restriction = new OutOfActions();
            // OutOfActions is set before the on-play effect, so TryTriggeringXmasTime can later
            // tell whether something replaced it.
            player.SetPlayRestriction(restriction);
            // Add card to board
            PlaceCardOnBoard();
            // Enter action in log
            EnterInLog();
            // Trigger <On Play> effect
            card.OnPlayByOnAs(player, recipient, card);
            // Trigger <Defensive Swarming> if appropriate.
            TryTriggeringAnyDefensiveSwarming();
            // Trigger Xmas Time
            TryTriggeringXmasTime();
        }

        private void TryTriggeringAnyDefensiveSwarming()
        {
            // Only red-bordered cards set off Defensive Swarming.
            if (card.Is(CardBorder.red))
            {
                TriggerAnyDefensiveSwarming();
            }
        }

        private void TriggerAnyDefensiveSwarming()
        {
            // Loop over cards on the recipient's board to see if any of them has Defensive Swarming.
            Model.Zones.Biotope recipientsBoard = recipient.GetBiotope();
            for (int i = 0; i < recipientsBoard.PileCount(); i++)
            { 
                Model.Cards.Card topCard = recipientsBoard.GetTopCardAt(i);
                // A draw is tried only for cards with the keyword, one bee per such card, and the
                // effect icon shows only if a bee was actually drawn; for example, two such cards
                // can draw up to two bees.
                if (topCard.Has(Keyword.DefensiveSwarming) && recipient.DrawCardsTyped(1, Cardtype.bee) > 0)
                {
                    View.Effects.CardGameEffect.Add(new View.Effects.VisualCardEffect(topCard, Resources.drawIcon)); //CardEffects
                }
            }
        }

        private void TryTriggeringXmasTime()
        { 
            // Xmas Time is checked only when the restriction is no longer the OutOfActions set in
            // Drop, which means the on-play or swarming step replaced it.
            if (player.GetPlayRestriction() is not OutOfActions)
            {
                TriggerXmasTime();
            }
        }

        private void TriggerXmasTime()
        {
            // Each Xmas Time card found sets a new restriction, so the last match wins, and
            // matches on the opponent's board, scanned second, override those on the player's own
            // board.
            for (int i = 0; i < player.GetBiotope().PileCount(); i++)
            { 
                if (player.GetBiotope().GetTopCardAt(i).Has(Keyword.XmasTime))
                { 
                    Card xmasTimeCard = player.GetBiotope().GetTopCardAt(i);
                    PlayRestriction restriction = new PlayRestriction(new List<CardBorder>() { CardBorder.yellow, CardBorder.red, CardBorder.green }, Game1.OpponentOf(player).GetBiotope(), xmasTimeCard);
                    player.SetPlayRestriction(restriction);
                }
            }

            for (int i = 0; i < Game1.OpponentOf(player).GetBiotope().PileCount(); i++)
            {
                if (Game1.OpponentOf(player).GetBiotope().GetTopCardAt(i).Has(Keyword.XmasTime))
                { 
                    Card xmasTimeCard = Game1.OpponentOf(player).GetBiotope().GetTopCardAt(i);
                    // Both loops limit play to yellow, red or green cards on the opponent's
                    // biotope; only the source card differs.
                    PlayRestriction restriction = new PlayRestriction(new List<CardBorder>() { CardBorder.yellow, CardBorder.red, CardBorder.green }, Game1.OpponentOf(player).GetBiotope(), xmasTimeCard);
                    player.SetPlayRestriction(restriction);
                }
            }
        }
    }
}
