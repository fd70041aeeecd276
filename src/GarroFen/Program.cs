/*
 * Starts the desktop app, allowing only one running copy per entry assembly name. After an update
 * it copies old settings and photos to the new folders. If a settings file is then present, it
 * loads it, may turn on logging, and opens the main form either directly (saved credentials) or
 * after the login form. With no settings file it always starts at the login form.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GarroFen.Resources.Classes;
using GarroFen.Resoucres;
using GarroFen.Properties;
using log4net;
using log4net.Config;
using System.Xml;
using Syncfusion.Licensing;



namespace GarroFen
{
    static class Program
    {

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered before any Syncfusion control is created, so the forms built below are
            // covered.
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

            // SetProcessDPIAware exists only from Windows major version 6 onward, and it must run
            // before any window is created.
            if (Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();


           
            string currentAppName = Assembly.GetEntryAssembly().GetName().Name;
            bool isNotaAlreadyRunning;
            // The constructor requests initial ownership; the out flag is false when another
            // process already holds a mutex with this name.
            Mutex m = new Mutex(true, currentAppName, out isNotaAlreadyRunning);
            if (!isNotaAlreadyRunning)
            {
                MessageBox.Show("L'application est déjà en cours d'exécution\u00A0!",
                            Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
     

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppResources.SettingsMgr = new SettingsMgr();

            
            // The new settings file is missing only on first start after an update (or a fresh
            // install); the old files are then copied so the check below finds settings.
            if (!AppResources.SettingsMgr.SettingsFileNewExist()) // after update
            {
                if (AppResources.SettingsMgr.SettingsFileExist()) // oldVersion.xml exist move to new folder
                {
                    AppResources.CopyDirectory(AppResources.gLocalSubDirectorySettingsFilesPath, AppResources.gAppSettingsPath, true);
                    AppResources.CopyDirectory(AppResources.gLocalSubDirectoryPhotoPath, AppResources.gNewLocalSubDirectoryPhotoPath, true);
                }
            }


            // Checked again because the copy above may have just created the new settings file.
            if (AppResources.SettingsMgr.SettingsFileNewExist())
            {
                AppResources.SettingsMgr.loadFromXml();


                // Log4net stays unconfigured unless the loaded settings enable logs.
                if (AppResources.SettingsMgr.EnableLogs)
                {
                    XmlDocument log4netConfig = new XmlDocument();
                    log4netConfig.LoadXml(Properties.Resources.log4net_Config);

                    XmlConfigurator.Configure(log4netConfig.DocumentElement);
                }




                if (AppResources.SettingsMgr.CredentialsInitialised())
                {
                    Application.Run(new frmMain());
                }
                else
                {

                    // The login form runs its own message loop; once it closes, StartFrmMain
                    // decides whether the main form is started in a second loop.
                    frmLoginUser frmLogin = new frmLoginUser();
                    Application.Run(frmLogin);
                    if (frmLogin.StartFrmMain)
                    {
                        Application.Run(new frmMain());
                    }

                }



            }
            else
            {
                frmLoginUser frmLogin = new frmLoginUser();
                Application.Run(frmLogin);

                if (frmLogin.StartFrmMain)
                {
                    Application.Run(new frmMain());
                }


            }

            // Keeps the mutex reachable until Main returns, so it is not collected and freed while
            // forms run.
            GC.KeepAlive(m);



        }



    }
}
