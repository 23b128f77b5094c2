/*
 * Holds program-wide switches and limits as static fields that any code can read and change, with
 * no locking. Four private states are reached only through Set/Get pairs. Each setter stores its
 * argument and returns it unchanged, so one call can both record a value and test it in an
 * expression.
 */
using System;

namespace Hoot
{
    public class Flags
    {
        static public bool booting = false;
        static public bool lexiconRights = false;
        static public bool listLimited = true;
        static public int listLimit = 5000;
        /// <summary>
        /// The longest word the searches return; HookSet.Stats also pads words to this width.
        /// </summary>
        static public short lenLimit = 21;
        static public bool InnerHooks = false;
        static private bool hasHooks = false;
        static private bool hasInners = false;
        static private bool lexiconChanged = false;
        /// <summary>
        /// Starts true, so code that calls readOnlyGet before any readOnlySet sees read-only.
        /// </summary>
        static private bool readOnlyStatus = true;
        static public int databaseType = 0;

        public static bool hasHooksSet(bool change)
        {
            hasHooks = change;
            return change;
        }
        public static bool hasHooksGet()
        {
            return hasHooks;
        }
        public static bool InnerSet(bool change)
        {
            hasInners = change;
            return change;
        }
        public static bool InnerGet()
        {
            return hasInners;
        }
        public static bool lexiconSet(bool change)
        {
            lexiconChanged = change;
            return change;
        }
        public static bool lexiconGet()
        {
            return lexiconChanged;
        }
        public static bool readOnlySet(bool change)
        {
            readOnlyStatus = change;
            return change;
        }
        public static bool readOnlyGet()
        {
            return readOnlyStatus;
        }
    }
}
