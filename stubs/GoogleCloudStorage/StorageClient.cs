// Stand-in for the unserved Google.Cloud.Storage.V1 library: a StorageClient whose buckets are
// folders under the folder named by the environment variable GARROFEN_STORAGE_DIR; an object is
// the file <dir>/<bucket>/<objectName> ('/' in object names makes sub-folders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Apis.Auth.OAuth2;

namespace Google.Cloud.Storage.V1
{
    public sealed class ListObjectsOptions
    {
        /// <summary>With a delimiter, objects whose name continues past the prefix with it are left out.</summary>
        public string Delimiter { get; set; }
    }

    /// <summary>One stored object, as listed.</summary>
    public sealed class StorageObject
    {
        public string Bucket { get; set; }
        public string Name { get; set; }
        public ulong? Size { get; set; }
    }

    public class StorageClient : IDisposable
    {
        private readonly string root;

        private StorageClient(string root) => this.root = root;

        /// <summary>Throws InvalidOperationException when GARROFEN_STORAGE_DIR is not set.</summary>
        public static StorageClient Create(GoogleCredential credential = null)
        {
            string root = Environment.GetEnvironmentVariable("GARROFEN_STORAGE_DIR");
            if (string.IsNullOrEmpty(root))
                throw new InvalidOperationException("No storage folder is set (environment variable GARROFEN_STORAGE_DIR).");
            return new StorageClient(root);
        }

        private string BucketPath(string bucket)
        {
            if (string.IsNullOrEmpty(bucket) || bucket.IndexOfAny(new[] { '/', '\\' }) >= 0 || bucket == "." || bucket == "..")
                throw new ArgumentException($"Invalid bucket name '{bucket}'.", nameof(bucket));
            return Path.Combine(root, bucket);
        }

        private string ObjectPath(string bucket, string objectName)
        {
            if (string.IsNullOrEmpty(objectName) || objectName.Split('/').Any(p => p == ".." || p == "."))
                throw new ArgumentException($"Invalid object name '{objectName}'.", nameof(objectName));
            return Path.Combine(BucketPath(bucket), objectName.Replace('/', Path.DirectorySeparatorChar));
        }

        private static FileNotFoundException NotFound(string bucket, string objectName) =>
            new FileNotFoundException($"404 Not Found: no object '{objectName}' in bucket '{bucket}'.", objectName);

        public IEnumerable<StorageObject> ListObjects(string bucket, string prefix = null, ListObjectsOptions options = null)
        {
            string bucketPath = BucketPath(bucket);
            if (!Directory.Exists(bucketPath)) throw new DirectoryNotFoundException($"404 Not Found: no bucket '{bucket}'.");
            prefix = prefix ?? "";
            string delimiter = options?.Delimiter;
            return Directory.GetFiles(bucketPath, "*", SearchOption.AllDirectories)
                .Select(f => new { File = f, Name = f.Substring(bucketPath.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/') })
                .Where(o => o.Name.StartsWith(prefix, StringComparison.Ordinal))
                .Where(o => string.IsNullOrEmpty(delimiter) || o.Name.IndexOf(delimiter, prefix.Length, StringComparison.Ordinal) < 0)
                .OrderBy(o => o.Name, StringComparer.Ordinal)
                .Select(o => new StorageObject { Bucket = bucket, Name = o.Name, Size = (ulong)new FileInfo(o.File).Length })
                .ToList();
        }

        public StorageObject UploadObject(string bucket, string objectName, string contentType, Stream source)
        {
            string path = ObjectPath(bucket, objectName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream file = File.Create(path)) source.CopyTo(file);
            return new StorageObject { Bucket = bucket, Name = objectName, Size = (ulong)new FileInfo(path).Length };
        }

        public StorageObject DownloadObject(string bucket, string objectName, Stream destination)
        {
            string path = ObjectPath(bucket, objectName);
            if (!File.Exists(path)) throw NotFound(bucket, objectName);
            using (FileStream file = File.OpenRead(path)) file.CopyTo(destination);
            return new StorageObject { Bucket = bucket, Name = objectName, Size = (ulong)new FileInfo(path).Length };
        }

        public void DeleteObject(string bucket, string objectName)
        {
            string path = ObjectPath(bucket, objectName);
            if (!File.Exists(path)) throw NotFound(bucket, objectName);
            File.Delete(path);
        }

        public void Dispose() { }
    }
}
