/*
 * Holds a single LastNumber counter read from its record by either a Guid or a string key. Both
 * select_where overloads fill a new BU_SaleNumber through the caller's DB_SaleNumber and return
 * whether a row was found.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier AT_SaleNumber 
    /// </summary>
    internal class BU_SaleNumber : BU__Base
    {
	    #region Fields
        private int m_LastNumber;
        #endregion

        #region Accesseurs
        public int LastNumber
        {
            get { return m_LastNumber; }
            set { m_LastNumber = value; }
        }

        #endregion

        #region Constructeur

        public BU_SaleNumber()
        {
            m_DBBase = new DB_SaleNumber();
            // LastNumber is 0 whenever the out value comes back from a lookup that found no row.
            m_LastNumber = 0;
        }
        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// Success returns from inside the if; otherwise ret stays false and is returned.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_SaleNumber pSaleNumber)
        {
            bool ret = false;
            pSaleNumber = new BU_SaleNumber();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pSaleNumber.Id = new Guid(dr["Id"].ToString());
                    // A NULL LastNumber throws InvalidCastException, which is rethrown to the
                    // caller.
                    pSaleNumber.LastNumber = Convert.ToInt32(dr["LastNumber"]);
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
        /// Uses the same mapping as the Guid overload. Only the key differs: the string aValue is
        /// passed to select_where_dr in place of a Guid.
        /// </summary>
        public bool select_where(string aFieldName, String aValue, out BU_SaleNumber pSaleNumber)
        {
            bool ret = false;
            pSaleNumber = new BU_SaleNumber();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pSaleNumber.Id = new Guid(dr["Id"].ToString());
                    // A NULL Id or LastNumber throws here as in the Guid overload.
                    pSaleNumber.LastNumber = Convert.ToInt32(dr["LastNumber"]);

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        
        public string getLastNumber()
        {   
           return (m_DBBase as DB_SaleNumber).getLastNumber().ToString();
        }
        #endregion
    }
}
