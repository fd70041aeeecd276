/*
 * Packs a folder tree into a zip archive and unpacks one into a target folder, with an optional
 * password either way. CreateZip takes its path list from the recursive CollectFiles and stores
 * each entry under a name relative to the source folder's parent. UnZipFiles reads the entries in
 * order and skips some by name. It keeps only the entries that IsInsideFolder places under the
 * target folder, and copies each one's bytes to disk.
 */
using System;
using System.Collections;
using System.IO;
using App.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace GenesisLauncher.Resources
{
    internal static class ZipUtil
    {
        public static void CreateZip(string sourceFolder, string zipPath, string password)
        {
            ArrayList files = CollectFiles(sourceFolder);
            // Entry names are cut after the parent folder path plus one separator, so they keep
            // the source folder's own name. For source C:\data\docs the parent C:\data has length
            // 7, the cut is 8, and C:\data\docs\a.txt is stored as docs\a.txt.
            int parentFolderLength = Directory.GetParent(sourceFolder).ToString().Length;
            parentFolderLength += 1;

            string zipFileName = zipPath;

            // Using Zip # create a new file into folder given in method's parameters
            ZipOutputStream zipFile = new ZipOutputStream(File.Create(zipFileName));
            try
            {
            if (password != null && password != string.Empty) zipFile.Password = password;

            zipFile.SetLevel(9);

            // loop through the files found
            foreach (string thisFile in files)
            {
                // Create a new ZipEntry
                ZipEntry zipEntry = new ZipEntry(thisFile.Remove(0, parentFolderLength));
                zipFile.PutNextEntry(zipEntry);

                // Read all bytes in file, and put it into the zip file, if it isn't a folder
                if (!thisFile.EndsWith(StringTable.GetString0()))
                {
                    FileStream fs = File.OpenRead(thisFile);
                    try
                    {
                        byte[] buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        zipFile.Write(buffer, 0, buffer.Length);
                    }
                    finally
                    {
                        fs.Close();
                    }
                }
            }

            zipFile.Finish();
            }
            finally
            {
                zipFile.Close();
            }
        }
        /// <summary>
        /// Lists paths depth first: the folder's own files, then each subfolder's list in turn. A
        /// folder with neither files nor subfolders yields its own path plus the
        /// StringTable.GetString0 marker, so empty folders survive packing. A folder holding only
        /// subfolders yields nothing for itself.
        /// </summary>
        private static ArrayList CollectFiles(string folder)
        {
            ArrayList arrayList = new ArrayList();
            bool flag = true;
            foreach (string text in Directory.GetFiles(folder))
            {
                arrayList.Add(text);
                flag = false;
            }
            if (flag)
            {
                int length = Directory.GetDirectories(folder).Length;
                if (length == 0)
                {
                    arrayList.Add(string.Format("{0}{1}", folder, StringTable.GetString0()));
                }
            }
            foreach (string text2 in Directory.GetDirectories(folder))
            {
                foreach (object obj in CollectFiles(text2))
                {
                    string text3 = (string)obj;
                    arrayList.Add(text3);
                }
            }
            return arrayList;
        }
        public static void UnZipFiles(string zipPath, string targetFolder, string password, bool deleteZip)
        {

#region Unzip
            ZipInputStream s = new ZipInputStream(File.OpenRead(zipPath));
            try
            {
            if (password != null && password != string.Empty) s.Password = password;

            ZipEntry theEntry;
            string tmpEntry = String.Empty;
            while ((theEntry = s.GetNextEntry()) != null)
            {
                string directoryName = targetFolder;
                string pathToZip = theEntry.Name;

                string fileName = Path.GetFileName(pathToZip);

                if (directoryName != StringTable.GetString1()) { Directory.CreateDirectory(directoryName); }

                // Entries with no file-name part, such as directory entries, write nothing; their
                // folders are created when a file inside them is written.
                if (fileName != String.Empty)
                {
                    if (theEntry.Name.IndexOf(StringTable.GetString2()) < 0)
                    {
#region Create Directory
                        string fullPath = directoryName + StringTable.GetString3() + theEntry.Name;
                        fullPath = fullPath.Replace(StringTable.GetString4(), StringTable.GetString3());

                        // Entries whose full path resolves outside the target folder are skipped,
                        // not extracted.
                        if (!IsInsideFolder(directoryName + StringTable.GetString3(), fullPath)) continue;

                        string fullDirPath = Path.GetDirectoryName(fullPath);
                        if (!Directory.Exists(fullDirPath)) Directory.CreateDirectory(fullDirPath);
#endregion

                        FileStream streamWriter = File.Create(fullPath);
                        try
                        {

                        // Copies in 2048-byte chunks until Read returns 0 at the end of the
                        // current entry; the starting size is overwritten by the first read.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0) { streamWriter.Write(data, 0, size); }
                            else { break; }
                        }
                        }
                        finally
                        {
                            streamWriter.Close();
                        }
                    }
                }
            }
            }
            finally
            {
                s.Close();
            }
#endregion

            // The archive is deleted only after Close, since the open stream holds the file.
            if (deleteZip) File.Delete(zipPath);
        }
        /// <summary>
        /// Gives the root a trailing separator so a sibling folder with a longer name fails. With
        /// root C:\out, C:\outside\a.txt is rejected because it does not start with C:\out\. Case
        /// is ignored in the comparison.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
