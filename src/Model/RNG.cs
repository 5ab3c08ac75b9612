/*
 * Holds one shared Random seeded from a recorded value, so RandomSeed can report the seed and
 * SetRandomSeedTo can replay the same sequence. RerollRandomSeed draws the next seed from the
 * current generator.
 */
using System;
using System.Collections.Generic;
namespace Insectopia.Model
{
    internal static class RNG
	{
        private static int randomSeed = new Random ().Next();
        private static Random random = new Random (randomSeed);

        public static T RandomFrom<T> (List<T> list) {
            if (list.Count == 0)
                return default;
            else {
                int index = random.Next (list.Count);
                return list [index];
            }
        }

        public static bool CoinFlip() {
            if (D(2) == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns a value from 1 to sides inclusive. CoinFlip is true when D(2) gives 1.
        /// </summary>
        public static int D(int sides) {
            return random.Next (sides) + 1;
        }

        public static int RandomSeed () {
            return randomSeed;
        }

        public static void SetRandomSeedTo (int newSeed) {
            randomSeed = newSeed;
            random = new Random (newSeed);
        }

        public static void RerollRandomSeed () {
            randomSeed = random.Next ();
            random = new Random (randomSeed);
        }

        internal static void Shuffle<T> (List<T> list)
        {
            for (int index = 0; index < list.Count; index++)
            {
                // Fisher-Yates step that picks from index to Count-1. With 5 items at index 2,
                // D(3) yields 1 to 3, so randomIndex is 2 to 4.
                int randomIndex = index + D (list.Count - index) - 1;
                (list [randomIndex], list [index]) =
                    (list [index], list [randomIndex]);
            }
        }
    }
}
