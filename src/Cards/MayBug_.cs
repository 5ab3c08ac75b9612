/*
 * Yellow bug card worth 2 in exchange whose play handler takes no action at all: no draw, no bury,
 * no restriction and no visual effect.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Players;
using Insectopia.View;
using static Insectopia.Game1;

namespace Insectopia.Cards
{
    class MayBug_ : Card
    {
        public MayBug_() : base(
                name: "MayBug_",
                type: Cardtype.bug,
                exchangeValue: 2,
                color: CardBorder.yellow,
                image: Resources.mayBug_,
                rarity: Rarity.C)
        { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            
        }

    }
}
