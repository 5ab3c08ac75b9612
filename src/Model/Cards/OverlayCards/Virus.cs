/*
 * A yellow micro overlay that covers yellow or red cards. When the card under it is red or yellow,
 * every card with that same name in the recipient's deck and hand is devoured by the virus. One
 * devour icon is shown if any card was found.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View.Effects;

internal class Virus : OverlayCard
{
    public Virus()
    : base(
        "Virus",
        Cardtype.micro,

        exchangeValue: 3,
        CardBorder.yellow,
        View.Resources.viruses!,
        rarity: Rarity.E)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        Biotope recipientsBiotope = recipient.GetBiotope();
        if(recipientsBiotope.IsRedUnder(card) || recipientsBiotope.IsYellowUnder(card))
        {
            // The victim is matched by name, so every copy of that card is caught, not only the
            // one underneath.
            string nameOfVictim = recipientsBiotope.CardnameIsUnder(card);

            Deck victimsDeck = recipient.GetDeck();
            Hand victimsHand = recipient.GetHand();

            int iter = 0; bool success = false;
            // iter advances only on a miss, so after a match the same index is checked again; this
            // relies on each devour removing the matched card. Example with a deck of A, B, A and
            // victim A: index 0 is devoured, then B at 0 is skipped, and the second A at index 1
            // is devoured.
            while(iter < victimsDeck.Count())
            {
                if(victimsDeck.CardAt(iter).GetName() == nameOfVictim)
                {
                    victimsDeck.DevourAtWithIn(iter, card, recipient.GetBiotope());
                    success = true;
                }
                else
                    iter++;
            }

            // The hand is scanned the same way, with iter reset to 0 for it.
            iter = 0;
            while(iter < victimsHand.Count())
            {
                if(victimsHand.CardAt(iter).GetName() == nameOfVictim)
                {
                    recipient.DevourFromHandAtWith(iter, card);
                    success = true;
                }
                else
                    iter++;
            }

            // A single icon stands for all matches from the deck and the hand together.
            if(success)
                CardGameEffect.Add(new VisualCardEffect(card, View.Resources.devourIcon));
        }


    }

    public override bool CanBePlayedOn(Card card)
        => IsYellowOrRed(card);
}
