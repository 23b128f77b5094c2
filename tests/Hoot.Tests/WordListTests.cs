/*
 * Checks the word lists that the subject and text-file windows show. Each test opens the window as
 * an MDI child of a fresh main window, sets its controls, and reads back what the window binds or
 * displays.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using static Hoot.Tests.TestDb;

namespace Hoot.Tests
{
    /// <summary>
    /// The word-list logic as the list windows use it.
    /// </summary>
    public class WordListTests
    {
        [Fact]
        public void SubjectListWordsTakeTheirInnerHooksFromTheLexicon()
        {
            using (var main = MainWindow())
            {
                Flags.InnerSet(false);
                var form = new frmSubjects { MdiParent = main };
                form.Show();
                Find<ComboBox>(form, "cboCategory").SelectedValue = 2;
                Find<ComboBox>(form, "cboListSelect").SelectedIndex = 1;
                // Single fails the test if GOAT is missing from the second list of category 2, or
                // if it appears more than once.
                HookSet goat = ((List<HookSet>)Find<ListBox>(form, "lstResults").DataSource).Single(h => h.Word == "GOAT");
                Assert.True(goat.InnerFront);
                Assert.False(goat.InnerBack);
            }
        }

        [Fact]
        public void TypedShorthandWithAnEmptyItemOrALoneSlashIsAdded()
        {
            using (var main = MainWindow())
            {
                var form = new frmTextfiles { MdiParent = main };
                form.Show();
                Find<TextBox>(form, "txtMyWord").Text = "BAT(S,)\nBATH(/)";
                Click(form, "btnAddSingle");
                // The text box list holds BAT once and in sorted order. The raw expansion of the
                // same text yields BAT, BATS, BATH, BAT.
                Assert.Equal(new[] { "BAT", "BATH", "BATS" }, Shown(form));
            }
        }
    }
}
