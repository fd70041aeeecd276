/*
 * Manages the program settings: one Settings instance is wrapped by forwarding properties, and
 * saveToXml and loadFromXml move its values to and from an XML file. Two paths are built from the
 * same file name: the one under gAppSettingsPath is the only one read and written, while the one
 * under gLocalSubDirectorySettingsFilesPath is only tested by SettingsFileExist and exposed
 * through FilePath. The file holds a Root element containing a Settings element with one child per
 * value, and loading matches children by name, so both methods must use the same element names.
 */
using GarroFen.Resoucres;
using System;
using System.IO;
using System.Xml.Linq;

namespace GarroFen.Resources.Classes
{
    /// <summary>
    /// Classe qui sert à gérer les paramètres du programme
    /// </summary>
    class SettingsMgr
    {
        #region attributs
        /// <summary>
        /// Contient les paramètres de l'application
        /// </summary>
        Settings m_Settings;

        /// <summary>
        /// Constante qui défini le nom du fichier
        /// </summary>
        private const string FileName = "Settings";

        /// <summary>
        /// Contient le chemin du fichier de paramètres
        /// </summary>
        string m_FilePath;

        /// <summary>
        /// Contient le chemin du fichier de paramètres dans le profil AppData de l'utilisateur
        /// </summary>
        string m_FilePathNew;
        #endregion

        /// <summary>
        /// Both paths end in the constant "Settings" with no extension; the file under
        /// gAppSettingsPath is the one saved and loaded.
        /// </summary>
        public SettingsMgr()
        {
            m_Settings = new Settings();

            m_FilePath = Path.Combine(AppResources.gLocalSubDirectorySettingsFilesPath, FileName);
            m_FilePathNew = Path.Combine(AppResources.gAppSettingsPath, FileName);
        }

        #region Methodes

        /// <summary>
        /// Contrôle l'éxistence du fichier "Settings" situé dans AppResources.gLocalSubDirectorySettingsFilesPath
        /// </summary>
        /// <returns></returns>
        public bool SettingsFileExist()
        {
            // Checks the path under gLocalSubDirectorySettingsFilesPath, which neither saveToXml
            // nor loadFromXml use.
            bool result = false;
            // Si le fichier existe
            if (File.Exists(m_FilePath))
                result = true;
            
            return result;
        }

        /// <summary>
        /// Contrôle l'éxistence du fichier "Settings" situé dans AppResources.gAppSettingsPath
        /// </summary>
        /// <returns></returns>
        public bool SettingsFileNewExist()
        {
            // Tells whether loadFromXml will find a file; if not, it returns false.
            bool result = false;
            // Si le fichier existe
            if (File.Exists(m_FilePathNew))
                result = true;

            return result;
        }

        /// <summary>
        /// Méthode pour savoir si les credentials sont initialisés.
        /// </summary>
        /// <returns></returns>
        public bool CredentialsInitialised()
        {
            // Reads through AppResources.SettingsMgr, so the answer concerns that shared instance
            // whichever SettingsMgr it is called on; null and empty strings both count as missing.
            if (AppResources.SettingsMgr.Login != null && AppResources.SettingsMgr.Login != "" && AppResources.SettingsMgr.Password != null && AppResources.SettingsMgr.Password != "" && AppResources.SettingsMgr.Licence != null && AppResources.SettingsMgr.Licence != "")
            {
                return true;
            }
            else 
            {
                return false; 
            }
        }

        #endregion

        #region Getter & Setters

        /// <summary>
        /// Getter / Setter du Login
        /// </summary>
        public string Login
        {
            get { return m_Settings.Login; }
            set { m_Settings.Login = value; }
        }

        /// <summary>
        /// Getter / Setter du Password
        /// </summary>
        public string Password
        {
            get { return m_Settings.Password; }
            set { m_Settings.Password = value; }
        }

        /// <summary>
        /// Getter / Setter de la Licence
        /// </summary>
        public string Licence
        {
            get { return m_Settings.Licence; }
            set { m_Settings.Licence = value; }
        }

        /// <summary>
        /// Getter / Setter de la variable qui détermine le vérouillage ou le déverouillage
        /// </summary>
        public string IsLocked
        {
            get { return m_Settings.IsLocked; }
            set { m_Settings.IsLocked = value; }
        }

