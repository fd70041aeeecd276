/*
 * Registers the component licence, makes the process DPI-aware, then uses a mutex named after the
 * entry assembly so that a second copy shows a message and exits. Settings live in a shared
 * SettingsManager on CommonHelpers.LogSettings. Folders are copied only when local settings exist
 * but saved ones do not. log4net is configured only when AutoStart is true. MainForm3 opens at
 * once when connection settings exist, and otherwise only after the login form reports success.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Syncfusion.Licensing;
using log4net.Config;
using System.Xml;
using App.Text;

namespace Dialogs
{
    static class Bootstrapper
    {
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        [STAThread]
        static void Main()
        {
            SyncfusionLicenseProvider.RegisterLicense(StringTable.LookupString1058());

            // Major version 6 is Windows Vista, the first version that exports SetProcessDPIAware.
            if (Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();

            string strAppname = Assembly.GetEntryAssembly().GetName().Name;
            bool bFirstNew;
            // bFirstNew is false when another process already holds a mutex of this name.
            Mutex objMutex = new Mutex(true, strAppname, out bFirstNew);

            if (!bFirstNew)
            {
                MessageBox.Show(StringTable.LookupString1059(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Both calls must come before any form is created, because
            // SetCompatibleTextRenderingDefault throws after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //설정 불러오기
            CommonHelpers.LogSettings = new SettingsManager();

            if (!CommonHelpers.LogSettings.HasSavedSettings())
            {
                if (CommonHelpers.LogSettings.HasLocalSettings())
                {
                    CommonHelpers.CopyDirectory(CommonHelpers.TempFolder, CommonHelpers.TempBackupFolder, true);
                    CommonHelpers.CopyDirectory(CommonHelpers.LocalLogsFolder, CommonHelpers.RoamingLogsFolder, true);
                }
            }

            // Asked again rather than reusing the first answer, because the copies above have run
            // by this point.
            if (CommonHelpers.LogSettings.HasSavedSettings())
            {
                CommonHelpers.LogSettings.LoadSettings();

                if (CommonHelpers.LogSettings.AutoStart())
                {
                    //configure 파일을 읽어온다.
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(ButtonImages.GetXmlConfigure());
                    // Configures log4net from the in-memory element, so no config file is read.
                    XmlConfigurator.Configure(doc.DocumentElement);
                }

                if (CommonHelpers.LogSettings.HasConnectionSettings())
                {
                    Application.Run(new MainForm3());
                }
                else
                {
                    LoginForm dlg = new LoginForm();
                    // Run blocks until the login form closes, and a second message loop starts
                    // only if GetSucceeded is true.
                    Application.Run(dlg);
                    if (dlg.GetSucceeded())
                        Application.Run(new MainForm3());
                }
            }
            else
            {
                LoginForm dlg = new LoginForm();
                Application.Run(dlg);
                if (dlg.GetSucceeded())
                    Application.Run(new MainForm3());
            }

            // Keeps the mutex reachable until Main ends, so it is not collected and released while
            // forms are still running.
            GC.KeepAlive(objMutex);
        }
    }
}
