/*
 * Holds one rank entry for a person and loads a list of such entries for a form through the
 * PersonRankViewTable set in the constructor. TryGetBindings asks the gateway for a BindingSource
 * filtered by a Guid, passing the view's Name field plus a StringTable suffix as the third
 * argument.
 */
using System;
using System.Windows.Forms;
using App.Database.Commands;
using App.Text;
namespace App.Sales
{
    class RankViewRecord : EntityBase2
    {
        private Guid rankId;
        private Guid personId;
        private string name;
        private string description;
        private DateTime createdOn;
        public Guid RankId() => this.rankId;
        public void SetRankId(Guid _val) => this.rankId = _val;
        public Guid PersonId() => this.personId;
        public void SetPersonId(Guid _val) => this.personId = _val;
        public string Name() => this.name;
        public void SetName(string _val) => this.name = _val;
        public string Description() => this.description;
        public void SetDescription(string _val) => this.description = _val;
        public DateTime CreatedOn() => this.createdOn;
        public void SetCreatedOn(DateTime _val) => this.createdOn = _val;
        public RankViewRecord()
        {
            this.gateway = new PersonRankViewTable();
            this.rankId = Guid.Empty;
            this.personId = Guid.Empty;
            this.name = StringTable.GetString1();
            this.description = StringTable.GetString1();
            // createdOn starts at the local time when the record is constructed, not at DateTime's
            // default, until SetCreatedOn replaces it.
            this.createdOn = DateTime.Now;
        }
        public override bool TryGetBindings(out BindingSource _bs, string _filter, Guid _keyvalue)
        {
            // This view uses the GetString2053() suffix, not the GetString2044() suffix used by
            // the contact and course records.
            string _tablefilter = DatabaseSchema.TableFields_PersonRankView.Name.ToString() + StringTable.GetString2053();
            try
            {
                _bs = this.gateway.LoadByGuidFilter(_filter, _keyvalue, _tablefilter);
                // Returns true only when a BindingSource came back; a null result gives false.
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
