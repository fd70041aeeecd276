/*
 * Holds one course record's fields and fills a fresh Course from a database row, found either by a
 * Guid match on a caller-named column or by a text query built around a name and the last sync
 * time. Both loaders get the row from the gateway set in the constructor, copy each column through
 * the setters and return the new object through an out parameter, so the calling instance itself
 * never changes. When no row is found the result is false with a default Course; read and
 * conversion errors reach the caller as exceptions.
 */
namespace App.Database.Commands {
    using System;
    using System.Data;
    using App.Text;
    using Dialogs;

    internal class Course : EntityBase2 {
        private int capacity;
        private int enrolled;
        private Guid courseId;
        private Nullable<DateTime> startDate;
        private Nullable<DateTime> endDate;
        private int credits;
        private string room;

        public int GetCapacity() {
            return this.capacity;
        }
        public void SetCapacity(int value) {
            this.capacity = value;
        }
        public int GetEnrolled() {
            return this.enrolled;
        }
        public void SetEnrolled(int value) {
            this.enrolled = value;
        }
        public Guid GetCourseId() {
            return this.courseId;
        }
        public void SetCourseId(Guid value) {
            this.courseId = value;
        }
        public Nullable<DateTime> GetStartDate() {
            return this.startDate;
        }
        public void SetStartDate(Nullable<DateTime> value) {
            this.startDate = value;
        }
        public int GetCredits() {
            return this.credits;
        }
        public void SetCredits(int value) {
            this.credits = value;
        }
        public Nullable<DateTime> GetEndDate() {
            return this.endDate;
        }
        public void SetEndDate(Nullable<DateTime> value) {
            this.endDate = value;
        }
        public string GetRoom() {
            return this.room;
        }
        public void SetRoom(string value) {
            this.room = value;
        }
        /// <summary>
        /// Sets the gateway both loaders query. Counts and credits start at zero, the course id at
        /// Guid.Empty and both dates at null.
        /// </summary>
        public Course() {
            this.gateway = new CardAccessMapping();
            this.capacity = 0;
            this.enrolled = 0;
            this.courseId = Guid.Empty;
            this.startDate = default(Nullable<DateTime>);
            this.credits = 0;
            this.SetEndDate(default(Nullable<DateTime>));
            this.SetRoom(StringTable.GetString1());
        }
        /// <summary>
        /// The out course is always a new instance, so a caller gets a default object even when
        /// false comes back. Matching is left to the gateway's FindRowByGuidFilter, called with the
        /// given column and id.
        /// </summary>
        public bool TryLoadByCodeAndId(string column, Guid id, out Course course) {
            bool found = false;
            course = new Course();
            try {
                DataRow row = this.gateway.FindRowByGuidFilter(column, id, StringTable.GetString1());
                if (row != null) {
                    // The Id cell is parsed with new Guid, which throws if the cell does not hold
                    // Guid text.
                    course.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    // Capacity, enrolled and credits are converted from their string form, so each
                    // cell must hold text that Convert.ToInt32 accepts. A database null turns into
                    // an empty string, and converting that throws.
                    course.SetCapacity(Convert.ToInt32(row[StringTable.GetString2031()].ToString()));
                    course.enrolled = Convert.ToInt32(row[StringTable.GetString2032()].ToString());
                    course.SetCourseId(new Guid(row[StringTable.GetString2033()].ToString()));
                    // A null cell gives a null date. Otherwise the DateTime is formatted with a
                    // StringTable format and parsed back, so the object keeps only the parts of
                    // the date that this format preserves.
                    course.SetStartDate(row.IsNull(StringTable.GetString2034()) ? default(Nullable<DateTime>) : new Nullable<DateTime>(Convert.ToDateTime(((DateTime)row[StringTable.GetString2034()]).ToString(StringTable.GetString1742()))));
                    course.SetEndDate(row.IsNull(StringTable.GetString2035()) ? default(Nullable<DateTime>) : new Nullable<DateTime>(Convert.ToDateTime(((DateTime)row[StringTable.GetString2035()]).ToString(StringTable.GetString1742()))));
                    course.SetCredits(Convert.ToInt32(row[StringTable.GetString1621()].ToString()));
                    course.SetRoom(row[StringTable.GetString416()].ToString());
                    return true;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return found;
        }
        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil inside the query text. A null input
        /// comes back as null.
        /// </summary>
        private static string EscapeLiteral(string value) {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Assembles the query from StringTable fragments, CommonHelpers.LastSyncTime in a
        /// StringTable format and the escaped name. Only the first row the gateway returns is used,
        /// and it is mapped exactly as in TryLoadByCodeAndId.
        /// </summary>
        public bool TryLoadByName(string name, out Course course) {
            bool found = false;
            course = new Course();
            try {
                string query = StringTable.GetString2036();
                query = query + StringTable.GetString2037() + CommonHelpers.LastSyncTime.ToString(StringTable.GetString2038()) + StringTable.GetString1831();
                query = query + StringTable.GetString2039();
                query = query + StringTable.GetString2040() + EscapeLiteral(name) + StringTable.GetString1831();
                query = query + StringTable.GetString2041();
                DataRow row = this.gateway.QueryFirstRow(query);
                if (row != null) {
                    course.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    course.SetCapacity(Convert.ToInt32(row[StringTable.GetString2031()].ToString()));
                    course.enrolled = Convert.ToInt32(row[StringTable.GetString2032()].ToString());
                    course.SetCourseId(new Guid(row[StringTable.GetString2033()].ToString()));
                    course.SetStartDate(row.IsNull(StringTable.GetString2034()) ? default(Nullable<DateTime>) : new Nullable<DateTime>(Convert.ToDateTime(((DateTime)row[StringTable.GetString2034()]).ToString(StringTable.GetString1742()))));
                    course.SetEndDate(row.IsNull(StringTable.GetString2035()) ? default(Nullable<DateTime>) : new Nullable<DateTime>(Convert.ToDateTime(((DateTime)row[StringTable.GetString2035()]).ToString(StringTable.GetString1742()))));
                    course.SetCredits(Convert.ToInt32(row[StringTable.GetString1621()].ToString()));
                    course.SetRoom(row[StringTable.GetString416()].ToString());
                    return true;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return found;
        }
    }
}
