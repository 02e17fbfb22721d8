/*
 * Reads simple key=value text files and finds the machine-wide folders that hold navaid and
 * airport files. ExtractDataPairsFromFile turns one file into an ordered list of trimmed pairs.
 * The folder helpers build a path under the common application data folder, create that folder if
 * it is absent, and then list its .txt files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using BelriNorPortableLib;

namespace LorneRen
{
    public class AppCommon
    {
        /// <summary>
        /// Returns the pairs in file order, keeping duplicate keys. If the file cannot be opened or
        /// read, it logs the exception and returns null instead of a list.
        /// </summary>
        public static List<KeyValuePair<string, string>> ExtractDataPairsFromFile(string strFile)
        {
            List<KeyValuePair<string, string>> arr = new List<KeyValuePair<string, string>> { };
            try
            {
                using (StreamReader f = File.OpenText(strFile))
                {
                    string s = null;
                    while ((s = f.ReadLine()) != null)
                    {
                        // Only lines whose first two characters are "//" count as comments; a line
                        // that starts with spaces before "//" is still split.
                        if (s.StartsWith("//")) continue;
                        string[] split = s.Split(new char[] { '=' });
                        // Only lines with exactly one '=' are kept, so a line with no '=' or with
                        // two or more is dropped. For example, "  Freq=108.50" becomes ("Freq",
                        // "108.50").
                        if (split.Length == 2)
                        {
                            KeyValuePair<string, string> valuePair = new KeyValuePair<string, string>(split[0].Trim(), split[1].Trim());
                            arr.Add(valuePair);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLogWriter.WriteErrorLogEntry(false, () => ex.ToString(), "AppCommon:ExtractDataPairsFromFile");
                return null;
            }
            return arr;
        }

        public static string[] GetNavaidFiles()
        {
            string str = GetNavaidFolder();
            // Creating the folder first means GetFiles has a directory to list on the first run;
            // an existing folder is left as it is.
            Directory.CreateDirectory(str);
            return Directory.GetFiles(str, "*.txt");
        }

        public static string GetNavaidFolder()
        {
            // The subfolder path is joined by plain string concatenation, so any separator has to
            // come from StrNavaidsPath itself.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + NavigationData.StrNavaidsPath;
        }

        public static string[] GetAirportFiles()
        {
            string str = GetAirportFolder();
            Directory.CreateDirectory(str);
            return Directory.GetFiles(str, "*.txt");
        }

        public static string GetAirportFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + NavigationData.StrAirportsPath;
        }
    }
}
