/*
 * Holds one returned item against a sale, with quantity, refund amount, reason, memo, timestamps
 * and the sale and product Guids. Column names come from DatabaseSchema.TableFields_SaleReturn
 * members as strings. Construction sets the gateway and defaults, TryLoad copies one gateway row
 * into a new SaleReturn, and GetSecondaryText exposes the gateway's name column list.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class SaleReturn : EntityBase2
    {
        private int _quantity;

        public int GetQuantity() => _quantity;
        public void SetQuantity(int value) => _quantity = value;

        private decimal _refundAmount;

        public decimal GetRefundAmount() => _refundAmount;
        public void SetRefundAmount(decimal value) => _refundAmount = value;

        private DateTime? _createdAt;

        public DateTime? GetCreatedAt() => _createdAt;
        public void SetCreatedAt(DateTime? value) => _createdAt = value;

        private DateTime? _modifiedAt;

        public DateTime? GetModifiedAt() => _modifiedAt;
        public void SetModifiedAt(DateTime? value) => _modifiedAt = value;

        private Guid _saleId;

        public Guid GetSaleId() => _saleId;
        public void SetSaleId(Guid value) => _saleId = value;

        private string _reason;

        public string GetReason() => _reason;
        public void SetReason(string value) => _reason = value;

        private string _memo;

        public string GetMemo() => _memo;
        public void SetMemo(string value) => _memo = value;

        private Guid _productId;

        public Guid GetProductId() => _productId;
        public void SetProductId(Guid value) => _productId = value;

        public SaleReturn()
        {
            gateway = new SaleReturnCommand();

            _quantity = 0;
            _refundAmount = 0;
            // Both timestamps start null here, so an unloaded return carries no creation time.
            _createdAt = null;
            _modifiedAt = null;
            _saleId = Guid.Empty;
            _reason = StringTable.GetString1();
            _memo = StringTable.GetString1();
            _productId = Guid.Empty;
        }

        /// <summary>
        /// Returns true and a filled record only when the gateway finds a row. Otherwise it returns
        /// false and a new default SaleReturn, never null.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out SaleReturn objData)
        {
            bool bRetValue = false;
            objData = new SaleReturn();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[DatabaseSchema.TableFields_SaleReturn.Id.ToString()].ToString()));
                    // Quantity and refund amount must be non-null, because Convert throws
                    // InvalidCastException on DBNull and the catch rethrows it.
                    objData._quantity = Convert.ToInt32(dr[DatabaseSchema.TableFields_SaleReturn.Quantity.ToString()]);
                    objData._refundAmount = Convert.ToDecimal(dr[DatabaseSchema.TableFields_SaleReturn.RefundAmount.ToString()]);
                    objData._createdAt = (dr[DatabaseSchema.TableFields_SaleReturn.CreatedAt.ToString()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[DatabaseSchema.TableFields_SaleReturn.CreatedAt.ToString()]);
                    objData._modifiedAt = (dr[DatabaseSchema.TableFields_SaleReturn.ModifiedAt.ToString()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[DatabaseSchema.TableFields_SaleReturn.ModifiedAt.ToString()]);
                    // Sale and product ids must be present. DBNull in either becomes an empty
                    // string, and new Guid throws FormatException.
                    objData._saleId = new Guid(dr[DatabaseSchema.TableFields_SaleReturn.SaleId.ToString()].ToString());
                    // Reason and memo tolerate DBNull, which converts to an empty string. For
                    // example, a return with no reason yields GetReason() == string.Empty rather
                    // than null.
                    objData._reason = dr[DatabaseSchema.TableFields_SaleReturn.Reason.ToString()]?.ToString();
                    objData._memo = dr[DatabaseSchema.TableFields_SaleReturn.Memo.ToString()]?.ToString();
                    objData._productId = new Guid(dr[DatabaseSchema.TableFields_SaleReturn.ProductId.ToString()].ToString());

                    bRetValue = true;
                }
            }
            catch (Exception ke)
            {
                throw ke;
            }

            return bRetValue;
        }

        public string GetSecondaryText()
        {
            return gateway.NameColumn();
        }
    }
}
