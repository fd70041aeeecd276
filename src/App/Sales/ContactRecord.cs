/*
 * Holds one contact entry for a person and reads it through the PersonContactTable that the
 * constructor places in the gateway field. TryFindByKey copies one found row into a new record,
 * and TryGetBindings asks the gateway for a BindingSource filtered by a Guid for use in a form
 * list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using App.Database.Commands;
using App.Text;

namespace App.Sales
{
    class ContactRecord : EntityBase2
    {
        private string contactName;
        private string phone;

        private string email;
        private string address;
        private string notes;

        private Guid contactId;



        public string ContactName() => this.contactName;
        public void SetContactName(string _val) => this.contactName = _val;

        public string Phone() => this.phone;
        public void SetPhone(string _val) => this.phone = _val;

        public string Email() => this.email;
        public void SetEmail(string _value) => this.email = _value;

        public string Address() => this.address;
        public void SetAddress(string _val) => this.address = _val;

        public string Notes() => this.notes;
        public void SetNotes(string _val) => this.notes = _val;


        public Guid ContactId() => this.contactId;

        public void SetContactId(Guid _val) => this.contactId = _val;

        /// <summary>
        /// Starts all strings at the unset marker used across these records and the contact Guid at
        /// Guid.Empty.
        /// </summary>
        public ContactRecord()
        {
            this.gateway = new PersonContactTable();

            this.contactName = StringTable.GetString1();
            this.phone = StringTable.GetString1();

            this.email = StringTable.GetString1();
            this.address = StringTable.GetString1();
            this.SetNotes(StringTable.GetString1());

            this.SetContactId(Guid.Empty);

        }

        /// <summary>
        /// Fills a new ContactRecord from the row found by FindRowByGuidFilter; on a miss it
        /// returns false with a default record.
        /// </summary>
        public bool TryFindByKey(string _localid, Guid _customer, out ContactRecord _obj)
        {
            bool x = false;
            _obj = new ContactRecord();

            try
            {
                DataRow row = this.gateway.FindRowByGuidFilter(_localid, _customer, StringTable.GetString1());

                if (null != row)
                {
                    _obj.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    _obj.SetContactName(row[StringTable.GetText923()].ToString());
                    _obj.SetPhone(row[StringTable.GetString1738()].ToString());
                    _obj.SetEmail(row[StringTable.GetString2074()].ToString());
                    _obj.SetAddress(row[StringTable.GetString420()].ToString());
                    _obj.SetNotes(row[StringTable.GetString2083()].ToString());
                    // The contact Guid column is parsed directly, so a null or malformed value
                    // throws and is rethrown.
                    _obj.SetContactId(new Guid(row[StringTable.GetString2033()].ToString()));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }


        public override bool TryGetBindings(out BindingSource _bs, string _filter, Guid _keyvalue)
        {
            // The third argument for LoadByGuidFilter is the PersonContact Name field joined with
            // the StringTable.GetString2044() suffix; CourseViewRecord uses the same suffix with
            // its Title field.
            string _tablefilter = DatabaseSchema.TableFields_PersonContact.Name.ToString() + StringTable.GetString2044();


            try
            {
                _bs = this.gateway.LoadByGuidFilter(_filter, _keyvalue, _tablefilter);

                // Returns true only when the gateway gave back a BindingSource; a null result
                // gives false.
                if (_bs != null)
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }


    }
}
