/*
 * Holds one role (a name, a group Guid and an access level) and loads a new instance from the
 * single row its gateway finds for a Guid filter. The two text methods return the gateway's column
 * lists.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Role : EntityBase2
    {
        private string _code;

        public string GetName() => _code;
        public void SetName(string value) => _code = value;

        private Guid _translateKeyId;

        public Guid GetGroupId() => _translateKeyId;
        public void SetGroupId(Guid value) => _translateKeyId = value;

        private int _totalDocumentCount;

        public int GetAccessLevel() => _totalDocumentCount;
        public void SetAccessLevel(int value) => _totalDocumentCount = value;

        public Role()
        {
            gateway = new SaleStatusCommand();

            _code = StringTable.GetString1();
            _translateKeyId = Guid.Empty;
            _totalDocumentCount = 0;
        }

        /// <summary>
        /// objData is always a new Role and carries loaded values only when true is returned.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out Role objData)
        {
            bool bRetValue = false;
            objData = new Role();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[StringTable.LookupString926()].ToString()));
                    objData._code = dr[StringTable.GetText923()].ToString();
                    // The group Guid has no DBNull fallback, so an empty column throws
                    // FormatException.
                    objData._translateKeyId = new Guid(dr[StringTable.GetString2084()].ToString());
                    // The access level is parsed from the column's text, so non-integer text such
                    // as 2.0 throws FormatException.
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
