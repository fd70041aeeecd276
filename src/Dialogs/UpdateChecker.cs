/*
 * Checks for program updates and hands off to an installer. CheckForNewVersion compares a version
 * text read from the web with the running file version. PromptUpdateAsync and
 * UpdateWithStatusAsync use Squirrel's UpdateManager to check for, download and apply a release,
 * then offer to end the process. Each method builds its own client or manager per call and shares
 * no state, and every path that ends the process calls Environment.Exit(0).
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Squirrel;
using System.Reflection;
using System.Diagnostics;
using System.Threading.Tasks;
using App.Text;

namespace Dialogs
{
    class UpdateChecker
    {
        /// <summary>
        /// Returns true when the downloaded text differs in any way from this assembly's file
        /// version. A remote version older than the running one also gives true, because the test
        /// is plain string inequality. Network and read errors reach the caller.
        /// </summary>
        public bool CheckForNewVersion()
        {
            bool retorno = false;
            string readContents = StringTable.GetString1();

            try
            {

                using (WebClient webClient = new WebClient())
                {

                webClient.Headers.Add(StringTable.LookupString1309(), StringTable.LookupString1310());
                webClient.Headers.Add(StringTable.LookupString1311());

                Random r = new Random();
                // A random non-negative integer is appended to the base address, so each call
                // requests a different address.
                string strrn = StringTable.LookupString1312() + r.Next().ToString();

                using (Stream strmReader = webClient.OpenRead(strrn))
                using (StreamReader objReader = new StreamReader(strmReader))
                {

                readContents = objReader.ReadToEnd();

                readContents = readContents.Replace(StringTable.LookupString1313(), StringTable.GetString1()).Replace(StringTable.LookupString1314(), StringTable.GetString1()).ToString();

                strmReader.Close();
                objReader.Close();
                }
                }

                string strVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;

                if (strVersion != readContents)
                    retorno = true;//true soliciar actualizacion

            }
            catch (Exception ex) { throw ex; }
            return retorno;
        }




        /// <summary>
        /// Starts the installer at the string-table path and ends this process with exit code 0
        /// without waiting for it. If the file is missing, it throws FileNotFoundException, whose
        /// message joins three string-table texts with blank lines between them.
        /// </summary>
        public void LaunchInstaller()
        {
            if (File.Exists(StringTable.LookupString1315()))
            {
                System.Diagnostics.Process.Start(StringTable.LookupString1315(), StringTable.GetString1());
                Environment.Exit(0);
            }
            else
            {
                string message = StringTable.LookupString1316();
                message += Environment.NewLine + Environment.NewLine + StringTable.LookupString1317();
                message += Environment.NewLine + Environment.NewLine + StringTable.LookupString1318();
                throw new FileNotFoundException(message);
            }

        }

        /// <summary>
        /// Actualización automática; al terminar pide confirmación de usuario para reiniciar
        /// </summary>
        public async Task PromptUpdateAsync()
        {
            try
            {
                //Primero vemos hay actualización

                using (var mgr = new UpdateManager(CommonHelpers.ProductName))
                {
                    var updateInfo = await mgr.CheckForUpdate();
                    // With a null FutureReleaseEntry the method ends without any message.
                    if (updateInfo.FutureReleaseEntry != null)
                    {
                        
                        if (updateInfo.CurrentlyInstalledVersion.Version != updateInfo.FutureReleaseEntry.Version) {
                           

                            // UpdateApp downloads and applies the release, but this process keeps
                            // running the installed build until it ends.
                            await mgr.UpdateApp();

                            string strMsg = StringTable.GetString1708() + Environment.NewLine + StringTable.GetString1709() + Environment.NewLine + StringTable.GetString1710();
                            DialogResult dlgConfirm = MessageBox.Show(strMsg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                            // Yes only ends the process with exit code 0, and No leaves it
                            // running.
                            if (dlgConfirm == DialogResult.Yes)
                            {
                                Environment.Exit(0);
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Failures from the check, the download or the dialog are shown with the inner
                // exception's message and are not rethrown, so callers awaiting this task get no
                // exception from the try block.
                string strMessage = ex.Message + Environment.NewLine;
                if (ex.InnerException != null) strMessage += ex.InnerException.Message;
                MessageBox.Show(strMessage);
            }

        }

        /// <summary>
        /// Actualización automática que avisa si no hay actualización; al terminar pide confirmación de usuario para reiniciar
        /// </summary>
        public async Task UpdateWithStatusAsync()
        {
            try
            {
                //Primero vemos hay actualización

                using (var mgr = new UpdateManager(CommonHelpers.ProductName))
                {
                    var updateInfo = await mgr.CheckForUpdate();
                    if (updateInfo.FutureReleaseEntry != null)
                    {
                        string strMsg = StringTable.GetString1();

                        // Equal versions show an information box, which is the only difference
                        // from PromptUpdateAsync. A differing version follows the same download,
                        // confirm and exit path.
                        if (updateInfo.CurrentlyInstalledVersion.Version == updateInfo.FutureReleaseEntry.Version)
                        {
                            strMsg = StringTable.GetString1711();
                            MessageBox.Show(strMsg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        else
                        {

                            await mgr.UpdateApp();

                            strMsg = StringTable.GetString1708() + Environment.NewLine + StringTable.GetString1709() + Environment.NewLine + StringTable.GetString1710();
                            DialogResult dlgConfirm = MessageBox.Show(strMsg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                            if (dlgConfirm == DialogResult.Yes)
                            {
                                Environment.Exit(0);
                            }
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                // Errors get two string-table prefixes and an error icon and are not rethrown.
                string strMessage = StringTable.GetString1712() + Environment.NewLine + Environment.NewLine + StringTable.GetString19() + ex.Message + Environment.NewLine;
                if (ex.InnerException != null) strMessage += ex.InnerException.Message;
                MessageBox.Show(strMessage, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }
    }
}
