/*
 * Checks watch list loading against fresh random temporary folders. Each test sets the static
 * MainWorker.userPathSettings, calls OpenWatchListFile, then asserts lookups. The tests expect the
 * list in an ACLog folder beside the settings folder. They expect a load with no such folder to
 * keep the earlier list, and a load with the folder but no file to empty it.
 */
using System.IO;
using Xunit;

namespace ZalleDor
{
    public class WatchListTests
    {
        // A fresh settings path whose swapped folder holds the given list, or no file for null.
        static string NewSettings(string list)
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "ACLog"));
            if (list != null)
                File.WriteAllText(Path.Combine(root, "ACLog", "WatchList.txt"), list);
            // Only the sibling ACLog folder is created here; the returned settings folder itself
            // never exists.
            return Path.Combine(root, "IN-QSO-Party-OutOfState");
        }

        [Fact]
        public void LoadsTheCompanionListAndLooksCallsUp()
        {
            // Covers a quoted comma, a blank line and a repeated call, which is expected to
            // resolve to its first entry.
            MainWorker.userPathSettings = NewSettings("W1AW,\"Club, Newington\"\n\nK9XY,first\nK9XY,second\n");
            WatchList.OpenWatchListFile();
            Assert.Equal("Club, Newington", WatchList.SearchWatchList("W1AW"));
            Assert.Equal("first", WatchList.SearchWatchList("K9XY"));
            Assert.Equal("", WatchList.SearchWatchList("N0NE"));
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            Assert.False(WatchList.SearchWatchListBool("N0NE"));
        }

        [Fact]
        public void MissingFolderKeepsTheListAndMissingFileEmptiesIt()
        {
            MainWorker.userPathSettings = NewSettings("W1AW,club");
            WatchList.OpenWatchListFile();
            // Points under a random folder that was never created, so no ACLog folder exists.
            MainWorker.userPathSettings = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "IN-QSO-Party-OutOfState");
            WatchList.OpenWatchListFile();
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            // ACLog exists but holds no file this time.
            MainWorker.userPathSettings = NewSettings(null);
            WatchList.OpenWatchListFile();
            Assert.False(WatchList.SearchWatchListBool("W1AW"));
        }
    }
}
