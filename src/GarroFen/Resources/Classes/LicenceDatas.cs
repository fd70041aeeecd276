/*
 * Plain container for licence dates and cloud connection settings: three DateTime values and seven
 * strings, each behind a get/set property over a private field, with no validation or derived
 * values. The empty constructor leaves the dates at DateTime.MinValue and the strings null, not
 * "", so readers must handle null before using string operations.
 */
using System;

namespace GarroFen.Resources.Classes
{
    class LicenceDatas
    {
        DateTime m_Server_Date;
        DateTime m_License_StartDate;
        DateTime m_License_EndDate;

        string m_CloudInfo_DbName;
        string m_CloudInfo_DbIp;
        string m_CloudInfo_DbLogin;
        string m_CloudInfo_DbPassword;
        string m_CloudInfo_BucketName;
        string m_CloudInfo_PhotosSubDirectory;
        string m_CloudInfo_FilesSubDirectory;

        public LicenceDatas()
        {
 
 
        }

        /// <summary>
        /// Nothing relates the three dates, so a start after the end, or a server date outside that
        /// range, is stored as given.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public DateTime Server_Date { get => m_Server_Date; set => m_Server_Date = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public DateTime License_StartDate { get => m_License_StartDate; set => m_License_StartDate = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public DateTime License_EndDate { get => m_License_EndDate; set => m_License_EndDate = value; }
        /// <summary>
        /// The CloudInfo_ properties hold the database name, address, login and password, plus the
        /// bucket name and the photo and file subdirectory names, all as unchecked strings.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public string CloudInfo_DbName { get => m_CloudInfo_DbName; set => m_CloudInfo_DbName = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public string CloudInfo_DbIp { get => m_CloudInfo_DbIp; set => m_CloudInfo_DbIp = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public string CloudInfo_DbLogin { get => m_CloudInfo_DbLogin; set => m_CloudInfo_DbLogin = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public string CloudInfo_DbPassword { get => m_CloudInfo_DbPassword; set => m_CloudInfo_DbPassword = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public string CloudInfo_BucketName { get => m_CloudInfo_BucketName; set => m_CloudInfo_BucketName = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public string CloudInfo_PhotosSubDirectory { get => m_CloudInfo_PhotosSubDirectory; set => m_CloudInfo_PhotosSubDirectory = value; }
        [System.Reflection.Obfuscation(Exclude = true)]
        public string CloudInfo_FilesSubDirectory { get => m_CloudInfo_FilesSubDirectory; set => m_CloudInfo_FilesSubDirectory = value; }
    }
}
