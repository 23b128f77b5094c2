/*
 * Estimates how likely a word's letters are to be drawn from the tile bag described by
 * Tiles.tiles. getProbable counts each letter and multiplies the number of ways to pick those
 * copies from the bag's supply of that letter. It then divides by an entry of combs for the word
 * length, giving a percentage; getOldProbable computes that divisor directly from the bag's tile
 * count. getRelProbable scales the percentage by a per-length factor into an integer capped at
 * 100, and getPointProbability weights it by the word's score from ValueCalc.
 */
namespace Hoot
{
    class Probability
    {

        /// <summary>
        /// getProbable divides by entry totalTiles - 1, so entry n-1 must hold the divisor for an
        /// n-letter word, covering lengths 1 to 21; a longer word indexes past the array.
        /// </summary>
        public static double[] combs = new double[21];
        static double Factorial(int number)
        {
            // Multiplies number by each smaller integer down to 1, so 5 gives 120; 0, 1 and
            // negative numbers return 1. A double holds values such as 21! (about 5.1e19) that
            // pass the long range, with precision lost on large inputs.
            double temp = number;
            
            for (int i = number - 1; i >= 1; i--)
            {
                temp *= i;
            }
            if (number <= 1)
                return 1;

            return temp;

        }

        /// <summary>
        /// This computes the binomial coefficient C(set, draws) through factorials. For example,
        /// C(9, 2) = 362880 / (2 × 5040) = 36. More draws than the set holds gives 0.
        /// </summary>
        public static double Combination(int set, int draws)
        {
            double answer = 0.0;
            if (draws > set)
                return answer;
            answer = Factorial(set) / (Factorial(draws) * Factorial(set - draws));
            return answer;

        }

        public static double getProbable(HookSet set)
        {
            return getProbable(set.Word);
        }

        public static double getProbable(string word)
        {
            double answer = 1;
            // The word must be uppercase A to Z; any other character, "?" included, indexes
            // outside the 26 letter counts.
            char[] cArray = word.ToCharArray();
            int[] adjustedDist = new int[26];
            for (int i = 0; i < 26; i++)
                adjustedDist[i] = 0;
            for (int i = 0; i < word.Length; i++)
            {
                adjustedDist[cArray[i] - 'A']++;
            }
            double combDenom = 1;
            int totalTiles = 0;
            for (int i = 0; i < 26; i++)
                if (adjustedDist[i] > 0)
                {
                    totalTiles += adjustedDist[i];
                    // A letter used more times than the bag holds gives 0, so the draw has no
                    // chance.
                    combDenom *= Combination(Tiles.tiles.chardist[i], adjustedDist[i]);
                }
            // For "AB" with a bag of 9 A and 2 B tiles, combDenom is 9 × 2 = 18, and the result is
            // 18 divided by combs[1], times 100. An empty word indexes combs at -1 and throws.
            answer = combDenom / combs[totalTiles - 1];

            return answer * 100;
        }

        public static double getOldProbable(string word)
        {
            double answer = 1;
            char[] cArray = word.ToCharArray();
            int[] adjustedDist = new int[26];
            for (int i = 0; i < 26; i++)
                adjustedDist[i] = 0;
            for (int i = 0; i < word.Length; i++)
            {
                adjustedDist[cArray[i] - 'A']++;
            }
            double combDenom = 1;
            int totalTiles = 0;
            for (int i = 0; i < 26; i++)
                if (adjustedDist[i] > 0)
                {
                    totalTiles += adjustedDist[i];
                    combDenom *= Combination(Tiles.tiles.chardist[i], adjustedDist[i]);
                }
            // Uses the same numerator as getProbable, but the divisor C(tilecount, n) is computed
            // here, which takes the factorial of the whole bag's tile count.
            answer = combDenom / Combination(Tiles.tiles.tilecount, totalTiles);
            return answer * 100;
        }

        public static int getRelProbable(HookSet set)
        {
            return getRelProbable(set.Word);
        }

