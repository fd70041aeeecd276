/*
 * Links a person to a rank with a memo, a creation date and an obtained date, backed by
 * DB_LPersonRank. select_where loads one link by a single-field match. AlreadyHaveThisRang uses
 * the base two-field select to report whether a row already exists for the same person and rank,
 * so a duplicate link can be detected before insert.
 */
using GarroFen.Database;
using System;
using System.Data;
using System.Windows.Forms;

namespace GarroFen.Business
{
    internal class BU_LPersonRank : BU__Base
    {
        private Guid m_PersonId;
        private Guid m_RankId;
        private string m_Memo;
        /// <summary>
        /// Unlike in BU_Subscription, these dates are not nullable, and a new link gets
        /// DateTime.Now for both.
        /// </summary>
        private DateTime m_CreationDate;
        private DateTime m_ObtainedDate;
       
        public Guid RankId
        {
            get { return m_RankId; }
            set { m_RankId = value; }
        }

        public Guid PersonId
        {
            get { return m_PersonId; }
            set { m_PersonId = value; }
        }

        public string Memo
        {
            get { return m_Memo; }
            set { m_Memo = value; }
        }

        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set { m_CreationDate = value; }
        }

        public DateTime ObtainedDate
        {
            get { return m_ObtainedDate; }
            set { m_ObtainedDate = value; }
        }
        
        public BU_LPersonRank()
        {
            m_DBBase = new DB_LPersonRank();
            // Replaces the Id already drawn by the BU__Base constructor with another new Guid;
            // either way, each new link carries its own Id.
            m_Id = Guid.NewGuid();

            m_PersonId = Guid.Empty;
            m_RankId = Guid.Empty;
            m_Memo = "";
            m_CreationDate = DateTime.Now;
            m_ObtainedDate = DateTime.Now;
        }

        public bool select_where(string aFieldName, Guid aValue, out BU_LPersonRank pLPersonRank)
        {
            bool vOK = false;
            pLPersonRank = new BU_LPersonRank();

            try
            {
                DataRow vDataRow = m_DBBase.select_where_dr(aFieldName, aValue);

                if (vDataRow != null)
                {
                    pLPersonRank.Id = new Guid(vDataRow["Id"].ToString());
                    pLPersonRank.PersonId = new Guid(vDataRow["PersonId"].ToString());
                    pLPersonRank.RankId = new Guid(vDataRow["RankId"].ToString());
                    pLPersonRank.Memo = vDataRow["Memo"].ToString();
                    // Both dates are taken directly from the row, and a DBNull in either
                    // column makes the cast throw.
                    pLPersonRank.CreationDate = (DateTime)vDataRow["CreationDate"];
                    pLPersonRank.ObtainedDate = (DateTime)vDataRow["ObtainedDate"];

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return vOK;
        }

        /// <summary>
        /// Passes the two column names first and the two values second, matching the parameter
        /// order of BU__Base.select_where. Any matching row makes the answer true, whatever its Id.
        /// </summary>
        public bool AlreadyHaveThisRang (Guid aPersionId, Guid aRankId)
        {
            bool vAlreadyHaveThisRang = false;

            try
            {
                // This BindingSource is replaced by the one select_where hands back through its
                // out parameter.
                BindingSource vBS = new BindingSource();
                select_where(out vBS, _DDLDB.TableFields_lPersonRank.PersonId.ToString(), _DDLDB.TableFields_lPersonRank.RankId.ToString(), aPersionId.ToString(), aRankId.ToString());

                if (vBS.Count > 0)
                {
                    vAlreadyHaveThisRang = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return vAlreadyHaveThisRang;
        }
    }
}
