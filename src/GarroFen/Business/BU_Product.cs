/*
 * Maps one product record into a BU_Product. The constructor pairs each instance with a DB_Product
 * and fills neutral defaults. select_where asks the caller's data object for one row by a field
 * name and Guid, then copies each column into a fresh BU_Product handed back through the out
 * parameter. The instance that runs the query is never filled itself, so callers read the result
 * only from the out value. DisplayFieldName and ValueFieldName pass through the data object's
 * field names.
 */
using System;
using System.Data;
using GarroFen.Business;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier AT_Product 
    /// </summary>
    internal class BU_Product : BU__Base
    {
	    #region Fields

        private string m_Name;
        private Guid m_ProductTypeId;
        private Guid m_VatCodeId;
        private decimal m_PriceExcludVat;
        private bool m_IsDefault;
        private string m_Memo;
        private int m_Quantity;
        /// <summary>
        /// Held as text rather than a number: the constructor sets "0" and select_where copies the
        /// column's string form unchanged.
        /// </summary>
        private string m_MaxQuantityPerSale;
        private bool m_IsUnlimitedStock; 
        private DateTime? m_CreatedAt;
        private bool m_isArchived;
        /// <summary>
        /// Guid.Empty stands for no duration here, both in the constructor and in select_where when
        /// the column is NULL.
        /// </summary>
        private Guid m_ProductDurationId;

        #endregion

        #region Accesseurs

        public string Name
        { 
            get { return m_Name; } 
            set { m_Name = value; } 
        }
        
        public Guid ProductTypeId
        { 
            get { return m_ProductTypeId; } 
            set { m_ProductTypeId = value; } 
        }
        
        public Guid VatCodeId
        { 
            get { return m_VatCodeId; } 
            set { m_VatCodeId = value; } 
        }
        
        public decimal PriceExcludVat
        { 
            get { return m_PriceExcludVat; } 
            set { m_PriceExcludVat = value; } 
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
        
        public int Quantity
        { 
            get { return m_Quantity; } 
            set { m_Quantity = value; } 
        }
        
        public string MaxQuantityPerSale
        { 
            get { return m_MaxQuantityPerSale; } 
            set { m_MaxQuantityPerSale = value; } 
        }
        
        public bool IsUnlimitedStock
        { 
            get { return m_IsUnlimitedStock; } 
            set { m_IsUnlimitedStock = value; } 
        }
        
        public DateTime? CreatedAt
        { 
            get { return m_CreatedAt; } 
            set { m_CreatedAt = value; } 
        }
        public bool IsArchived 
        {
			get { return m_isArchived; }
			set { m_isArchived = value; }
		}
		public Guid ProductDurationId
        { 
            get { return m_ProductDurationId; } 
            set { m_ProductDurationId = value; } 
        }
        
        #endregion

        #region Constructeur

        public BU_Product()
        {
            // Every instance builds its own DB_Product, including the fresh one created inside
            // select_where. The query itself always runs through the calling instance's object.
            m_DBBase = new DB_Product();

            m_Name = String.Empty;
            m_ProductTypeId = Guid.Empty;
            m_VatCodeId = Guid.Empty;
            m_PriceExcludVat = 0;
            m_IsDefault = false;
            m_Memo = "";
            m_Quantity = 0;
            m_MaxQuantityPerSale = "0";
            m_IsUnlimitedStock = false;
            m_CreatedAt = null;
            m_isArchived = false;
            m_ProductDurationId = Guid.Empty;
        }

        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// Returns false when select_where_dr yields no row, leaving pProduct with the constructor
        /// defaults: empty name, zero price and quantity, and Guid.Empty ids.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Product pProduct)
        {
            bool ret = false;
            pProduct = new BU_Product();
            try
            {
                // aFieldName and aValue are handed straight on with an empty third argument, and
                // no check is made here that the field exists.
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pProduct.Id = new Guid(dr["Id"].ToString());
                    pProduct.Name = dr["Name"].ToString();
                    // A NULL in ProductTypeId or VatCodeId becomes an empty string through
                    // ToString, and new Guid then throws FormatException, which reaches the
                    // caller.
                    pProduct.ProductTypeId = new Guid(dr["ProductTypeId"].ToString());
                    pProduct.VatCodeId = new Guid(dr["VatCodeId"].ToString());
                    pProduct.PriceExcludVat = Convert.ToDecimal(dr["PriceExcludVat"]);
                    // Convert.ToBoolean throws InvalidCastException on NULL. The same holds for
                    // IsUnlimitedStock and IsArchived, for Quantity through Convert.ToInt32 and
                    // for PriceExcludVat through Convert.ToDecimal.
                    pProduct.IsDefault = Convert.ToBoolean(dr["IsDefault"]);
                    pProduct.Memo = dr["Memo"].ToString();
                    pProduct.Quantity = Convert.ToInt32(dr["Quantity"]);
                    pProduct.MaxQuantityPerSale = dr["MaxQuantityPerSale"].ToString();
                    pProduct.IsUnlimitedStock = Convert.ToBoolean(dr["IsUnlimitedStock"]);
                    // CreatedAt and ProductDurationId are the only columns here that tolerate
                    // NULL, becoming null and Guid.Empty respectively.
                    pProduct.CreatedAt = dr["CreatedAt"] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr["CreatedAt"]);
                    pProduct.IsArchived = Convert.ToBoolean(dr["IsArchived"]);
                    pProduct.ProductDurationId = dr["ProductDurationId"] != System.DBNull.Value ? new Guid(dr["ProductDurationId"].ToString()) : Guid.Empty;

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
        /// Passes through the DB_Product names, so callers can get them without reaching m_DBBase.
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
