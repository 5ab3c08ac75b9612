/*
 * An overlay card that covers a caterpillar and adds four ForestLeafCaterpillar copies to the deck
 * of the recipient's opponent. It then shuffles that deck and animates the cards being buried.
 * When the card under it is yellow, it also clears the player's play restriction.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Insectopia.Model.Players;
using Model.Zones;
using View.Effects;

using Microsoft.Xna.Framework;

internal class PaintedLady : OverlayCard
{
    /// <summary>
    /// This field sets both how many copies are added and how many bury effects are queued, so the
    /// animation count always matches the copies.
    /// </summary>
    private static byte CATERPILLAR_AMOUNT = 4;

    public PaintedLady()
    : base(
        "PaintedLady",
        Cardtype.none,    // no Cardtype

        exchangeValue: 3,
        CardBorder.yellow,
        View.Resources.paintedLady!,
        rarity: Rarity.E)
    {}

    public override void OnPlayByOnAs(Player player, Player recipient, Card card)
    {
        // The cards go to the opponent of the recipient, not to the opponent of the acting player.
        Player colonized = Game1.OpponentOf(recipient);

        // for the animation
        CardGameEffect.Add(new VisualCardEffect(
            card, new ForestLeafCaterpillar().GetSprite()));

        colonized.GetDeck().AddCopiesOf<ForestLeafCaterpillar>(CATERPILLAR_AMOUNT);

        View.Resources.knock!.Play(); View.Resources.knock!.Play();
        View.Resources.knock!.Play(); View.Resources.knock!.Play();


        // Shuffling after the add mixes the new copies into the existing deck.
        colonized.ShuffleDeck();

        VisualizeGainingCaterpillarsFromAs(card, colonized);

        if(recipient.GetBiotope().IsYellowUnder(card))
            player.SetPlayRestriction(null);
    }

    public override bool CanBePlayedOn(Card card)
        => IsCaterpillar(card);

    /// <summary>
    /// A single caterpillar sprite starts face up at the source card's location. After each bury
    /// effect is queued, the sprite is moved 10 pixels down.
    /// </summary>
    private void VisualizeGainingCaterpillarsFromAs(Card source, Player player)
    {
        ForestLeafCaterpillar burying_animation = new ForestLeafCaterpillar();
        burying_animation.MoveTo(source.Hitbox().Location);
        burying_animation.Reveal();

        for(var x = 0; x < CATERPILLAR_AMOUNT; x++)
        {
            CardGameEffect.Add(new BuryEffect(player, burying_animation));
            burying_animation.MoveBy(new Point(0,10));
        }
    }
}
