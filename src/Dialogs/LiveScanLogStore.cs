/*
 * Keeps the latest scan-check entries in a list backed by a JSON file in the roaming export
 * folder. Append adds an entry, trims from the front so that at most 250 remain and rewrites the
 * file unless skipSave is set. Load swaps in the file's contents when the file exists. Save always
 * overwrites the whole file with the list as it stands and never merges with what is on disk, so
 * loading before the first saving append keeps earlier history.
 */
using System;
using System.Collections.Generic;
using GarroFen.Utils;
using Newtonsoft.Json;
using System.IO;
using App.Text;

namespace Dialogs
{
    class LiveScanLogStore : List<LiveScanCheckingLog>
    {
        private const string FileName = "LiveScanCheckingLogs.json";

        private const int MaxItems = 250;

        /// <summary>
        /// The path is the roaming export folder plus a file name from the string table.
        /// </summary>
        private string filePath = Path.Combine(CommonHelpers.RoamingExportFolder, StringTable.LookupString1320());

        public LiveScanLogStore()
        {
            try
            {
                if (!Directory.Exists(CommonHelpers.RoamingExportFolder))
                {
                    Directory.CreateDirectory(CommonHelpers.RoamingExportFolder);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.GetString19() + Environment.NewLine + ex.Message);
            }
        }

        public void Append(LiveScanCheckingLog entry, bool skipSave = false)
        {
            try
            {
                Add(entry);
                // For example, 251 entries after Add lose index 0, the oldest, which leaves 250.
                while (Count > 250)
                {
                    RemoveAt(0);
                }
                if (!skipSave)
                {
                    Save();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.GetString19() + Environment.NewLine + ex.Message);
            }
        }

        public void Save()
        {
            try
            {
                string bug = JsonConvert.SerializeObject(this, Formatting.Indented);
                File.WriteAllText(filePath, bug);
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.GetString19() + Environment.NewLine + ex.Message);
            }
        }

        public void Load()
        {
            try
            {
                if (File.Exists(filePath))
                {
                    string items = File.ReadAllText(filePath);
                    List<LiveScanCheckingLog> loaded = JsonConvert.DeserializeObject<List<LiveScanCheckingLog>>(items);
                    // Clear followed by AddRange replaces the contents in place, so anyone holding
                    // this store sees the loaded entries.
                    Clear();
                    AddRange(loaded);
                }
            }
            catch (Exception ex)
            {
                // Like every catch here, this rethrows a plain Exception that puts a string-table
                // prefix before the original message.
                throw new Exception(StringTable.GetString19() + Environment.NewLine + ex.Message);
            }
        }
    }
}
