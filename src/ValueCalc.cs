/*
 * Scores a word by summing the face value of each letter, with blanks written as "?" worth
 * nothing. getValue reads each letter's value from Tiles.tiles.charvalue, while OldgetValue uses a
 * fixed table written into its switch. Probability.getPointProbability uses getValue.
 */
namespace Hoot
{
    class ValueCalc
    {
        public static int getValue(HookSet set)
        {
            return getValue(set.Word);
        }

        public static int OldgetValue(string word)
        {
            int value = 0;
            char[] wordArray = word.ToCharArray();
            // Characters other than uppercase A to Z and "?" match no case and add nothing, so
            // "QUIZ" scores 10 + 1 + 1 + 10 = 22 while "quiz" scores 0.
            for (int index = 0; index < wordArray.Length; index++)
            {
                switch (wordArray[index])
                {
                    case 'A': value += 1;
                        break;
                    case 'B': value += 3;
                        break;
                    case 'C': value += 3;
                        break;
                    case 'D': value += 2;
                        break;
                    case 'E': value += 1;
                        break;
                    case 'F': value += 4;
                        break;
                    case 'G': value += 2;
                        break;
                    case 'H': value += 4;
                        break;
                    case 'I': value += 1;
                        break;
                    case 'J': value += 8;
                        break;
                    case 'K': value += 5;
                        break;
                    case 'L': value += 1;
                        break;
                    case 'M': value += 3;
                        break;
                    case 'N': value += 1;
                        break;
                    case 'O': value += 1;
                        break;
                    case 'P': value += 3;
                        break;
                    case 'Q': value += 10;
                        break;
                    case 'R': value += 1;
                        break;
                    case 'S': value += 1;
                        break;
                    case 'T': value += 1;
                        break;
                    case 'U': value += 1;
                        break;
                    case 'V': value += 4;
                        break;
                    case 'W': value += 4;
                        break;
                    case 'X': value += 8;
                        break;
                    case 'Y': value += 4;
                        break;
                    case 'Z': value += 10;
                        break;
                    case '?': value += 0;
                        break;

                }
            }
            return value;

        }

        public static int getValue(string word)
        {
            int value = 0;
            char[] wordArray = word.ToCharArray();
            for (int index = 0; index < wordArray.Length; index++)
            {
                // Blanks are skipped before indexing, since "?" minus 'A' is negative.
                if (wordArray[index] == '?') continue;
                // The letter's offset from 'A' picks its value, 0 for A up to 25 for Z. Unlike
                // OldgetValue, other characters are not skipped here.
                value += Tiles.tiles.charvalue[wordArray[index] - 'A'];
            }
            return value;

        }
    }
}
