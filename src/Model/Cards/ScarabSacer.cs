/*
 * Defines a yellow bug card with no play effect. Whenever its OnDevourByAs runs, the base handling
 * runs first. Then the controller of the devourer swaps biotopes with the opponent, but only if
 * that controller holds strictly more hand cards.
 */
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Model.Players;
using Insectopia.View;
using Insectopia.View.Effects;

namespace Insectopia.Model.Cards
{
    internal class ScarabSacer : Card
    {
        public ScarabSacer() : base(name: "ScarabSacer", type: Cardtype.bug, exchangeValue: 2,
            color: CardBorder.yellow, image: Resources.scarab, Rarity.E) { }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card) { }

        public override void OnDevourByAs(Card devourer, Card prey)
        {
            base.OnDevourByAs(devourer, prey);
            // Player1 is the default owner; Player2 takes over only if it controls the devourer.
            // Equal hand sizes cause no swap.
            Player player = Game1.GetPlayer1();
            if (Game1.GetPlayer2().Controls(devourer))
            {
                player = Game1.GetPlayer2();
            }
            if (player.HandSize() > Game1.OpponentOf(player).HandSize())
            {
                CardGameEffect.Add(new VisualCardEffect(prey));
                player.SwapBiotopesWith(Game1.OpponentOf(player));
            }
        }
    }
}
