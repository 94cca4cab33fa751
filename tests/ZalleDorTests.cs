/*
 * Drives the temperature form and the contest helpers through xUnit. Parallel runs are turned off
 * because the tests change shared static state such as currentTemperature, the multiplier list and
 * userPathSettings. Tests that depend on that state set it first rather than relying on run order.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDor.Tests
{
    public class ZalleDorTests
    {
        [Fact]
        public void TemperaturePromptShowsAndStoresTheEntry()
        {
            // The preset value shows that the form fills its box from the shared field when shown.
            Variables.currentTemperature = "30F";
            var form = new frmTemp();
            form.Show();
            var box = (TextBox)form.Controls["txtTemp"];
            Assert.Equal("30F", box.Text);

            // Clicking the button must copy the box text back and close the form, which disposes
            // it.
            box.Text = "-5C";
            ((Button)form.Controls["button1"]).PerformClick();

            Assert.Equal("-5C", Variables.currentTemperature);
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Uppercases first and then filters, so the temperature filter sees 'F' rather than 'f'.
        /// </summary>
        private static KeyPressEventArgs Type(char c)
        {
            var e = new KeyPressEventArgs(c);
            StringFunctions.CapitalForce(e);
            return ContestSpecific.TempKeypressCheck(e);
        }

        [Fact]
        public void KeyFilterCapitalisesAndStopsOtherKeys()
        {
            var f = Type('f');
            Assert.Equal('F', f.KeyChar);
            Assert.False(f.Handled);
            // Backspace passes through unhandled.
            Assert.False(Type('\b').Handled);
            // 'x' reaches the filter as 'X' and is stopped, as are 'D' and punctuation.
            Assert.True(Type('x').Handled);
            Assert.True(Type('d').Handled);
            Assert.True(Type(':').Handled);
        }

        [Fact]
        public void TemperatureCheckNeedsNumberAndUnit()
        {
            // Digits and a trailing unit are both required, and an empty box fails.
            Assert.True(ContestSpecific.TemperatureCheck(new TextBox { Text = "72F" }));
            Assert.False(ContestSpecific.TemperatureCheck(new TextBox { Text = "72" }));
            Assert.False(ContestSpecific.TemperatureCheck(new TextBox { Text = "F" }));
            Assert.False(ContestSpecific.TemperatureCheck(new TextBox()));
        }

        [Fact]
        public void CategoryCheckNeedsCountAndLetter()
        {
            // A count followed by a letter passes, while a missing count, a letter in place of the
            // count or the letter 'X' fails.
            Assert.True(ContestSpecific.CategoryCheck(new TextBox { Text = "2H" }));
            Assert.False(ContestSpecific.CategoryCheck(new TextBox { Text = "H" }));
            Assert.False(ContestSpecific.CategoryCheck(new TextBox { Text = "2X" }));
            Assert.False(ContestSpecific.CategoryCheck(new TextBox { Text = "AH" }));
        }

        [Fact]
        public void MultiplierAddedTwiceCountsOnce()
        {
            // Clearing the shared list keeps earlier runs from changing the total.
            OtherMultiplierLists.OtherMultipliers160.Clear();
            OtherMultiplierLists.CheckAndAddMultiplier("ME");
            OtherMultiplierLists.CheckAndAddMultiplier("ME");
            // The repeated "ME" is ignored but lowercase "me" is counted, giving 2, so matching is
            // case-sensitive.
            OtherMultiplierLists.CheckAndAddMultiplier("me");
            Assert.Equal(2, OtherMultiplierLists.TotalMultipliers());
        }

        [Fact]
        public void WatchListLoadsFromTheLoggerFolder()
        {
            // A random temp folder keeps the test away from the real profile.
            var root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "ACLog"));
            File.WriteAllLines(Path.Combine(root, "ACLog", "WatchList.txt"), new[] { "K1ABC,Bob in Maine", "", "W2XYZ,Ann" });
            // The settings folder is a sibling of ACLog, so the watch list is found in ACLog
            // beside the settings folder.
            MainWorker.userPathSettings = Path.Combine(root, "Winter-Field-Day");

            WatchList.OpenWatchListFile();

            Assert.Equal("Bob in Maine", WatchList.SearchWatchList("K1ABC"));
            Assert.True(WatchList.SearchWatchListBool("W2XYZ"));
            // An unknown call gives an empty string and false.
            Assert.Equal("", WatchList.SearchWatchList("N0NE"));
            Assert.False(WatchList.SearchWatchListBool("N0NE"));
            Directory.Delete(root, true);
        }
    }
}
