/*
 * Represents one link between a course and a weekday, with its start and end time, and deletes or
 * reads such links through a DB_LCourseWeekdays object. A new instance already gets a fresh Guid
 * as its Id, while the course and weekday ids start as Guid.Empty and the hours as null.
 */
using System;
using System.Windows.Forms;
using GarroFen.Database;
using System.Data;

namespace GarroFen.Business
{
    class BU_LCourseWeekdays : BU__Base
    {
        private Guid m_CourseId;
        public Guid CourseId
        {
            get { return this.m_CourseId; }
            set { this.m_CourseId = value; }
        }

        private Guid m_WeekdaysId;
        public Guid WeekdaysId
        {
            get { return this.m_WeekdaysId; }
            set { this.m_WeekdaysId = value; }
        }

        private DateTime? m_StartHoure;
        public DateTime? StartHoure
        {
            get { return this.m_StartHoure; }
            set { this.m_StartHoure = value; }
        }

        private DateTime? m_EndHoure;
        public DateTime? EndHoure
        {
            get { return this.m_EndHoure; }
            set { this.m_EndHoure = value; }
        }

        public BU_LCourseWeekdays()
        {
            this.m_DBBase = new DB_LCourseWeekdays();
            this.m_Id = Guid.NewGuid();
            this.m_CourseId = Guid.Empty;
            this.m_WeekdaysId = Guid.Empty;
            this.m_StartHoure = null;
            this.m_EndHoure = null;
        }

        /// <summary>
        /// Asks the data layer to delete the rows whose CourseId column matches aCourseId, passing
        /// both the field name and the id as text. It returns the data layer's result; the -1 is
        /// kept only if that call never assigns.
        /// </summary>
        public int Delete(Guid aCourseId)
        {
            int res = -1;
            try
            {
                res = this.m_DBBase.delete(_DDLDB.TableFields_CourseWeekdays.CourseId.ToString(), aCourseId.ToString());
            }
            catch (Exception e)
            {
                throw e;
            }
            return res;
        }

        /// <summary>
        /// Fills a new link object from the row matched by aFieldName and aValue. When no row is
        /// found it returns false, and the object keeps its defaults, including its freshly
        /// generated Id.
        /// </summary>
        public bool Select_where(string aFieldName, Guid aValue, out BU_LCourseWeekdays aLCourseWeekdays)
        {
            bool isSelected = false;
            aLCourseWeekdays = new BU_LCourseWeekdays();
            try
            {
                DataRow tDr = this.m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (tDr != null)
                {
                    aLCourseWeekdays.Id = new Guid(tDr["Id"].ToString());
                    aLCourseWeekdays.CourseId = new Guid(tDr["CourseId"].ToString());
                    aLCourseWeekdays.WeekdaysId = new Guid(tDr["WeekdaysId"].ToString());
                    // The hours are read as text and parsed back with Convert.ToDateTime, so the
                    // column text must parse in the current culture. A DBNull value prints as an
                    // empty string, which Convert.ToDateTime rejects with a FormatException.
                    aLCourseWeekdays.StartHoure = Convert.ToDateTime(tDr["StartHoure"].ToString());
                    aLCourseWeekdays.EndHoure = Convert.ToDateTime(tDr["EndHoure"].ToString());
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return isSelected;
        }
    }
}
