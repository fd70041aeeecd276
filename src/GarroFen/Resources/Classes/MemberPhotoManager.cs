/*
 * Stores member photos in the bucket under AppResources.gGoogleCloudStorageBucketPhotoSubDirectory
 * and keeps local copies in AppResources.gNewLocalSubDirectoryPhotoPath. UploadToCloud renames a
 * photo to a GUID plus its extension and returns that bare name. DownloadFromCloud and
 * DeleteFromCloud take the bare name back and combine it with the same prefix and local folder,
 * and all bucket access goes through AppResources.gGoogleCloudBucket.
 */
using GarroFen.Resoucres;
using System;
using System.Drawing;
using System.IO;

namespace GarroFen.Resources.Classes
{
    class MemberPhotoManager
    {

        public MemberPhotoManager()
        {

        }


        /// <summary>
        /// For example, "me.jpg" is uploaded as prefix plus "&lt;guid&gt;.jpg" and
        /// "&lt;guid&gt;.jpg" is returned. The local folder is not filled here, so the first
        /// download fetches the photo back.
        /// </summary>
        public string UploadToCloud(string pNameOfPhoto)
        {
            string photoName = Guid.NewGuid().ToString() + Path.GetExtension(pNameOfPhoto);

            AppResources.gGoogleCloudBucket.UploadFile(pNameOfPhoto, AppResources.gGoogleCloudStorageBucketPhotoSubDirectory + photoName);

            return photoName;

        }

        public Image DownloadFromCloud(string PhotoName,out string photoPath)
        {
            try
            {
                //File exist in the local directory ?
                string lLocalImagePath = Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, PhotoName);
                // A local copy is used without contacting the bucket, so a newer cloud object with
                // the same name is not seen.
                if (File.Exists(lLocalImagePath))
                {
                    photoPath = lLocalImagePath;
                    Image imageFromLocalPath;
                    using (Stream stream = File.OpenRead(lLocalImagePath))
                    using (Image loaded = Image.FromStream(stream))
                    {
                        // Copying into a new Bitmap lets the stream and the file be closed,
                        // because an image from Image.FromStream needs its stream open for its
                        // whole life.
                        imageFromLocalPath = new Bitmap(loaded);
                    }
                    return imageFromLocalPath;
                }

                //file exist not in the local directory, we have to download it

                string pLocalPath = Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, PhotoName);
                AppResources.gGoogleCloudBucket.DownloadObject(AppResources.gGoogleCloudStorageBucketPhotoSubDirectory + PhotoName, pLocalPath);

                photoPath = "";
                // The blank profile image with an empty photoPath remains the result when no file
                // exists after the download.
                Image image = new Bitmap(Properties.Resources.BlankProfileFoto); ;

                if (File.Exists(pLocalPath))
                {
                    using (var stream = File.OpenRead(pLocalPath))
                    using (var downloaded = Image.FromStream(stream))
                    {
                        image.Dispose();
                        image = new Bitmap(downloaded);
                    }
                    photoPath = pLocalPath;
                }

                return image;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public void DeleteFromCloud(string pPhotoToDelete)
        {
            // The cloud object is deleted only when Exist finds it under the prefix, and the local
            // copy is removed either way.
            if( AppResources.gGoogleCloudBucket.Exist(AppResources.gGoogleCloudStorageBucketPhotoSubDirectory, pPhotoToDelete ))
                AppResources.gGoogleCloudBucket.DeleteObject(AppResources.gGoogleCloudStorageBucketPhotoSubDirectory + pPhotoToDelete);

            DeleteFromLocalDirectory(pPhotoToDelete);

        }


        private string createInLocalDirectory(Image aImage,string PhotoName)
        {
            string lLocalPath = Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, PhotoName);
            aImage.Save(lLocalPath);
            return lLocalPath;
        }

        private void CopyToLocalDirectory(string pPhotoLocalPathPath,string pNewNameOfPhoto)
        {
    
            string pLocalPath = Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, pNewNameOfPhoto);

            // An existing file with the new name is left as it is.
            if (!File.Exists(pLocalPath))
                File.Copy(pPhotoLocalPathPath, pLocalPath, true);
 

        }

        private void DeleteFromLocalDirectory(string pPhotoToDelete)
        {

            string pLocalPath = Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, pPhotoToDelete);
            if (File.Exists(pLocalPath))
                File.Delete(pLocalPath);
        }

    }
}
