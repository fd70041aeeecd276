/*
 * Holds one row of the weekly course schedule view (title, day name, start and end time, course
 * id) and loads the whole view into a BindingSource ordered by course order, then by start time.
 * The constructor installs a DB_CoursesView as the data-access object, so select_all and the
 * inherited members reach the database through it.
 */
using System;
using System.Windows.Forms;
using GarroFen.Database;

namespace GarroFen.Business
{
    class BU_CoursesView : BU__Base
    {
        private string m_Title;
        public string Title
        {
            get { return this.m_Title; }
            set { this.m_Title = value; }
        }

        private string m_DayName;
        public string DayName
        {
            get { return this.m_DayName; }
            set { this.m_DayName = value; }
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

        private Guid m_CouredId;
        public Guid CouredId
        {
            get { return this.m_CouredId; }
            set { this.m_CouredId = value; }
        }

        private Guid m_sWeekdayId;
        private Guid m_lCourseWeekDayId;

        /// <summary>
        /// Starts with blank strings, null times and Guid.Empty ids, so a new instance describes no
        /// course until a caller fills it.
        /// </summary>
        public BU_CoursesView()
        {
            this.m_DBBase = new DB_CoursesView();
            this.m_Title = "";
            this.m_DayName = "";
            this.m_StartHoure = null;
            this.m_EndHoure = null;
            this.m_CouredId = Guid.Empty;

            this.m_sWeekdayId = Guid.Empty;
            this.m_lCourseWeekDayId = Guid.Empty;
        }
        /// <summary>
        /// Builds the ORDER BY text and asks the data layer for a BindingSource. Returns true only
        /// when one comes back; a null result gives false with aBs left null.
        /// </summary>
        public override bool select_all(out BindingSource aBs)
        {
            // Only the Order name is wrapped in backticks because ORDER is a reserved word in
            // MySQL, so the text reads as the quoted Order column ascending, then StartHoure
            // ascending.
            string sqlOrderBy = "`" + _DDLDB.TableFields_CoursesView.Order.ToString() + "` asc, " + _DDLDB.TableFields_CoursesView.StartHoure.ToString() + " asc";
            try
            {
                aBs = this.m_DBBase.select_all_bs(sqlOrderBy);
                if (aBs != null)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return false;
        }
    }
}
