/*
 * Loads one sex record (name, language id and order) into a new BU_Sex through the caller's DB_Sex
 * and reports whether a row was found.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier TR_Sex 
    /// </summary>
    internal class BU_Sex : BU__Base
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

        public BU_Sex()
        {
            m_DBBase = new DB_Sex();

            m_Name = "";
            m_LanguageId = Guid.Empty;
            // Order defaults to 0 and LanguageId to Guid.Empty when no row is loaded.
            m_Order = 0;
        }

        #endregion
        #region Methode(s) publique(s)

        /// <summary>
        /// Success returns from inside the if; ret only carries the false of the no-row case.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Sex pSex)
        {
            bool ret = false;
            pSex = new BU_Sex();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pSex.Id = new Guid(dr["Id"].ToString());
                    pSex.Name = dr["Name"].ToString();
                    // LanguageId needs a value: a NULL gives an empty string, and new Guid throws
                    // FormatException. Order is parsed from text and throws FormatException on
                    // NULL.
                    pSex.LanguageId = new Guid(dr["LanguageId"].ToString());
                    pSex.Order = Convert.ToInt32(dr["Order"].ToString());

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
        /// Passes through the DB_Sex field names.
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
