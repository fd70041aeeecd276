/*
 * Wraps DB_Login_Me to run a login check. The constructor hands the login, password and licence
 * key to a new DB_Login_Me, and LogMeIn calls its stored procedure and copies back the output text
 * and the numeric return code. The Login, Password and LicenceKey properties of this class are
 * separate fields that the constructor does not fill.
 */
using System;
using GarroFen.Database;

namespace GarroFen.Business
{
    class BU_Login_Me
    {
        private DB_Login_Me m_DB_Login_Me;
        private string m_Login;
        private string m_Password;
        private string m_LicenceKey;

        private String m_OutData;
        private int m_ReturnCode;
        public string Login
        {
            get { return this.m_Login; }
            set { this.m_Login = value; }
        }
        public string Password
        {
            get { return this.m_Password; }
            set { this.m_Password = value; }
        }
        public string LicenceKey
        {
            get { return this.m_LicenceKey; }
            set { this.m_LicenceKey = value; }
        }

        public string OutData
        {
            get { return this.m_OutData; }
            set { this.m_OutData = value; }
        }
        public int ReturnCode
        {
            get { return this.m_ReturnCode; }
            set { this.m_ReturnCode = value; }
        }
        internal DB_Login_Me DB_Login_Me
        {
            get { return this.m_DB_Login_Me; }
            set { this.m_DB_Login_Me = value; }
        }

        public BU_Login_Me(string pLogin, string pPassword, string pLicenceKey)
        {
            this.m_DB_Login_Me = new DB_Login_Me(pLogin, pPassword, pLicenceKey);
        }

        /// <summary>
        /// Call this before reading the results: OutData and ReturnCode keep their defaults (null
        /// and 0) until it succeeds. The return code goes through Convert.ToInt32, so it must be
        /// convertible to an int, or the call throws.
        /// </summary>
        public void LogMeIn()
        {
            try
            {
                this.m_DB_Login_Me.callSP();
                this.m_OutData = this.m_DB_Login_Me.OutData;
                this.m_ReturnCode = Convert.ToInt32(this.m_DB_Login_Me.ReturnCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
