/*
 * Loads one product type record into a BU_ProductType. select_where fills a fresh instance through
 * the caller's DB_ProductType and returns whether a row came back.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier AT_ProductType 
    /// </summary>
    internal class BU_ProductType : BU__Base
    {
	    #region Fields

        private string m_Name;
        private int m_Order;
        private bool m_IsTemporal;
        private bool m_IsDefault;
        private string m_Memo;
        /// <summary>
        /// Not nullable, unlike CreatedAt in the other business objects. A new object therefore
        /// carries its construction time, and a loaded one needs a non-NULL column.
        /// </summary>
        private DateTime m_CreatedAt;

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
        
        public bool IsTemporal
        { 
            get { return m_IsTemporal; } 
            set { m_IsTemporal = value; } 
        }
        
        public bool IsDefault
        { 
            get { return m_IsDefault; } 
            set { m_IsDefault = value; } 
        }
        
        public string Memo
        { 
            get { return m_Memo; } 
            set { m_Memo = value; } 
        }
        
        public DateTime CreatedAt
        { 
            get { return m_CreatedAt; } 
            set { m_CreatedAt = value; } 
        }
        
        #endregion

        #region Constructeur

        public BU_ProductType()
        {
            m_DBBase = new DB_ProductType();

            m_Name = String.Empty;
            // Order starts at -1 and CreatedAt at the moment of construction; select_where
            // overwrites both from the row.
            m_Order = -1;
            m_IsTemporal = false;
            m_IsDefault = false;
            m_Memo = String.Empty;
            m_CreatedAt = DateTime.Now;
        }

        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// Returns false with pProductType at constructor defaults when no row exists. Its
        /// CreatedAt is then the time the instance was built, not a stored value.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_ProductType pProductType)
        {
            bool ret = false;
            pProductType = new BU_ProductType();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pProductType.Id = new Guid(dr["Id"].ToString());
                    pProductType.Name = dr["Name"].ToString();
                    pProductType.Order = Convert.ToInt32(dr["Order"]);
                    // IsTemporal and IsDefault use Convert.ToBoolean, which throws
                    // InvalidCastException on NULL, as Convert.ToInt32 does for Order.
                    pProductType.IsTemporal = Convert.ToBoolean(dr["IsTemporal"]);
                    pProductType.IsDefault = Convert.ToBoolean(dr["IsDefault"]);
                    // Memo is the one text column mapped explicitly: NULL becomes String.Empty.
                    pProductType.Memo = dr["Memo"] == System.DBNull.Value ? String.Empty : dr["Memo"].ToString();
                    // CreatedAt has no NULL guard, so a NULL there throws InvalidCastException,
                    // which is rethrown.
                    pProductType.CreatedAt = Convert.ToDateTime(dr["CreatedAt"]);

                    ret = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;

        }

        /// <summary>
        /// Passes through the DB_ProductType field names.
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
