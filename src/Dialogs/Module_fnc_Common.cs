using System;
using System.IO;

namespace Dialogs
{
    internal class LicenseInfo
    {
        public DateTime Server_Date { get; set; }
        public DateTime License_StartDate { get; set; }
        public DateTime License_EndDate{ get; set; }
        public string CloudInfo_DbName { get; set; }
        public string CloudInfo_DbIp { get; set; }
        public string CloudInfo_DbLogin { get; set; }
        public string CloudInfo_DbPassword { get; set; }
        public string CloudInfo_BucketName { get; set; }
        public string CloudInfo_PhotosSubDirectory { get; set; }
        public string CloudInfo_FilesSubDirectory { get; set; }
    }

    internal class ImageStore
    {

        public string GenerateUniqueFileName(string fichierSource)
        {
            string strNameFilePhoto = Guid.NewGuid().ToString() + Path.GetExtension(fichierSource);
            CommonHelpers.Repository.UploadFile(fichierSource, CommonHelpers.ApiToken + strNameFilePhoto);
            return strNameFilePhoto;
        }

        public System.Drawing.Image LoadOrDownloadImage(string fileName, out string FilesNamePath)
        {
            try
            {
                string filePath = System.IO.Path.Combine(CommonHelpers.RoamingLogsFolder, fileName);

                if (File.Exists(filePath))
                {
                    FilesNamePath = filePath;
                    System.Drawing.Image image;
                    using (Stream bmpStream = System.IO.File.OpenRead(filePath))
                    {
                        MemoryStream memStream = new MemoryStream();
                        bmpStream.CopyTo(memStream);
                        memStream.Position = 0;
                        image = System.Drawing.Image.FromStream(memStream);

                    }
                    return image;
                }
                else
                {
                    string filePathTemp = System.IO.Path.Combine(CommonHelpers.RoamingLogsFolder, fileName);
                    CommonHelpers.Repository.DownloadFile(CommonHelpers.ApiToken + fileName, filePathTemp);
                    FilesNamePath = string.Empty;

                    System.Drawing.Image image1 = new System.Drawing.Bitmap(ButtonImages.DefaultPersonImage);
                    if (File.Exists(filePathTemp))
                    {
                        image1.Dispose();
                        using (Stream bmpStream = System.IO.File.OpenRead(filePathTemp))
                        {
                            MemoryStream memStream = new MemoryStream();
                            bmpStream.CopyTo(memStream);
                            memStream.Position = 0;
                            image1 = System.Drawing.Image.FromStream(memStream);

                        }
                        FilesNamePath = filePathTemp;
                    }
                    return image1;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteImage(string sFilePath)
        {
            if (CommonHelpers.Repository.ObjectExists(CommonHelpers.ApiToken, sFilePath))
                CommonHelpers.Repository.DeleteObject2(CommonHelpers.ApiToken + sFilePath);
            DeleteFileImg(sFilePath);
        }

        private string SaveFileImg(System.Drawing.Image img, string FilesName)
        {
            string FilesNamePath = System.IO.Path.Combine(CommonHelpers.RoamingLogsFolder, FilesName);
            img.Save(FilesNamePath);
            return FilesNamePath;
        }

        private void SaveFileImg(string sPathSrc, string dist)
        {
            string FilesNamePath = System.IO.Path.Combine(CommonHelpers.RoamingLogsFolder, dist);
            if (!File.Exists(FilesNamePath))
                File.Copy(sPathSrc, FilesNamePath, true);
        }

        private void DeleteFileImg(string FilesName)
        {
            string FilesNamePath = System.IO.Path.Combine(CommonHelpers.RoamingLogsFolder, FilesName);
            if (File.Exists(FilesNamePath))
                File.Delete(FilesNamePath);
        }
    }
}
