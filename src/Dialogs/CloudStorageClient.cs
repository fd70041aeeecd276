using System;
using System.IO;
using Google.Apis.Auth.OAuth2;
using Google.Cloud.Storage.V1;

namespace Dialogs
{
    internal class CloudStorageClient
    {
        private StorageClient _storageClient;

        public StorageClient Client { get => _storageClient; set => _storageClient = value; }

        public CloudStorageClient(GoogleCredential credential)
        {
            Client = StorageClient.Create(credential);
        }

        public bool ObjectExists(string sPrefix, string sOject)
        {
            var listObjectsOptions = new ListObjectsOptions
            {
                Delimiter = "/"
            };
            foreach (Google.Apis.Storage.v1.Data.Object obj in Client.ListObjects(CommonHelpers.ApiBaseUrl, sPrefix, listObjectsOptions))
            {
                Console.WriteLine(obj.Name);
                string fileName = System.IO.Path.GetFileName(obj.Name);
                if (fileName == sOject)
                {
                    return true;
                }
            }
            return false;
        }

        public void UploadFile(string filePath, string cloudFilename = null)
        {
            using (var fileStream = File.OpenRead(filePath))
            {
                cloudFilename = cloudFilename ?? System.IO.Path.GetFileName(filePath);
                Client.UploadObject(CommonHelpers.ApiBaseUrl, cloudFilename, null, fileStream);
            }
        }


        public void DownloadFile(string cloudDocument, string localFilename = null)
        {
            localFilename = localFilename ?? System.IO.Path.GetFileName(cloudDocument);

            using (var fileStream = File.Create(localFilename))
            {
                Client.DownloadObject(CommonHelpers.ApiBaseUrl, cloudDocument, fileStream);
            }
        }

        public void DeleteObject2(string cloudDocument)
        {
            Client.DeleteObject(CommonHelpers.ApiBaseUrl, cloudDocument);
        }


    }
}
