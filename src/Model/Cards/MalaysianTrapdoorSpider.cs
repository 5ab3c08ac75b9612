/*
 * Playing this red spider card buries a pile from the biotope of the recipient's opponent, through
 * BuryRightmost2ndLargestBiotopePile. It only does so when that biotope has more than one pile.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class MalaysianTrapdoorSpider : Card
    {
        public MalaysianTrapdoorSpider()
            : base("MalaysianTrapdoorSpider", Cardtype.spider, 3, CardBorder.red, Resources.trapdoorSpider, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
            Player otherPlayer = Game1.OpponentOf(recipient);

            // A biotope with one pile or none is left alone, and no bury icon appears.
            if (otherPlayer.GetBiotope().PileCount() > 1)
            {
                otherPlayer.BuryRightmost2ndLargestBiotopePile();

                CardGameEffect.Add(new VisualCardEffect(card, Resources.buryIcon));
            }
        }
    }
}
