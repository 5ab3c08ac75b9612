/*
 * Defines a green mushroom overlay card playable only on red cards. It does nothing when played
 * and adds only the BigFlyAgaricsMove keyword and its exchange value of two.
 */
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Players;

namespace Insectopia.Model.Cards.OverlayCards
{
    internal class FlyAgarics : OverlayCard
    {
        public FlyAgarics() : base("FlyAgarics", type: Cardtype.mushroom,
            exchangeValue: 2, color: CardBorder.green, View.Resources.flyAgarics, Rarity.U2) 
        {
            keywords.Add(Keyword.BigFlyAgaricsMove);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override bool CanBePlayedOn(Card card)
        {
            return IsRed(card); 
        }
    }
}
