/*
 * Loads the watch list once, then prints each command-line call with its listed entry or "not
 * listed".
 */
using System;

namespace ZalleDor
{
    static class Program
    {
        static void Main(string[] args)
        {
            WatchList.OpenWatchListFile();
            foreach (string call in args)
                Console.WriteLine(call + ": " + (WatchList.SearchWatchListBool(call) ? WatchList.SearchWatchList(call) : "not listed"));
        }
    }
}
