/*
 * Loads one sale return into a BU_SaleReturn: quantity, refund amount, timestamps, the sale and
 * product it refers to, a reason and a memo. select_where fills a fresh instance through the
 * caller's DB_SaleReturn and returns whether a row was found. Each column is named by the ToString
 * of a _DDLDB.TableFields_SaleReturn member.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier AT_SaleReturn 
    /// </summary>
    internal class BU_SaleReturn : BU__Base
    {
        #region Fields
        private int m_Quantity;
        /// <summary>
        /// Copied as stored; nothing here derives the refund from the quantity or from a price.
        /// </summary>
        private decimal m_RefundAmount;
        private DateTime? m_CreatedAt;
        private DateTime? m_ModifiedAt;
        private Guid m_SaleId;
        private string m_Reason;
        private string m_Memo;
        private Guid m_ProductId;
        #endregion

        #region Accesseurs
        public int Quantity
        { 
            get { return m_Quantity; } 
            set { m_Quantity = value; } 
        }
        
        public decimal RefundAmount
        { 
            get { return m_RefundAmount; } 
            set { m_RefundAmount = value; } 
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
        
        public Guid SaleId
        { 
            get { return m_SaleId; } 
            set { m_SaleId = value; } 
        }
        
        public string Reason
        { 
            get { return m_Reason; } 
            set { m_Reason = value; } 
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
        
        #endregion

        #region Constructeur

        public BU_SaleReturn()
        {
            m_DBBase = new DB_SaleReturn();

            m_Quantity = 0;
            m_RefundAmount = 0;
            // Unlike BU_Sale and BU_SaleProduct, a new return has no creation time. It stays null
            // until set or loaded.
            m_CreatedAt = null;
            m_ModifiedAt = null;
            m_SaleId = Guid.Empty;
            m_Reason = "";
            m_Memo = "";
            m_ProductId = Guid.Empty;
        }

        #endregion
        #region Methode(s) publique(s)

        /// <summary>
        /// Returns false with pSaleReturn at constructor defaults when no row exists; conversion
        /// exceptions are rethrown.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_SaleReturn pSaleReturn)
        {
            bool ret = false;
            pSaleReturn = new BU_SaleReturn();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pSaleReturn.Id = new Guid(dr[_DDLDB.TableFields_SaleReturn.Id.ToString()].ToString());
                    // Quantity and RefundAmount throw InvalidCastException on NULL.
                    pSaleReturn.Quantity = Convert.ToInt32(dr[_DDLDB.TableFields_SaleReturn.Quantity.ToString()]);
                    pSaleReturn.RefundAmount = Convert.ToDecimal(dr[_DDLDB.TableFields_SaleReturn.RefundAmount.ToString()]);
                    // Both date columns map NULL to null.
                    pSaleReturn.CreatedAt = dr[_DDLDB.TableFields_SaleReturn.CreatedAt.ToString()] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr[_DDLDB.TableFields_SaleReturn.CreatedAt.ToString()]);
                    pSaleReturn.ModifiedAt = dr[_DDLDB.TableFields_SaleReturn.ModifiedAt.ToString()] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr[_DDLDB.TableFields_SaleReturn.ModifiedAt.ToString()]);
                    // SaleId and ProductId must be non-NULL: an empty string reaches new Guid and
                    // throws FormatException.
                    pSaleReturn.SaleId = new Guid(dr[_DDLDB.TableFields_SaleReturn.SaleId.ToString()].ToString());
                    // The indexer returns DBNull.Value, not null, so ?.ToString() turns a NULL
                    // Reason or Memo into an empty string.
                    pSaleReturn.Reason = dr[_DDLDB.TableFields_SaleReturn.Reason.ToString()]?.ToString();
                    pSaleReturn.Memo = dr[_DDLDB.TableFields_SaleReturn.Memo.ToString()]?.ToString();
                    pSaleReturn.ProductId = new Guid(dr[_DDLDB.TableFields_SaleReturn.ProductId.ToString()].ToString());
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
        /// Passes through the DB_SaleReturn value field name.
        /// </summary>
        public string ValueFieldName()
        {
            return m_DBBase.ValueFieldName;
        }

        #endregion  
    }
}
