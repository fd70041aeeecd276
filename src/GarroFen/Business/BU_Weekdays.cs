/*
 * Holds one weekday row (name and sort order) backed by DB_Weekdays, loads it by a single-field
 * match, and forwards the data layer's display and value column names.
 */
using GarroFen.Database;
using System;
using System.Data;

namespace GarroFen.Business
{
    internal class BU_Weekdays : BU__Base
    {
        private string m_DayName;
        private int m_Order;

        public string DayName
        {
            get { return m_DayName; }
            set { m_DayName = value; }
        }

        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        public BU_Weekdays()
        {
            m_DBBase =  new DB_Weekdays() ;

            m_DayName = "";
            m_Order = 0;
        }

        /// <summary>
        /// Returns true with pWeekdays filled when a row matches; otherwise returns false, and
        /// pWeekdays is a blank object with an empty DayName, Order 0 and a fresh random Id.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Weekdays pWeekdays)
        {
            bool vOK = false;
            pWeekdays = new BU_Weekdays();

            try
            {
                DataRow vDataRow = m_DBBase.select_where_dr(aFieldName, aValue);

                if (vDataRow != null)
                {
                    pWeekdays.Id = new Guid(vDataRow["Id"].ToString());
                    pWeekdays.DayName = vDataRow["DayName"].ToString();
                    // Order is read through ToString and Convert.ToInt32, so an empty or
                    // non-numeric value throws.
                    pWeekdays.Order = Convert.ToInt32(vDataRow["Order"].ToString());
                    
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return vOK;
        }

        public string DisplayFieldName()
        {
            return m_DBBase.DisplayFieldName;
        }

        public string ValueFieldName()
        {
            return m_DBBase.ValueFieldName;
        }
    }
}
