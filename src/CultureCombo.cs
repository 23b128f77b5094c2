/*
 * Pairs each given resource key with its localized text from the Hoot.Resources.Strings table in
 * the assembly that holds Utilities, giving items whose name is the key and whose display is the
 * translated string. The two comboList overloads differ only in taking a List or an array. Each
 * call builds its own ResourceManager, and a key with no entry gets a null display.
 */
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Reflection;

namespace Hoot
{
    class CultureCombo
    {
        public string name { get; set; }
        public string display { get; set; }

        public static List<CultureCombo> comboList(List<string> termList)
        {
            Assembly myAssembly = typeof(Utilities).Assembly;
            ResourceManager resMgr = new ResourceManager("Hoot.Resources.Strings", myAssembly);
            List<CultureCombo> comboTerms = new List<CultureCombo>();
            foreach (string term in termList)
                comboTerms.Add(new CultureCombo {name = term, display = resMgr.GetString(term)});
            return comboTerms;
        }

        public static List<CultureCombo> comboList(string[] termList)
        {
            Assembly myAssembly = typeof(Utilities).Assembly;
            ResourceManager resMgr = new ResourceManager("Hoot.Resources.Strings", myAssembly);
			List<CultureCombo> comboTerms = new List<CultureCombo>();
            foreach (string term in termList)
                comboTerms.Add(new CultureCombo { name = term, display = resMgr.GetString(term) });
            return comboTerms;
        }
 
    }
}
