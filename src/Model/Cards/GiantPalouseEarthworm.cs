/*
 * Defines a red card with the UndergroundAmbusher keyword, plus a static check that lets an
 * ambusher already in a biotope intercept a card about to be buried. TryAmbushingFor searches the
 * given player's biotope first, then the opponent's, each from the highest pile index down. The
 * first qualifying ambusher takes the buried card under it, unless that card has Ironshell.
 */
using Insectopia.Controller.Controllers;
using Insectopia.Controller.Controllers.GameControllers;
using Insectopia.Controller.Controllers.GameControllers.RandomChoosers;
using Insectopia.Model.Players;
using Insectopia.Model.Zones;
using Insectopia.View;
using Insectopia.View.Effects;
using System.Collections.Generic;

namespace Insectopia.Model.Cards
{
    class GiantPalouseEarthworm : Card
    {
        public GiantPalouseEarthworm()
            : base("GiantPalouseEarthworm", Cardtype.none, 3, CardBorder.red, Resources.greatSandworm, Rarity.E)
        {
            keywords.Add(Keyword.UndergroundAmbusher);
        }

        public override void OnPlayByOnAs(Player player, Player recipient, Card card)
        {

        }

        internal static bool TryAmbushingFor(Card toBury, Player player)
        {
            // This order sets priority, so ambushers in the player's own biotope are found before
            // the opponent's.
            List<Biotope> biotopes = new List<Biotope>() { player.GetBiotope(), Game1.OpponentOf(player).GetBiotope() };

            for (int i = 0; i < biotopes.Count; i++)
            {
                Biotope biotope = biotopes[i];

                // Counting down means that when several ambushers exist, the one at the highest
                // pile index is chosen.
                for (int j = biotope.PileCount() - 1; j >= 0; j--)
                {
                    Card card = biotope.GetTopCardAt(j);

                    // Only the top card of each pile is checked, and an ambusher sitting in the
                    // same pile as the card being buried is skipped.
                    if (card.Has(Keyword.UndergroundAmbusher) && biotope.PileIndexOf(toBury) != j)
                    {
                        CardGameEffect
                            .Add(new VisualCardEffect(card, Resources.devourIcon));

                        // An Ironshell card is revealed and refused with a sound. Returning here
                        // ends the whole search, so no later ambusher gets a try.
                        if (toBury.Has(Keyword.Ironshell))
                        {
                            toBury.Reveal();

                            Resources.negativeBeeps.Play();

                            return false;
                        }
                        biotope.AddUnder(toBury, card);

                        return true;
                    }
                }
            }

            // The method also returns false when neither biotope has a qualifying ambusher.
            return false;
        }
    }
}
