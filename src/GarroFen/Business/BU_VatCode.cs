/*
 * Holds one VAT code (name, percentage, sort order) backed by DB_VatCode. It loads a code by a
 * single-field match and reports the column names the data layer uses for display and value.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    internal class BU_VatCode : BU__Base
    {
        private string m_Name;
        private decimal m_Percent;
        private int m_Order;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public decimal Percent
        {
            get { return m_Percent; }
            set { m_Percent = value; }
        }

        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        public BU_VatCode()
        {
            m_DBBase =  new DB_VatCode() ;

            m_Name = string.Empty;
            m_Percent = new decimal();
            // Order starts at -1 and Percent at zero until select_where fills them.
            m_Order = -1;
        }

        /// <summary>
        /// Sets vOK and falls through instead of returning early, with the same outcome as the
        /// other loaders: true with a filled pVatCode when a row matches, otherwise false and a
        /// blank object with a fresh Id.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_VatCode pVatCode)
        {
            bool vOK = false;
            pVatCode = new BU_VatCode();

            try
            {
                DataRow vDataRow = m_DBBase.select_where_dr(aFieldName, aValue);

                if (vDataRow != null)
                {
                    pVatCode.Id = new Guid(vDataRow["Id"].ToString());
                    pVatCode.Name = vDataRow["Name"].ToString();
                    // Percent and Order are converted straight from the column objects, so a
                    // DBNull there throws.
                    pVatCode.Percent = Convert.ToDecimal(vDataRow["Percent"]);
                    pVatCode.Order = Convert.ToInt32(vDataRow["Order"]);

                    vOK = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return vOK;
        }

        /// <summary>
        /// Both name methods only forward DB_VatCode's DisplayFieldName and ValueFieldName.
        /// </summary>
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
