/*
 * A variant of RainbowStagBeetle that grants one point fewer than the number of bugs counted for
 * both players together.
 */
namespace Insectopia.Model.Cards.CountingCards;

using Insectopia.Model.Players;
using Insectopia.View;
using Microsoft.Xna.Framework.Graphics;

internal class RainbowStagBeetle_ : Insectopia.Cards.CountingCard
{
    public static Texture2D? StagBeetle { get; }

    public RainbowStagBeetle_()
    : base(
        name: "RainbowStagBeetle_",
        Cardtype.bug,

        exchangeValue: 2,
        CardBorder.yellow,
        Resources.rainbowStagBeetle_!,
        Rarity.U)
    {}


    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        int bugCount =
        CountOf(Cardtype.bug, player)
        + CountOf(Cardtype.bug, Game1.OpponentOf(player));

        if(bugCount > 0)
        {
            // Example: 3 bugs give 2 points and the gain icon. A single bug gives 0 points and no
            // icon, and no bugs at all skips the block entirely.
            recipient.AddExtraWinPoints(bugCount - 1);
            if(bugCount > 1) View.Effects.CardGameEffect.Add(new View.Effects.VisualCardEffect(card, View.Resources.vpGainIcon));
            else if (bugCount <= 0) View.Effects.CardGameEffect.Add(new View.Effects.VisualCardEffect(card, View.Resources.vpLossIcon));
        }
    }
}
