/*
 * Loads one sale status (name, language id and order) into a new BU_SaleStatus through the
 * caller's DB_SaleStatus and reports whether a row was found.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier TR_SaleStatus 
    /// </summary>
    internal class BU_SaleStatus : BU__Base
    {
        #region Fields
        private string m_Name;
        private Guid m_LanguageId;
        private int m_Order;
        #endregion

        #region Accesseurs
        public string Name
        { 
            get { return m_Name; } 
            set { m_Name = value; } 
        }
        
        public Guid LanguageId
        { 
            get { return m_LanguageId; } 
            set { m_LanguageId = value; } 
        }

        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        #endregion

        #region Constructeur

        public BU_SaleStatus()
        {
            m_DBBase = new DB_SaleStatus();

            m_Name = "";
            m_LanguageId = Guid.Empty;
            // Order defaults to 0 here, not -1 as in BU_Rank.
            m_Order = 0;
        }

        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// Success returns from inside the if; ret only carries the false of the no-row case.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_SaleStatus pSaleStatus)
        {
            bool ret = false;
            pSaleStatus = new BU_SaleStatus();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pSaleStatus.Id = new Guid(dr["Id"].ToString());
                    pSaleStatus.Name = dr["Name"].ToString();
                    // LanguageId needs a value: a NULL gives an empty string, and new Guid throws
                    // FormatException. Order is parsed from text and throws FormatException the
                    // same way.
                    pSaleStatus.LanguageId = new Guid(dr["LanguageId"].ToString());
                    pSaleStatus.Order = Convert.ToInt32(dr["Order"].ToString());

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
        /// Passes through the DB_SaleStatus field names.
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
