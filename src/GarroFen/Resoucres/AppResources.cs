/*
 * Holds process-wide shared state and stateless helpers used across the application. The state is
 * the logger, two cultures, the data provider, SettingsMgr, the QR scanner, the main window
 * reference and licence data. It also holds local folder paths, which are built when the type
 * initializes from the user's local and roaming application data folders. Static fields initialize
 * in the order they are written, so each path can build on the fields declared above it. The
 * helpers cover path checks, byte-size formatting, two symmetric encrypt/decrypt pairs returning
 * Base64, file download, directory copy, Validity and Duration conversions, calendar boundaries
 * and a thread-aware message box. DoLog reads SettingsMgr, so SettingsMgr must be assigned before
 * any logging call.
 */
using GarroFen.Database;
using GarroFen.Forms;
using GarroFen.Resources.Classes;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

using log4net;
using System.Windows.Forms;
using log4net.Repository.Hierarchy;
using log4net.Core;
using log4net.Appender;
using log4net.Layout;

namespace GarroFen.Resoucres
{
    class AppResources
    {
        /// <summary>
        /// Every message sent through DoLog goes to this one logger, named after the Program type,
        /// so log4net configuration for that logger name controls all of them.
        /// </summary>
        public static readonly ILog log = LogManager.GetLogger
               (typeof(Program));

        public static double gMySemiOpacity = 0.8;
        public static CultureInfo gCultureInfo = CultureInfo.InvariantCulture;
        public static CultureInfo cultureInfo = new CultureInfo("fr-BE");

        public static DB_DataProvider gDB_DataProvider;

        public static string gGoogleCloudProjectId = "YOUR_GOOGLE_CLOUD_PROJECT_ID"; //Id du project Google 

        public static GoogleCloudBucket gGoogleCloudBucket;

        public static int PanelAnimationSteps = 5;

        public static DateTime gServerDate;

        /// <summary>
        /// The field shares its name with its type. DoLog and the label printing code read it
        /// directly, so it must be assigned before either runs, or they throw
        /// NullReferenceException.
        /// </summary>
        public static SettingsMgr SettingsMgr;

        public static QrScanner QrScanner;

        public static IWin32Window FrmMain;

        public static LicenceDatas gLicenceDatas; 

        /// <summary>
        /// VersionManager passes this release feed root to the update manager for both of its
        /// update checks.
        /// </summary>
        public static string urlGCloudStorApp_ReleasesLatest = "https://storage.googleapis.com/lecrmpublic/app/releases/latest";
        public static string urlGCloudStorApp_DependPkcs11Dll = "https://storage.googleapis.com/lecrmpublic/app/depends/Net.Pkcs11.zip";
        public static string urlGCloudStorApp_urlZipLibDll = "https://storage.googleapis.com/lecrmpublic/app/depends/ICSharpCode.SharpZipLib.zip";
        
        public static string gGoogleCloudStorageBucketName;
        public static string gGoogleCloudStorageBucketPhotoSubDirectory;
        public static string gGoogleCloudStorageBucketFilesSubDirectory;

        public static string LicenceInformations;

        public static string gFilesPath = "Files";

        //People photos are in the main repository
        public static string gLocalApplicationData_Local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        /// <summary>
        /// These three subfolders are combined from the main directory, which is itself combined
        /// from gLocalApplicationData_Local. They only work because they are declared after it: a
        /// field declared later would still be null here, and Path.Combine would throw
        /// ArgumentNullException while the type initializes.
        /// </summary>
        public static string gLocalMainDirectoryPath = Path.Combine(gLocalApplicationData_Local, "ACMS");
        public static string gLocalSubDirectoryPhotoPath = Path.Combine(gLocalMainDirectoryPath, "Photos");
        public static string gLocalSubDirectoryFilesPath = Path.Combine(gLocalMainDirectoryPath, "Files");
        public static string gLocalSubDirectorySettingsFilesPath = Path.Combine(gLocalMainDirectoryPath, "Settings");

