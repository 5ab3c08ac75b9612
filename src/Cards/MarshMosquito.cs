/*
 * Yellow mosquito card that makes the recipient's opponent bury random hand cards. It counts one
 * card per mosquito top card and one per PickerelWeed top card across both players' biotopes.
 */
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using Microsoft.Xna.Framework.Graphics;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class MarshMosquito : CountingCard
    {
        public MarshMosquito() : base(
                name: "MarshMosquito",
                type: Cardtype.mosquito,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.commonMosquito,
                rarity: Rarity.U2
                )
        {}
        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Player opponent = OpponentOf(recipient);

            if (opponent.HandSize() > 0)
            {
                // For example, two mosquito piles plus one PickerelWeed pile give 3. The counts
                // look only at the top card of each pile.
                int buryAmount = CountOf(Cardtype.mosquito) + CountOf("PickerelWeed", GetPlayer1()) + CountOf("PickerelWeed", GetPlayer2());

                if (buryAmount > 0)
                {
                    CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
                    // The opponent's control passes to a random chooser. The cast throws if the
                    // current controller is not a GameController.
                    BuryRandomHandCards buryRandomHandCards = new BuryRandomHandCards(opponent, buryAmount, (Controller.Controllers.GameControllers.GameController)CurrentController());
                    opponent.GainControlVia(buryRandomHandCards);
                }
            }
        }
    }
}
