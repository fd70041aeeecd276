/*
 * Holds one course entry for a person and loads a list of such entries for a form through the
 * PersonCourseViewTable set in the constructor. TryGetBindings asks the gateway for a
 * BindingSource filtered by a Guid, passing the view's Title field plus a StringTable suffix as
 * the third argument.
 */
using System;
using System.Windows.Forms;
using App.Database.Commands;
using App.Text;
namespace App.Sales
{
    class CourseViewRecord : EntityBase2
    {
        private Guid courseId;
        private Guid personId;
        private string title;
        public Guid CourseId() => this.courseId;
        public void SetCourseId(Guid _val) => this.courseId = _val;
        public Guid PersonId() => this.personId;
        public void SetPersonId(Guid _val) => this.personId = _val;
        public string Title() => this.title;
        public void SetTitle(string _val) => this.title = _val;
        public CourseViewRecord()
        {
            this.gateway = new PersonCourseViewTable();
            this.courseId = Guid.Empty;
            this.personId = Guid.Empty;
            this.title = StringTable.GetString1();
        }
        public override bool TryGetBindings(out BindingSource _bs, string _filter, Guid _keyvalue)
        {
            // Uses the Title field, where ContactRecord uses its Name field, with the same
            // GetString2044() suffix.
            string _tablefilter = DatabaseSchema.TableFields_PersonCourseView.Title.ToString() + StringTable.GetString2044();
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
