/*
 * Yellow micro card that tries to devour one top card from the recipient's opponent and bury it
 * under this card in the recipient's biotope.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class PantoffelCiliate_ : CountingCard
    {
        public PantoffelCiliate_() : base(
                name: "PantoffelCiliate_",
                type: Cardtype.micro,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.pharamecium_,
                rarity: Rarity.U)
        { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            // The opponent is taken relative to the recipient.
            Card toBury = OpponentOf(recipient).TryDevouringTopCardWith(card);
            if (toBury != null)
            {
                recipient.GetBiotope().AddUnder(toBury, card);
            }
            // Queued even when nothing was devoured, unlike the counting version.
            CardGameEffect.Add(new VisualCardEffect(card, Resources.devourIcon));
        }
    }
}
