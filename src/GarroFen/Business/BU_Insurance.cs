/*
 * Represents one insurance period of a member (start, end and creation date, person id) and reads
 * such periods from the database. A single record comes either from a field matched to a Guid or
 * as the period with the latest StartDate for a member card, found by its number or by its
 * NumberGuid through a join of uInsurance, uPerson and MemberCard. The Count methods pass a filter
 * to DB_Insurance.CountInsurance and show "..." when it yields an empty string. isValid classes
 * the loaded EndDate against the server date or against a given date.
 */
using GarroFen.Database;
using GarroFen.Resoucres;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace GarroFen.Business
{
    class BU_Insurance : BU__Base
    {
        private DateTime? m_StartDate;
        public DateTime? StartDate
        {
            get { return this.m_StartDate; }
            set { this.m_StartDate = value; }
        }

        private DateTime? m_EndDate;
        public DateTime? EndDate
        {
            get { return this.m_EndDate; }
            set { this.m_EndDate = value; }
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

        /// <summary>
        /// All fields start as null or Guid.Empty. The data-access object is a DB_Insurance, which
        /// the Count methods later cast back to.
        /// </summary>
        public BU_Insurance()
        {
            this.m_DBBase = new DB_Insurance();
            this.m_StartDate = null;
            this.m_EndDate = null;
            this.m_PersonId = Guid.Empty;
            this.m_CreationDate = null;
        }

        /// <summary>
        /// Fills a new BU_Insurance from the row the data layer returns for aFieldName equal to
        /// aValue. aInsurance is always a fresh object; when no row matches it keeps its defaults
        /// and the method returns false.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Insurance aInsurance)
        {
            bool isSelected = false;
            aInsurance = new BU_Insurance();
            try
            {
                DataRow tDr = this.m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (tDr != null)
                {
                    aInsurance.Id = new Guid(tDr["ID"].ToString());
                    // Each date column is cast to DateTime.
                    // The cast throws on a DBNull value, so StartDate, EndDate and CreationDate
                    // must all be set in the row.
                    aInsurance.StartDate = (DateTime)tDr["StartDate"];
                    aInsurance.EndDate = (DateTime)tDr["EndDate"];
                    aInsurance.PersonId = new Guid(tDr["PersonId"].ToString());
                    aInsurance.CreationDate = (DateTime)tDr["CreationDate"];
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
        /// Returns the period with the latest StartDate for the person whose card has the given
        /// number. ORDER BY StartDate DESC LIMIT 1 keeps only that row.
        /// </summary>
        public bool select_lastInsurance_by_MemberCardNumber(string aMemberCardNumber, out BU_Insurance pInsurance)
        {
            bool isSelected = false;
            pInsurance = new BU_Insurance();
            try
            {
                long tNumber;
                // Text that is not a valid long, such as an empty string or "12a", ends the lookup
                // with false before any query runs. The parsed value is what goes into the SQL, so
                // "0042" is matched as 42.
                if (!long.TryParse(aMemberCardNumber, out tNumber))
                {
                    return isSelected;
                }
                string sqlcustom = "SELECT * FROM uInsurance";
                sqlcustom += " join uPerson on uInsurance.PersonId = uPerson.Id";
                sqlcustom += " join MemberCard on uPerson.MemberCardId = MemberCard.Id";
                sqlcustom += " where MemberCard.number = " + tNumber;
                sqlcustom += " ORDER BY StartDate DESC LIMIT 1";
                DataRow tDr = this.m_DBBase.select_customSQL_dr(sqlcustom);
                if (tDr != null)
                {
                    pInsurance.Id = new Guid(tDr["ID"].ToString());
                    pInsurance.StartDate = (DateTime)tDr["StartDate"];
                    pInsurance.EndDate = (DateTime)tDr["EndDate"];
                    pInsurance.PersonId = new Guid(tDr["PersonId"].ToString());
                    pInsurance.CreationDate = (DateTime)tDr["CreationDate"];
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
        /// Same lookup as the number-based one, but it matches MemberCard.NumberGuid as a string. A
        /// null argument becomes an empty string, and the value is escaped with
        /// MySqlHelper.EscapeString before it is placed between double quotes.
        /// </summary>
        public bool select_lastInsurance_by_MemberCardNumberGuid(string aMemberCardNumberGuid, out BU_Insurance pInsurance)
        {
            bool isSelected = false;
            pInsurance = new BU_Insurance();
            try
            {
                string sqlcustom = "SELECT * FROM uInsurance";
                sqlcustom += " join uPerson on uInsurance.PersonId = uPerson.Id";
                sqlcustom += " join MemberCard on uPerson.MemberCardId = MemberCard.Id";
                sqlcustom += " where MemberCard.NumberGuid = \"" + MySqlHelper.EscapeString(aMemberCardNumberGuid ?? "") + "\"";
                sqlcustom += " ORDER BY StartDate DESC LIMIT 1";
                DataRow tDr = this.m_DBBase.select_customSQL_dr(sqlcustom);
                if (tDr != null)
                {
                    pInsurance.Id = new Guid(tDr["ID"].ToString());
                    pInsurance.StartDate = (DateTime)tDr["StartDate"];
                    pInsurance.EndDate = (DateTime)tDr["EndDate"];
                    pInsurance.PersonId = new Guid(tDr["PersonId"].ToString());
                    pInsurance.CreationDate = (DateTime)tDr["CreationDate"];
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
        /// Sorts the insurances that match the boolean filter by StartDate descending, newest
        /// first. Returns true when a BindingSource is obtained and false when the data layer gives
        /// null.
        /// </summary>
        public override bool select_where(out BindingSource aBS, string aFieldName, bool aValue)
        {
            string sqlOrderBy = _DDLDB.TableFields_Insurance.StartDate + " desc";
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
        /// Each counter maps to one FilterType and returns the count as text. An empty result
        /// becomes "..." so the display shows a placeholder rather than nothing.
        /// hideLongTermAbsentees is passed through unchanged.
        /// </summary>
        public string CountValid(bool hideLongTermAbsentees)
        {
            string ret = (this.m_DBBase as DB_Insurance).CountInsurance(FilterType.Valid, hideLongTermAbsentees);
            return ret == "" ? "..." : ret;
        }

        public string CountExpired7(bool hideLongTermAbsentees)
        {
            string ret = (this.m_DBBase as DB_Insurance).CountInsurance(FilterType.ExpIn7d, hideLongTermAbsentees);
            return ret == "" ? "..." : ret;
        }
        public string CountExpired14(bool hideLongTermAbsentees)
        {
            string ret = (this.m_DBBase as DB_Insurance).CountInsurance(FilterType.ExpIn14d, hideLongTermAbsentees);
            return ret == "" ? "..." : ret;
        }
        public string CountExpired30(bool hideLongTermAbsentees)
        {
            string ret = (this.m_DBBase as DB_Insurance).CountInsurance(FilterType.ExpIn30d, hideLongTermAbsentees);
            return ret == "" ? "..." : ret;
        }

        /// <summary>
        /// Works like the fixed counters, but the caller chooses the filter; FilterType.ExpIn14d
        /// gives the same text as CountExpired14.
        /// </summary>
        internal string CountExpirentRecent(FilterType aFilterType, bool hideLongTermAbsentees)
        {
            string ret = (this.m_DBBase as DB_Insurance).CountInsurance(aFilterType, hideLongTermAbsentees);
            return ret == "" ? "..." : ret;
        }
        public string CountExpired(bool hideLongTermAbsentees)
        {
            string ret = (this.m_DBBase as DB_Insurance).CountInsurance(FilterType.Exp, hideLongTermAbsentees);
            return ret == "" ? "..." : ret;
        }

        /// <summary>
        /// Compares EndDate with a reference time: AppResources.gServerDate by default, or
        /// aCompareDt when one is given. An end before the reference is Expired, from the reference
        /// up to seven days later is SoonExpired, later than that is Valid, and no EndDate gives
        /// Null. With reference day D at noon, an end on D-1 is Expired, D+7 at noon is
        /// SoonExpired, and one minute after that is Valid.
        /// </summary>
        internal Validity isValid(DateTime? aCompareDt = null)
        {
            Validity valid = Validity.Null;
            if (this.m_EndDate  == null)
            {
                return Validity.Null;
            }

            
            if (aCompareDt == null)
            {
                if (this.m_EndDate < AppResources.gServerDate)
                {
                    valid = Validity.Expired;
                }
                else
                {
                    // The lower bound is already true in this branch. The upper bound is
                    // inclusive, so an end exactly seven days after the server date still counts
                    // as SoonExpired.
                    if (this.m_EndDate >= AppResources.gServerDate && this.m_EndDate <= AppResources.gServerDate.AddDays(7))
                    {
                        valid = Validity.SoonExpired;
                    }
                    else
                    {
                        valid = Validity.Valid;
                    }
                }
            }
            else
            {
                if (this.m_EndDate < aCompareDt)
                {
                    valid = Validity.Expired;
                }
                else
                {
                    // Uses the same rule with aCompareDt. The time of day counts, so an end on the
                    // seventh day but later in the day than aCompareDt is Valid.
                    if (this.m_EndDate >= aCompareDt && this.m_EndDate <= aCompareDt.Value.AddDays(7))
                    {
                        valid = Validity.SoonExpired;
                    }
                    else
                    {
                        valid = Validity.Valid;
                    }
                }
            }


            return valid;
        }
    }
}
