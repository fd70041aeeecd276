/*
 * Links a person to a course, with notes and a start and end date, loaded by a GUID column through
 * its gateway. IsEnrolled reuses the base two-column filter to test whether a matching link row
 * exists.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;
using System.Windows.Forms;

namespace App.Sales
{
    class CourseEnrollment : EntityBase2
    {
        private Guid personId;
        private Guid courseId;
        private string notes;
        private DateTime startDate;
        private DateTime endDate;

        public Guid CourseId { get => courseId; set => courseId = value; }
        public Guid PersonId { get => personId; set => personId = value; }
        public string Notes { get => notes; set => notes = value; }
        public DateTime StartDate { get => startDate; set => startDate = value; }
        public DateTime EndDate { get => endDate; set => endDate = value; }
        /// <summary>
        /// The dates are not nullable and both start at the current time, so a new enrollment has a
        /// zero-length period until they are set.
        /// </summary>
        public CourseEnrollment()
        {
            gateway = new PersonRankRepository();
            recordId = Guid.NewGuid();
            personId = Guid.Empty;
            courseId = Guid.Empty;
            notes = StringTable.GetString1();
            startDate = DateTime.Now;
            endDate = DateTime.Now;
        }

        /// <summary>
        /// A new object is returned through the out parameter even when nothing matches. A null
        /// date column throws InvalidCastException when it is cast to DateTime.
        /// </summary>
        public bool TryLoadByKey(string column, Guid key, out CourseEnrollment enrollment)
        {
            bool found = false;
            enrollment = new CourseEnrollment();
            try
            {
                DataRow row = gateway.FindRowByGuidFilter(column, key, StringTable.GetString1());
                if (row != null)
                {
                    enrollment.Id = new Guid(row[StringTable.LookupString926()].ToString());
                    enrollment.PersonId = new Guid(row[StringTable.GetString2033()].ToString());
                    enrollment.CourseId = new Guid(row[StringTable.GetString2167()].ToString());
                    enrollment.Notes = row[StringTable.GetString416()].ToString();
                    // Formatted with the pattern from StringTable.GetString1742() and parsed back,
                    // so only the parts that pattern writes out are kept.
                    enrollment.StartDate = Convert.ToDateTime(((DateTime)row[StringTable.GetString2034()]).ToString(StringTable.GetString1742()));
                    enrollment.EndDate = Convert.ToDateTime(((DateTime)row[StringTable.GetString2168()]).ToString(StringTable.GetString1742()));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }

        /// <summary>
        /// Passes both GUIDs as strings to ListByFields and reports true when at least one row
        /// comes back. Any exception from the gateway reaches the caller.
        /// </summary>
        public bool IsEnrolled(Guid person, Guid other)
        {
            bool enrolled = false;
            try
            {
                BindingSource source = new BindingSource();
                ListByFields(out source, DatabaseSchema.TableFields_lPersonCourse.PersonId.ToString(),
                     DatabaseSchema.TableFields_lPersonCourse.CourseId.ToString(), person.ToString(), other.ToString());
                // Count is the number of rows bound to the source, so a single matching row is
                // enough.
                if (source.Count > 0)
                {
                    enrolled = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return enrolled;
        }
    }
}
