/*
 * Plays a red card that devours cards from the recipient's hand through the played card. If more
 * than one card was taken, it draws back one fewer than were devoured.
 */
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using System.Collections.Generic;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class EuropeanHornet : Card
    {
        public EuropeanHornet()
            : base("EuropeanHornet", Cardtype.none, 3, CardBorder.red, Resources.hornet, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // With an empty hand nothing is devoured and no icon appears.
            if (recipient.HandSize() > 0)
            {
                List<Card> devoured = recipient.DevourHandWith(card);

                CardGameEffect
                    .Add(new VisualCardEffect(card, Resources.devourIcon));

                // For example, three devoured cards draw two, while a single devoured card draws
                // none. The deck check also suppresses the draw icon when no card can come.
                if (devoured.Count > 1 && recipient.DeckCount() > 0)
                {
                    recipient.Draw(devoured.Count - 1);

                    CardGameEffect.Add(new VisualCardEffect(card, Resources.drawIcon));
                }
            }
        }
    }
}
