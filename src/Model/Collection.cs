/*
 * Keeps the game's card catalogue and builds card piles, decks, decklists and packs from it. The
 * catalogue is a list of card factories, and a card's position in that list serves as its
 * collector number: IndexOf looks it up by card name and ConvertToDeckList turns a card list into
 * per-number counts. The sorting methods group factories by rarity, or by border colour and
 * rarity. RandomDeck and CreateBoosterPack draw from those groups, and
 * PopulateWithShuffledCardsFrom shuffles a pile and copies a fixed number of its cards into a
 * Deck.
 */
using Insectopia.Model.Cards;
using Insectopia.Model.Cards.OverlayCards;
using Insectopia.Model.Cards.CountingCards;
using Insectopia.Cards;
using Insectopia.Model.Zones;
using Insectopia.Controller.Controllers.GameControllers.Remote.DTOs;
using Insectopia.Controller.Controllers.GameControllers.Remote;
using Insectopia.Controller.Controllers.GameControllers.Local;
using Insectopia.View.Rooms;

namespace Insectopia.Model;

/// <summary>
/// Holds only static state, so all callers share the catalogue, the preset card instances and the
/// last decklist built by a starter-deck method.
/// </summary>
internal static class Collection
{
    /// <summary>
    /// Number of cards PopulateFrom copies into a deck. The pile it is given must hold at least
    /// this many cards.
    /// </summary>
    private static int defaultDeckSize = 30;
    /// <summary>
    /// Overwritten by each starter-deck method with the decklist it returns. It is never reset, so
    /// it holds whichever starter deck was built last.
    /// </summary>
    private static Decklist? decklist;

    /// <summary>
    /// Holds card instances built once, when the class is first used, unlike the factories in
    /// allCards. Each pick from this list returns one of these same objects rather than a new card.
    /// </summary>
    private static List<Card> demoPreselection = new List<Card>()
    {
        new MalariaMosquito(),
        new Aphids(),
        new RowanTree(),
        new BlueMorpho(),
        new SugarMaple(),
        new CabbageMoth(),
        new EmperorDragonfly(),
        new DandelionPuff(),
        new GiantPalouseEarthworm(),
        new EuropeanHornet(),
        new HoverFly(),
        new RegalJumpingSpider(),
        new PaintedLady(),
        new ScarabSacer(),
        new SunFlower(),
        new TitanBeetle(),
        new MalaysianTrapdoorSpider(),
        new Virus(),
    };

