/*
 * Yellow micro card that makes the recipient's opponent lose one top card per micro pile in play.
 * Each devoured card is buried under this card in the recipient's biotope.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class PantoffelCiliate : CountingCard
    {
        public PantoffelCiliate() : base(
                name: "PantoffelCiliate",
                type: Cardtype.micro,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.pharamecium,
                rarity: Rarity.U2)
        {}

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            int microCount = CountOf(Cardtype.micro, player) + CountOf(Cardtype.micro, OpponentOf(player));

            if (microCount > 0)
            {
                // With two micro piles there are two attempts. An attempt that returns null is
                // skipped and the loop keeps going.
                for (int i = 0; i < microCount; i++)
                {
                    Card toBury = OpponentOf(recipient).TryDevouringTopCardWith(card);
                    if (toBury != null)
                    {
                        recipient.GetBiotope().AddUnder(toBury, card);
                    }
                }
                // The icon is queued once, after all attempts.
                CardGameEffect.Add(new VisualCardEffect(card, Resources.devourIcon));
            }
        }
    }
}
