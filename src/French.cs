/*
 * Finds which conjugated forms of a French verb exist in a word source. The two-argument overloads
 * take the verb's last two letters as its type and pass on to the three-argument overloads. Those
 * strip two letters to get a root, append every ending from the table for ER, RE or IR, and keep
 * each form that a lookup finds. The HootDataSet overloads look up through HookSet.findWord and
 * the list overloads through Judge.findWord; otherwise the two paths are the same.
 */
using System.Collections.Generic;

namespace Hoot
{
    class French
    {
        public static List<HookSet> verbConjugation(string verb, HootDataSet hayfield)
        {
            // The type is the verb's final two characters, matched case-sensitively below, so
            // "PARLER" gives "ER" while a lowercase verb matches no case and yields an empty list.
            // A verb shorter than two characters makes Substring throw
            // ArgumentOutOfRangeException.
            string verbtype = verb.Substring(verb.Length - 2, 2);
            return verbConjugation(verb, verbtype, hayfield);
        }
        public static List<HookSet> verbConjugation(string verb, List<HookSet> hayfield)
        {
            string verbtype = verb.Substring(verb.Length - 2, 2);
            return verbConjugation(verb, verbtype, hayfield);
        }
        /// <summary>
        /// vtype is not checked against the verb: the root is always the verb minus its last two
        /// characters, and vtype only picks which ending table is tried.
        /// </summary>
        public static List<HookSet> verbConjugation(string verb, string vtype, HootDataSet hayfield)
        {
            List<HookSet> possibleForms = new List<HookSet>();
            // Example: "FINIR" with type "IR" gives root "FIN", so the IR table tests "FINAIENT",
            // "FINAIS" and so on up to "FINUTES".
            string root = verb.Substring(0, verb.Length - 2);
            switch (vtype)
            {
                    #region ER
                case "ER":
                    // The table includes "ER" itself, so the infinitive is returned too when the
                    // word source holds it; matches are added in table order, unsorted and with no
                    // length or count limit.
                    string[] erVerbForms = { "A", "E", "AI", "AS", "AT", "EE", "ER", "ES", "EZ", "AIS", "AIT", "ANT", "EES", "ENT", "ERA", "IEZ", "ONS", "AMES", "ASSE", "ATES", "ERAI", "ERAS", "EREZ", "IONS", "AIENT", "ASSES", "ASSIONS", "ERAIS", "ERAIT", "ERENT", "ERIEZ", "ERONS", "ERONT", "ASSENT", "ASSIEZ", "ERIONS" };
                    foreach (string formEnd in erVerbForms)
                    {
                        string formTesting = root + formEnd;
                        HookSet x = HookSet.findWord(formTesting, hayfield);
                        // A null lookup result means the form is not in the word source and is
                        // skipped.
                        if (x != null) possibleForms.Add(x);
                    }
                    break;
                    #endregion
                    #region RE
                // The RE and IR tables likewise contain "RE" and "IR", so the infinitive is among
                // the tested forms.
                case "RE":
                    string[] reVerbForms = { "AIENT", "AIS", "AIT", "ANT", "ENT", "EZ", "IEZ", "IMES", "IONS", "IRENT", "IS", "ISSE", "ISSENT", "ISSES", "ISSIEZ", "ISSIONS", "IT", "ITES", "ONS", "RAI", "RAIENT", "RAIS", "RAIT", "RAS", "RA", "RE", "REZ", "RIEZ", "RIONS", "RONS", "RONT", "S", "U" };
                    foreach (string formEnd in reVerbForms)
                    {
                        string formTesting = root + formEnd;
                        HookSet x = HookSet.findWord(formTesting, hayfield);
                        if (x != null) possibleForms.Add(x);
                    }
                    break;
                    #endregion
                    #region IR
                case "IR":
                    string[] irVerbForms = { "AIENT", "AIS", "AIT", "ENT", "E", "ES", "EZ", "IEZ", "IONS", "IR", "IS", "IT", "ISSONS", "ISSEZ", "ISSENT", "ONS", "RAI", "RAIENT", "RAIS", "RAIT", "RAS", "RA", "REZ", "RIEZ", "RIONS", "RONS", "RONT", "S", "T", "U", "US", "UMES", "URENT", "USSE", "USSENT", "USSES", "USSIEZ", "USSIONS", "UT", "UTES" };
                    foreach (string formEnd in irVerbForms)
                    {
                        string formTesting = root + formEnd;
                        HookSet x = HookSet.findWord(formTesting, hayfield);
                        if (x != null) possibleForms.Add(x);
                    }
                    break;
                    #endregion
                    #region None of the above...

                // Any other type, including a lowercase one, makes no lookups and returns the
                // empty list.
                default:
                    break;
                    #endregion
            }
            return possibleForms;
        }

        public static List<HookSet> verbConjugation(string verb, string vtype, List<HookSet> hayfield)
        {
            List<HookSet> possibleForms = new List<HookSet>();
            string root = verb.Substring(0, verb.Length - 2);
            switch (vtype)
            {
                #region ER
                case "ER":
                    string[] erVerbForms = { "A", "E", "AI", "AS", "AT", "EE", "ER", "ES", "EZ", "AIS", "AIT", "ANT", "EES", "ENT", "ERA", "IEZ", "ONS", "AMES", "ASSE", "ATES", "ERAI", "ERAS", "EREZ", "IONS", "AIENT", "ASSES", "ASSIONS", "ERAIS", "ERAIT", "ERENT", "ERIEZ", "ERONS", "ERONT", "ASSENT", "ASSIEZ", "ERIONS" };
                    foreach (string formEnd in erVerbForms)
                    {
                        string formTesting = root + formEnd;
                        // Judge.findWord returns the first HookSet whose Word is exactly equal, or
                        // null when none matches or the match has an empty Word.
                        HookSet x = Judge.findWord(formTesting, hayfield);
                        if (x != null) possibleForms.Add(x);
                    }
                    break;
                #endregion
                #region RE
                case "RE":
                    string[] reVerbForms = { "AIENT", "AIS", "AIT", "ANT", "ENT", "EZ", "IEZ", "IMES", "IONS", "IRENT", "IS", "ISSE", "ISSENT", "ISSES", "ISSIEZ", "ISSIONS", "IT", "ITES", "ONS", "RAI", "RAIENT", "RAIS", "RAIT", "RAS", "RA", "RE", "REZ", "RIEZ", "RIONS", "RONS", "RONT", "S", "U" };
                    foreach (string formEnd in reVerbForms)
                    {
                        string formTesting = root + formEnd;
                        HookSet x = Judge.findWord(formTesting, hayfield);
                        if (x != null) possibleForms.Add(x);
                    }
                    break;
                #endregion
                #region IR
                case "IR":
                    string[] irVerbForms = { "AIENT", "AIS", "AIT", "ENT", "E", "ES", "EZ", "IEZ", "IONS", "IR", "IS", "IT", "ISSONS", "ISSEZ", "ISSENT", "ONS", "RAI", "RAIENT", "RAIS", "RAIT", "RAS", "RA", "REZ", "RIEZ", "RIONS", "RONS", "RONT", "S", "T", "U", "US", "UMES", "URENT", "USSE", "USSENT", "USSES", "USSIEZ", "USSIONS", "UT", "UTES" };
                    foreach (string formEnd in irVerbForms)
                    {
                        string formTesting = root + formEnd;
                        HookSet x = Judge.findWord(formTesting, hayfield);
                        if (x != null) possibleForms.Add(x);
                    }
                    break;
                #endregion
                #region None of the above...

                default:
                    break;
                    #endregion
            }
            return possibleForms;
        }
    }
}
