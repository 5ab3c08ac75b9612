/*
 * Gives a yellow caterpillar card a reaction to being devoured, while its play handler is empty.
 * After the base handling, the devouring card's controller draws one card if their deck still
 * holds any.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class GardenGrubCaterpillar_ : Card
    {
        public GardenGrubCaterpillar_()
            : base("GardenGrubCaterpillar_", Cardtype.caterpillar, 2, CardBorder.yellow, Resources.grubs_, Rarity.U) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }

        public override void OnDevourByAs(Card devourer, Card prey)
        {
            base.OnDevourByAs(devourer, prey);

            Player player;

            // The controller is found by asking player 1. Every other devourer is treated as
            // belonging to player 2.
            if (Game1.GetPlayer1().Controls(devourer))
            {
                player = Game1.GetPlayer1();
            }
            else
            {
                player = Game1.GetPlayer2();
            }

            // An empty deck skips both the single draw and the draw icon, which is shown on the
            // prey card.
            if (player.DeckCount() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(prey, Resources.drawIcon));

                player.Draw(1);
            }
        }
    }
}
