/*
 * Defines a yellow card that devours every green card found at the pile indexes of the recipient's
 * biotope. It then has the recipient draw two cards.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class RomanSnail : Card
    {
        public RomanSnail() : base(name: "RomanSnail", type: Cardtype.none, exchangeValue: 2, 
            color: CardBorder.yellow, image: Resources.snail, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Biotope biotope = recipient.GetBiotope();
            int i = 0;
            bool devourFound = false;
            // The index advances only past non-green piles. After a devour, the same index is
            // tested again, because devouring changes what is found there or the pile count.
            while (i < biotope.PileCount())
            {
                if (biotope.IsGreenAt(i) == true)
                {
                    biotope.DevourAtWith(i, card);
                    devourFound = true;
                }
                else
                {
                    i++;
                }
            }
            if (devourFound)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.devourIcon));
            }
            // Draw is still called on an empty deck; only the draw icon is skipped.
            if (recipient.DeckCount() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
            }
            recipient.Draw(2);
        }
    }
}
