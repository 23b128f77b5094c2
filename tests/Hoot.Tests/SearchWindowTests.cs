/*
 * Checks a combination window on its own, without a main window, after it has been started by the
 * Anagrams trigger the way the search menus start one. The tests cover the anagrams it lists, the
 * sort-by-last-letter command and when its word detail panel shows.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    public class SearchWindowTests
    {
        /// <summary>
        /// Opens a combination window on the default database and runs an anagram search as the
        /// search menus start one.
        /// </summary>
        static frmCombo SearchAnagrams(string rack)
        {
            // No main window loads the lexicon here, so the words of the current lexicon are
            // filled into LexWords.hootData by hand.
            TestDb.Use();
            DBManager.LoadDatabase();
            new HootDataSetTableAdapters.tblLexiconWordsTableAdapter().Fill(LexWords.hootData.tblLexiconWords, Settings.Default.Lexicon);
            frmCombo combo = new frmCombo();
            combo.Show();
            // The trigger sets the window up for anagram searching before the rack is typed.
            MDIUtils.SetTrigger("Anagrams", combo);
            // Controls[...] looks only at the form's top-level controls, unlike TestDb.Find, which
            // also searches nested ones.
            combo.Controls["txtSearch"].Text = rack;
            ((Button)combo.Controls["btnSearch"]).PerformClick();
            return combo;
        }

        static string[] Shown(Form form)
        {
            // Reads the Word of each HookSet item rather than its display text, so the display
            // format does not affect these checks.
            return ((ListBox)form.Controls["lstResults"]).Items.Cast<HookSet>().Select(h => h.Word).ToArray();
        }

        [Fact]
        public void AnagramsTriggerAndARackListTheAnagrams()
        {
            using (frmCombo combo = SearchAnagrams("AELST"))
                Assert.Equal(new[] { "LEAST", "SLATE", "STALE", "STEAL", "TALES", "TEALS" }, Shown(combo));
        }

        [Fact]
        public void SortCommandSortsTheResultsByTheirLastLetter()
        {
            using (frmCombo combo = SearchAnagrams("AELST"))
            {
                ((ListBox)combo.Controls["lstResults"]).ContextMenuStrip.Items["popSortLast"].PerformClick();
                // Words ending in E come first, then L, S and T; words sharing a last letter keep
                // their alphabetical order, as SLATE before STALE shows.
                Assert.Equal(new[] { "SLATE", "STALE", "STEAL", "TALES", "TEALS", "LEAST" }, Shown(combo));
            }
        }

        [Fact]
        public void DetailPanelStaysAfterADoubleClickAndHidesForAnotherWord()
        {
            using (frmCombo combo = SearchAnagrams("AELST"))
            {
                ListBox list = (ListBox)combo.Controls["lstResults"];
                // Mono's order for a double-click: the selection, the double-click, the same selection again.
                list.SelectedIndex = 2;
                // OnDoubleClick and OnSelectedIndexChanged are protected, so reflection raises
                // them directly.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { System.EventArgs.Empty });
                typeof(ListBox).GetMethod("OnSelectedIndexChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { System.EventArgs.Empty });
                Assert.True(combo.Controls["pnlDetail"].Visible);
                // Index 2 of the anagram list is STALE, so the panel shows its definition.
                Assert.StartsWith("STALE", combo.Controls["pnlDetail"].Controls["lblDefinition"].Text);
                list.SelectedIndex = 3;
                Assert.False(combo.Controls["pnlDetail"].Visible);
            }
        }
    }
}
