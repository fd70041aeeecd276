/*
 * Holds a single label and loads it, together with the id, from the row the gateway finds by Guid
 * on a given column. The two query getters return values the gateway supplies.
 */
namespace App.Database.Commands {
    using System;
    using System.Data;
    using App.Text;

    internal class Subject : EntityBase2 {
        private string label;

        public string GetLabel() {
            return this.label;
        }
        public void SetLabel(string value) {
            this.label = value;
        }
        public Subject() {
            this.gateway = new CourseMapping();
            this.label = StringTable.GetString1();
        }
        /// <summary>
        /// Unlike the other entities here, the Id is read from the LookupString926 column. When
        /// nothing matches, the returned Subject keeps its constructor defaults.
        /// </summary>
        public bool TryLoadById(string column, Guid id, out Subject subject) {
            bool found = false;
            subject = new Subject();
            try {
                DataRow row = this.gateway.FindRowByGuidFilter(column, id, StringTable.GetString1());
                if (row != null) {
                    subject.Id(new Guid(row[StringTable.LookupString926()].ToString()));
                    subject.SetLabel(row[StringTable.GetString2042()].ToString());
                    return true;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return found;
        }
        /// <summary>
        /// Both getters return whatever the gateway reports: OrderColumn for this one and
        /// NameColumn for GetCountQuery. Neither builds a query here.
        /// </summary>
        public string GetListQuery() {
            return this.gateway.OrderColumn();
        }
        public string GetCountQuery() {
            return this.gateway.NameColumn();
        }
    }
}
