/*
 * Represents one scheduled course entry backed by a courses view, and lists all entries as a
 * BindingSource. The constructor sets the view gateway and the field defaults. ListAll builds a
 * sort clause from StringTable fragments and two view field names, then passes it to the gateway
 * to load the rows.
 */
namespace App.Database.Commands {
    using System;
    using System.Windows.Forms;
    using App.Text;

    internal class CourseSchedule : EntityBase2 {
        private string courseCode;
        private string courseTitle;
        private Nullable<DateTime> beginDate;
        private Nullable<DateTime> finishDate;
        private Guid courseId;
        private Guid relatedId;
        private Guid groupId;

        public string GetCourseCode() {
            return this.courseCode;
        }
        public void SetCourseCode(string value) {
            this.courseCode = value;
        }
        public string GetCourseTitle() {
            return this.courseTitle;
        }
        public void SetCourseTitle(string value) {
            this.courseTitle = value;
        }
        public Nullable<DateTime> GetBeginDate() {
            return this.beginDate;
        }
        public void SetBeginDate(Nullable<DateTime> value) {
            this.beginDate = value;
        }
        public Nullable<DateTime> GetFinishDate() {
            return this.finishDate;
        }
        public void SetFinishDate(Nullable<DateTime> value) {
            this.finishDate = value;
        }
        public Guid GetCourseId() {
            return this.courseId;
        }
        public void SetCourseId(Guid value) {
            this.courseId = value;
        }
        /// <summary>
        /// Strings take the StringTable.GetString1 value, dates start null and all three Guids
        /// start at Guid.Empty.
        /// </summary>
        public CourseSchedule() {
            this.gateway = new CoursesViewMapping();
            this.courseCode = StringTable.GetString1();
            this.courseTitle = StringTable.GetString1();
            this.beginDate = default(Nullable<DateTime>);
            this.finishDate = default(Nullable<DateTime>);
            this.courseId = Guid.Empty;
            this.relatedId = Guid.Empty;
            this.groupId = Guid.Empty;
        }
        /// <summary>
        /// Returns true only when the gateway gives back a non-null source. On null it returns
        /// false and leaves source null, and any gateway exception is rethrown to the caller.
        /// </summary>
        public override bool ListAll(out BindingSource source) {
            // The field names enter the sort text through enum ToString, so renaming the Order or
            // StartHoure members changes the columns the view is sorted by.
            string orderBy = string.Concat(new string[] {
                StringTable.GetString1622(),
                DatabaseSchema.TableFields_CoursesView.Order.ToString(),
                StringTable.GetString2043(),
                DatabaseSchema.TableFields_CoursesView.StartHoure.ToString(),
                StringTable.GetString2044()
            });
            try {
                source = this.gateway.LoadBindingSource(orderBy);
                if (source != null) {
                    return true;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return false;
        }
    }
}
