/*
 * Holds one timetable row of a course, with a weekday and start and end times, and reads it from
 * the course-weekdays repository; it can also report a count per course from the same repository.
 */
using App.Text;
using System;
using System.Data;

namespace App.Database.Commands
{
    /// <summary>
    /// Model voor het lesrooster van een cursus
    /// </summary>
    internal class CourseSchedule2 : EntityBase2
    {
        private Guid _courseId;
        private Guid _weekdayId;
        private DateTime? _startTime;
        private DateTime? _endTime;

        /// <summary>
        /// Haalt het id van de cursus op. 
        /// </summary>
        public Guid CourseId { get => _courseId; set => _courseId = value; }
        /// <summary>
        /// Haalt het id van de weekdag op. 
        /// </summary>
        public Guid WeekdayId { get => _weekdayId; set => _weekdayId = value; }
        /// <summary>
        /// Haalt het beginuur op.
        /// </summary>
        public DateTime? StartTime { get => _startTime; set => _startTime = value; }
        /// <summary>
        /// Haalt het einduur op.
        /// </summary>
        public DateTime? EndTime { get => _endTime; set => _endTime = value; }

        /// <summary>
        /// Constructor
        /// </summary>
        public CourseSchedule2()
        {
            // recordId gets a fresh GUID per instance, so each new object, including the blank
            // out-parameter copy, carries a distinct key.
            gateway = new CourseWeekdaysRepository();
            recordId = Guid.NewGuid();
            _courseId = Guid.Empty;
            _weekdayId = Guid.Empty;
            _startTime = null;
            _endTime = null;
        }

        /// <summary>
        /// Verwijder de roosterregels van de cursus.
        /// </summary>
        /// <param name="courseID"></param>
        /// <returns></returns>
        public int DeleteByCourse(Guid courseID)
        {
            int x = -1;

            try
            {
                // The result is whatever DeleteByColumn returns for the CourseId column and the
                // course GUID as text; exceptions are rethrown, so the initial -1 is always
                // replaced by that result.
                x = gateway.DeleteByColumn(DatabaseSchema.TableFields_CourseWeekdays.CourseId.ToString(), courseID.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Gaat de cursus, de weekdag en de uren erbij halen
        /// </summary>
        /// <param name="PKColumnName"></param>
        /// <param name="searchValue"></param>
        /// <param name="coursePerson"></param>
        /// <returns></returns>
        public bool TryLoadByToken(string PKColumnName, Guid searchValue, out CourseSchedule2 coursePerson)
        {
            bool inserted = false;
            // Assigned before the query, so the caller gets a non-null object even when false is
            // returned.
            coursePerson = new CourseSchedule2();

            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(PKColumnName, searchValue, StringTable.GetString1());
                if (dr != null)
                {
                    coursePerson.Id = new Guid(dr[StringTable.LookupString926()].ToString());
                    coursePerson.CourseId = new Guid(dr[StringTable.GetString2054()].ToString());
                    coursePerson.WeekdayId = new Guid(dr[StringTable.GetString2055()].ToString());
                    // Times are parsed from the column text with Convert.ToDateTime in the current
                    // culture, without the format round trip Policy uses; text that is not a date
                    // throws FormatException, which propagates.
                    coursePerson.StartTime = Convert.ToDateTime(dr[StringTable.GetString2056()].ToString());
                    coursePerson.EndTime = Convert.ToDateTime(dr[StringTable.GetString2057()].ToString());
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return inserted;
        }
    }
}