        /// <summary>
        /// The roaming root is the base for the Data, Settings and Logs folders declared below.
        /// </summary>
        public static string gLocalApplicationData_Roaming = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarroFen");
        public static string gAppDataPath = Path.Combine(gLocalApplicationData_Roaming, "Data");
        public static string gNewLocalSubDirectoryPhotoPath = Path.Combine(gAppDataPath, "Photos");
        public static string gAppSettingsPath = Path.Combine(gLocalApplicationData_Roaming, "Settings");

        //Rest folders are in %LocalAppData%
        public static string gNewLocalSubDirectoryFilesPath = Path.Combine(gLocalApplicationData_Local, "Files");
        /// <summary>
        /// Unlike the folders around it, this one is built on the roaming root. InfoLogMessageList
        /// and LiveScanCheckingLogList create it if it is missing and write their JSON history
        /// files into it.
        /// </summary>
        public static string gAppLogsPath = Path.Combine(gLocalApplicationData_Roaming, "Logs");



        /// <summary>
        /// The ASCII bytes of this string become the AES key in both EncryptRSA and DecryptRSA. For
        /// example, 32 characters give 32 bytes, which is 256 bits and matches KeySize. Any other
        /// length makes the Key setter throw. Changing the value makes every earlier ciphertext
        /// undecryptable.
        /// </summary>
        public static string Key2 = "PLACEHOLDER_KEY_32_CHARACTERS_XX";       // must be 32 chars
        /// <summary>
        /// Its ASCII bytes become the IV, whose length must equal the 128-bit block size, i.e. 16
        /// bytes.
        /// </summary>
        public static string IV2 = "PLACEHOLDER_IV16";                // must be 16 chars


        // Compare the file system paths to decide whether to treat a specified path as being on 
        // a local or a network drive.
        public static bool IsLocalPath(DirectoryInfo dir)
        {
            // A missing directory returns false rather than throwing, so false means either a
            // network drive or a path that does not exist.
            if (!Directory.Exists(dir.FullName))
            {
                return false;
            }
            else
            {
                // Check to see if this is a mapped drive by comparing this drive's root to each
                // of the mapped drives
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    // DirectoryInfo.Root and DriveInfo.Name both end with a separator, and the
                    // match ignores case. For example, the root "c:\" of "c:\data" matches drive
                    // "C:\".
                    if (String.Compare(dir.Root.FullName, drive.Name,
                                  StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Every drive type except Network counts as local, including Removable,
                        // CDRom and Ram.
                        return drive.DriveType != DriveType.Network;
                    }
                }
                // This is reached when the directory exists but its root matches no listed drive,
                // for example a UNC share such as \\server\share. The caller then gets
                // DriveNotFoundException instead of a bool.
                throw new DriveNotFoundException();
            }
        }

        /// <summary>
        /// Any rooted path returns true, including drive-relative forms such as "\dir" or "C:file",
        /// not only fully qualified ones.
        /// </summary>
        public static bool IsFullPath(string aFullPathOrSimpleFileName)
        {
            return Path.IsPathRooted(aFullPathOrSimpleFileName);
        }

