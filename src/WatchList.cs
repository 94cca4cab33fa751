/*
 * Loads a call-sign watch list from a comma-delimited text file into a shared static list and
 * answers lookups against it. OpenWatchListFile must run first: it clears and refills
 * WatchListRecords.WatchlistRecords, which SearchWatchList and SearchWatchListBool then scan by
 * exact, case-sensitive call-sign match. Read errors are shown in a message box rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class LoTWUsers
    {
        public static bool CheckIfInList (string call)
        {
            return false ;
        }
    }

    public static class WatchList
    {
        public static void OpenWatchListFile()     //reads file if exists, and populates list
        {
            string PathName = MainWorker.userPathSettings;
            // The watch list lives in a sibling folder of the user settings path, found by
            // swapping that folder name in the path.
            PathName = PathName.Replace ("Winter-Field-Day", "ACLog");

            // Returning here skips the Clear below, so any list loaded earlier stays in place.
            if (!ApplicationPath.DirectoryExists(PathName))
                return;

            PathName = PathName + "\\WatchList.txt";

            try
            {
                // Clearing first makes a reload replace the list, and leaves it empty when the
                // file is missing.
                WatchListRecords.WatchlistRecords.Clear();

                if (ApplicationPath.FileExists(PathName))
                {
                    List<string> lines = FileFunctions.ReadAsciiFile(PathName, true);
                    foreach (var line in lines)
                    {
                        VariablesWatchListRecords wlr = new VariablesWatchListRecords();
                        // The first field is the call and the second the description; a line with
                        // fewer than two fields throws, ending the load with the records read so
                        // far kept.
                        List<string> listParseCommaDelimited = StringFunctions.ParseCommaDelimitedData(line);
                        wlr.Call = listParseCommaDelimited[0];
                        wlr.Description = listParseCommaDelimited[1];
                        WatchListRecords.WatchlistRecords.Add(wlr);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public static string SearchWatchList(string Callsign)
        {
            // Find returns the first matching record, and an unmatched call yields an empty
            // string.
            VariablesWatchListRecords wrecord = WatchListRecords.WatchlistRecords.Find(delegate (VariablesWatchListRecords record)
            {
                return record.Call == Callsign;
            });
            if (wrecord != null)
                return wrecord.Description;

            return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {
            // Any exception during the search counts as not found.
            try
            {
                VariablesWatchListRecords wrecord = WatchListRecords.WatchlistRecords.Find(delegate (VariablesWatchListRecords record)
                {
                    return record.Call == Callsign;
                });
                if (wrecord != null)
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
        }
    }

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
        public static List<VariablesWatchListRecords>DXSpotslist = new List<VariablesWatchListRecords>();

    }

}
