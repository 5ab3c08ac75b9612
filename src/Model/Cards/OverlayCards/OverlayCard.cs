/*
 * Base for cards that are played on top of another card. Its helpers test a card's type or border
 * colour, and subclasses use them in CanBePlayedOn to decide which top cards they may cover.
 */
namespace Insectopia.Model.Cards.OverlayCards;

using Microsoft.Xna.Framework.Graphics;

internal abstract class OverlayCard : Card
{
    protected OverlayCard(
        string name,
        Cardtype type,
        int exchangeValue,
        CardBorder color,
        Texture2D image,
        Rarity rarity)
    : base(name, type, exchangeValue, color, image, rarity)
    {}

    /// <summary>
    /// Each helper returns false for a null card instead of reading its fields.
    /// </summary>
    protected bool IsCaterpillar(Card card)
        => card != null && card.type == Cardtype.caterpillar;

    protected bool IsGreen(Card card)
        => card != null && card.color == CardBorder.green;

    protected bool IsGreenOrRed(Card card)
        => (card != null && card.color == CardBorder.green)
        || (card != null && card.color == CardBorder.red);

    protected bool IsRed(Card card)
        => card != null && card.color == CardBorder.red;

    /// <summary>
    /// IsYellow is static and internal, so it can be called without an instance and from outside
    /// the subclasses.
    /// </summary>
    internal static bool IsYellow(Card card)
        => card != null && card.color == CardBorder.yellow;

    protected bool IsYellowOrRed(Card card)
        => (card != null && card.color == CardBorder.yellow)
        || (card != null && card.color == CardBorder.red);

    protected bool IsYellowOrRedorGreen(Card card)
        => (card != null && card.color == CardBorder.yellow)
        || (card != null && card.color == CardBorder.red)
        || (card != null && card.color == CardBorder.green);
}