        public static int getRelProbable(string word)
        {
            //temporary pervcent caculation
            double relProbable = 0;
            // Each case multiplies the percentage by a fixed factor for that length and adds 1;
            // two-letter words subtract .02 first. Lengths outside 2 to 21 leave 0.
            switch (word.Length)
            {
                case 2: relProbable = (getProbable(word) - .02)*45.9 + 1; break;
                case 3: relProbable = getProbable(word) * 247.5 + 1; break;
                case 4: relProbable = getProbable(word) * 750 + 1; break;
                case 5: relProbable = getProbable(word) * 2150 + 1; break;
                case 6: relProbable = getProbable(word) * 5660 + 1; break;
                case 7: relProbable = getProbable(word) * 13731 + 1; break;
                case 8: relProbable = getProbable(word) * 27698 + 1; break;
                case 9: relProbable = getProbable(word) * 70784 + 1; break;
                case 10: relProbable = getProbable(word) * 117115 + 1; break;
                case 11: relProbable = getProbable(word) * 239554 + 1; break;
                case 12: relProbable = getProbable(word) * 592229 + 1; break;
                case 13: relProbable = getProbable(word) * 1002233 + 1; break;
                case 14: relProbable = getProbable(word) * 2335562 + 1; break;
                case 15: relProbable = getProbable(word) * 4017166 + 1; break;
                case 16: relProbable = getProbable(word) * 7113732 + 1; break;
                case 17: relProbable = getProbable(word) * 20085829 + 1; break;
                case 18: relProbable = getProbable(word) * 23154498 + 1; break;
                case 19: relProbable = getProbable(word) * 47966370 + 1; break;
                case 20: relProbable = getProbable(word) * 129509197 + 1; break;
                case 21: relProbable = getProbable(word) * 231266423 + 1; break;

                
            }

            // Values over 100 are capped. The rest are truncated toward zero by the int cast, and
            // no lower bound is applied.
            if (relProbable > 100)
                return 100;

            return (int)relProbable; 
        }

        /// <summary>
        /// Repeats getRelProbable's table as an instance method, so it needs a Probability object;
        /// the two tables must be edited together to give equal results.
        /// </summary>
        public int getAllRelProbable(string word)
        {
            //temporary pervcent caculation
            double relProbable = 0;
            switch (word.Length)
            {
                case 2: relProbable = (getProbable(word) - .02) * 45.9 + 1; break;
                case 3: relProbable = getProbable(word) * 247.5 + 1; break;
                case 4: relProbable = getProbable(word) * 750 + 1; break;
                case 5: relProbable = getProbable(word) * 2150 + 1; break;
                case 6: relProbable = getProbable(word) * 5660 + 1; break;
                case 7: relProbable = getProbable(word) * 13731 + 1; break;
                case 8: relProbable = getProbable(word) * 27698 + 1; break;
                case 9: relProbable = getProbable(word) * 70784 + 1; break;
                case 10: relProbable = getProbable(word) * 117115 + 1; break;
                case 11: relProbable = getProbable(word) * 239554 + 1; break;
                case 12: relProbable = getProbable(word) * 592229 + 1; break;
                case 13: relProbable = getProbable(word) * 1002233 + 1; break;
                case 14: relProbable = getProbable(word) * 2335562 + 1; break;
                case 15: relProbable = getProbable(word) * 4017166 + 1; break;
                case 16: relProbable = getProbable(word) * 7113732 + 1; break;
                case 17: relProbable = getProbable(word) * 20085829 + 1; break;
                case 18: relProbable = getProbable(word) * 23154498 + 1; break;
                case 19: relProbable = getProbable(word) * 47966370 + 1; break;
                case 20: relProbable = getProbable(word) * 129509197 + 1; break;
                case 21: relProbable = getProbable(word) * 231266423 + 1; break;


            }

            if (relProbable > 100)
                return 100;

            return (int)relProbable;
        }

        public static double getPointProbability(string word)
        {
            // Multiplies the draw percentage by the word's score from ValueCalc.getValue, so the
            // result grows with both chance and score.
            double probable = getProbable(word) * ValueCalc.getValue(word);
            

            return probable;

        }

        
    }
}
