/*
 * Gives a yellow caterpillar card a reaction to being devoured, while its play handler is empty.
 * After the base handling, the player who controls the devouring card draws two cards if their
 * deck is not empty.
 */
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    class GardenGrubCaterpillar : Card
    {
        public GardenGrubCaterpillar()
            : base("GardenGrubCaterpillar", Cardtype.caterpillar, 3, CardBorder.yellow, Resources.grubs, Rarity.U2) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {
        }

        public override void OnDevourByAs(Card devourer, Card prey)
        {
            base.OnDevourByAs(devourer, prey);

            Player player;

            // Any devourer that player 1 does not control is credited to player 2.
            if (Game1.GetPlayer1().Controls(devourer))
            {
                player = Game1.GetPlayer1();
            } else
            {
                player = Game1.GetPlayer2();
            }

            // With an empty deck there is no draw and no icon. The icon is attached to the prey,
            // not to the devourer.
            if (player.DeckCount() > 0)
            {
                CardGameEffect.Add(new VisualCardEffect(prey, Resources.drawIcon));

                player.Draw(2);
            }
        }
    }
}
