/*
 * Cuts HookSet or WordSet result lists down to their first Flags.listLimit entries and copies
 * those into a new list. The caller's list is left unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace Hoot
{
    class Limits
    {
        public static List<HookSet> get_LimitedResults(List<HookSet> results)
        {
            // Take keeps the original order and yields fewer items when the list is shorter than
            // the limit. A limit of zero or less gives an empty list.
            IEnumerable<HookSet> subset = results.Take(Flags.listLimit);
            List<HookSet> storage = new List<HookSet>();

            foreach (HookSet item in subset)
            {
                storage.Add(item);
            }

            return storage;
        }

        public static List<WordSet> get_LimitedResults(List<WordSet> results)
        {
            IEnumerable<WordSet> subset = results.Take(Flags.listLimit);
            List<WordSet> storage = new List<WordSet>();

            foreach (WordSet item in subset)
            {
                storage.Add(item);
            }

            return storage;
        }
    }
}
