/*
 * Loads one sale line into a BU_SaleProduct: quantity, selling price and VAT percent, timestamps,
 * memo, and the ids of the product, sale, insurance and subscription it points to. select_where
 * fills a fresh instance through the caller's DB_SaleProduct and returns whether a row was found.
 * Only ValueFieldName is passed through from the data object.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier TR_SaleProduct 
    /// </summary>
    internal class BU_SaleProduct : BU__Base
    {
        #region Fields

        private int m_Quantity;
        /// <summary>
        /// Price and VAT percent are copied as stored, with no total or tax computed here. A price
        /// of 10 and a rate of 20 are held as 10 and 20.
        /// </summary>
        private decimal m_SellingPrice;
        private decimal m_SellingVatPercent;
        private DateTime? m_CreatedAt;
        private DateTime? m_ModifiedAt;
        private string m_Memo;
        private Guid m_ProductId;
        private Guid m_SaleId;
        /// <summary>
        /// InsuranceId and SubscriptionId default to Guid.Empty. Like ProductDurationId in
        /// BU_Product, select_where reads a NULL in them as Guid.Empty.
        /// </summary>
        private Guid m_InsuranceId;
        private Guid m_SubscriptionId;

        #endregion

        #region Accesseurs

        public int Quantity
        { 
            get { return m_Quantity; } 
            set { m_Quantity = value; } 
        }
        
        public decimal SellingPrice
        { 
            get { return m_SellingPrice; } 
            set { m_SellingPrice = value; } 
        }

        public decimal SellingVatPercent
        { 
            get { return m_SellingVatPercent; } 
            set { m_SellingVatPercent = value; } 
        }

        public DateTime? CreatedAt
        { 
            get { return m_CreatedAt; } 
            set { m_CreatedAt = value; } 
        }
        
        public DateTime? ModifiedAt
        { 
            get { return m_ModifiedAt; } 
            set { m_ModifiedAt = value; } 
        }
        
        public string Memo
        { 
            get { return m_Memo; } 
            set { m_Memo = value; } 
        }
        
        public Guid ProductId
        { 
            get { return m_ProductId; } 
            set { m_ProductId = value; } 
        }
        
        public Guid SaleId
        { 
            get { return m_SaleId; } 
            set { m_SaleId = value; } 
        }
        public Guid InsuranceId
        {
            get { return m_InsuranceId; }
            set { m_InsuranceId = value; }
        }

        public Guid SubscriptionId
        {
            get { return m_SubscriptionId; }
            set { m_SubscriptionId = value; }
        }
        #endregion

        #region Constructeur

        public BU_SaleProduct()
        {
            m_DBBase = new DB_SaleProduct();

            m_Quantity =  0;
            m_SellingPrice =  0;
            m_SellingVatPercent =  0;
            // A new line is stamped with its construction time; select_where replaces it with the
            // stored value or with null.
            m_CreatedAt =  DateTime.Now;
            m_ModifiedAt =  null;
            m_Memo = "";
            m_ProductId =  Guid.Empty;
            m_SaleId =  Guid.Empty;
            // Set through the properties, which store into the same fields as a direct assignment.
            InsuranceId = Guid.Empty;
            SubscriptionId = Guid.Empty;
        }
        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// False means no row was found, and pSaleProduct keeps the constructor defaults: zero
        /// quantity and prices, and Guid.Empty ids.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_SaleProduct pSaleProduct)
        {
            bool ret = false;
            pSaleProduct = new BU_SaleProduct();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pSaleProduct.Id = new Guid(dr["Id"].ToString());
                    // Quantity, SellingPrice and SellingVatPercent throw InvalidCastException on
                    // NULL.
                    pSaleProduct.Quantity = Convert.ToInt32(dr["Quantity"]);
                    pSaleProduct.SellingPrice = Convert.ToDecimal(dr["SellingPrice"]);
                    pSaleProduct.SellingVatPercent = Convert.ToDecimal(dr["SellingVatPercent"]);
                    pSaleProduct.CreatedAt = dr["CreatedAt"] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr["CreatedAt"]);
                    pSaleProduct.ModifiedAt = dr["ModifiedAt"] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr["ModifiedAt"]);
                    // Memo is taken as text, so NULL becomes an empty string.
                    pSaleProduct.Memo = dr["Memo"].ToString();
                    // ProductId and SaleId need a value: a NULL becomes an empty string, and new
                    // Guid throws FormatException, which is rethrown below.
                    pSaleProduct.ProductId = new Guid(dr["ProductId"].ToString());
                    pSaleProduct.SaleId = new Guid(dr["SaleId"].ToString());
                    pSaleProduct.InsuranceId = dr["InsuranceId"] == System.DBNull.Value ? Guid.Empty : new Guid(dr["InsuranceId"].ToString());
                    pSaleProduct.SubscriptionId = dr["SubscriptionId"] == System.DBNull.Value ? Guid.Empty : new Guid(dr["SubscriptionId"].ToString());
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
        /// Passes through the DB_SaleProduct value field name.
        /// </summary>
        public string ValueFieldName()
        {
            return m_DBBase.ValueFieldName;
        }

        #endregion  
    }
}
