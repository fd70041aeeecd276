/*
 * Holds one product record in private fields reached through paired Get/Set methods, and fills a
 * separate instance from a single database row. A caller constructs an instance, whose constructor
 * assigns the gateway and the defaults, then calls TryLoad with a filter and a Guid. TryLoad asks
 * that instance's gateway for a row and copies each column into a new Product returned through the
 * out parameter. GetPrimaryText and GetSecondaryText hand back the gateway's column lists for
 * building queries.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Product : EntityBase2
    {
        private string _code;

        public string GetName() => _code;
        public void SetName(string value) => _code = value;

        private Guid _spendingTypeId;

        public Guid GetCategoryId() => _spendingTypeId;
        public void SetCategoryId(Guid value) => _spendingTypeId = value;

        private Guid _paymentTypeId;

        public Guid GetBrandId() => _paymentTypeId;
        public void SetBrandId(Guid value) => _paymentTypeId = value;

        private decimal _amount;

        public decimal GetPrice() => _amount;
        public void SetPrice(decimal value) => _amount = value;

        private bool _isTaxDeductable;

        public bool GetIsActive() => _isTaxDeductable;
        public void SetIsActive(bool value) => _isTaxDeductable = value;

        private string _invoiceNumber;

        public string GetBarcode() => _invoiceNumber;
        public void SetBarcode(string value) => _invoiceNumber = value;

        private int _profit;

        public int GetStock() => _profit;
        public void SetStock(int value) => _profit = value;

        private string _memo;

        public string GetUnit() => _memo;
        public void SetUnit(string value) => _memo = value;

        private bool _isActive;

        public bool GetIsTaxable() => _isActive;
        public void SetIsTaxable(bool value) => _isActive = value;

        private DateTime? _createdAt;

        public DateTime? GetExpiresAt() => _createdAt;
        public void SetExpiresAt(DateTime? value) => _createdAt = value;

        private bool _isTestmode;

        public bool GetIsFeatured() => _isTestmode;
        public void SetIsFeatured(bool value) => _isTestmode = value;

        private Guid _recurrencePaymentId;

        public Guid GetSupplierId() => _recurrencePaymentId;
        public void SetSupplierId(Guid value) => _recurrencePaymentId = value;

        /// <summary>
        /// Sets the gateway before any loading can happen and gives every field a defined start:
        /// strings from StringTable or empty, Guids as Guid.Empty, numbers 0, flags false and the
        /// nullable date null. TryLoad returns these defaults when no row matches.
        /// </summary>
        public Product()
        {
            gateway = new ProductMapping();

            _code = string.Empty;
            _spendingTypeId = System.Guid.Empty;
            _paymentTypeId = System.Guid.Empty;
            _amount = 0;
            _isTaxDeductable = false;
            _invoiceNumber = StringTable.GetString1();
            _profit = 0;
            _memo = StringTable.GetString198();
            _isActive = false;
            _createdAt = null;
            _isTestmode = false;
            _recurrencePaymentId = System.Guid.Empty;
        }

        /// <summary>
        /// Leaves this instance untouched and always assigns objData a new Product, so on false the
        /// caller still receives a default-constructed record rather than null. Returns true only
        /// when the gateway yields a row, and any conversion failure is rethrown to the caller.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out Product objData)
        {
            bool bRetValue = false;
            objData = new Product();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[StringTable.LookupString926()].ToString()));
                    objData._code = dr[StringTable.GetText923()].ToString();
                    // Guid columns read this way need a parsable value. A DBNull becomes the empty
                    // string and new Guid then throws FormatException, unlike the last column,
                    // which falls back to Guid.Empty.
                    objData._spendingTypeId = new Guid(dr[StringTable.GetString2143()].ToString());
                    objData._paymentTypeId = new Guid(dr[StringTable.GetString2144()].ToString());
                    // Convert.ToDecimal, ToBoolean and ToInt32 throw InvalidCastException on
                    // DBNull, so these columns must be non-null in the row.
                    objData._amount = Convert.ToDecimal(dr[StringTable.GetString2145()]);
                    objData._isTaxDeductable = Convert.ToBoolean(dr[StringTable.GetString2146()]);
                    objData._invoiceNumber = dr[StringTable.GetString416()].ToString();
                    objData._profit = Convert.ToInt32(dr[StringTable.GetString2147()]);
                    objData._memo = dr[StringTable.GetString2148()].ToString();
                    objData._isActive = Convert.ToBoolean(dr[StringTable.GetString2149()]);
                    // The date column alone is checked for DBNull and maps it to null. For
                    // example, a row with no value leaves GetExpiresAt() returning null rather
                    // than throwing.
                    objData._createdAt = (dr[StringTable.GetString2150()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[StringTable.GetString2150()]);
                    objData._isTestmode = Convert.ToBoolean(dr[StringTable.GetString2151()]);
                    objData._recurrencePaymentId = dr[StringTable.GetString2152()] != DBNull.Value ? new Guid(dr[StringTable.GetString2152()].ToString()) : System.Guid.Empty;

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
        /// Reads nothing from this record's fields, only from the gateway, so it can be called on a
        /// freshly constructed instance.
        /// </summary>
        public string GetPrimaryText()
        {
            return gateway.OrderColumn();
        }

        public string GetSecondaryText()
        {
            return gateway.NameColumn();
        }
    }
}
