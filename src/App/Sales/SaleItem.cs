/*
 * Holds one line of a sale: quantity, unit price, discount, timestamps, memo and four Guid links,
 * among them the sale it belongs to. The constructor assigns the gateway and defaults. TryLoad
 * pulls one row through that gateway and fills a new SaleItem for the caller, and GetSecondaryText
 * returns the gateway's column list.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class SaleItem : EntityBase2
    {
        private int _quantity;

        public int GetQuantity() => _quantity;
        public void SetQuantity(int value) => _quantity = value;

        private decimal _actualSalePrice;

        public decimal GetUnitPrice() => _actualSalePrice;
        public void SetUnitPrice(decimal value) => _actualSalePrice = value;

        private decimal _itemDiscountAmount;

        public decimal GetDiscount() => _itemDiscountAmount;
        public void SetDiscount(decimal value) => _itemDiscountAmount = value;

        private DateTime? _createdAt;

        public DateTime? GetCreatedAt() => _createdAt;
        public void SetCreatedAt(DateTime? value) => _createdAt = value;

        private DateTime? _modifiedAt;

        public DateTime? GetModifiedAt() => _modifiedAt;
        public void SetModifiedAt(DateTime? value) => _modifiedAt = value;

        private string _memo;

        public string GetMemo() => _memo;
        public void SetMemo(string value) => _memo = value;

        private Guid _productId;

        public Guid GetProductId() => _productId;
        public void SetProductId(Guid value) => _productId = value;

        private Guid _saleId;

        public Guid GetSaleId() => _saleId;
        public void SetSaleId(Guid value) => _saleId = value;

        private Guid _saleItemStatusId;

        public Guid GetStockLocationId() => _saleItemStatusId;
        public void SetStockLocationId(Guid value) => _saleItemStatusId = value;

        private Guid _vatId;

        public Guid GetUnitId() => _vatId;
        public void SetUnitId(Guid value) => _vatId = value;

        public SaleItem()
        {
            gateway = new SaleProductCommand();

            _quantity = 0;
            _actualSalePrice = 0;
            _itemDiscountAmount = 0;
            // A new line gets the local time as its creation stamp, while the modified stamp stays
            // null until set or loaded.
            _createdAt = DateTime.Now;
            _modifiedAt = null;
            _memo = StringTable.GetString1();
            _productId = Guid.Empty;
            _saleId = Guid.Empty;
            _saleItemStatusId = Guid.Empty;
            _vatId = Guid.Empty;
        }

        /// <summary>
        /// The returned object is always new, and the calling instance only supplies its gateway.
        /// On false it holds the defaults, including a creation time equal to the moment of the
        /// call.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out SaleItem objData)
        {
            bool bRetValue = false;
            objData = new SaleItem();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[StringTable.LookupString926()].ToString()));
                    objData._quantity = Convert.ToInt32(dr[StringTable.GetString2147()]);
                    // Price and discount are read as decimal with no null handling, so DBNull in
                    // either throws InvalidCastException. The quantity above behaves the same way.
                    objData._actualSalePrice = Convert.ToDecimal(dr[StringTable.GetString2156()]);
                    objData._itemDiscountAmount = Convert.ToDecimal(dr[StringTable.GetString2157()]);
                    // Only the two dates tolerate DBNull, mapping it to null.
                    objData._createdAt = (dr[StringTable.GetString2150()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[StringTable.GetString2150()]);
                    objData._modifiedAt = (dr[StringTable.GetString2158()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[StringTable.GetString2158()]);
                    objData._memo = dr[StringTable.GetString416()].ToString();
                    // All four Guid links are required. An empty or malformed value throws
                    // FormatException, which the catch rethrows to the caller.
                    objData._productId = new Guid(dr[StringTable.GetString2159()].ToString());
                    objData._saleId = new Guid(dr[StringTable.GetString2160()].ToString());
                    objData._saleItemStatusId = new Guid(dr[StringTable.GetString2161()].ToString());
                    objData._vatId = new Guid(dr[StringTable.GetString2162()].ToString());

                    bRetValue = true;
                }
            }
            catch (Exception ke)
            {
                throw ke;
            }

            return bRetValue;
        }

        /// <summary>
        /// Only the name column list is offered for this class. It depends on the gateway alone,
        /// not on loaded values.
        /// </summary>
        public string GetSecondaryText()
        {
            return gateway.NameColumn();
        }
    }
}
