/*
 * Holds a course title and loads it by any Guid column through the data object set in the
 * constructor. It also exposes that object's display and value column names for list binding.
 */
using System;
using System.Data;
using GarroFen.Database;

namespace GarroFen.Business
{
    class BU_Course : BU__Base
    {
        private string m_Title;
        public string Title { get => m_Title; set => m_Title = value; }

        #region constructors
        public BU_Course() : base()
        {
            m_DBBase = new DB_Course();
            m_Title = "";
        }
        #endregion

        #region Database
        /// <summary>
        /// Returns true with aCourse filled when a row matches; otherwise returns false and a new
        /// course with an empty title.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Course aCourse)
        {
            bool res = false;
            aCourse = new BU_Course();
            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue);
                if (dr != null)
                {
                    aCourse.Id = new Guid(dr["Id"].ToString());
                    aCourse.Title = dr["Title"].ToString();
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
        /// <summary>
        /// Both DisplayFieldName and ValueFieldName return the data object's configured names
        /// unchanged.
        /// </summary>
        public string DisplayFieldName()
        {
            return m_DBBase.DisplayFieldName;
        }
        public string ValueFieldName()
        {
            return m_DBBase.ValueFieldName;
        }
        #endregion
    }
}
