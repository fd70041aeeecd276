/*
 * Keeps recent info messages in a list and mirrors them to a JSON file in the roaming export
 * folder. The constructor ensures the folder exists. Load replaces the list with the file's
 * contents. Append adds an entry, trims the oldest entries and by default rewrites the whole file.
 * Any save made before Load overwrites the history on disk with only the in-memory entries.
 */
using GarroFen.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using App.Text;

namespace Dialogs
{
    class InfoLogStore : List<InfoLogMessage>
    {
        private const string FileName = "InfosMessages.json";

        private const int MaxItems = 250;

        /// <summary>
        /// The file name comes from the string table, combined with the roaming export folder.
        /// </summary>
        private string filePath = Path.Combine(CommonHelpers.RoamingExportFolder, StringTable.LookupString1319());

        public InfoLogStore()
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
                // Every failure in this class is rethrown as a plain Exception whose message is a
                // string-table prefix followed by the original message.
                throw new Exception(StringTable.GetString19() + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Entries are dropped from the front, where the oldest are, until at most 250 remain. With
        /// 250 stored, adding one gives 251 and index 0 is removed. Passing skipSave true lets
        /// callers batch appends and then call Save once.
        /// </summary>
        public void Append(InfoLogMessage bug, bool skipSave = false)
        {
            try
            {
                Add(bug);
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
                // A missing file leaves the current list untouched instead of clearing it.
                if (File.Exists(filePath))
                {
                    string items = File.ReadAllText(filePath);
                    List<InfoLogMessage> loaded = JsonConvert.DeserializeObject<List<InfoLogMessage>>(items);
                    if (loaded != null)
                    {
                        Clear();
                        AddRange(loaded);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(StringTable.GetString19() + Environment.NewLine + ex.Message);
            }
        }
    }
}