        public static string BytesToString(long byteCount)
        {
            string[] suf = { "B", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
            // Zero needs its own branch because Math.Log(0) is negative infinity, which cannot
            // index the suffix table.
            if (byteCount == 0)
                return "0" + suf[0];
            // The magnitude is used for the logarithm and the sign is restored at the end, so
            // -2048 gives "-2KB". Math.Abs throws OverflowException for long.MinValue.
            long bytes = Math.Abs(byteCount);
            // place is the floor of log base 1024 of the size. For example, 1536 bytes gives log ≈
            // 1.06, so place 1, then 1536/1024 = 1.5, giving "1.5KB". long.MaxValue gives log ≈
            // 6.3, so place 6, the last suffix.
            int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            double num = Math.Round(bytes / Math.Pow(1024, place), 1);
            // double.ToString uses the current thread culture, so under fr-BE the same value
            // prints as "1,5KB".
            return (Math.Sign(byteCount) * num).ToString() + suf[place];
        }

        #region CRYPTOGRAPGHY 

        /// <summary>
        /// Encrypts with AES-256 in CBC mode with PKCS7 padding, using the fixed Key2/IV2, and
        /// returns Base64. The text is ASCII-encoded, so any non-ASCII character becomes '?' and
        /// does not survive a round trip through DecryptRSA.
        /// </summary>
        public static string EncryptRSA(string text)
        {
            byte[] clearData = Encoding.ASCII.GetBytes(text);

            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

            // KeySize is set before Key because the KeySize setter discards any key already
            // assigned. Reversing the two would leave a freshly generated random key in place of
            // Key2.
            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.Key = Encoding.ASCII.GetBytes(Key2);
            aes.IV = Encoding.ASCII.GetBytes(IV2);
            aes.Padding = PaddingMode.PKCS7;
            aes.Mode = CipherMode.CBC;


            ICryptoTransform crypto = aes.CreateEncryptor(aes.Key, aes.IV);
            // The whole message is encrypted in one final block call with PKCS7 padding. For
            // example, 5 bytes of text become 16 bytes of ciphertext and 24 Base64 characters.
            // Exactly 16 bytes of text gain a full padding block and become 32 bytes.
            byte[] cipherText = crypto.TransformFinalBlock(clearData, 0, clearData.Length);    // encrypt->Binary

            return Convert.ToBase64String(cipherText);
        }

        /// <summary>
        /// Reverses EncryptRSA, so key, IV, mode and padding must stay identical to it. Input that
        /// is not Base64 throws FormatException. Data encrypted with another key usually fails the
        /// padding check with CryptographicException.
        /// </summary>
        public static string DecryptRSA(string encryped)
        {
            byte[] cipherData = Convert.FromBase64String(encryped);

            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();

            aes.BlockSize = 128;
            aes.KeySize = 256;
            aes.Key = Encoding.ASCII.GetBytes(Key2);
            aes.IV = Encoding.ASCII.GetBytes(IV2);
            aes.Padding = PaddingMode.PKCS7;
            aes.Mode = CipherMode.CBC;


            ICryptoTransform crypto = aes.CreateDecryptor(aes.Key, aes.IV);
            byte[] cipherText = crypto.TransformFinalBlock(cipherData, 0, cipherData.Length);    // decrypt->Binary

            // The result is decoded as ASCII to mirror the encoding used by EncryptRSA.
            return Encoding.ASCII.GetString(cipherText);
        }

        /// <summary>
        /// This string is hashed with MD5 to form the TripleDES key of EncryptMD5 and DecryptMD5.
        /// Changing it makes their earlier outputs undecryptable.
        /// </summary>
        public static string passwordForMD5 = "PLACEHOLDER_PASSWORD";


        /// <summary>
        /// Encrypts UTF-8 text with TripleDES in ECB mode and PKCS7 padding, using the 16-byte MD5
        /// digest of passwordForMD5 as the key, and returns Base64. UTF-8 keeps non-ASCII
        /// characters, unlike the AES pair.
        /// </summary>
        public static string EncryptMD5(string Message)
        {
            byte[] Results;

            UTF8Encoding utfEncode = new UTF8Encoding();
            MD5CryptoServiceProvider md5crypto = new MD5CryptoServiceProvider();
            // The MD5 digest is 16 bytes, a valid two-key TripleDES key length, so it can be
            // assigned to tdes.Key directly.
            byte[] hash = md5crypto.ComputeHash(utfEncode.GetBytes(passwordForMD5));

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = hash;
            // ECB needs no IV. The TripleDES block is 8 bytes, so a 5-byte message becomes 8 bytes
            // of ciphertext and 12 Base64 characters.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            byte[] TDESKey = utfEncode.GetBytes(Message);
            try
            {
                ICryptoTransform cTransform = tdes.CreateEncryptor();
                Results = cTransform.TransformFinalBlock(TDESKey, 0, TDESKey.Length);
            }
            finally
            {
                // The finally block releases both providers whether or not the transform throws.
                // The exception still reaches the caller.
                tdes.Clear();
                md5crypto.Clear();
            }
            return Convert.ToBase64String(Results);
        }

        /// <summary>
        /// Reverses EncryptMD5 with the same derived key, mode and padding. Bad Base64 throws
        /// FormatException, and a key mismatch usually throws CryptographicException after the
        /// providers are cleared.
        /// </summary>
        public static string DecryptMD5(string Message)
        {
            byte[] Results;
            UTF8Encoding utfEncode = new UTF8Encoding();
            MD5CryptoServiceProvider md5crypto = new MD5CryptoServiceProvider();
            byte[] hash = md5crypto.ComputeHash(utfEncode.GetBytes(passwordForMD5));

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = hash;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            byte[] TDESKey = Convert.FromBase64String(Message);
            try
            {
                ICryptoTransform cTransform = tdes.CreateDecryptor();
                Results = cTransform.TransformFinalBlock(TDESKey, 0, TDESKey.Length);
            }
            finally
            {
                tdes.Clear();
                md5crypto.Clear();
            }
            return utfEncode.GetString(Results);
        }

        #endregion


        /// <summary>
        /// Downloads synchronously, so the call blocks until the whole file is written. A relative
        /// p_FileName resolves against the current working directory. Any failure is rethrown to
        /// the caller.
        /// </summary>
        public static void Download_From_FTP(string p_URL, string p_FileName)
        {
            try
            {
                WebClient request = new WebClient();
                request.DownloadFile(new Uri(p_URL), p_FileName);
            }
            catch(Exception ex)
            {
                throw ex; 
            }
        }

        /// <summary>
        /// Maps 1, 2 and 3 to the matching filter, and any other byte, including 0, falls back to
        /// ExpLess1m. ByteToRecentExpString uses the same fallback, so byte 7 yields ExpLess1m and
        /// "1", and the two stay consistent.
        /// </summary>
        public static FilterType ByteToRecentExpFilterType(byte abyte)
        {
            switch (abyte)
            {
                case 1:
                    return FilterType.ExpLess1m;
                case 2:
                    return FilterType.ExpLess2m;
                case 3:
                    return FilterType.ExpLess3m;

                default:
                    return FilterType.ExpLess1m;
            }
        }

        public static string ByteToRecentExpString(byte abyte)
        {
            switch (abyte)
            {
                case 1:
                    return "1";
                case 2:
                    return "2";
                case 3:
                    return "3";

                default:
                    return "1";
            }
        }


        public static void CopyDirectory(String sourceDir, String destinationDir, bool recursive)
        {

            var dir = new DirectoryInfo(sourceDir);

            if (!dir.Exists)
                throw new DirectoryNotFoundException("Source directory not found: " + dir.FullName);

            // The subdirectory list is taken before the destination is created. If the destination
            // lies inside the source, the new folder is therefore not copied into itself at the
            // top level.
            DirectoryInfo[] dirs = dir.GetDirectories();
            Directory.CreateDirectory(destinationDir);

            foreach (FileInfo file in dir.GetFiles())
            {
                string targetFilePath = Path.Combine(destinationDir, file.Name);
                // CopyTo does not overwrite, so an existing target file throws IOException and
                // leaves the files copied before it in place.
                file.CopyTo(targetFilePath);
            }

            if (recursive)
            {
                foreach (DirectoryInfo subDir in dirs)
                {
                    string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
                    // Each recursive call copies one level deeper and keeps recursion on.
                    CopyDirectory(subDir.FullName, newDestinationDir, true);
                }
            }
        }

        public static void DoLog(LogType aLogType, string message)
        {
            // Messages are dropped when logs are disabled in settings. If SettingsMgr has not been
            // assigned, this line throws NullReferenceException.
            if (!SettingsMgr.EnableLogs) return;

            switch(aLogType)
            {
                case LogType.aError:
                    log.Error(message);
                    break;
                case LogType.aDebug:
                    log.Debug(message);
                    break;
                case LogType.aFatal:
                    log.Fatal(message);
                    break;
                case LogType.aInfo:
                    log.Info(message);
                    break;
                case LogType.aWarn:
                    log.Warn(message);
                    break;

                // Any unlisted LogType is written at Info level. log4net's own level thresholds
                // still filter each message afterwards.
                default:
                    log.Info(message);
                    break;
            }
        }

        /// <summary>
        /// Returns French labels for display, and "?" for any value not listed.
        /// </summary>
        public static string ValidityToString(Validity aValidity)
        {
            switch(aValidity)
            {
                case Validity.Null :
                    return "Pas de données";

                case Validity.Valid:
                    return "Valide";

                case Validity.SoonExpired:
                    return "Bientôt expiré";

                case Validity.Expired:
                    return "Expiré";

                default:
                    return "?";
            }
        }

        /// <summary>
        /// Only Valid and SoonExpired give true, so a soon-expiring record still counts as usable.
        /// </summary>
        public static bool ValidityToBool(Validity aValidity)
        {
            bool aResult = false;

            switch (aValidity)
            {
                case Validity.Null:
                    aResult = false;
                    break;

                case Validity.Valid:
                    aResult = true;
                    break;

                case Validity.SoonExpired:
                    aResult = true;
                    break;

                case Validity.Expired:
                    aResult = false;
                    break;

                default:
                    aResult = false;
                    break;
            }

            return aResult;
        }

        /// <summary>
        /// DurationTranslation has no case for Duration.Null, which yields "?". StringToDuration
        /// maps "?" back to Null.
        /// </summary>
        public static string DurationTranslation(Duration aDuration)
        {
            switch (aDuration)
            {
                case Duration.Day:
                    return "jour(s)";

                case Duration.Week:
                    return "Semaine(s)";

                case Duration.Month:
                    return "Mois";

                case Duration.Year:
                    return "Année(s)";
                default:
                    return "?";
            }
        }

        /// <summary>
        /// Accepts both the enum names and the French labels produced by DurationTranslation, so
        /// DurationTranslation(Week) = "Semaine(s)" maps back to Week. Matching is case-sensitive:
        /// "week" returns Duration.Null.
        /// </summary>
        public static Duration StringToDuration(string aDurationtring)
        {
            switch(aDurationtring)
            {
                case "Day":
                case "jour(s)":
                    return Duration.Day;

                case "Week":
                case "Semaine(s)":
                    return Duration.Week;

                case "Month":
                case "Mois":
                    return Duration.Month;

                case "Year":
                case "Année(s)":
                    return Duration.Year;

                default:
                    return Duration.Null;
            }

        }

        /// <summary>
        /// The build number is read from the registry as a string and parsed. A missing key makes
        /// key null, and a non-numeric value makes Int32.Parse throw FormatException.
        /// </summary>
        public static bool IsWindows11()
        {
            RegistryKey key;
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            String productName = (String)key.GetValue("CurrentBuild");
            key.Close();
            int aBuild = Int32.Parse(productName);

            // Builds 22000 and above count as Windows 11. For example, build 19045 returns false.
            if (aBuild >= 22000) 
                return true;
            else 
                return false;
        }

        /// <summary>
        /// The week start follows the current thread culture. For example, if FirstDayOfWeek is
        /// Monday (1) and dt is a Sunday (0), diff = -1 becomes 6, so the result is the Monday six
        /// days earlier. .Date then drops the time of day.
        /// </summary>
        public static DateTime FirstDayOfWeek(DateTime dt)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            int diff = (int)dt.DayOfWeek - (int)culture.DateTimeFormat.FirstDayOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }
            return dt.AddDays(-diff).Date;
        }

