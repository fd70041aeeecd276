/*
 * Holds one category record and loads a fresh copy from a database row through its gateway's
 * Guid-filtered lookup. The constructor fixes the gateway and defaults, TryLoad builds and fills a
 * new Category returned through its out parameter, and the two text methods return the gateway's
 * column lists.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Category : EntityBase2
    {
        private string _code;

        public string GetName() => _code;
        public void SetName(string value) => _code = value;

        private int _transactionTypeId;

        public int GetSortOrder() => _transactionTypeId;
        public void SetSortOrder(int value) => _transactionTypeId = value;

        private string _translateCode;

        public string GetDescription() => _translateCode;
        public void SetDescription(string value) => _translateCode = value;

        private int _transactionDirection;

        public int GetParentId() => _transactionDirection;
        public void SetParentId(int value) => _transactionDirection = value;

        private DateTime? _createAt;

        public DateTime? GetCreatedAt() => _createAt;
        public void SetCreatedAt(DateTime? value) => _createAt = value;

        /// <summary>
        /// _transactionDirection starts at -1 rather than 0, so a default-constructed Category
        /// reports GetParentId() as -1 until a row is loaded or SetParentId is called.
        /// </summary>
        public Category()
        {
            gateway = new ProductDurationMapping();

            _code = StringTable.GetString1();
            _transactionTypeId = 0;
            _translateCode = StringTable.GetString1();
            _transactionDirection = -1;
            _createAt = null;
        }

        /// <summary>
        /// Always returns a new Category in objData, left at its defaults when the lookup finds no
        /// row and false is returned. Conversion errors on a found row are rethrown to the caller.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out Category objData)
        {
            bool bRetValue = false;
            objData = new Category();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[StringTable.LookupString926()].ToString()));
                    objData._code = dr[StringTable.GetText923()].ToString();
                    // Both integer columns go through Convert.ToInt32, which throws
                    // InvalidCastException if the column holds DBNull. Only the date column below
                    // tolerates nulls.
                    objData._transactionTypeId = Convert.ToInt32(dr[StringTable.GetString2153()]);
                    objData._translateCode = dr[StringTable.GetString2154()].ToString();
                    objData._transactionDirection = Convert.ToInt32(dr[StringTable.GetString1621()]);
                    objData._createAt = (dr[StringTable.GetString2150()] == DBNull.Value) ? null : (DateTime?)Convert.ToDateTime(dr[StringTable.GetString2150()]);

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
