/*
 * Checks start-up: Program.Start must load the lexicon words and the probability table, and the
 * splash and message screens must open and close when asked.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hoot.Properties;
using Xunit;

namespace Hoot.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheLexiconAndTheProbabilities()
        {
            TestDb.Use();
            Program.Start();
            Assert.NotEqual(0, LexWords.hootData.tblLexiconWords.Count);
            Assert.InRange(Probability.getRelProbable("DOG"), 1, 99);
        }

        [Fact]
        public void TheSplashClosesWhenAskedAtOnceAndTheMessageScreenShowsAndCloses()
        {
            SplashForm.ShowSplashScreen();
            SplashForm.CloseForm();
            // The splash form is held in a private static field, so it is read through reflection.
            var splash = (Form)typeof(SplashForm).GetField("frmsplash", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The close can finish after CloseForm returns, so the test polls for up to 10000 ms
            // instead of checking once.
            Assert.True(SpinWait.SpinUntil(() => splash.IsDisposed, 10000));

            var loading = new frmMessage();
            SplashForm.ShowMessageScreen(loading);
            Assert.True(SpinWait.SpinUntil(() => loading.Visible, 10000));
            SplashForm.CloseMessage();
            Assert.True(SpinWait.SpinUntil(() => loading.IsDisposed, 10000));
        }
    }
}
