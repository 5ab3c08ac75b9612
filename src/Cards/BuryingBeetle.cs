/*
 * Red bug card whose play effect tries to devour a top card through the playing player. It buries
 * that card under this card in the recipient's biotope, then limits the recipient's next play to
 * the buried card's border color.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using Insectopia.View.Log;
using Microsoft.Xna.Framework.Graphics;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class BuryingBeetle : Card
    {
        public BuryingBeetle() : base(
                name: "BuryingBeetle",
                type: Cardtype.bug,
                exchangeValue: 2,
                color: CardBorder.red,
                image: Resources.carrionBeetle,
                rarity: Rarity.C2
                )
        {}
        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {            
            Card toBury = player.TryDevouringTopCardWith(card);
            // A null result means nothing was devoured, so no bury, no restriction and no icon
            // follow.
            if (toBury != null)
            {                
                if(!toBury.Has(Keyword.Ironshell))
                {
                    recipient.GetBiotope().AddUnder(toBury, this);
                    PlayRestriction playRestriction = new PlayRestriction(toBury.GetCardBorder(), null, card);
                    recipient.SetPlayRestriction(playRestriction);
                }
                else if(toBury.Has(Keyword.Ironshell))
                {
                    // An Ironshell card is only revealed with a warning beep. It is not buried and
                    // sets no restriction.
                    toBury.Reveal();
                    Resources.negativeBeeps.Play();
                }
                CardGameEffect.Add(new VisualCardEffect(card, Resources.devourIcon));
            }

        }
    }
}
