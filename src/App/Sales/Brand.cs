/*
 * Holds one brand, with name, group Guid and sort order. It maps the same column keys Role uses
 * but reads through its own gateway. TryLoad copies a single row into a new Brand, and the text
 * methods return that gateway's column lists.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Brand : EntityBase2
    {
        private string _code;

        public string GetName() => _code;
        public void SetName(string value) => _code = value;

        private Guid _translateKeyId;

        public Guid GetGroupId() => _translateKeyId;
        public void SetGroupId(Guid value) => _translateKeyId = value;

        private int _totalDocumentCount;

        public int GetSortOrder() => _totalDocumentCount;
        public void SetSortOrder(int value) => _totalDocumentCount = value;

        public Brand()
        {
            gateway = new SexTable();

            _code = StringTable.GetString1();
            _translateKeyId = Guid.Empty;
            _totalDocumentCount = 0;
        }

        /// <summary>
        /// Returns false with a default Brand when no row matches. Conversion failures on a found
        /// row reach the caller.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out Brand objData)
        {
            bool bRetValue = false;
            objData = new Brand();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[StringTable.LookupString926()].ToString()));
                    objData._code = dr[StringTable.GetText923()].ToString();
                    // A DBNull group id becomes an empty string and throws FormatException in the
                    // Guid constructor.
                    objData._translateKeyId = new Guid(dr[StringTable.GetString2084()].ToString());
                    // Sort order goes through ToString and Int32 parsing: a stored 3 gives 3,
                    // while empty text throws FormatException.
                    objData._totalDocumentCount = Convert.ToInt32(dr[StringTable.GetString1621()].ToString());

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
