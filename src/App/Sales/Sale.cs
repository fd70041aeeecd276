/*
 * Represents one sale header and reads it from the single row its gateway returns for a Guid
 * filter. Unlike most classes here, column names come from DatabaseSchema.TableFields_Sale members
 * turned into strings, so the field list in TryLoad follows that schema type. The constructor sets
 * the gateway and defaults, TryLoad builds a separate Sale from the row, and the text methods
 * return the gateway's column lists.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Sale : EntityBase2
    {
        private string _number;

        public string GetNumber() => _number;
        public void SetNumber(string value) => _number = value;

        private decimal _totalAmount;

        public decimal GetTotalAmount() => _totalAmount;
        public void SetTotalAmount(decimal value) => _totalAmount = value;

        private DateTime? _createdAt;

        public DateTime? GetCreatedAt() => _createdAt;
        public void SetCreatedAt(DateTime? value) => _createdAt = value;

        private bool _isSentedToAccounting;

        public bool GetIsSentedToAccounting() => _isSentedToAccounting;
        public void SetIsSentedToAccounting(bool value) => _isSentedToAccounting = value;

        private DateTime? _dtSentedToAccounting;

        public DateTime? GetDtSentedToAccounting() => _dtSentedToAccounting;
        public void SetDtSentedToAccounting(DateTime? value) => _dtSentedToAccounting = value;

        private DateTime? _modifiedAt;

        public DateTime? GetModifiedAt() => _modifiedAt;
        public void SetModifiedAt(DateTime? value) => _modifiedAt = value;

        private Guid _saleStatusId;

        public Guid GetSaleStatusId() => _saleStatusId;
        public void SetSaleStatusId(Guid value) => _saleStatusId = value;

        private Guid _personId;

        public Guid GetPersonId() => _personId;
        public void SetPersonId(Guid value) => _personId = value;

        private string _memo;

        public string GetMemo() => _memo;
        public void SetMemo(string value) => _memo = value;

        public Sale()
        {
            gateway = new SaleCommand();

            _number = StringTable.GetString1();
            _totalAmount = 0;
            _createdAt = DateTime.Now;
            _isSentedToAccounting = false;
            _dtSentedToAccounting = null;
            _modifiedAt = null;
            // The default status is parsed from a StringTable value on every construction,
            // including the empty object TryLoad creates first. That value must therefore be a
            // valid Guid, or every new Sale throws FormatException.
            _saleStatusId = new Guid(StringTable.GetString2155());
            _personId = Guid.Empty;
            _memo = StringTable.GetString1();
        }

        /// <summary>
        /// Returns true only when a row is found. Otherwise objData is the default Sale built at
        /// the start, with its creation time set to the moment of the call.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out Sale objData)
        {
            bool bRetValue = false;
            objData = new Sale();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[DatabaseSchema.TableFields_Sale.Id.ToString()].ToString()));
                    // Null-conditional access guards only a null reference. A DBNull cell still
                    // yields its ToString result, the empty string.
                    objData._number = dr[DatabaseSchema.TableFields_Sale.Number.ToString()]?.ToString();
                    objData._totalAmount = Convert.ToDecimal(dr[DatabaseSchema.TableFields_Sale.TotalAmount.ToString()]);
                    objData._createdAt = (dr[DatabaseSchema.TableFields_Sale.CreatedAt.ToString()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[DatabaseSchema.TableFields_Sale.CreatedAt.ToString()]);
                    // The accounting flag has no DBNull check, so Convert.ToBoolean throws
                    // InvalidCastException if the column is empty. The three dates next to it map
                    // DBNull to null.
                    objData._isSentedToAccounting = Convert.ToBoolean(dr[DatabaseSchema.TableFields_Sale.IsSentedToAccounting.ToString()]);
                    objData._dtSentedToAccounting = (dr[DatabaseSchema.TableFields_Sale.DtSentedToAccounting.ToString()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[DatabaseSchema.TableFields_Sale.DtSentedToAccounting.ToString()]);
                    objData._modifiedAt = (dr[DatabaseSchema.TableFields_Sale.ModifiedAt.ToString()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[DatabaseSchema.TableFields_Sale.ModifiedAt.ToString()]);
                    objData._saleStatusId = new Guid(dr[DatabaseSchema.TableFields_Sale.SaleStatusId.ToString()].ToString());
                    // Status and person ids must be present: DBNull turns into an empty string and
                    // the Guid constructor rejects it with FormatException.
                    objData._personId = new Guid(dr[DatabaseSchema.TableFields_Sale.PersonId.ToString()].ToString());
                    objData._memo = dr[DatabaseSchema.TableFields_Sale.Memo.ToString()]?.ToString();

                    bRetValue = true;
                }
            }
            catch (Exception ke)
            {
                throw ke;
            }

            return bRetValue;
        }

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