        /// <summary>
        /// Getter / Setter du FilePath
        /// </summary>
        public string FilePath
        {
            // Setting this changes only the checked path; save and load keep using m_FilePathNew.
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }

        /// <summary>
        /// Getter / Setter du bool permettant de mettre en mode debug
        /// </summary>
        public bool EnableDebug
        {
            get { return m_Settings.EnableDebug; }
            set { m_Settings.EnableDebug = value; }
        }

        /// <summary>
        /// Getter / Setter du bool permetant de logger
        /// </summary>
        public bool EnableLogs
        {
            get { return m_Settings.EnableLogs; }
            set { m_Settings.EnableLogs = value; }
        }

        /// <summary>
        /// Getter / Setter du nombre de mois pour détecter si un adhérent à une insurance qui arrive bientôt à expiration.
        /// </summary>
        public byte ExpLessXm
        {
            get { return m_Settings.ExpLessXm; }
            set { m_Settings.ExpLessXm = value; }
        }

        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on utilise le lecteur de code-barre au niveau du programme
        /// </summary>
        public bool UseScanner
        {
            get { return m_Settings.UseScanner; }
            set { m_Settings.UseScanner = value; }
        }

        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on utilise l'imprimante de badge au niveau du programme
        /// </summary>
        public bool UseDymo
        {
            get { return m_Settings.UseDymo; }
            set { m_Settings.UseDymo = value; }
        }

        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on utilise le lecteur de cartes d'identité au niveau du programme
        /// </summary>
        public bool UseEIDReader
        {
            get { return m_Settings.UseEIDReader; }
            set { m_Settings.UseEIDReader = value; }
        }

        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on cache les personnes avec une absences de longue durée
        /// </summary>
        public bool HideLongTermAbsentees
        {
            get { return m_Settings.HideLongTermAbsentees; }
            set { m_Settings.HideLongTermAbsentees = value; }
        }

        /// <summary>
        /// Getter / Setter de l'imprimante Dymo à utiliser
        /// </summary>
        public string DymoPrinterName
        {
            get { return m_Settings.DymoPrinterName; }
            set { m_Settings.DymoPrinterName = value; }
        }
        
        /// <summary>
        /// Getter / Setter du port com du lecteur de code barre
        /// </summary>
        public string QrScannerPortCom
        {
            get { return m_Settings.QrScannerPortCom; }
            set { m_Settings.QrScannerPortCom = value; }
        }

        /// <summary>
        /// Getter et Setter de la compatibilité du lecteur de carte d'identité
        /// </summary>
        public string EIDReaderCompatibility
        {
            get { return m_Settings.EIDReaderCompatibility; }
            set { m_Settings.EIDReaderCompatibility = value; }
        }

        /// <summary>
        /// Getter / Setter de la priorité de scan du QRCode
        /// </summary>
        public string ScanPriority
        {
            get { return m_Settings.ScanPriority; }
            set { m_Settings.ScanPriority = value; }
        }
        #endregion

