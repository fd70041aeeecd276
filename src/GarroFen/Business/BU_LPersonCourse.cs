/*
 * Represents a member's enrolment in a course and manages those links through a DB_LPersonCourse
 * object. It can delete the links of a course and test whether a person is already enrolled. A new
 * link gets a fresh Guid as its Id.
 */
using System;
using System.Windows.Forms;
using GarroFen.Database;

namespace GarroFen.Business
{
    class BU_LPersonCourse : BU__Base
    {
        private Guid m_CourseId;
        public Guid CourseId
        {
            get { return this.m_CourseId; }
            set { this.m_CourseId = value; }
        }

        private Guid m_PersonId;
        public Guid PersonId
        {
            get { return this.m_PersonId; }
            set { this.m_PersonId = value; }
        }

        public BU_LPersonCourse()
        {
            this.m_DBBase = new DB_LPersonCourse();
            this.m_Id = Guid.NewGuid();
            this.m_CourseId = Guid.Empty;
            this.m_PersonId = Guid.Empty;
        }

        /// <summary>
        /// Matches on CourseId alone, so the person is not part of the condition and the links of
        /// every member in that course are targeted.
        /// </summary>
        public int Delete(Guid aCourseId)
        {
            int res = -1;
            try
            {
                res = this.m_DBBase.delete(_DDLDB.TableFields_lPersonCourse.CourseId.ToString(), aCourseId.ToString());
            }
            catch (Exception e)
            {
                throw e;
            }
            return res;
        }

        /// <summary>
        /// Runs the inherited two-field select_where on PersonId and CourseId, with both values
        /// passed as text. Any row in the resulting BindingSource means the pair already exists;
        /// enrolling a member a second time in the same course therefore makes this return true.
        /// </summary>
        public bool AlreadyHaveThisCourse(Guid aPersionId, Guid aCoursId)
        {
            bool res = false;
            try
            {
                BindingSource tBS = new BindingSource();
                this.select_where(out tBS, _DDLDB.TableFields_lPersonCourse.PersonId.ToString(), _DDLDB.TableFields_lPersonCourse.CourseId.ToString(), aPersionId.ToString(), aCoursId.ToString());
                if (tBS.Count > 0)
                {
                    res = true;
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return res;
        }
    }
}
