/*
 * Loads one sale header into a BU_Sale: number, total, timestamps, accounting flag and date,
 * status, person and memo. select_where queries through the caller's DB_Sale and fills a fresh
 * instance. Each column name comes from the ToString of the matching _DDLDB.TableFields_Sale
 * member, so renaming those members changes the columns read. A false result leaves the out value
 * at constructor defaults.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// BUSINESS: classe métier TR_Sale 
    /// </summary>
    internal class BU_Sale : BU__Base
    {
        #region Fields
        private string m_Number;
        private decimal m_TotalAmount;
        private DateTime? m_CreatedAt;
        /// <summary>
        /// The flag and its date come from separate columns and are copied independently, so the
        /// date can be null whatever the flag holds.
        /// </summary>
        private bool m_IsSentedToAccounting;
        private DateTime? m_DtSentedToAccounting;
        private DateTime? m_ModifiedAt;
        private Guid m_SaleStatusId;
        private Guid m_PersonId;
        private string m_Memo;
        #endregion

        #region Accesseurs

        public string Number
        { 
            get { return m_Number; } 
            set { m_Number = value; } 
        }
        
        public decimal TotalAmount
        { 
            get { return m_TotalAmount; } 
            set { m_TotalAmount = value; } 
        }
        
        public DateTime? CreatedAt
        { 
            get { return m_CreatedAt; } 
            set { m_CreatedAt = value; } 
        }
        
        public bool IsSentedToAccounting
        { 
            get { return m_IsSentedToAccounting; } 
            set { m_IsSentedToAccounting = value; } 
        }
        
        public DateTime? DtSentedToAccounting
        { 
            get { return m_DtSentedToAccounting; } 
            set { m_DtSentedToAccounting = value; } 
        }
        
        public DateTime? ModifiedAt
        { 
            get { return m_ModifiedAt; } 
            set { m_ModifiedAt = value; } 
        }
        
        public Guid SaleStatusId
        { 
            get { return m_SaleStatusId; } 
            set { m_SaleStatusId = value; } 
        }
        
        public Guid PersonId
        { 
            get { return m_PersonId; } 
            set { m_PersonId = value; } 
        }
        
        public string Memo
        { 
            get { return m_Memo; } 
            set { m_Memo = value; } 
        }
        
        #endregion

        #region Constructeur

        public BU_Sale()
        {
            m_DBBase = new DB_Sale();

            m_Number = "";
            m_TotalAmount = 0;
            // A new sale carries its construction time as CreatedAt. select_where replaces it with
            // null when the column is NULL.
            m_CreatedAt = DateTime.Now;
            m_IsSentedToAccounting = false;
            m_DtSentedToAccounting = null;
            m_ModifiedAt = null;
            // A new sale starts with this fixed status id rather than Guid.Empty, so a
            // select_where that finds no row also hands back that id.
            m_SaleStatusId = new Guid("e210e2b9-d68a-43bc-b921-000000000000");
            m_PersonId = Guid.Empty;
            m_Memo = "";
        }

        #endregion

        #region Methode(s) publique(s)

        /// <summary>
        /// Returns false when no row is found; exceptions from the conversions are rethrown.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Sale pSale)
        {
            bool ret = false;
            pSale = new BU_Sale();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    pSale.Id = new Guid(dr[_DDLDB.TableFields_Sale.Id.ToString()].ToString());
                    // The DataRow indexer gives DBNull.Value rather than null for a NULL column,
                    // so ?.ToString() yields an empty string for Number and for Memo.
                    pSale.Number = dr[_DDLDB.TableFields_Sale.Number.ToString()]?.ToString();
                    // Convert.ToDecimal throws InvalidCastException on a NULL TotalAmount, as
                    // Convert.ToBoolean does for IsSentedToAccounting.
                    pSale.TotalAmount = Convert.ToDecimal(dr[_DDLDB.TableFields_Sale.TotalAmount.ToString()]);
                    // The three date columns (CreatedAt, DtSentedToAccounting, ModifiedAt) map
                    // NULL to null.
                    pSale.CreatedAt = dr[_DDLDB.TableFields_Sale.CreatedAt.ToString()] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr[_DDLDB.TableFields_Sale.CreatedAt.ToString()]);
                    pSale.IsSentedToAccounting = Convert.ToBoolean(dr[_DDLDB.TableFields_Sale.IsSentedToAccounting.ToString()]);
                    pSale.DtSentedToAccounting = dr[_DDLDB.TableFields_Sale.DtSentedToAccounting.ToString()] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr[_DDLDB.TableFields_Sale.DtSentedToAccounting.ToString()]);
                    pSale.ModifiedAt = dr[_DDLDB.TableFields_Sale.ModifiedAt.ToString()] == System.DBNull.Value ? null : (DateTime?)Convert.ToDateTime(dr[_DDLDB.TableFields_Sale.ModifiedAt.ToString()]);
                    // SaleStatusId and PersonId have no NULL guard: an empty string reaches new
                    // Guid and raises FormatException.
                    pSale.SaleStatusId = new Guid(dr[_DDLDB.TableFields_Sale.SaleStatusId.ToString()].ToString());
                    pSale.PersonId = new Guid(dr[_DDLDB.TableFields_Sale.PersonId.ToString()].ToString());
                    pSale.Memo = dr[_DDLDB.TableFields_Sale.Memo.ToString()]?.ToString();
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
        /// Passes through the DB_Sale field names.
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
