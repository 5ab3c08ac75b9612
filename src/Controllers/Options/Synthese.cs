/*
 * Performs a synthesis on the card at a given index of the initiator's biotope, using its two
 * neighbours. A press marks the centre card unselectable, runs the neighbour triggers and
 * Agriculture points, logs the three cards, lets both neighbours be devoured into the centre pile,
 * and finally draws one card. The player and the biotope are captured when the option is built.
 */
using System.Collections.Generic;
using Insectopia.Model.Cards;
using Insectopia.Model.Zones;
using Insectopia.View.Log;
using Microsoft.Xna.Framework;

namespace Insectopia.Controllers.Options
{
    class Synthese : Controller.Options.NonPassButtonOption
    {
        private Model.Players.Player initiator;
        private int place;
        private Biotope initiatorsBiotope;
        public Synthese(Rectangle hitbox, Controller.Controllers.GameControllers.Local.DragController previousController, int place) : base(previousController, hitbox)
        {
            this.hitbox = hitbox;
            this.place = place;
            // The initiator is read from the drag controller when the option is constructed, not
            // when the button is pressed.
            initiator = previousController.GetPlayer();
            initiatorsBiotope = initiator.GetBiotope();
        }

        internal override void OnButtonPress()
        {
            initiatorsBiotope.GetTopCardAt(place).SetIsSelectable(false);
            BeforeSynthesis();
            LogAndPerformSynthesis();
            AfterSynthesis();
        }

        private void BeforeSynthesis()
        {
            // SugarMaple also triggers on enemy synthesis of an adjacent card, which shouldn't be done in Synthesis.Perform();
            List<Card> cards = new List<Card>();
            // Expects piles on both sides of place; both neighbours get their synthesis trigger
            // before anything moves.
            cards.Add(initiatorsBiotope.GetTopCardAt(place - 1));
            cards.Add(initiatorsBiotope.GetTopCardAt(place + 1));
            Game1.AllPlayers();
            foreach (Card card in cards)
            {
                card.OnSynthesisByAs(initiator, card);
            }

            // Trigger <Agriculture> victory point effect
            Biotope initiatorsBoard = initiator.GetBiotope();
            for (int i = 0; i < initiatorsBoard.PileCount(); i++)
            { 
                Card card = initiatorsBoard.GetTopCardAt(i);
                // Each Agriculture card on the initiator's board adds the bonus once; for example,
                // two such cards add twice SugarMaple.synthesisBonus.
                if (card.Has(Keyword.Agriculture))
                {
                    initiator.AddExtraWinPoints(SugarMaple.synthesisBonus);
                    View.Effects.CardGameEffect.Add(new View.Effects.VisualCardEffect(card, View.Resources.vpGainIcon));
                }
            }
        }

        private void LogAndPerformSynthesis()
        {
            // Logging comes first, so the entry shows the three cards as they were before the
            // devours.
            LogSynthesis();
            initiatorsBiotope.FakeDevourAtFrom(place + 1, place);
            initiatorsBiotope.FakeDevourAtFrom(place - 1, place);
        }

        private void LogSynthesis()
        {
            View.Log.GameLog.Enter(new Synthesized(new() { initiatorsBiotope.GetTopCardAt(place - 1),
                initiatorsBiotope.GetTopCardAt(place), initiatorsBiotope.GetTopCardAt(place + 1) }, initiator));
        }

        private void AfterSynthesis()
        {
            // The draw comes after both devours have run.
            initiator.Draw(1);
        }

        /// <summary>
        /// Text that names the centre card and its biotope index.
        /// </summary>
        public override string ToString()
        {
            return "Perform synthesis with " + initiatorsBiotope.GetTopCardAt(place).GetName() + " (at biotope index " + place + ").";
        }
    }
}
