/*
 * Carries photo and file FTP paths, a photo HTTP path and FTP credentials as settable string
 * properties, with fixed values filled in by the constructor.
 */
using Google.Apis.Storage.v1;


namespace GarroFen.Resources.Classes
{
    class FtpCloudInfo
    {

        string m_CloudPhotoFtpPath =  "";
        string m_CloudFilesFtpPath = "";
        string m_CloudPhotoHttpPath = "";
        string m_CloudFtpLogin = "";
        string m_CloudFtpPassword ="";

        /// <summary>
        /// Each preset path ends in "/", so appending a file name gives a full location. The
        /// setters accept any value, so that does not hold for replaced values.
        /// </summary>
        public FtpCloudInfo()
        {

            m_CloudPhotoFtpPath = "ftp://ftp.cloudhost.example/photos/";
            m_CloudFilesFtpPath = "ftp://ftp.cloudhost.example/files/";
            m_CloudPhotoHttpPath = "http://www.cloudhost.example/photos/";
            m_CloudFtpLogin = "FTP_LOGIN";
            m_CloudFtpPassword = "FTP_PASSWORD";

        }

        public string CloudPhotoFtpPath { get => m_CloudPhotoFtpPath; set => m_CloudPhotoFtpPath = value; }
        public string CloudFilesFtpPath { get => m_CloudFilesFtpPath; set => m_CloudFilesFtpPath = value; }
        public string CloudFtpLogin { get => m_CloudFtpLogin; set => m_CloudFtpLogin = value; }
        public string CloudFtpPassword { get => m_CloudFtpPassword; set => m_CloudFtpPassword = value; }
        public string CloudPhotoHttpPath { get => m_CloudPhotoHttpPath; set => m_CloudPhotoHttpPath = value; }
    }
}
