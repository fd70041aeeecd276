/*
 * Holds the application settings in memory, persists them as an XML file and provides static
 * default labels. SettingsValues is a plain store of getter and setter method pairs.
 * SettingsManager owns one SettingsValues, forwards each accessor to it, and writes or reads the
 * whole set through SaveSettings and LoadSettings, which map each value to an element named by a
 * table string. Both file paths use one file name, one under the temp folder and one under the
 * settings folder, and only the second is read and written here. ColorPalette keeps the labels;
 * its colours moved to GarroFen.Resources.Classes.ThemeColor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using App.Text;

namespace Dialogs
{
    /// <summary>
    /// Class that contains the settings values
    /// </summary>
    class SettingsValues
    {
        public SettingsValues() { }

        /// <summary>
        /// String settings start as null until they are set or loaded. After a save and load, a
        /// null value comes back as an empty string.
        /// </summary>
        private string databaseServer;

        public string DatabaseServer( ) => databaseServer;
        public void DatabaseServer( string value ) => databaseServer = value;

        private string databaseName;

        public string DatabaseName( ) => databaseName;
        public void DatabaseName( string value ) => databaseName = value;

        private string userName;

        public string UserName( ) => userName;
        public void UserName( string value ) => userName = value;

        private string password;

        public string Password( ) => password;
        public void Password( string value ) => password = value;

        private bool isEnabled = false;

        public bool IsEnabled( ) => isEnabled;
        public void IsEnabled( bool value ) => isEnabled = value;

        private bool autoStart = false;

        public bool AutoStart( ) => autoStart;
        public void AutoStart( bool value ) => autoStart = value;

        /// <summary>
        /// Defaults to 1, the same floor that LoadSettings applies when a saved value is 0.
        /// </summary>
        private byte pollRate = 1;

        public byte PollRate( ) => pollRate;
        public void PollRate( byte value ) => pollRate = value;

        private bool showDetails = false;

        public bool ShowDetails( ) => showDetails;
        public void ShowDetails( bool value ) => showDetails = value;

        private bool showSummary = false;

        public bool ShowSummary( ) => showSummary;
        public void ShowSummary( bool value ) => showSummary = value;

        private bool showWarnings = false;

        public bool ShowWarnings( ) => showWarnings;
        public void ShowWarnings( bool value ) => showWarnings = value;

        /// <summary>
        /// ShowStatus is the only flag that defaults to true; all other flags start false.
        /// </summary>
        private bool showStatus = true;

        public bool ShowStatus( ) => showStatus;
        public void ShowStatus( bool value ) => showStatus = value;

        private string reportTitle;

        public string ReportTitle( ) => reportTitle;
        public void ReportTitle( string value ) => reportTitle = value;

        private string portName;

        public string PortName( ) => portName;
        public void PortName( string value ) => portName = value;

        private string logPath;

        public string LogPath( ) => logPath;
        public void LogPath( string value ) => logPath = value;

        private string reportFooter;

        public string ReportFooter( ) => reportFooter;
        public void ReportFooter( string value ) => reportFooter = value;
    }

    /// <summary>
    /// Class that control settings values
    /// </summary>
    class SettingsManager
    {
        /// <summary>
        /// Backing store for every forwarding accessor below; LoadSettings fills it and
        /// SaveSettings reads from it.
        /// </summary>
        private SettingsValues values;
        private const string SettingsKey = "Settings";
        private string localSettingsPath;
        private string savedSettingsPath;
        public SettingsManager()
        {
            values = new SettingsValues();
            // Both paths join a different folder with the same table file name. Setting
            // LocalSettingsPath later changes only the file that HasLocalSettings checks.
            localSettingsPath = Path.Combine(CommonHelpers.TempFolder, StringTable.LookupString1287());
            savedSettingsPath = Path.Combine(CommonHelpers.SettingsFolder, StringTable.LookupString1287());
        }

        /// <summary>
        /// Reports only whether the file exists; its contents are not read or validated.
        /// </summary>
        public bool HasLocalSettings()
        {
            bool result = false;
            if (File.Exists(localSettingsPath))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Checks the same file that SaveSettings writes and LoadSettings reads.
        /// </summary>
        public bool HasSavedSettings()
        {
            bool result = false;
            if (File.Exists(savedSettingsPath))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Reads the shared CommonHelpers.LogSettings, not this instance's values. Server, database
        /// and user name must each be non-null and differ from a table string; the password is not
        /// checked.
        /// </summary>
        public bool HasConnectionSettings()
        {
            if ((CommonHelpers.LogSettings.DatabaseServer() != null && CommonHelpers.LogSettings.DatabaseServer() != StringTable.GetString1()) &&
               (CommonHelpers.LogSettings.DatabaseName() != null && CommonHelpers.LogSettings.DatabaseName() != StringTable.GetString1()) &&
               (CommonHelpers.LogSettings.UserName() != null && CommonHelpers.LogSettings.UserName() != StringTable.GetString1()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string DatabaseServer( ) => values.DatabaseServer();
        public void DatabaseServer(string value) => values.DatabaseServer(value);

        public string DatabaseName( ) => values.DatabaseName();
        public void DatabaseName(string value) => values.DatabaseName(value);

        public string UserName( ) => values.UserName();
        public void UserName(string value) => values.UserName(value);

        public string Password( ) => values.Password();
        public void Password(string value) => values.Password(value);

        /// <summary>
        /// Unlike the other accessors, this one is not forwarded to SettingsValues and is not
        /// written to the file.
        /// </summary>
        public string LocalSettingsPath( ) => localSettingsPath;
        public void LocalSettingsPath(string value) => localSettingsPath = value;

        public bool IsEnabled( ) => values.IsEnabled();
        public void IsEnabled(bool value) => values.IsEnabled(value);

        public bool AutoStart( ) => values.AutoStart();
        public void AutoStart(bool value) => values.AutoStart(value);

        public byte PollRate( ) => values.PollRate();
        public void PollRate(byte value) => values.PollRate(value);

        public bool ShowDetails( ) => values.ShowDetails();
        public void ShowDetails(bool value) => values.ShowDetails(value);

        public bool ShowSummary( ) => values.ShowSummary();
        public void ShowSummary(bool value) => values.ShowSummary(value);

        public bool ShowWarnings( ) => values.ShowWarnings();
        public void ShowWarnings(bool value) => values.ShowWarnings(value);

        public bool ShowStatus( ) => values.ShowStatus();
        public void ShowStatus(bool value) => values.ShowStatus(value);

        public string ReportTitle( ) => values.ReportTitle();
        public void ReportTitle(string value) => values.ReportTitle(value);

        public string PortName( ) => values.PortName();
        public void PortName(string value) => values.PortName(value);

        public string LogPath( ) => values.LogPath();
        public void LogPath(string value) => values.LogPath(value);

        public string ReportFooter( ) => values.ReportFooter();
        public void ReportFooter(string value) => values.ReportFooter(value);

        public void SaveSettings()
        {
            try
            {
                // Create the document.
                XElement historiquexml = new XElement(StringTable.LookupString1238());
                XElement settings = new XElement(StringTable.LookupString1287());

                // Children are added in a fixed order, but LoadSettings matches them by name, so
                // order does not matter when reading. A null string value produces an empty
                // element.
                XElement xlast_data_reader = new XElement(StringTable.LookupString1288(), DatabaseServer());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1289(), DatabaseName());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1290(), UserName());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1291(), Password());
                settings.Add(xlast_data_reader);

                // LINQ to XML writes bools as true or false and the byte as a decimal number, and
                // the Convert calls in LoadSettings parse these back.
                xlast_data_reader = new XElement(StringTable.LookupString1292(), IsEnabled());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1293(), PollRate());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1294(), ShowDetails());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1295(), ShowStatus());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1296(), AutoStart());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1297(), ReportTitle());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1298(), PortName());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1299(), ShowSummary());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1300(), ShowWarnings());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1301(), LogPath());
                settings.Add(xlast_data_reader);

                xlast_data_reader = new XElement(StringTable.LookupString1302(), ReportFooter());
                settings.Add(xlast_data_reader);

                historiquexml.Add(settings);

                // The settings folder is created when missing so the save does not fail on first
                // run. Save replaces any existing file.
                if (!Directory.Exists(CommonHelpers.SettingsFolder))
                {
                    Directory.CreateDirectory(CommonHelpers.SettingsFolder);
                }

                // Save the xml document
                historiquexml.Save(savedSettingsPath);
            }
            catch (Exception ex)
            {
                // Only the message is kept, so callers always receive a plain Exception, whatever
                // the original type was.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns false, leaving the current values unchanged, when no saved file exists; returns
        /// true after reading one.
        /// </summary>
        public bool LoadSettings()
        {
            try
            {
                if (File.Exists(savedSettingsPath))
                {
                    XElement settings = XElement.Load(savedSettingsPath);

                    // Descendants finds settings elements at any depth under the root, and Nodes
                    // yields the children of each, which are the value elements written by
                    // SaveSettings.
                    var combos = settings.Descendants(StringTable.LookupString1287()).Nodes();

                    foreach (XElement element in combos)
                    {
                        string name = element.Name.LocalName;
                        // The case guards compare against table lookups at run time because those
                        // names are not constants. The first matching guard wins, unknown names
                        // fall to default and are ignored, and settings absent from the file keep
                        // their current values.
                        switch (name)
                        {
                            case var opt01 when opt01 == StringTable.LookupString1288():
                                DatabaseServer(Convert.ToString(element.Value));
                                break;
                            case var opt02 when opt02 == StringTable.LookupString1289():
                                DatabaseName(Convert.ToString(element.Value));
                                break;
                            case var opt03 when opt03 == StringTable.LookupString1290():
                                UserName(Convert.ToString(element.Value));
                                break;
                            case var opt04 when opt04 == StringTable.LookupString1291():
                                Password(Convert.ToString(element.Value));
                                break;
                            case var opt05 when opt05 == StringTable.LookupString1292():
                                // Convert.ToBoolean accepts true or false in any letter case.
                                // Other text throws and stops the load partway, leaving the
                                // settings read before it already applied.
                                IsEnabled(Convert.ToBoolean(element.Value));
                                break;
                            case var opt06 when opt06 == StringTable.LookupString1293():
                                // Convert.ToByte throws on text outside 0 to 255, and the catch
                                // rewraps that error. A stored 0 is raised to 1, so PollRate is
                                // never 0 after loading.
                                byte value = Convert.ToByte(element.Value);
                                if (value == 0) value = 1;
                                PollRate(value);
                                break;
                            case var opt07 when opt07 == StringTable.LookupString1294():
                                ShowDetails(Convert.ToBoolean(element.Value));
                                break;
                            case var opt08 when opt08 == StringTable.LookupString1295():
                                ShowStatus(Convert.ToBoolean(element.Value));
                                break;
                            case var opt09 when opt09 == StringTable.LookupString1296():
                                AutoStart(Convert.ToBoolean(element.Value));
                                break;
                            case var opt10 when opt10 == StringTable.LookupString1297():
                                ReportTitle(Convert.ToString(element.Value));
                                break;
                            case var opt11 when opt11 == StringTable.LookupString1298():
                                PortName(Convert.ToString(element.Value));
                                break;
                            case var opt12 when opt12 == StringTable.LookupString1299():
                                ShowSummary(Convert.ToBoolean(element.Value));
                                break;
                            case var opt13 when opt13 == StringTable.LookupString1300():
                                ShowWarnings(Convert.ToBoolean(element.Value));
                                break;
                            case var opt14 when opt14 == StringTable.LookupString1301():
                                LogPath(Convert.ToString(element.Value));
                                break;
                            case var opt15 when opt15 == StringTable.LookupString1302():
                                ReportFooter(Convert.ToString(element.Value));
                                break;
                            default:
                                break;
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Rewrapped the same way as in SaveSettings.
                throw new Exception(ex.Message);
            }
        }
    }

    static class ColorPalette
    {
        /// <summary>
        /// Seven labels built from the string table when the class is first used. The list is
        /// public and can be changed, and every caller sees those changes.
        /// </summary>
        public static List<string> DefaultLabels = new List<string>() { StringTable.GetString276(), StringTable.LookupString1303(), StringTable.LookupString1304(), StringTable.LookupString1305(), StringTable.LookupString1306(), StringTable.LookupString1307(), StringTable.LookupString1308() };
    }
}
