/*
 * Holds one tax rate (a name, an integer percent and a code) and loads a new instance from the
 * single row its gateway returns for a Guid filter. The text methods pass through the gateway's
 * column lists.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Tax : EntityBase2
    {
        private string _name;

        public string GetName() => _name;
        public void SetName(string value) => _name = value;

        private int _percent;

        public int GetPercent() => _percent;
        public void SetPercent(int value) => _percent = value;

        private string _code;

        public string GetCode() => _code;
        public void SetCode(string value) => _code = value;

        public Tax()
        {
            gateway = new RankTable();

            _name = StringTable.GetString1();
            // Percent starts at -1, so an unloaded Tax reads -1 rather than the 0 a row could
            // hold.
            _percent = -1;
            _code = StringTable.GetString1();
        }

        public bool TryLoad(string WhereClause, Guid pConnection, out Tax objData)
        {
            bool bRetValue = false;
            objData = new Tax();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[StringTable.LookupString926()].ToString()));
                    objData._name = dr[StringTable.GetText923()].ToString();
                    // The column is turned into a string and parsed as Int32. A stored 12.5, or
                    // the empty string produced from DBNull, therefore throws FormatException
                    // instead of being rounded or defaulted.
                    objData._percent = Convert.ToInt32(dr[StringTable.GetString1621()].ToString());
                    objData._code = dr[StringTable.GetString416()].ToString();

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
