/*
 * Shared helpers for settings and file input: a per-user settings folder under application data,
 * existence checks, a line reader that can drop blank lines, and a splitter that breaks a line on
 * commas outside double quotes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalleDor
{
    public static class MainWorker
    {
        /// <summary>
        /// Public and writable, so the tests reassign it to point loading at a temporary folder.
        /// </summary>
        public static string userPathSettings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IN-QSO-Party-OutOfState");
    }

    public static class ApplicationPath
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static bool FileExists(string fileName)
        {
            return File.Exists(fileName);
        }
    }

    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string fileName, bool skipBlankLines)
        {
            // A line of only whitespace trims to empty and is also dropped; kept lines are
            // returned untrimmed.
            return File.ReadAllLines(fileName).Where(line => !skipBlankLines || line.Trim() != "").ToList();
        }
    }

    public static class StringFunctions
    {
        public static List<string> ParseCommaDelimitedData(string line)
        {
            // A comma inside double quotes belongs to the field; the quotes themselves are dropped.
            List<string> fields = new List<string>();
            string field = "";
            bool quoted = false;
            foreach (char c in line)
            {
                // An unmatched quote leaves the rest of the line in one field, e.g. x,"y,z gives x
                // and y,z.
                if (c == '"')
                    quoted = !quoted;
                else if (c == ',' && !quoted)
                {
                    fields.Add(field);
                    field = "";
                }
                else
                    field += c;
            }
            // The last field is added after the loop, so an empty line yields one empty field and
            // a trailing comma yields a final empty one.
            fields.Add(field);
            return fields;
        }
    }
}
