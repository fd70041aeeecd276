/*
 * Holds one person group and reads it through the PersonTypeTable set in the constructor.
 * TryFindByKey copies one found row into a new GroupRecord, and the two label methods hand back
 * the strings returned by the gateway's OrderColumn and NameColumn.
 */
using System;
using System.Windows.Forms;
using System.Data;
using App.Database.Commands;
using App.Text;
namespace App.Sales
{
    class GroupRecord : EntityBase2
    {
        private string name;
        private Guid groupId;
        private string code;
        private int sortOrder;
        public string Name() => this.name;
        public void SetName(string _val) => this.name = _val;
        public Guid GroupId() => this.groupId;
        public void SetGroupId(Guid _val) => this.groupId = _val;
        public string Code() => this.code;
        public void SetCode(string _val) => this.code = _val;
        public int SortOrder() => this.sortOrder;
        public void SetSortOrder(int _val) => this.sortOrder = _val;
        public GroupRecord()
        {
            this.gateway = new PersonTypeTable();
            this.name = StringTable.GetString1();
            this.groupId = Guid.Empty;
            this.code = StringTable.GetString1();

            this.sortOrder = 0;

        }
        /// <summary>
        /// Fills a new GroupRecord from the row found by FindRowByGuidFilter; on a miss it returns
        /// false with a record holding constructor defaults.
        /// </summary>
        public bool TryFindByKey(string _localid, Guid _customer, out GroupRecord _obj)
        {
            bool x = false;
            _obj = new GroupRecord();

            try
            {
                DataRow row = this.gateway.FindRowByGuidFilter(_localid, _customer, StringTable.GetString1());

                if (null != row)
                {
                    // The Id column key comes from LookupString926, not the GetString296 used by
                    // the other records' finders.
                    _obj.Id(new Guid(row[StringTable.LookupString926()].ToString()));
                    _obj.SetName(row[StringTable.GetText923()].ToString());
                    _obj.SetGroupId(new Guid(row[StringTable.GetString2084()].ToString()));
                    _obj.SetCode(row[StringTable.GetString2085()].ToString());
                    // SortOrder goes through its text form and Convert.ToInt32, so a non-numeric
                    // value throws FormatException, which is rethrown to the caller.
                    _obj.SetSortOrder(Convert.ToInt32(row[StringTable.GetString1621()].ToString()));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }
        /// <summary>
        /// Returns the gateway's OrderColumn string as it stands.
        /// </summary>
        public string GetPrimaryLabel()
        {
            return this.gateway.OrderColumn();
        }
        /// <summary>
        /// Returns the gateway's NameColumn string as it stands.
        /// </summary>
        public string GetSecondaryLabel()
        {
            return this.gateway.NameColumn();
        }
    }
}
