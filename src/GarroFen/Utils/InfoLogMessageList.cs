/*
 * Keeps the most recent 250 InfoLogMessage entries and mirrors them to InfosMessages.json in
 * AppResources.gAppLogsPath. The constructor creates the logs folder. Add appends, trims the
 * oldest entries and rewrites the whole file unless it is reloading. LoadLogs replaces the
 * contents with the file's entries. Errors are rethrown with an "Erreur :" prefix and the original
 * message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using GarroFen.Business;

namespace GarroFen.Utils
{
    class InfoLogMessageList : List<InfoLogMessage>
    {
        private const string fileName = "InfosMessages.json";
        private const int MaxLogCount = 250;     // how many latests in the history file

        private string fullfilePath = Path.Combine(Resoucres.AppResources.gAppLogsPath, fileName);

        public InfoLogMessageList()
        {
            try
            {
                if (!Directory.Exists(Resoucres.AppResources.gAppLogsPath))
                {
                    Directory.CreateDirectory(Resoucres.AppResources.gAppLogsPath);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur : " + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// The new modifier hides List.Add, so a call made through a List&lt;InfoLogMessage&gt; or
        /// IList reference skips both trimming and saving.
        /// </summary>
        new public void Add(InfoLogMessage aInfoLogMessage, bool reloadingOldLogs = false)
        {
            try
            {
                base.Add(aInfoLogMessage);
            
                // Oldest entries sit at index 0, so the 251st add removes the first entry and
                // leaves 250.
                while (this.Count > MaxLogCount)
                {
                    this.RemoveAt(0);
                }

                if (!reloadingOldLogs) { this.SaveLogs(); }

            }
            catch (Exception ex)
            {
                throw new Exception("Erreur : " + Environment.NewLine + ex.Message);
            }
        }

        public void SaveLogs()
        {
            try
            {
                // The whole list is serialized on every save, so each Add costs a full rewrite of
                // the file.
                string json = JsonConvert.SerializeObject(this, Formatting.Indented);

                File.WriteAllText(fullfilePath, json);
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur : " + Environment.NewLine + ex.Message);
            }
        }

        public void LoadLogs()
        {
            try
            {
                if (File.Exists(fullfilePath))
                {
                    string output = File.ReadAllText(fullfilePath);

                    // A file containing only null deserializes to null, and the current entries
                    // are then kept. AddRange does not trim, so a file holding more than 250
                    // entries loads in full.
                    List<InfoLogMessage> newList = JsonConvert.DeserializeObject<List<InfoLogMessage>>(output);
                    if (newList != null)
                    {
                        this.Clear();
                        this.AddRange(newList);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Erreur : " + Environment.NewLine + ex.Message);
            }
        }

    }
}
