/*
 * Represents a member memo with its text, importance level, creation date and pop-up flag, and
 * reads memos through a DB_Memo object. A single memo loads by a field match, memo lists sort
 * newest first, and counts per importance level come from DB_Memo. getMemoPopUp takes a person's
 * pop-up memos from select_MemosPopUp and joins them into one HTML string, colouring each memo by
 * its importance level.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarroFen.Database;
using GarroFen.Resoucres;

namespace GarroFen.Business
{
    class BU_Memo : BU__Base
    {
        private string m_Memo;
        public string Memo
        {
            get { return this.m_Memo; }
            set { this.m_Memo = value; }
        }

        private Guid m_PersonId;
        public Guid PersonId
        {
            get { return this.m_PersonId; }
            set { this.m_PersonId = value; }
        }

        private DateTime? m_CreationDate;
        public DateTime? CreationDate
        {
            get { return this.m_CreationDate; }
            set { this.m_CreationDate = value; }
        }

        private string m_ImportanceLevel;
        public string ImportanceLevel
        {
            get { return this.m_ImportanceLevel; }
            set { this.m_ImportanceLevel = value; }
        }

        private bool m_IsPopup; 
        public bool IsPopup
        {
            get { return m_IsPopup; }
            set { m_IsPopup = value; }
        }

        public BU_Memo()
        {
            this.m_DBBase = new DB_Memo();
            this.m_Memo = "";
            this.m_PersonId = Guid.Empty;
            this.m_CreationDate = null;
            this.m_ImportanceLevel = "";
            this.m_IsPopup = false;
        }

        /// <summary>
        /// Fills a new memo from the matched row and returns false with defaults when there is
        /// none. IsPopup goes through Convert.ToBoolean on the raw column value, so numeric 0 and 1
        /// both convert, while DBNull throws.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Memo pMemo)
        {
            bool isSelected = false;
            pMemo = new BU_Memo();
            try
            {
                DataRow tDr = this.m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (tDr != null)
                {
                    pMemo.Id = new Guid(tDr["Id"].ToString());
                    pMemo.Memo = tDr["Memo"].ToString();
                    pMemo.PersonId = new Guid(tDr["PersonId"].ToString());
                    pMemo.CreationDate = (DateTime)tDr["CreationDate"];
                    pMemo.ImportanceLevel = tDr["ImportanceLevel"].ToString();
                    pMemo.IsPopup = Convert.ToBoolean(tDr["IsPopup"]);
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return isSelected;
        }

        /// <summary>
        /// Sorts by CreationDate descending so the newest memo comes first. Returns true only when
        /// the data layer returns a BindingSource.
        /// </summary>
        public override bool select_where(out BindingSource aBS, string aFieldName, Guid aValue)
        {
            string sqlOrderBy = _DDLDB.TableFields_Memo.CreationDate + " desc";
            try
            {
                aBS = this.m_DBBase.select_where_bs(aFieldName, aValue, sqlOrderBy);
                if (aBS != null)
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
        /// <summary>
        /// Passes the member id and importance level straight to DB_Memo and returns its count
        /// unchanged.
        /// </summary>
        public int Count_Memos_by_importance(Guid aMemberId, ImportanceLevel aImportanceLevel)
        {
            return (this.m_DBBase as DB_Memo).Count_Memos_by_importance(aMemberId, aImportanceLevel);
        }

        public DataTable select_MemosPopUp(Guid aMemberId)
        {
            try
            {
                return (this.m_DBBase as DB_Memo).select_MemosPopUp(aMemberId);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Keeps the rows in the order select_MemosPopUp returns them. Each row becomes a heading
        /// with the creation day and a paragraph with the memo text, and a dashed separator goes
        /// between memos but never before the first. With no pop-up rows the result is an empty
        /// string.
        /// </summary>
        public string getMemoPopUp(Guid aPersonId)
        {
            string ret = "";
            bool first = true;
            foreach (DataRow row in this.select_MemosPopUp(aPersonId).Rows)
            {
                if (first == false)
                {
                    ret += "<br>-----------------------------------<br>";
                }

                // Medium memos are orange, High and Critical memos are red, and "Not" or any other
                // level stays uncoloured. A High memo therefore yields a "Memo du" heading with
                // its day in dd/MM/yyyy form, followed by a red paragraph.
                switch (row["ImportanceLevel"].ToString())
                {
                    case "Medium":
                        // CreationDate is cast to DateTime, so every pop-up row needs a non-null
                        // creation date, or the cast throws.
                        ret += "<h1>Memo du " + ((DateTime)row["CreationDate"]).ToString("dd/MM/yyyy") + "</h1><br><br>";
                        ret += "<p style=\"color:orange;\">" + row["Memo"].ToString() + "</p>";
                        break;
                    case "High":
                    case "Critical":
                        ret += "<h1>Memo du " + ((DateTime)row["CreationDate"]).ToString("dd/MM/yyyy") + "</h1><br><br>";
                        ret += "<p style=\"color:red;\">" + row["Memo"].ToString() + "</p>";
                        break;
                    case "Not":
                    default:
                        ret += "<h1>Memo du " + ((DateTime)row["CreationDate"]).ToString("dd/MM/yyyy") + "</h1><br><br>";
                        ret += "<p>" + row["Memo"].ToString() + "</p>";
                        break;
                }

                first = false;
            }

            return ret;
        }
    }
}
