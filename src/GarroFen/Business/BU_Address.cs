/*
 * Holds one postal address and loads it from the address table through the data object assigned in
 * the constructor. Every text field starts as an empty string, so a fresh object never exposes
 * null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarroFen.Database;
using GarroFen.Resoucres;

namespace GarroFen.Business
{
    class BU_Address : BU__Base
    {
        private string m_Street;
        public string Street { get => m_Street; set => m_Street= value; }

        private string m_Number;
        public string Number { get => m_Number; set => m_Number = value; }

        private string m_Box;
        public string Box{ get => m_Box; set => m_Box = value; }
        
        private string m_PostalCode;
        public string PostalCode{ get => m_PostalCode; set => m_PostalCode = value; }

        private string m_City;
        public string City { get => m_City; set => m_City = value; }

        private string m_Country;
        public string Country { get => m_Country; set => m_Country = value; }

        #region constructors
        public BU_Address() : base()
        {
            m_DBBase = new DB_Address();
            m_Street = "";
            m_Number = "";
            m_Box = "";
            m_PostalCode = "";
            m_City = "";
            m_Country = "";
        }
        #endregion

        #region Database
        /// <summary>
        /// Always hands back a new BU_Address through aAddress, filled only when a row matches;
        /// returns true in that case and false otherwise. Columns are read with ToString, so a NULL
        /// column becomes an empty string. "ID" finds an Id column because DataRow name lookup
        /// falls back to a case-insensitive match. Database errors are rethrown.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Address aAddress)
        {
            bool res = false;
            aAddress = new BU_Address();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue);
                if (dr != null)
                {
                    aAddress.Id = new Guid(dr["ID"].ToString());
                    aAddress.Street = dr["Street"].ToString();
                    aAddress.Number = dr["Number"].ToString();
                    aAddress.Box = dr["Box"].ToString();
                    aAddress.PostalCode = dr["PostalCode"].ToString();
                    aAddress.City = dr["City"].ToString();
                    aAddress.Country = dr["Country"].ToString();
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
        #endregion
    }
}
