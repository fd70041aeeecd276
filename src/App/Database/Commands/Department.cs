/*
 * Holds a department's six text fields and loads them from the single database row matched by Guid
 * on a column the caller names. The constructor sets the gateway and gives every field the
 * StringTable.GetString1 value. TryLoadByCodeAndId builds a new Department from the row and
 * returns it through an out parameter, leaving the calling instance as it was.
 */
namespace App.Database.Commands {
    using System;
    using System.Data;
    using App.Text;

    internal class Department : EntityBase2 {
        private string code;
        private string title;
        private string description;
        private string location;
        private string instructor;
        private string semester;

        public string Code() {
            return this.code;
        }
        public void SetCode(string value) {
            this.code = value;
        }
        public string Title() {
            return this.title;
        }
        public void SetTitle(string value) {
            this.title = value;
        }
        public string Description() {
            return this.description;
        }
        public void SetDescription(string value) {
            this.description = value;
        }
        public string Location() {
            return this.location;
        }
        public void SetLocation(string value) {
            this.location = value;
        }
        public string Instructor() {
            return this.instructor;
        }
        public void SetInstructor(string value) {
            this.instructor = value;
        }
        public string Semester() {
            return this.semester;
        }
        public void SetSemester(string value) {
            this.semester = value;
        }
        /// <summary>
        /// The gateway assigned here is the one TryLoadByCodeAndId queries, so the lookup always
        /// runs against this mapping.
        /// </summary>
        public Department() {
            this.gateway = new AddressMapping();
            this.code = StringTable.GetString1();
            this.title = StringTable.GetString1();
            this.description = StringTable.GetString1();
            this.location = StringTable.GetString1();
            this.instructor = StringTable.GetString1();
            this.semester = StringTable.GetString1();
        }
        /// <summary>
        /// The out department is a new object even when no row matches, so on false it still
        /// carries the constructor defaults. The Id is parsed with new Guid, which throws if that
        /// cell does not hold Guid text.
        /// </summary>
        public bool TryLoadByCodeAndId(string column, Guid id, out Department department) {
            bool found = false;
            department = new Department();
            try {
                DataRow row = this.gateway.FindRowByGuidFilter(column, id, StringTable.GetString1());
                if (row != null) {
                    department.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    // Each column is copied through ToString, so a database null arrives as an
                    // empty string rather than as null.
                    department.SetCode(row[StringTable.GetString2025()].ToString());
                    department.SetTitle(row[StringTable.GetString2026()].ToString());
                    department.SetDescription(row[StringTable.GetString2027()].ToString());
                    department.SetLocation(row[StringTable.GetString2028()].ToString());
                    department.SetInstructor(row[StringTable.GetString2029()].ToString());
                    department.SetSemester(row[StringTable.GetString2030()].ToString());
                    return true;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return found;
        }
    }
}
