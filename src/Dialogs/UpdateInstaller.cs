using System;
using System.IO;
using System.Threading;
using App.Text;

namespace Dialogs
{
    internal class UpdateInstaller
    {
        private Thread thdAppUpgrade;

        public UpdateInstaller() { }

        public void StartUpdateIfMissing()
        {
            if (!File.Exists(StringTable.LookupString1210()))
            {
                thdAppUpgrade = new Thread(new ThreadStart(executer));
                thdAppUpgrade.IsBackground = true;
                thdAppUpgrade.Start();
            }
        }

        private void effacerImageChargement()
        {
        }

        private void executer()
        {
            string repertoire = StringTable.LookupString1211();
            string fichierConf = StringTable.LookupString1210();
            string tmpGuidString = Guid.NewGuid().ToString();
            string tempDirectory = Path.Combine(Path.GetTempPath(), tmpGuidString);
            try
            {
                try
                {
                    Directory.CreateDirectory(tempDirectory);
                    CommonHelpers.DownloadFile(CommonHelpers.CompanyName, Path.Combine(tempDirectory, repertoire));
                    executerRemplacement(tempDirectory, repertoire, fichierConf);
                }
                finally
                {
                    if (Directory.Exists(tempDirectory))
                    {
                        Directory.Delete(tempDirectory, true);
                    }
                }
            }
            catch (Exception exception)
            {
                System.Diagnostics.Trace.WriteLine(exception.ToString());
            }
        }

        private void executerRemplacement(string repertoireTemp, string fichierUpgrade, string fichierConf)
        {
            try
            {
                string path = Path.Combine(repertoireTemp, fichierUpgrade);
                if (File.Exists(path))
                {
                    ZipHelper.ExtractZip(path, repertoireTemp, StringTable.GetString1(), true);
                    string source = Path.Combine(repertoireTemp, fichierConf);
                    if (File.Exists(source))
                    {
                        File.Copy(source, fichierConf, true);
                    }
                    if (Directory.Exists(repertoireTemp))
                    {
                        Directory.Delete(repertoireTemp, true);
                    }
                }
            }
            catch (Exception exception)
            {
                throw;
            }
        }
    }
}
