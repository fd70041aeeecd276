/*
 * Loads one rank record (name, order and memo) into a new BU_Rank through the caller's DB_Rank and
 * reports whether a row was found.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier AT_Rank 
    /// </summary>
    internal class BU_Rank : BU__Base
    {
        #region Fields

        private string m_Name;
        private int m_Order;
        private string m_Memo;

        #endregion

        #region Accesseurs

        public string Name
        { 
            get { return m_Name; } 
            set { m_Name = value; } 
        }
        
        public int Order
        { 
            get { return m_Order; } 
            set { m_Order = value; } 
        }
        
        public string Memo
        { 
            get { return m_Memo; } 
            set { m_Memo = value; } 
        }
        
        #endregion

        #region Constructeur

        public BU_Rank()
        {
            m_DBBase = new DB_Rank();

            m_Name = "";
            // Order defaults to -1 and stays so when select_where finds no row.
            m_Order = -1;
            m_Memo = "";
        }

        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// Success leaves through the early return inside the if. ret therefore stays false, and
        /// the final return only serves the no-row case.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Rank pRank)
        {
            bool ret = false;
            pRank = new BU_Rank();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pRank.Id = new Guid(dr["Id"].ToString());
                    pRank.Name = dr["Name"].ToString();
                    // Order is parsed from its text form: a stored 3 reads back as 3. A NULL gives
                    // an empty string, and Convert.ToInt32 throws FormatException.
                    pRank.Order = Convert.ToInt32(dr["Order"].ToString());
                    // Memo is taken as text, so a NULL becomes an empty string.
                    pRank.Memo = dr["Memo"].ToString();

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;

        }

        /// <summary>
        /// Passes through the DB_Rank field names.
        /// </summary>
        public string DisplayFieldName()
        {
            return m_DBBase.DisplayFieldName;
        }

        public string ValueFieldName()
        {
            return m_DBBase.ValueFieldName;
        }

        #endregion       
    }
}