    /// <summary>
    /// A list of all cards as descriptive functions. Each function returns a different card.
    /// 
    /// Use this to get all cards, like so:
    /// Func funcCard = allCards.First();
    /// Card card = funcCard();
    /// 
    /// Note that every call of a funcCard creates a new card. So this list of funcCards works
    /// as a template of sorts.
    /// </summary>
    public static List<Func<Card>> allCards = new List<Func<Card>>()
    {
        () => new EuropeanAntlion(),
        () => new MalariaMosquito(),
        () => new AntQueen(),
        () => new Aphids(),
        () => new GiantBamboo(),
        () => new BeeHive(),
        () => new RowanTree(),
        () => new BlackGardenAnts(),
        () => new BlueMorpho(),
        () => new SugarMaple(),
        () => new Bumblebee(),
        () => new CabbageMoth(),
        () => new CarpenterAnts(),
        () => new BuryingBeetle(),
        () => new ForestLeafCaterpillar(),
        () => new GiantCentipede(),
        () => new AmercianCockroach(),
        () => new CarderBee(),
        () => new MarshMosquito(),
        () => new Compost(),
        () => new Cremini(),
        () => new FieldCrickets(),
        () => new Crocus(),
        () => new CommonDaisy(),
        () => new EmperorDragonfly(),
        () => new CommonEarthworm(),
        () => new CommonEarwig(),
        () => new WoodlandFern(),
        () => new FlyAgarics(),
        () => new DandelionPuff(),
        () => new CommonFruitFlies(),
        () => new WildGourd(),
        () => new PerennialRyegrass(),
        () => new GreatDivingBeetle(),
        () => new GiantPalouseEarthworm(),
        () => new GreenLaceWing(),
        () => new GardenGrubCaterpillar(),
        () => new HoneyBee(),
        () => new EuropeanHornet(),
        () => new HouseFly(),
        () => new HouseMosquito(),
        () => new CommonIvy(),
        () => new RegalJumpingSpider(),
        () => new Ladybug(),
        () => new LeafcutterAnts(),
        () => new DesertLocust(),
        () => new LuckyClover(),
        () => new OrchidMantis(),
        () => new MayBug(),
        () => new Prokaryotes(),
        () => new SpaghnumMoss(),
        () => new HoverFly(),
        () => new PasqueFlower(),
        () => new PantoffelCiliate(),
        () => new RedPoppy(),
        () => new PeaceRose(),
        () => new ScarabSacer(),
        () => new CommonGardenSlug(),
        () => new RomanSnail(),
        () => new TobaccoHornworm(),
        () => new StingingNettle(),
        () => new Sundew(),
        () => new SunFlower(),
        () => new BullThistle(),
        () => new TitanBeetle(),
        () => new MalaysianTrapdoorSpider(),
        () => new GardenTulips(),
        () => new VenusFlyTrap(),
        () => new LinnesCicada(),
        () => new WhiteWaterLily(),
        () => new CrossOrbWeaverSpider(),
        () => new LeatherbackBeetle(),
        () => new ForestGroundBeetle(),
        () => new IroncladBeetle(),
        () => new EasternSubterranTermites(),
        () => new PaintedLady(),
        () => new Virus(),
        () => new ShepherdsPurse(),
        () => new PickerelWeed(),
        () => new RainbowStagBeetle(),
        () => new EuropeanAntlion_(),
        () => new GiantBamboo_(),
        () => new BlackGardenAnts_(),
        () => new Bumblebee_(),
        () => new CarpenterAnts_(),
        () => new BuryingBeetle_(),
        () => new ForestLeafCaterpillar_(),
        () => new GiantCentipede_(),
        () => new AmercianCockroach_(),
        () => new CarderBee_(),
        () => new MarshMosquito_(),
        () => new Compost_(),
        () => new Cremini_(),
        () => new FieldCrickets_(),
        () => new Crocus_(),
        () => new CommonDaisy_(),
        () => new CommonEarthworm_(),
        () => new CommonEarwig_(),
        () => new WoodlandFern_(),
        () => new FlyAgarics_(),
        () => new CommonFruitFlies_(),
        () => new WildGourd_(),
        () => new PerennialRyegrass_(),
        () => new GreatDivingBeetle_(),
        () => new GreenLaceWing_(),
        () => new GardenGrubCaterpillar_(),
        () => new HoneyBee_(),
        () => new HouseFly_(),
        () => new HouseMosquito_(),
        () => new CommonIvy_(),
        () => new Ladybug_(),
        () => new LeafcutterAnts_(),
        () => new DesertLocust_(),
        () => new OrchidMantis_(),
        () => new MayBug_(),
        () => new Prokaryotes_(),
        () => new SpaghnumMoss_(),
        () => new PasqueFlower_(),
        () => new PantoffelCiliate_(),
        () => new RedPoppy_(),
        () => new PeaceRose_(),
        () => new CommonGardenSlug_(),
        () => new RomanSnail_(),
        () => new TobaccoHornworm_(),
        () => new StingingNettle_(),
        () => new Sundew_(),
        () => new BullThistle_(),
        () => new GardenTulips_(),
        () => new VenusFlyTrap_(),
        () => new LinnesCicada_(),
        () => new WhiteWaterLily_(),
        () => new CrossOrbWeaverSpider_(),
        () => new LeatherbackBeetle_(),
        () => new ForestGroundBeetle_(),
        () => new IroncladBeetle_(),
        () => new EasternSubterranTermites_(),
        () => new ShepherdsPurse_(),
        () => new PickerelWeed_(),
        () => new RainbowStagBeetle_(),
    };

