/*
 * Makes sure "Net.Pkcs11.dll" exists in the current working directory, fetching it without
 * blocking the caller when it is missing. checkAnDownloadDependsFiles starts a background thread
 * running download_NetPkcs11, which downloads a zip into a new GUID-named temp folder;
 * UnzipInstallAndDeleteUnzipedFile then extracts it and copies the DLL into the working directory.
 * Failures end in a log entry, not an exception.
 */
using System;
using System.IO;
using System.Threading;
using GarroFen.Resoucres;
using GenesisLauncher.Resources;

namespace GarroFen.Resources.Classes
{
    class CheckDepends
    {
        Thread m_DownloadThread;

        public CheckDepends()
        {

        }
        /// <summary>
        /// Returns at once, and the DLL appears only when the thread finishes, so code right after
        /// this call cannot rely on it. Each call that finds the file missing starts another
        /// thread.
        /// </summary>
        public void checkAnDownloadDependsFiles()
        {
            if (!File.Exists("Net.Pkcs11.dll"))
            {
                m_DownloadThread = new Thread(download_NetPkcs11);
                m_DownloadThread.IsBackground = true;
                m_DownloadThread.Start();
                
            }
        }

        void download_ICSharpCodeSharpZipLibDll()
        {
        }

        void download_NetPkcs11()
        {
            string fileName = "Net.Pkcs11.zip";
            string ToFileName = "Net.Pkcs11.dll";

            string path = Guid.NewGuid().ToString();
            string tempPath = Path.Combine(Path.GetTempPath(), path);
            try
            {
                try
                {
                    Directory.CreateDirectory(tempPath);

                    AppResources.Download_From_FTP(AppResources.urlGCloudStorApp_DependPkcs11Dll, Path.Combine(tempPath, fileName));

                    UnzipInstallAndDeleteUnzipedFile(tempPath, fileName, ToFileName);
                }
                finally
                {
                    // Runs even when the download or the unzip throws. The unzip step may already
                    // have removed the folder, hence the existence check.
                    if (Directory.Exists(tempPath))
                    {
                        Directory.Delete(tempPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Download, unzip and cleanup errors are logged here rather than raised on the
                // thread.
                AppResources.DoLog(LogType.aError, "Check Depends : " + ex.Message);
            }
        }

        private void UnzipInstallAndDeleteUnzipedFile(string aDownloadDirectoryPath, string aDownloadedFileName, string ToFileName)
        {
            try
            {
                string lUnzipedFileName = Path.Combine(aDownloadDirectoryPath, aDownloadedFileName);

                if (File.Exists(lUnzipedFileName))
                {
                    ZipUtil.UnZipFiles(lUnzipedFileName, aDownloadDirectoryPath, "", true);

                    string lUnzipPath2 = Path.Combine(aDownloadDirectoryPath, ToFileName);
                    if (File.Exists(lUnzipPath2))
                    {
                        // Copies only when the archive held a file named ToFileName at the top of
                        // the extracted folder. The relative destination puts it in the working
                        // directory and replaces any existing copy.
                        File.Copy(lUnzipPath2, ToFileName, true);
                    }

                    // Delete folder of download and unzip process
                    if (Directory.Exists(aDownloadDirectoryPath))
                    {
                        Directory.Delete(aDownloadDirectoryPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

    }
}
