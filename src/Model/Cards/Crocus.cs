/*
 * Green flower card worth 2 that restricts the recipient to green on their own biotope. It then
 * counts the piles of that biotope whose top card is green and draws two cards when exactly one
 * is.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework;

namespace Insectopia.Model.Cards
{
    class Crocus : Card
    {
        public Crocus() : base("Crocus", Cardtype.flower, 2, CardBorder.green, Resources.crocus, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            PlayRestriction restriction = new PlayRestriction(CardBorder.green, recipient.GetBiotope(), card);
            recipient.SetPlayRestriction(restriction);

            CardGameEffect.Add(new VisualCardEffect(card, Resources.playGreenHere));

            int numGreenCards = 0;
            // Example: tops green, yellow, green give a count of 2, so nothing is drawn; a single
            // green top gives 1 and draws two, provided the deck is non-empty.
            for (int i = 0; i < recipient.GetBiotope().GetPiles().Count; i++)
            {
                if (recipient.GetBiotope().GetTopCardAt(i).GetCardBorder() == CardBorder.green) { numGreenCards++; }
            }
            if (numGreenCards == 1 && recipient.DeckCount() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
                recipient.Draw(2);
            }
        }
    }
}