    /// <summary>
    /// Sorts the catalogue factories into three lists by Rarity.C, Rarity.U and Rarity.E. The lists
    /// hold factories, not cards, so callers can make as many fresh copies of a picked card as they
    /// need. A card whose rarity is none of these three is left out of every list.
    /// </summary>
    public static void DistributeCardsByRarity
        (out List<Func<Card>> commonCards, 
        out List<Func<Card>> rareCards, 
        out List<Func<Card>> epicCards)
    {
        // The filter calls each factory to read the rarity, so it builds one throwaway card per
        // catalogue entry. This happens in each of the three queries.
        commonCards =
            (from card in allCards
             where card().GetRarity() == Rarity.C
             select card).ToList();

        rareCards =
            (from card in allCards
             where card().GetRarity() == Rarity.U
             select card).ToList();

        epicCards =
            (from card in allCards
             where card().GetRarity() == Rarity.E
             select card).ToList();
    }

    /// <summary>
    /// Works like DistributeCardsByRarity but splits by both border colour and rarity into nine
    /// lists. A factory lands in a list only if both of its where clauses match, so a card with any
    /// other border or rarity appears in none of them.
    /// </summary>
    public static void DistributeCardsByColorAndRarity(
        out List<Func<Card>> greenCommons,
        out List<Func<Card>> yellowCommons,
        out List<Func<Card>> redCommons,
        out List<Func<Card>> greenUncommons,
        out List<Func<Card>> yellowUncommons,
        out List<Func<Card>> redUncommons,
        out List<Func<Card>> greenEpics,
        out List<Func<Card>> yellowEpics,
        out List<Func<Card>> redEpics)
    {
        // The two where clauses each call the factory, so every query builds two throwaway cards
        // per catalogue entry, eighteen per entry across the nine lists.
        greenCommons =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.green
             where card().GetRarity() == Rarity.C
             select card).ToList();

