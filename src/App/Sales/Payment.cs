/*
 * Keeps one payment record and copies a matching database row into a new instance. Construction
 * sets the gateway and defaults. TryLoad looks up a row through that gateway and fills the out
 * object field by field, and the text methods expose the gateway's column lists.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Payment : EntityBase2
    {
        private string _code;

        public string GetTitle() => _code;
        public void SetTitle(string value) => _code = value;

        private int _value;

        public int GetRank() => _value;
        public void SetRank(int value) => _value = value;

        private bool _isReverseChared;

        public bool GetIsCash() => _isReverseChared;
        public void SetIsCash(bool value) => _isReverseChared = value;

        private bool _isActive;

        public bool GetIsActive() => _isActive;
        public void SetIsActive(bool value) => _isActive = value;

        private string _name;

        public string GetNote() => _name;
        public void SetNote(string value) => _name = value;

        private DateTime _createdAt;

        public DateTime GetRecordedAt() => _createdAt;
        public void SetRecordedAt(DateTime value) => _createdAt = value;

        public Payment()
        {
            gateway = new ProductTypeCommand();

            _code = string.Empty;
            _value = -1;
            _isReverseChared = false;
            _isActive = false;
            _name = string.Empty;
            // The default timestamp is the local clock at construction, so a Payment that TryLoad
            // returns unfilled carries the time of that call.
            _createdAt = DateTime.Now;
        }

        /// <summary>
        /// Returns true only when a row is found. objData is always a new Payment, left at its
        /// defaults when the result is false.
        /// </summary>
        public bool TryLoad(string WhereClause, Guid pConnection, out Payment objData)
        {
            bool bRetValue = false;
            objData = new Payment();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id(new Guid(dr[StringTable.LookupString926()].ToString()));
                    objData._code = dr[StringTable.GetText923()].ToString();
                    objData._value = Convert.ToInt32(dr[StringTable.GetString1621()]);
                    objData._isReverseChared = Convert.ToBoolean(dr[StringTable.GetString1543()]);
                    objData._isActive = Convert.ToBoolean(dr[StringTable.GetString2146()]);
                    objData._name = dr[StringTable.GetString416()] != DBNull.Value ? dr[StringTable.GetString416()].ToString() : string.Empty;
                    // This date is not checked for DBNull. Convert.ToDateTime throws
                    // InvalidCastException on it, so the row must carry a value.
                    objData._createdAt = Convert.ToDateTime(dr[StringTable.GetString2150()]);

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
