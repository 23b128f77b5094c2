/*
 * Sorts lists of HookSet results by one of six numbered keys and keeps the caller's current key
 * and direction in two ref integers, so each call both reorders the list and updates that shared
 * state. Key 1 is word length then word, 2 the word, 3 Probability.getProbable, 4
 * ValueCalc.getValue, 5 the alphagram and 6 the word's last character. Direction 0 means ascending
 * and 1 descending. Asking again for the key already in force flips the direction, while a new key
 * starts ascending. reSort applies the stored key and direction again, and revSort flips the
 * direction and then applies it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Hoot
{
    /// <summary>
    /// Sorted results are new lists built by ToList; when no case matches, the list that was passed
    /// in comes back itself.
    /// </summary>
    class SortList
    {
        /// <summary>
        /// Key 1 toggle: the first call sets sorttype 1 and direction 0 and sorts ascending, and a
        /// repeat call flips the direction. For example, sorttype 1 with direction 0 becomes
        /// direction 1, with the longest words first and ties in reverse word order.
        /// </summary>
        public static List<HookSet> sortNormal(List<HookSet> resultSet, ref int sorttype, ref int sortdirection)
        {
            // A null list comes back as null, and neither sorttype nor sortdirection changes.
            if (resultSet == null) { return resultSet; }
            if (sorttype == 1)
            {
                // A stored 1 means the list is descending, so this call goes ascending; any other
                // stored value, including 0, leads to descending.
                if (sortdirection == 1)
                {
                    sortdirection = 0;
                    // Word order breaks ties between equal lengths; string keys use the default
                    // comparer, which is culture-sensitive.
                    resultSet = resultSet.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
                }
                else
                {
                    sortdirection = 1;
                    resultSet = resultSet.OrderByDescending(item => item.Word.Length).ThenByDescending(item => item.Word.ToString()).ToList();
                }
            }
            else
            {
                sorttype = 1;
                sortdirection = 0;
                resultSet = resultSet.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
            }
            return resultSet;
        }
        /// <summary>
        /// Same toggle scheme as sortNormal under key 2, with the word as the only key.
        /// </summary>
        public static List<HookSet> sortAlpha(List<HookSet> resultSet, ref int sorttype, ref int sortdirection)
        {
            if (resultSet == null) { return resultSet; }
            if (sorttype == 2)
            {
                if (sortdirection == 1)
                {
                    sortdirection = 0;
                    resultSet = resultSet.OrderBy(item => item.Word.ToString()).ToList();
                }
                else
                {
                    sortdirection = 1;
                    resultSet = resultSet.OrderByDescending(item => item.Word.ToString()).ToList();
                }
            }
            else
            {
                sorttype = 2;
                sortdirection = 0;
                resultSet = resultSet.OrderBy(item => item.Word.ToString()).ToList();
            }
            return resultSet;
        }
        /// <summary>
        /// Key 3 toggle. No word tie-break is added, unlike in sortList, so words with equal
        /// probability values keep their incoming order because OrderBy is a stable sort.
        /// </summary>
        public static List<HookSet> sortProbable(List<HookSet> resultSet, ref int sorttype, ref int sortdirection)
        {
            if (resultSet == null) { return resultSet; }
            if (sorttype == 3)
            {
                if (sortdirection == 1)
                {
                    sortdirection = 0;
                    resultSet = resultSet.OrderBy(item => Probability.getProbable(item.Word)).ToList();
                }
                else
                {
                    sortdirection = 1;
                    resultSet = resultSet.OrderByDescending(item => Probability.getProbable(item.Word)).ToList();
                }
            }
            else
            {
                sorttype = 3;
                sortdirection = 0;
                resultSet = resultSet.OrderBy(item => Probability.getProbable(item.Word)).ToList();
            }
            return resultSet;
        }
        /// <summary>
        /// Key 4 toggle on ValueCalc.getValue; ties keep their incoming order, as in sortProbable.
        /// </summary>
        public static List<HookSet> sortScore(List<HookSet> resultSet, ref int sorttype, ref int sortdirection)
        {
            if (resultSet == null) { return resultSet; }
            if (sorttype == 4)
            {
                if (sortdirection == 1)
                {
                    sortdirection = 0;
                    resultSet = resultSet.OrderBy(item => ValueCalc.getValue(item.Word)).ToList();
                }
                else
                {
                    sortdirection = 1;
                    resultSet = resultSet.OrderByDescending(item => ValueCalc.getValue(item.Word)).ToList();
                }
            }
            else
            {
                sorttype = 4;
                sortdirection = 0;
                resultSet = resultSet.OrderBy(item => ValueCalc.getValue(item.Word)).ToList();
            }
            return resultSet;
        }
        /// <summary>
        /// Key 5 toggle on the alphagram text; items with equal alphagrams keep their incoming
        /// order.
        /// </summary>
        public static List<HookSet> sortAlphagram(List<HookSet> resultSet, ref int sorttype, ref int sortdirection)
        {
            if (resultSet == null) { return resultSet; }
            if (sorttype == 5)
            {
                if (sortdirection == 1)
                {
                    sortdirection = 0;
                    resultSet = resultSet.OrderBy(item => item.Alphagram.ToString()).ToList();
                }
                else
                {
                    sortdirection = 1;
                    resultSet = resultSet.OrderByDescending(item => item.Alphagram.ToString()).ToList();
                }
            }
            else
            {
                sorttype = 5;
                sortdirection = 0;
                resultSet = resultSet.OrderBy(item => item.Alphagram.ToString()).ToList();
            }
            return resultSet;
        }
        /// <summary>
        /// Always sorts ascending first, then reverses only when newsort is already the current key
        /// and the stored direction is 0. Every other case ends at direction 0, and sorttype
        /// becomes newsort. For example, with sorttype 1, direction 0 and the words CAT, ACT, DOG,
        /// the ascending sort gives ACT, CAT, DOG, the reversal gives DOG, CAT, ACT, and direction
        /// becomes 1.
        /// </summary>
        public static List<HookSet> sortList(List<HookSet> resultSet,ref int sorttype, ref int sortdirection, int newsort)
        {
            if (resultSet == null) { return resultSet; }
            switch (newsort)
            {
                // Keys other than 2 add the word as a tie-break. A newsort outside 1 to 6 matches
                // no case and leaves the list in the order it was passed.
                case 1:
                    resultSet = resultSet.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
                    break;
                case 4:
                    resultSet = resultSet.OrderBy(item => ValueCalc.getValue(item.Word)).ThenBy(item => item.Word.ToString()).ToList();
                    break;
                case 3:
                    resultSet = resultSet.OrderBy(item => Probability.getProbable(item.Word)).ThenBy(item => item.Word.ToString()).ToList();
                    break;
                case 2:
                    resultSet = resultSet.OrderBy(item => item.Word.ToString()).ToList();
                    break;
                case 5:
                    resultSet = resultSet.OrderBy(item => item.Alphagram.ToString()).ThenBy(item => item.Word.ToString()).ToList();
        break;    
                case 6:
                    // Key 6 orders by each word's last character; an empty word gives an index of
                    // -1.
                    resultSet = resultSet.OrderBy(item => item.Word[item.Word.Length-1].ToString()).ThenBy(item => item.Word.ToString()).ToList();
                    break;
            }
            if (sorttype == newsort)
            {
                if (sortdirection == 0)
                {
                    // Reversing the ascending list turns both the main key and the word tie-break
                    // descending. When no case matched, this reverses the caller's own list in
                    // place, because no copy was made.
                    resultSet.Reverse();
                    sortdirection = 1;
                }
                else
                    sortdirection = 0;
            }
            else
                sortdirection = 0;
            sorttype = newsort;
            return resultSet;
        }

        /// <summary>
        /// Reapplies the stored key and direction without changing either: direction 0 sorts
        /// ascending and any other value sorts descending. Key 6 and unknown keys match no case,
        /// and the list comes back as given. There is no null check, so a null list with a key from
        /// 1 to 5 reaches LINQ, which throws ArgumentNullException.
        /// </summary>
        public static List<HookSet> reSort(List<HookSet> resultSet, ref int sorttype, ref int sortdirection)
        {
            switch (sorttype)
            {
                // ThenByDescending makes this the same order sortList reaches by reversing its key
                // 1 result.
                case 1:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => item.Word.Length).ThenByDescending(item => item.Word.ToString()).ToList();
                    break;
                case 2:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => item.Word.ToString()).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => item.Word.ToString()).ToList();
                    break;
                case 3:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => Probability.getProbable(item.Word)).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => Probability.getProbable(item.Word)).ToList();
                    break;
                case 4:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => ValueCalc.getValue(item.Word)).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => ValueCalc.getValue(item.Word)).ToList();
                    break;
                case 5:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => item.Alphagram.ToString()).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => item.Alphagram.ToString()).ToList();
                    break;
            }
            return resultSet;
        }
        /// <summary>
        /// Flips the stored direction first and then sorts by the stored key in the new direction.
        /// Unlike reSort, it handles key 6, and a null list with a key from 1 to 6 throws from
        /// LINQ.
        /// </summary>
        public static List<HookSet> revSort(List<HookSet> resultSet, ref int sorttype, ref int sortdirection)
        {
            if (sortdirection == 1)
                sortdirection = 0;
            else
                sortdirection = 1;

    // Types outside 1 to 6 return the list unsorted, even though the direction flag was toggled
    // above.
    switch (sorttype)
            {
                case 1:
                    // A direction of 0 after the flip means the list was descending before this
                    // call.
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => item.Word.Length).ThenBy(item => item.Word.ToString()).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => item.Word.Length).ThenByDescending(item => item.Word.ToString()).ToList();
                    break;
                case 2:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => item.Word.ToString()).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => item.Word.ToString()).ToList();
                    break;
                case 3:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => Probability.getProbable(item.Word)).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => Probability.getProbable(item.Word)).ToList();
                    break;
                case 4:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => ValueCalc.getValue(item.Word)).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => ValueCalc.getValue(item.Word)).ToList();
                    break;
                case 5:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => item.Alphagram.ToString()).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => item.Alphagram.ToString()).ToList();
                    break;
                // The descending branch orders by last character and then by word, both reversed,
                // which matches the order sortList produces by reversal.
                case 6:
                    if (sortdirection == 0)
                        resultSet = resultSet.OrderBy(item => item.Word[item.Word.Length-1].ToString()).ThenBy(item => item.Word.ToString()).ToList();
                    else
                        resultSet = resultSet.OrderByDescending(item => item.Word[item.Word.Length-1].ToString()).ThenByDescending(item => item.Word.ToString()).ToList();
                    break;
            }
            return resultSet;
        }
    }
}
