/*
 * Wraps a Google Cloud Storage StorageClient built from a credential and runs existence checks,
 * uploads, downloads and deletes. Every call targets the bucket named by
 * AppResources.gGoogleCloudStorageBucketName, and object names are full paths in it, such as a
 * prefix plus a file name.
 */
using Google.Cloud.Storage.V1;
using GarroFen.Resoucres;
using System;
using System.IO;



namespace GarroFen.Resources.Classes
{
    class GoogleCloudBucket
    {
        StorageClient m_StorageClient;

        public StorageClient StorageClient { get => m_StorageClient; set => m_StorageClient = value; }

        public GoogleCloudBucket(Google.Apis.Auth.OAuth2.GoogleCredential aGoogleCredential)
        {
            StorageClient = StorageClient.Create(aGoogleCredential);
        }

        /// <summary>
        /// Lists under prefix with "/" as the delimiter, so only names directly at that level come
        /// back. It compares each name's last segment to fileName, case-sensitively, and stops at
        /// the first match; for example, prefix "p/" and object "p/a.jpg" match "a.jpg".
        /// </summary>
        public bool Exist(string prefix, string fileName)
        {
            bool lReturn = false;
            ListObjectsOptions options = new ListObjectsOptions
            {
                Delimiter = "/"
            };

            foreach (var storageObject in this.StorageClient.ListObjects(AppResources.gGoogleCloudStorageBucketName, prefix, options))
            {
                Console.WriteLine(storageObject.Name);
                string name = Path.GetFileName(storageObject.Name);
                if (name == fileName)
                {
                    lReturn = true;
                    break;
                }
            }


            return lReturn;

        }

        public void UploadFile(string pLocalPath, string pObjectName = null)
        {
            using (var f = File.OpenRead(pLocalPath))
            {
                // Without an object name, the local file name is used at the bucket root.
                pObjectName = pObjectName ?? Path.GetFileName(pLocalPath);
                StorageClient.UploadObject(AppResources.gGoogleCloudStorageBucketName, pObjectName, null, f);
            }
        }

        public void DownloadObject(string objectName, string localPath = null)
        {
            localPath = localPath ?? Path.GetFileName(objectName);
            try
            {
                using (var f = File.OpenWrite(localPath))
                {
                    StorageClient.DownloadObject(AppResources.gGoogleCloudStorageBucketName, objectName, f);
                }
            }
            catch
            {
                File.Delete(localPath);
                throw;
            }
        }

        public void DeleteObject(string sourceObjectName)
        {

            StorageClient.DeleteObject(AppResources.gGoogleCloudStorageBucketName, sourceObjectName);


        }

    }
}