        /// <summary>
        /// The result is midnight of the last day. Range checks against times later that day must
        /// therefore compare with the following day.
        /// </summary>
        public static DateTime LastDayOfWeek(DateTime dt)
        {
            return FirstDayOfWeek(dt).AddDays(6);
        }

        public static DateTime FirstDayOfMonth(DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, 1);
        }

        /// <summary>
        /// Adds a month to the first day, then steps back one day. For example, 15 Feb 2024 gives 1
        /// Mar 2024, minus one day, so 29 Feb 2024.
        /// </summary>
        public static DateTime LastDayOfMonth(DateTime dt)
        {
            DateTime ret = FirstDayOfMonth(dt);
            ret = ret.AddMonths(1);
            return ret.AddDays(-1);
        }

        public static DateTime FirstDayOfNextMonth(DateTime dt)
        {
            return FirstDayOfMonth(dt).AddMonths(1);
        }

        /// <summary>
        /// The colors follow the same Validity cases as ValidityToString, with black for any other
        /// value.
        /// </summary>
        public static Color GolorVsValidity(Validity aValidity)
        {
            switch(aValidity)
            {
                case Validity.Null:
                    return Color.DarkViolet;

                case Validity.Valid:
                    return Color.DarkGreen;

                case Validity.SoonExpired:
                    return Color.DarkOrange;

                case Validity.Expired:
                    return Color.DarkRed;

                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// Only month and day of inputDate matter: it checks whether that anniversary falls between
        /// 14 days before and 28 days after today, inclusive.
        /// </summary>
        public static bool IsDateInRange(DateTime? inputDate)
        {
            if (!inputDate.HasValue) return false;
            
            // Get today's date
            DateTime today = DateTime.Today;

            // Define the range: 14 days before and 28 days after today
            DateTime startRange = today.AddDays(-14);
            DateTime endRange = today.AddDays(28);

            // Create a new DateTime for the input date in the previous, current and next year
            for (int year = today.Year - 1; year <= today.Year + 1; year++)
            {
                // The loop tries the previous, current and next year so that windows crossing New
                // Year match. For example, today 25 Dec 2024 gives a window of 11 Dec to 22 Jan,
                // and an input of 10 Jan 1990 matches as 10 Jan 2025. The day is clamped so that
                // 29 Feb becomes 28 Feb in non-leap years.
                int day = Math.Min(inputDate.Value.Day, DateTime.DaysInMonth(year, inputDate.Value.Month));
                DateTime inputDateNormalized = new DateTime(year, inputDate.Value.Month, day);

                // Check if the input date falls within the specified range
                if (inputDateNormalized >= startRange && inputDateNormalized <= endRange)
                    return true;
            }
            return false;
        }

        #region MyMessageBox
        public static void ShowMyMessageBox(string aMsg, string aTitle, MyMessageBoxType aMyMessageBoxEnum)
        {
            // When the first open form needs invoking, the call is marshalled onto that form's
            // thread with a blocking Invoke and rerun there. When no form is open, the box is
            // created on the calling thread.
            if (Application.OpenForms.Count > 0 && Application.OpenForms[0].InvokeRequired)
            {
                Application.OpenForms[0].Invoke((Action)delegate
                {
                    AppResources.ShowMyMessageBox(aMsg, aTitle, aMyMessageBoxEnum);
                });
            }
            else
            {
                frmMyMessageBox frm = new frmMyMessageBox(aTitle, aMsg, aMyMessageBoxEnum, MyMessageBoxButtons.OK);
                frm.StartPosition = FormStartPosition.CenterScreen;
                // Show is modeless, so the method returns at once and no button result is
                // reported.
                frm.Show();
            }



        }
        #endregion

    }

    /// <summary>
    /// Draws tool strip menus with the MyColors table.
    /// </summary>
    internal class MyRenderer : ToolStripProfessionalRenderer
    {
        public MyRenderer() : base(new MyColors())
        {
        }
    }
    /// <summary>
    /// Overrides the three selected-item menu colors; every other color comes from the base table.
    /// </summary>
    internal class MyColors : ProfessionalColorTable
    {
        public override Color MenuItemSelected
        {
            get { return Color.Yellow; }
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get { return Color.Red; }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get { return Color.Yellow; }
        }
    }




}
