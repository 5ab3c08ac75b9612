/*
 * Defines card type, rarity, keyword and border enumerations. Each type defaults to its first
 * member.
 */
namespace Insectopia.Model.Cards
{
    /// <summary>
    /// none is value 0, so an unset Cardtype reads as none.
    /// </summary>
    public enum Cardtype { none, flower, caterpillar, spider, mosquito, ant, mushroom, micro, bee, bug };
    public enum Rarity { C, U, E, B, C2, U2 };
    public enum Keyword { Agriculture, Attractor, BigFlyAgaricsMove, SmallFlyAgaricsMove, Colony, DefensiveSwarming, FoodProvider, Ironshell, LuckyCharm, LuckyCharmLight, Omnivore, PlantDevourer, Punisher, RapidGrowth, ResourceHunter, SupremeHunter, Talisman, UndergroundAmbusher, XmasTime }
    public enum CardBorder { green, yellow, red }
}