        yellowCommons =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.yellow
             where card().GetRarity() == Rarity.C
             select card).ToList();

        redCommons =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.red
             where card().GetRarity() == Rarity.C
             select card).ToList();

        greenUncommons =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.green
             where card().GetRarity() == Rarity.U
             select card).ToList();

        yellowUncommons =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.yellow
             where card().GetRarity() == Rarity.U
             select card).ToList();

        redUncommons =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.red
             where card().GetRarity() == Rarity.U
             select card).ToList();

        greenEpics =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.green
             where card().GetRarity() == Rarity.E
             select card).ToList();

        yellowEpics =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.yellow
             where card().GetRarity() == Rarity.E
             select card).ToList();

        redEpics =
            (from card in allCards
             where card().GetCardBorder() == CardBorder.red
             where card().GetRarity() == Rarity.E
             select card).ToList();
    }

    /// <summary>
    /// Shuffles the pile into a new list and adds its first customDeckSize cards to the deck. The
    /// card objects themselves are added, so each one ends up both in the pile and in the deck. The
    /// pile must hold at least customDeckSize cards, or indexing the shuffled list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static void PopulateWithShuffledCardsFrom(Deck deck, int customDeckSize, List<Card> unshuffledPile)
    {
        // Gives each card a fresh Guid as its sort key, which puts the copy in random order and
        // leaves the caller's list unchanged.
        var shuffledDeck = unshuffledPile.OrderBy(x => Guid.NewGuid()).ToList();

        for (int i = 0; i < customDeckSize; i++)
        {
            deck.Add(shuffledDeck[i]);
        }
    }

    /// <summary>
    /// Copies defaultDeckSize cards from the shuffled pile, so any extra cards are dropped at
    /// random.
    /// </summary>
    private static void PopulateFrom(Deck deck, List<Card> unshuffledPile)
    {
        PopulateWithShuffledCardsFrom(deck, defaultDeckSize, unshuffledPile);
    }

    /// <summary>
    /// Builds nine cards three times each plus three single cards, 27 + 3 = 30 cards in all. It
    /// returns them as counts per collector number and also stores the result in the shared
    /// decklist field.
    /// </summary>
    public static Decklist StarterDeckBugs() //contains counting cards and note
    {
        var cards = new List<Card>();

        // Each pass adds one copy of each of these nine cards, so after three passes the list
        // holds three of each.
        for (int i = 0; i < 3; i++)
        {
            cards.Add(new IroncladBeetle());
            cards.Add(new ForestGroundBeetle());
            cards.Add(new RainbowStagBeetle());
            cards.Add(new LeatherbackBeetle());
            cards.Add(new CommonIvy());
            cards.Add(new WildGourd());
            cards.Add(new Compost());
            cards.Add(new BuryingBeetle());
            cards.Add(new CommonFruitFlies());
        }
        // Runs once, so these three cards go in as single copies.
        for (int i = 0; i < 1; i++)
        {
            cards.Add(new CommonGardenSlug());
            cards.Add(new LuckyClover());
            cards.Add(new SunFlower());
        }
        // Every card here must be found by name in allCards, or its entry gets collector number
        // -1.
        decklist = ConvertToDeckList(cards);
        return decklist;
    }

    /// <summary>
    /// Picks a card by index from the preset list. RNG.D must return a value from 0 to Count - 1
    /// for the lookup to stay in range. The same object comes back whenever the same index is
    /// drawn.
    /// </summary>
    private static Card RandomEpic()
    {
        int randomIndex = RNG.D(demoPreselection.Count);
        return demoPreselection[randomIndex];
    }

    /// <summary>
    /// Same structure as StarterDeckBugs: three copies each of nine cards plus three singles, 30
    /// cards in all.
    /// </summary>
    public static Decklist StarterDeckBeesAndFlowers()
    {
        var cards = new List<Card>();

        for (int i = 0; i < 3; i++)
        {
            cards.Add(new CarderBee());
            cards.Add(new Bumblebee());
            cards.Add(new HoneyBee());
            cards.Add(new GardenTulips());
            cards.Add(new PasqueFlower());
            cards.Add(new WhiteWaterLily());
            cards.Add(new ShepherdsPurse());
            cards.Add(new Ladybug());
            cards.Add(new FlyAgarics());
        }
        for (int i = 0; i < 1; i++)
        {
            cards.Add(new GiantBamboo());
            cards.Add(new SugarMaple());
            cards.Add(new TitanBeetle());
        }
        decklist = ConvertToDeckList(cards);
        return decklist;
    }

    /// <summary>
    /// Uses the same 3 × 9 + 3 = 30 layout as the other starter decks, but the three singles are
    /// added directly rather than through a one-pass loop.
    /// </summary>
    public static Decklist StarterDeckMosquitos()
    {
        var cards = new List<Card>();

        for (int i = 0; i < 3; i++)
        {
            cards.Add(new PickerelWeed());
            cards.Add(new MarshMosquito());
            cards.Add(new HouseMosquito());
            cards.Add(new GiantCentipede());
            cards.Add(new ForestLeafCaterpillar());
            cards.Add(new Sundew());
            cards.Add(new CommonIvy());
            cards.Add(new GreenLaceWing());
            cards.Add(new RedPoppy());
        }
        // These three single copies bring the count from 27 to 30.
        cards.Add(new Crocus());
        cards.Add(new GiantPalouseEarthworm());
        cards.Add(new EuropeanHornet());
        decklist = ConvertToDeckList(cards);
        return decklist;
    }

    /// <summary>
    /// Another 30-card starter list built the same way, with three single copies added at the end.
    /// </summary>
    public static Decklist StarterdeckAnts()
    {
        var cards = new List<Card>();

        for (int i = 0; i < 3; i++)
        {
            cards.Add(new VenusFlyTrap());
            cards.Add(new CarpenterAnts());
            cards.Add(new LeafcutterAnts());
            cards.Add(new BlackGardenAnts());
            cards.Add(new LinnesCicada());
            cards.Add(new GreatDivingBeetle());
            cards.Add(new FieldCrickets());
            cards.Add(new WildGourd());
            cards.Add(new PerennialRyegrass());
        }
        for (int i = 0; i < 1; i++)
        {
            cards.Add(new PeaceRose());
            cards.Add(new HoverFly());
            cards.Add(new EmperorDragonfly());
        }
        decklist = ConvertToDeckList(cards);
        return decklist;
    }

    /// <summary>
    /// Builds a 40-card pile from factories picked at random and copies all of it into the deck in
    /// shuffled order. It picks a few colour and rarity slots and then makes several fresh copies
    /// of each picked factory. Two picks from the same group can land on the same factory, which
    /// gives that card more copies.
    /// </summary>
    public static void RandomDeck(Deck deck)
    {
        var unshuffledPile = new List<Card>();
        
        // Both sortings are rebuilt on every call because the method keeps no cached groups. Any
        // group that comes back empty is then passed to RNG.RandomFrom.
        DistributeCardsByColorAndRarity(
            out var greenCommons,
            out var yellowCommons,
            out var redCommons,
            out var greenUncommons,
            out var yellowUncommons,
            out var redUncommons,
            out var greenEpics,
            out var yellowEpics,
            out var redEpics);
        DistributeCardsByRarity(out var commonCards, out var rareCards, out var epicCards);

        Func<Card> greenCommon1;

        // Each pick returns a factory, not a card, so calling it later inside the loops makes
        // separate card objects.
        greenCommon1 = RNG.RandomFrom(greenCommons);
        Func<Card> yellowCommon1 = RNG.RandomFrom(yellowCommons);
        Func<Card> redCommon = RNG.RandomFrom(redCommons);
        Func<Card> greenCommon2 = RNG.RandomFrom(greenCommons);
        Func<Card> yellowCommon2 = RNG.RandomFrom(yellowCommons);
        Func<Card> greenCommon3 = RNG.RandomFrom(greenCommons);
        Func<Card> common1 = RNG.RandomFrom(commonCards);
        Func<Card> common2 = RNG.RandomFrom(commonCards);
        Func<Card> common3 = RNG.RandomFrom(commonCards);
        Func<Card> greenUncommon = RNG.RandomFrom(greenUncommons);
        Func<Card> yellowUncommon = RNG.RandomFrom(yellowUncommons);
        Func<Card> redUncommon = RNG.RandomFrom(redUncommons);
        Func<Card> rareCard = RNG.RandomFrom(rareCards);
        Func<Card> epicCard = RNG.RandomFrom(epicCards);


        // Four passes over six slots put 24 cards in the pile, for example four copies of the card
        // behind greenCommon1.
        for (int i = 0; i < 4; i++)
        {
            unshuffledPile.Add(greenCommon1());
            unshuffledPile.Add(yellowCommon1());
            unshuffledPile.Add(redCommon());
            unshuffledPile.Add(greenCommon2());
            unshuffledPile.Add(yellowCommon2());
            unshuffledPile.Add(common1());
        }
        // Three passes over five slots add 15 more cards, bringing the pile to 39.
        for (int i = 0; i < 3; i++)
        {
            unshuffledPile.Add(greenUncommon());
            unshuffledPile.Add(yellowUncommon());
            unshuffledPile.Add(redUncommon());
            unshuffledPile.Add(rareCard());
            unshuffledPile.Add(common2());
        }
        // The single epic-group card makes the pile exactly 40.
        unshuffledPile.Add(epicCard());
        
        // The pile holds exactly 40 cards, so this step draws all of them and only changes their
        // order.
        PopulateWithShuffledCardsFrom(deck, 40, unshuffledPile);
    }

    /// <summary>
    /// Fills a 40-card pile with ten copies each of four fixed cards. PopulateFrom keeps 30 of
    /// them, so the exact number of each card in the deck varies from call to call.
    /// </summary>
    public static void TestDeck(Deck deck)
    {
        var unshuffledPile = new List<Card>();

        for (int i = 0; i < 10; i++)
        {
            unshuffledPile.Add(new IroncladBeetle());
            unshuffledPile.Add(new EuropeanHornet());
            unshuffledPile.Add(new BuryingBeetle());
            unshuffledPile.Add(new ForestGroundBeetle());
        }
            
        PopulateFrom(deck, unshuffledPile);
    }

    /// <summary>
    /// Returns the position in allCards of the first factory whose card has the same name as the
    /// given card. It calls each factory up to the match, so every lookup can build many throwaway
    /// cards. A name missing from the catalogue leaves the result at -1.
    /// </summary>
    public static int IndexOf(Card card)
    {
        int index = -1; //Faulty behavior
        for (int i = 0; i < allCards.Count; i++)
        {
            // Cards are matched by GetName alone, so two different card objects with the same name
            // count as the same collector number.
            if (card.GetName() == allCards[i]().GetName())
            {
                index = i;
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// Groups a card list into one CollectionItem per collector number, with the number of copies
    /// as its amount. For example, three IroncladBeetle cards and one LuckyClover become two items
    /// with amounts 3 and 1. The result keeps the order in which each number first appears.
    /// </summary>
    public static Decklist ConvertToDeckList(List<Card> cardlist)
    {
        Decklist newDecklist = new Decklist();
        for (int i = 0; i < cardlist.Count; i++)
        {
            bool alreadyFound = false;
            // Checks every existing entry for this card's collector number. An entry is added only
            // when none matches, so each number appears at most once.
            for (int j = 0; j < newDecklist.cards.Count; j++)
            {
                // IndexOf runs again for every existing entry, so a 30-card list leads to many
                // catalogue scans. Cards missing from the catalogue all share number -1 and are
                // counted together in one entry.
                if (IndexOf(cardlist[i]) == newDecklist.cards[j].collectorsNumber)
                {
                    newDecklist.cards[j].amount++;
                    alreadyFound = true;
                }
            }
            // Starts a new entry with amount 1 for the first copy of a collector number.
            if (!alreadyFound)
            {
                newDecklist.Add(new CollectionItem(IndexOf(cardlist[i]), 1));
            }
            
        }
        return newDecklist;

    }

    /// <summary>
    /// Takes its pile from SealedDeckConfiguratorController and keeps 35 shuffled cards from it.
    /// </summary>
    public static void SealedDeck(Deck deck)
    {
        var unshuffledPile = SealedDeckConfiguratorController.CreateUnshuffledDeck();
        // The pile must hold at least 35 cards, or the copy step throws while indexing.
        PopulateWithShuffledCardsFrom(deck, 35, unshuffledPile);
    }

    /// <summary>
    /// Builds a three-card pack, one card per slot. Each slot reads its own roll: up to 85 draws
    /// from the Rarity.C group, 86–99 from the Rarity.U group, and above 99 from the Rarity.E
    /// group. The third slot uses wider odds for the two higher groups when neither earlier slot
    /// left the Rarity.C group.
    /// </summary>
    public static List<Card> CreateBoosterPack()
    {
        // The lists returned here are replaced by the three queries below, which apply the same
        // rarity filters.
        DistributeCardsByRarity(out var commonCards, out var rareCards, out var epicCards);

        commonCards =
            (from card in allCards
             where card().GetRarity() == Rarity.C
             select card).ToList();

        rareCards =
            (from card in allCards
             where card().GetRarity() == Rarity.U
             select card).ToList();

        epicCards =
            (from card in allCards
             where card().GetRarity() == Rarity.E
             select card).ToList();

        var cards = new List<Card>();

        Func<Card> funcCard;

        //1st
        bool rare = false;
        // All three rolls are drawn up front. The third is read only after the first two slots
        // decide whether rare is set.
        int rarityChance = RNG.D(100);
        int rarityChance2 = RNG.D(100);
        int rarityChance3 = RNG.D(100);

        // The three branches together cover every integer roll, so this slot always adds exactly
        // one card. For example, a roll of 90 draws from rareCards and sets rare.
        if (rarityChance <= 85)
        {
            funcCard = RNG.RandomFrom(commonCards);
            cards.Add(funcCard());
        }
        else if (rarityChance > 85 && rarityChance <= 99)
        {
            funcCard = RNG.RandomFrom(rareCards);
            cards.Add(funcCard());
            rare = true;
        }
        else if (rarityChance > 99)
        {
            funcCard = RNG.RandomFrom(epicCards);
            cards.Add(funcCard());
            rare= true;
        }

        //2nd
        if (rarityChance2 <= 85)
        {
            funcCard = RNG.RandomFrom(commonCards);
            cards.Add(funcCard());
        }
        else if (rarityChance2 > 85 && rarityChance2 <= 99)
        {
            // Either higher group sets rare here, just as in the first slot, which switches the
            // third slot to the 85/99 thresholds.
            funcCard = RNG.RandomFrom(rareCards);
            cards.Add(funcCard());
            rare = true;
        }
        else if (rarityChance2 > 99)
        {
            funcCard = RNG.RandomFrom(epicCards);
            cards.Add(funcCard());
            rare = true;
        }

        //3rd
        if (rare)
        {
            // At least one higher-group card has already been drawn, so the third slot keeps the
            // same odds as the first two. For example, a roll of 60 gives another card from the
            // Rarity.C group.
            if (rarityChance3 <= 85)
            {
                funcCard = RNG.RandomFrom(commonCards);
                cards.Add(funcCard());
            }
            else if (rarityChance3 > 85 && rarityChance3 <= 99)
            {
                funcCard = RNG.RandomFrom(rareCards);
                cards.Add(funcCard());
            }
            else if (rarityChance3 > 99)
            {
                funcCard = RNG.RandomFrom(epicCards);
                cards.Add(funcCard());
            }
        }
        else
        {
            // Neither earlier slot left the Rarity.C group, so this slot is weighted higher. Rolls
            // up to 50 draw from the Rarity.C group, 51–95 from the Rarity.U group and anything
            // above 95 from the Rarity.E group. A roll of 60, for example, draws from rareCards
            // here.
            if (rarityChance3 <= 50)
            {
                funcCard = RNG.RandomFrom(commonCards);
                cards.Add(funcCard());
            }
            else if (rarityChance3 > 50 && rarityChance3 <= 95)
            {
                funcCard = RNG.RandomFrom(rareCards);
                cards.Add(funcCard());
                
            }
            else
            {
                funcCard = RNG.RandomFrom(epicCards);
                cards.Add(funcCard());
                
            }
        }

        // Every branch chain above ends in a card, so the pack always holds three cards, in slot
        // order.
        return cards;
    }

    /// <summary>
    /// Makes three separate calls for seasonal reward cards and returns their results in call
    /// order.
    /// </summary>
    public static List<Card> CreateSeasonalRewardPack()
    {
        List<Card> cards = 
            new List<Card>{EarnRewardsRoom.GetSeasonalRewardCard(),
                EarnRewardsRoom.GetSeasonalRewardCard(),
                EarnRewardsRoom.GetSeasonalRewardCard()};
        return cards;
    }

    /// <summary>
    /// Picks one of the four starter decks from a single roll. Any value other than 1, 2 or 3 falls
    /// to the mosquito deck, so that deck is also what an out-of-range roll returns. Each choice
    /// also overwrites the shared decklist field.
    /// </summary>
    internal static Decklist GetRandomStarterDeck()
    {
        int random = RNG.D(4);
        if (random == 1)
            return StarterDeckBugs();
        else if (random == 2)
            return StarterDeckBeesAndFlowers();
        else if (random == 3)
            return StarterdeckAnts();
        else return StarterDeckMosquitos();
    }
}
