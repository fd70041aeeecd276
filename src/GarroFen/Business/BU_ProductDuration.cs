/*
 * Loads one product duration record into a BU_ProductDuration: a name, a numeric DurationValue, a
 * DurationUnit text, an Order and a creation time. select_where runs the query through the
 * caller's DB_ProductDuration and fills a new instance returned through the out parameter. It
 * reports whether a row was found.
 */
using System;
using System.Data;
using GarroFen.Business;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier AT_ProductDuration 
    /// </summary>
    internal class BU_ProductDuration : BU__Base
    {
	    #region Fields

        private string m_Name;
        
        private int m_DurationValue;
        private string m_DurationUnit;
        private int m_Order;
        private DateTime? m_CreatedAt;
        
        #endregion

        #region Accesseurs

        public string Name
        { 
            get { return m_Name; } 
            set { m_Name = value; } 
        }

        public int DurationValue
        { 
            get { return m_DurationValue; } 
            set { m_DurationValue = value; } 
        }

        public string DurationUnit
        {
            get { return m_DurationUnit; }
            set { m_DurationUnit = value; }
        }

        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }
        
        public DateTime? CreatedAt
        { 
            get { return m_CreatedAt; } 
            set { m_CreatedAt = value; } 
        }
        
        #endregion

        #region Constructeur

        public BU_ProductDuration()
        {
            m_DBBase = new DB_ProductDuration();

            m_Name = "";
            m_DurationValue = 0;
            m_DurationUnit = "";
            // Order starts at -1 and keeps that value on any object not loaded from a row; a
            // loaded row replaces it.
            m_Order = -1;
            m_CreatedAt = null;
        }

        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// On no row it returns false, and pProductDuration keeps the constructor defaults: empty
        /// texts, DurationValue 0, Order -1 and a null CreatedAt.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_ProductDuration pProductDuration)
        {
            bool ret = false;
            pProductDuration = new BU_ProductDuration();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pProductDuration.Id = new Guid(dr["Id"].ToString());
                    pProductDuration.Name = dr["Name"].ToString();
                    // DurationValue and Order go through Convert.ToInt32, which throws
                    // InvalidCastException on NULL. DurationUnit is taken as text, so a NULL
                    // becomes an empty string.
                    pProductDuration.DurationValue = Convert.ToInt32(dr["DurationValue"]);
                    pProductDuration.DurationUnit = dr["DurationUnit"].ToString();
                    pProductDuration.Order = Convert.ToInt32(dr["Order"]);
                    // Only CreatedAt maps NULL to null. Any exception raised while copying is
                    // rethrown to the caller.
                    pProductDuration.CreatedAt = dr["CreatedAt"] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr["CreatedAt"]);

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
        /// Passes through the field names held by the DB_ProductDuration object.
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
