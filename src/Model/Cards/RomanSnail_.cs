/*
 * Defines a variant of the Roman snail that devours every green card at the pile indexes of the
 * recipient's biotope but draws nothing. It shows one devour icon if anything was devoured.
 */
using Insectopia.Model.Zones;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class RomanSnail_ : Card
    {
        public RomanSnail_() : base(name: "RomanSnail_", type: Cardtype.none, exchangeValue: 2, 
            color: CardBorder.yellow, Resources.snail_, rarity: Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Biotope biotope = recipient.GetBiotope();
            int i = 0;
            bool devourFound = false;
            // i increases only when nothing was devoured, so the loop keeps testing an index until
            // that index no longer reads as green.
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
        }
    }
}
