/*
 * Links COURT to an English and a French definition and checks that Definitions.Lookup returns
 * only the one for the language asked for, along with its dictionary.
 */
using Xunit;

namespace Hoot.Tests
{
    public class DefinitionsTests
    {
        [Fact]
        public void LookupInALanguageGivesOnlyThatLanguagesDefinitions()
        {
            TestDb.Use();
            DBManager.tableCommand("INSERT INTO tblDictionaries (Dictionary, Lang) VALUES ('Collins', 'en')");
            DBManager.tableCommand("INSERT INTO tblDictionaries (Dictionary, Lang) VALUES ('Robert', 'fr')");
            DBManager.tableCommand("INSERT INTO tblDefinitions (Definition) VALUES ('COURT a place of justice')");
            DBManager.tableCommand("INSERT INTO tblDefinitions (Definition) VALUES ('COURT de peu de longueur')");
            // The fixed IDs 1 and 2 assume these dictionaries and definitions are the first rows
            // in their tables; the word's own ID is taken from Words.
            DBManager.tableCommand("INSERT INTO tblWordDefinitions (WordID, DictionaryID, DefinitionID) SELECT WordID, 1, 1 FROM Words WHERE Word = 'COURT'");
            DBManager.tableCommand("INSERT INTO tblWordDefinitions (WordID, DictionaryID, DefinitionID) SELECT WordID, 2, 2 FROM Words WHERE Word = 'COURT'");

            // The result is the definition text, CRLF and two tabs, then " - ", the dictionary
            // name and its language in parentheses.
            Assert.Equal("COURT de peu de longueur\r\n\t\t - Robert (fr)", Definitions.Lookup("COURT", "fr"));
            Assert.Equal("COURT a place of justice\r\n\t\t - Collins (en)", Definitions.Lookup("COURT", "en"));
        }
    }
}
