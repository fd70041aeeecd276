/*
 * Offers two update paths. isNewVersionAviable downloads a small text page, strips an HTML wrapper
 * and compares the rest with this assembly's file version. startUpdater launches an external
 * updater executable and ends the process. CheckForUpdates and CheckForUpdatesWithOkMsg use the
 * Squirrel UpdateManager against AppResources.urlGCloudStorApp_ReleasesLatest to download and
 * apply a newer release, then ask the user whether to quit so it takes effect. The two Squirrel
 * methods catch their own errors and show them in a message box. isNewVersionAviable passes errors
 * to the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using Squirrel;
using GarroFen.Resoucres;
using System.Threading.Tasks;

namespace GarroFen.Resources.Classes
{
    class VersionManager
    {
        public VersionManager()
        {
        }

        public bool isNewVersionAviable()
        {
            bool aNewVersionAviable = false;
            string appVersionFromWeb = "";

            try
            {
                WebClient myWebClient = new WebClient();

                myWebClient.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR1.0.3705;)");
                myWebClient.Headers.Add("Cache-Control: no-cache");

                Random random = new Random();

                // The random query value makes each request URL different, so caches along the way
                // return a fresh copy.
                string url = "https://updates.example/acms/app/Version.html" + "?random=" + random.Next().ToString();

                Stream str = myWebClient.OpenRead(url);
                StreamReader sr = new StreamReader(str);

                appVersionFromWeb = sr.ReadToEnd();

                // Only this exact wrapper text is removed. Any other markup or a trailing newline
                // stays in the string and makes the comparison below unequal.
                appVersionFromWeb = appVersionFromWeb.Replace("<!DOCTYPE html><html><head><meta http-equiv=\"Refresh\" content=\"0; url=//www.updates.example\" /></head><body>", "").Replace("</body></html>", "").ToString();

                // Close and clean up the StreamReader
                str.Close();
                sr.Close();

                String appVersionFromApp = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            
                if (appVersionFromApp != appVersionFromWeb)
                {
                    aNewVersionAviable = true;
                }
            }
            catch(Exception e)
            {
                throw e;
            }

            return aNewVersionAviable;
        }

        /// <summary>
        /// "AcmsUpdater.exe" is a relative path, so both the existence check and the launch resolve
        /// against the current working directory.
        /// </summary>
        public void startUpdater()
        {
            if (File.Exists("AcmsUpdater.exe"))
            {
                Process.Start("AcmsUpdater.exe", "");

                // The process ends right after launching the updater, without waiting for it.
                Environment.Exit(0);
            }
            else
            {
                string message = "Fichier AcmsUpdater.exe introuvable." + Environment.NewLine;
                message += Environment.NewLine + "Impossible de démarrer l'ACMS." + Environment.NewLine;
                message += Environment.NewLine + "Veuillez réinstaller l'ACMS pour corriger ce problème.";

                throw new FileNotFoundException(message);
            }
        }

        public async Task CheckForUpdates()
        {
            try
            {
                // The using block disposes the manager only after the awaited check and update
                // have finished.
                using (UpdateManager mgr = new UpdateManager(AppResources.urlGCloudStorApp_ReleasesLatest))
                {
                    UpdateInfo updateInfo = await mgr.CheckForUpdate();

                    // The inner if has no braces of its own and controls the block below, so
                    // updating needs both a future release and a version that differs from the
                    // installed one.
                    if (updateInfo.FutureReleaseEntry != null)
                        if (updateInfo.CurrentlyInstalledVersion.Version != updateInfo.FutureReleaseEntry.Version)
                    {                            
                        // UpdateApp downloads and applies the release. The running process keeps
                        // the old version until it restarts, which is why the user is asked
                        // whether to quit.
                        await mgr.UpdateApp();

                        string msg;
                        msg = "Une nouvelle version est disponible." + Environment.NewLine;
                        msg = msg + "Afin d'en profiter immédiatement, veuillez redémarrer manuellement l'application." + Environment.NewLine;
                        msg = msg + "Souhaitez-vous quitter l'application maintenant ?";

                        DialogResult dialogResult = MessageBox.Show(msg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            Environment.Exit(0);
                        }
                     }               
                }
            }
            catch (Exception ex)
            {
                // Handle error...
                string message = ex.Message + Environment.NewLine;
                // The error is shown with the inner exception's message appended when there is
                // one.
                if (ex.InnerException != null) message += ex.InnerException.Message;

                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// Works like CheckForUpdates but also tells the user when the version is current and gives
        /// a French explanation on failure. When FutureReleaseEntry is null, no message is shown.
        /// </summary>
        public async Task CheckForUpdatesWithOkMsg()
        {
            try
            {
                using (UpdateManager mgr = new UpdateManager(AppResources.urlGCloudStorApp_ReleasesLatest))
                {
                    UpdateInfo updateInfo = await mgr.CheckForUpdate();

                    if (updateInfo.FutureReleaseEntry != null)
                    {
                        string msg = "";

                        if (updateInfo.CurrentlyInstalledVersion.Version == updateInfo.FutureReleaseEntry.Version)
                        {
                            msg = "Votre application est à jour.";

                            MessageBox.Show(msg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            await mgr.UpdateApp();

                            msg = "Une nouvelle version est disponible." + Environment.NewLine;
                            msg = msg + "Afin d'en profiter immédiatement, veuillez redémarrer manuellement l'application." + Environment.NewLine;
                            msg = msg + "Souhaitez-vous quitter l'application maintenant ?";

                            DialogResult dialogResult = MessageBox.Show(msg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult == DialogResult.Yes)
                            {
                                Environment.Exit(0);
                            }

                        }


                    }
                }
            }
            catch (Exception ex)
            {
                string message = "La vérification de mise à jour n'a pas pu se dérouler correctement. Nous vous invitons à essayer plus tard." + Environment.NewLine;
                message += Environment.NewLine + "Erreur : " + ex.Message + Environment.NewLine;
                if (ex.InnerException != null) message += ex.InnerException.Message;

                MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
