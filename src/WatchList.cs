/*
 * Loads a comma-separated watch list of calls and descriptions into a shared static list, then
 * answers lookups against it. OpenWatchListFile must run before the searches, since they only read
 * WatchListRecords.WatchlistRecords. Each reload clears that list first, so entries are not
 * duplicated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public class WatchListRecords
    {

        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }
    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }
    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }


    public static class LoTWUsers
    {
        public static bool CheckIfInList(string call)
        {
            // Returns false for every call.
            return false;
        }
    }

    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string WatchListFile = MainWorker.userPathSettings;
            // Swaps one folder name in the settings path; if that text is absent, the path stays
            // unchanged.
            WatchListFile = WatchListFile.Replace("IN-QSO-Party-OutOfState", "ACLog");

            // Returning here skips the Clear below, so entries from an earlier load stay in the
            // list.
            if (!ApplicationPath.DirectoryExists(WatchListFile))
                return;

            WatchListFile = WatchListFile + "\\" + "WatchList.txt";
            try
            {
                WatchListRecords.WatchlistRecords.Clear();

                if (ApplicationPath.FileExists(WatchListFile))
                {
                    // Every line needs at least two fields. A one-field line throws inside the
                    // try, which shows the message and keeps only the records read before it.
                    foreach (string s in FileFunctions.ReadAsciiFile(WatchListFile, true))
                    {
                        VariablesWatchListRecords record = new VariablesWatchListRecords();
                        List<string> theFields = StringFunctions.ParseCommaDelimitedData(s);
                        record.Call = theFields[0];
                        record.Description = theFields[1];
                        WatchListRecords.WatchlistRecords.Add(record);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public static string SearchWatchList(string Callsign)
        {
            // Exact, case-sensitive match, and the first record wins among duplicates. A miss
            // returns an empty string, the same as a blank description.
            VariablesWatchListRecords foundRecord = WatchListRecords.WatchlistRecords.Find(r => r.Call == Callsign);
            if (foundRecord != null)
            {
                return foundRecord.Description;
            }
            return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                // Same match as SearchWatchList, but it reports only whether the call is present.
                VariablesWatchListRecords foundRecord = WatchListRecords.WatchlistRecords.Find(r => r.Call == Callsign);
                if (foundRecord != null)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


    }
}
