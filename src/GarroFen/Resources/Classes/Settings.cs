/*
 * Plain holder of the program settings: each private value sits behind a get/set property with no
 * checks. SettingsMgr owns one instance, forwards its own properties to it and saves it to or
 * loads it from XML. Until set, the strings are null, the debug, logs, scanner, Dymo and identity
 * reader flags are false, HideLongTermAbsentees is true and ExpLessXm is 1.
 */
namespace GarroFen.Resources.Classes
{
    /// <summary>
    /// Classe qui contiens des informations de paramétrages.
    /// </summary>
    class Settings
    {
        #region attributs
        /// <summary>
        /// Le login pour la base de donnée
        /// </summary>
        private string m_Login;

        /// <summary>
        /// Le mot de passe pour la base de donnée
        /// </summary>
        private string m_Password;

        /// <summary>
        /// Contient la licence
        /// </summary>
        private string m_Licence;

        /// <summary>
        /// Verrouillage ou déverouillage des modifications de tarif et d'information des membres dans l'application.
        /// </summary>
        private string m_IsLocked;

        /// <summary>
        /// Permet de "mettre en dur" certaine option pour les développeur.
        /// </summary>
        private bool m_enableDebug = false;

        /// <summary>
        /// Permet de sélectionner si on loggue.
        /// </summary>
        private bool m_enableLogs = false;

        /// <summary>
        /// Nb. Xmonth pour la détection future des adhérent expirant bientôt.
        /// </summary>
        private byte m_ExpLessXm = 1;

        /// <summary>
        /// Permet de savoir si l'on utilise le lecteur de code-barre au niveau du programme
        /// </summary>
        private bool m_UseScanner = false;

        /// <summary>
        /// Permet de savoir si on utilise l'imprimante de badge au niveau du programme
        /// </summary>
        private bool m_UseDymo = false;

        /// <summary>
        /// Permet de savoir si l'on utilise le lecteur de carte d'identité au niveau du programme
        /// </summary>
        private bool m_UseEIDReader = false;


        /// <summary>
        /// Permet de savoir si l'on cache les personnes avec une absence de longue durée.
        /// </summary>
        private bool m_HideLongTermAbsentees = true;

        /// <summary>
        /// Contient le nom de l'imprimante Dymo à utiliser
        /// </summary>
        private string m_DymoPrinterName;

        /// <summary>
        /// Contient le nom du port com du lecteur de code barre
        /// </summary>
        private string m_QrScannerPortCom;

        /// <summary>
        /// Contient la compatibilité du lecteur de carte d'identité
        /// </summary>
        private string m_EIDReaderCompatibility;

        /// <summary>
        /// Contient la priorité de scan du QRCode
        /// </summary>
        private string m_ScanPriority;
        #endregion

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public Settings()
        {

        }


        #region Getter & Setters
        /// <summary>
        /// Getter / Setter du login
        /// </summary>
        public string Login
        {
            // Null until set; SettingsMgr.CredentialsInitialised needs Login, Password and Licence
            // all non-null and non-empty.
            get { return m_Login; }
            set { m_Login = value; }
        }

        /// <summary>
        /// Getter / Setter du Password
        /// </summary>
        public string Password
        {
            // Stored and saved as plain text under the element SettingB, with no transformation
            // here.
            get { return m_Password; }
            set { m_Password = value; }
        }

        /// <summary>
        /// Getter / Setter de la Licence
        /// </summary>
        public string Licence
        {
            // Third value checked by CredentialsInitialised; an empty string counts as missing
            // there.
            get { return m_Licence; }
            set { m_Licence = value; }
        }

        /// <summary>
        /// Getter / Setter de la variable qui détermine le vérouillage ou le déverouillage
        /// </summary>
        public string IsLocked
        {
            // Held as text, not as a bool; it is saved and loaded unchanged as element SettingD,
            // so any text is kept.
            get { return m_IsLocked; }
            set { m_IsLocked = value; }
        }

        /// <summary>
        /// Getter / Setter du bool permettant de mettre en mode debug
        /// </summary>
        public bool EnableDebug
        {
            // Defaults to false; saved as SettingE and read back with Convert.ToBoolean.
            get { return m_enableDebug; }
            set { m_enableDebug = value; }
        }

        /// <summary>
        /// Getter / Setter du bool permetant de logger
        /// </summary>
        public bool EnableLogs
        {
            // Defaults to false; saved as SettingI.
            get { return m_enableLogs; }
            set { m_enableLogs = value; }
        }

        /// <summary>
        /// Getter / Setter du nombre de mois pour détecter si un adhérent à une insurance qui arrive bientôt à expiration.
        /// </summary>
        public byte ExpLessXm
        {
            // A byte, so 0 to 255 months; loadFromXml turns a stored 0 into 1, but a 0 set
            // directly here is kept.
            get { return m_ExpLessXm; }
            set { m_ExpLessXm = value; }
        }


        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on utilise le lecteur de code-barre au niveau du programme
        /// </summary>
        public bool UseScanner
        {
            // Defaults to false; saved as SettingG.
            get { return m_UseScanner; }
            set { m_UseScanner = value; }
        }

        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on utilise l'imprimante de badge au niveau du programme
        /// </summary>
        public bool UseDymo
        {
            // Defaults to false; saved under its own name UseDymo.
            get { return m_UseDymo; }
            set { m_UseDymo = value; }
        }

        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on utilise le lecteur de cartes d'identité au niveau du programme
        /// </summary>
        public bool UseEIDReader
        {
            get { return m_UseEIDReader; }
            // Defaults to false; saved under its own name UseEIDReader.
            set { m_UseEIDReader = value; }
        }


        /// <summary>
        /// Getter / Setter du bool pour savoir si l'on cache les personnes avec une absences de longue durée
        /// </summary>
        public bool HideLongTermAbsentees
        {
            // The only flag that defaults to true; saved as SettingH.
            get { return m_HideLongTermAbsentees; }
            set { m_HideLongTermAbsentees = value; }
        }

        /// <summary>
        /// Getter / Setter du nom de l'Imprimante Dymo à utiliser
        /// </summary>
        public string DymoPrinterName
        {
            // Free text, stored and loaded without checking.
            get { return m_DymoPrinterName; }
            set { m_DymoPrinterName = value; }
        }

        /// <summary>
        /// Getter / Setter du nom du port com du lecteur de code barre
        /// </summary>
        public string QrScannerPortCom
        {
            // An empty value makes StartScanner skip opening the port; otherwise it is passed as
            // the SerialPort name.
            get { return m_QrScannerPortCom; }
            set { m_QrScannerPortCom = value; }
        }

        /// <summary>
        /// Getter et Setter de la compatibilité du lecteur de carte d'identité
        /// </summary>
        public string EIDReaderCompatibility
        {
            // Free text, saved and loaded as it is.
            get { return m_EIDReaderCompatibility; }
            set { m_EIDReaderCompatibility = value; }
        }

        /// <summary>
        /// Getter / Setter de la priorité de scan du QRCode
        /// </summary>
        public string ScanPriority
        {
            // Free text, saved and loaded as it is, with no check on its value.
            get { return m_ScanPriority; }
            set { m_ScanPriority = value; }
        }
        #endregion
    }
}