        #region Sauvegarde et chargement des paramètres
        /// <summary>
        /// Méthode pour sauver les paramètres en XML
        /// </summary>
        public void saveToXml()
        {
            try
            {
                // Builds Root > Settings > one element per value, and the names here are the cases
                // loadFromXml switches on.
                XElement root = new XElement("Root");
                XElement st = new XElement(FileName);

                // A null string gives an empty element, which loads back as an empty string, not
                // null.
                XElement cmp = new XElement("SettingA", Login);
                st.Add(cmp);
                cmp = new XElement("SettingB", Password);
                st.Add(cmp);
                cmp = new XElement("SettingC", Licence);
                st.Add(cmp);
                cmp = new XElement("SettingD", IsLocked);
                st.Add(cmp);
                // Bools are written as true or false, which Convert.ToBoolean reads back.
                cmp = new XElement("SettingE", EnableDebug);
                st.Add(cmp);
                // The byte is written as its decimal number, read back by Convert.ToByte.
                cmp = new XElement("SettingF", ExpLessXm);
                st.Add(cmp);
                cmp = new XElement("SettingG", UseScanner);
                st.Add(cmp);
                cmp = new XElement("SettingH", HideLongTermAbsentees);
                st.Add(cmp);
                cmp = new XElement("SettingI", EnableLogs);
                st.Add(cmp);
                cmp = new XElement("DymoPrinterName", this.DymoPrinterName);
                st.Add(cmp);
                cmp = new XElement("QrScannerPortCom", this.QrScannerPortCom);
                st.Add(cmp);
                cmp = new XElement("UseDymo", this.UseDymo);
                st.Add(cmp);
                cmp = new XElement("UseEIDReader", this.UseEIDReader);
                st.Add(cmp);
                cmp = new XElement("EIDReaderCompatibility", this.EIDReaderCompatibility);
                st.Add(cmp);
                cmp = new XElement("ScanPriority", this.ScanPriority);
                st.Add(cmp);
                
                root.Add(st);

                // The AppData folder is created on first save so Save does not fail on a missing
                // directory.
                if (!Directory.Exists(AppResources.gAppSettingsPath))
                {
                    Directory.CreateDirectory(AppResources.gAppSettingsPath);
                }

                // Replaces any existing file, so every value is rewritten each time.
                root.Save(m_FilePathNew);
            }
            catch (Exception ex)
            {
                // Any failure, such as a denied path, comes back as a new exception keeping only
                // the message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Méthode pour charger les paramètres depuis l'XML
        /// </summary>
        public bool loadFromXml()
        {
            try
            {

                // Without the file nothing changes and false is returned, so the current values,
                // defaults at first, stay.
                if (File.Exists(m_FilePathNew))
                {
                    XElement xmlDoc = XElement.Load(m_FilePathNew);

                    // Every child node is cast to XElement, so a comment or text node inside
                    // Settings makes the load throw.
                    foreach (var el in xmlDoc.Descendants(FileName).Nodes())
                    {
                        // Unknown names are ignored and missing ones leave their current value, so
                        // the order of elements does not matter.
                        switch (((XElement)el).Name.LocalName)
                        {
                            case "SettingA":
                                Login = Convert.ToString(((XElement)el).Value);
                                break;
                            case "SettingB":
                                Password = Convert.ToString(((XElement)el).Value);
                                break;
                            case "SettingC":
                                Licence = Convert.ToString(((XElement)el).Value);
                                break;
                            case "SettingD":
                                IsLocked = Convert.ToString(((XElement)el).Value);
                                break;
                            case "SettingE":
                                // Text other than true or false, including an empty element, makes
                                // Convert.ToBoolean throw; values read before it are already
                                // applied.
                                EnableDebug = Convert.ToBoolean(((XElement)el).Value);
                                break;
                            case "SettingF":
                                // "0" becomes 1 below, "300" overflows a byte and throws, and
                                // empty text throws a format error.
                                byte tmp = Convert.ToByte(((XElement)el).Value);
                                if(tmp == 0)
                                    tmp = 1;
                                ExpLessXm = tmp;
                                break;
                            case "SettingG":
                                UseScanner = Convert.ToBoolean(((XElement)el).Value);
                                break;
                            case "SettingH":
                                HideLongTermAbsentees = Convert.ToBoolean(((XElement)el).Value);
                                break;
                            case "SettingI":
                                EnableLogs = Convert.ToBoolean(((XElement)el).Value);
                                break;
                            case "DymoPrinterName":
                                DymoPrinterName = Convert.ToString(((XElement)el).Value);
                                break;
                            case "QrScannerPortCom":
                                QrScannerPortCom = Convert.ToString(((XElement)el).Value);
                                break;
                            case "UseDymo":
                                UseDymo = Convert.ToBoolean(((XElement)el).Value);
                                break;
                            case "UseEIDReader":
                                UseEIDReader = Convert.ToBoolean(((XElement)el).Value);
                                break;
                            case "EIDReaderCompatibility":
                                EIDReaderCompatibility = Convert.ToString(((XElement)el).Value);
                                break;
                            case "ScanPriority":
                                ScanPriority = Convert.ToString(((XElement)el).Value);
                                break;




                        }
                    }
                    // True once the file was read, even if it held none of the known elements.
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {

                // Parse and file errors leave with only their message, and values applied before
                // the failure stay set.
                throw new Exception(ex.Message);
            }
        }

        #endregion



    }
}
