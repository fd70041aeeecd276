/*
 * Holds one subscription (start, end, owning person, creation date, participation count) and loads
 * it from the database, either by a single-field match or as the latest subscription of the person
 * who holds a given member card. Every loader fills a fresh object through its out parameter from
 * one DataRow, reading Id and the same five columns the same way. The count methods pass a
 * FilterType to DB_Subscription.CountSubscriptions and turn an empty answer into "...". isValid
 * classifies the end date against the server date or a moment the caller supplies, with a
 * seven-day warning window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarroFen.Database;

namespace GarroFen.Business
{
    /// <summary>
    /// Derives from BU__Base, which supplies the Id and the generic insert, update, delete and
    /// select calls that run through m_DBBase.
    /// </summary>
    internal class BU_Subscription : BU__Base
    {
        /// <summary>
        /// The dates are nullable, and null means the value was never set or loaded; while
        /// m_EndDate is null, isValid returns Validity.Null.
        /// </summary>
        private DateTime? m_StartDate;
        private DateTime? m_EndDate;
        private Guid m_PersonId;
        private DateTime? m_CreationDate;
        /// <summary>
        /// Not set in the constructor, so it stays 0 until a loader reads the NbParticipations
        /// column.
        /// </summary>
        private int m_NbParticipations;

        public DateTime? StartDate
        {
            get { return m_StartDate; }
            set { m_StartDate = value; }
        }

        public DateTime? EndDate
        {
            get { return m_EndDate; }
            set { m_EndDate = value; }
        }

        public Guid PersonId
        {
            get { return m_PersonId; }
            set { m_PersonId = value; }
        }

        public DateTime? CreationDate
        {
            get { return m_CreationDate; }
            set { m_CreationDate = value; }
        }

        public int NbParticipations
        {
            get { return m_NbParticipations; }
            set { m_NbParticipations = value; }
        }
        
        /// <summary>
        /// Plugging DB_Subscription into m_DBBase makes every inherited base call act on the
        /// subscription table.
        /// </summary>
        public BU_Subscription()
        {
            m_DBBase = new DB_Subscription();

            m_StartDate = null;
            m_EndDate = null;
            m_PersonId= Guid.Empty;
            m_CreationDate= null;
    }


        /// <summary>
        /// Returns true with a filled pSubscription when a row matches. Otherwise it returns false,
        /// and pSubscription is still a new object with a fresh random Id and null dates, so
        /// callers must test the return value rather than null. Data-layer exceptions are rethrown.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Subscription pSubscription)
        {
            bool vOK = false;
            pSubscription = new BU_Subscription();

            try
            {
                DataRow vDataRow = m_DBBase.select_where_dr(aFieldName, aValue);

                if (vDataRow != null)
                {
                    pSubscription.Id = new Guid(vDataRow["ID"].ToString());

                    // Each date is read directly from its column; a DBNull in
                    // any of these columns makes the (DateTime) cast throw.
                    pSubscription.StartDate = (DateTime)vDataRow["StartDate"];
                    pSubscription.EndDate  = (DateTime)vDataRow["EndDate"];
                    pSubscription.PersonId = new Guid(vDataRow["PersonId"].ToString());
                    pSubscription.CreationDate = (DateTime)vDataRow["CreationDate"];
                    // The value goes through ToString before Convert.ToInt32, so an empty or
                    // non-numeric value throws a FormatException.
                    pSubscription.NbParticipations = Convert.ToInt32(vDataRow["NbParticipations"].ToString());
               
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
        /// Finds the subscription with the latest StartDate for the person whose member card has
        /// this number. It follows uSubscription.PersonId to uPerson and uPerson.MemberCardId to
        /// MemberCard.
        /// </summary>
        public bool select_lastSubscription_by_MemberCardNumber(string aMemberCardNumber, out BU_Subscription pSubscription)
        {
            bool vOK = false;
            pSubscription = new BU_Subscription();

            try
            {
                long vNumber;
                // The card text must parse as a long, and nothing is queried otherwise: "00123"
                // becomes 123 and matches MemberCard.number = 123, while "12a" makes the method
                // return false.
                if (!long.TryParse(aMemberCardNumber, out vNumber))
                {
                    return vOK;
                }

                string vSQLText = "SELECT * FROM uSubscription";
                vSQLText += " join uPerson on uSubscription.PersonId = uPerson.Id";
                vSQLText += " join MemberCard on uPerson.MemberCardId = MemberCard.Id";
                vSQLText += " where MemberCard.number = " + vNumber;
                // Sorting by StartDate descending with LIMIT 1 keeps one row even when the person
                // has several subscriptions; with starts on day D and day D+30, the D+30 one is
                // returned.
                vSQLText += " ORDER BY StartDate DESC LIMIT 1";


                DataRow vDataRow = m_DBBase.select_customSQL_dr(vSQLText);

                if (vDataRow != null)
                {
                    pSubscription.Id = new Guid(vDataRow["ID"].ToString());

                    pSubscription.StartDate = (DateTime)vDataRow["StartDate"];
                    pSubscription.EndDate = (DateTime)vDataRow["EndDate"];
                    pSubscription.PersonId = new Guid(vDataRow["PersonId"].ToString());
                    pSubscription.CreationDate = (DateTime)vDataRow["CreationDate"];
                    pSubscription.NbParticipations = Convert.ToInt32(vDataRow["NbParticipations"].ToString());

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
        /// Does the same lookup as the number version but matches the card's NumberGuid column;
        /// text that does not parse as a Guid gives false before any query runs.
        /// </summary>
        public bool select_lastSubscription_by_MemberCardNumberGuid(string aMemberCardNumberGuid, out BU_Subscription pSubscription)
        {
            bool vOK = false;
            pSubscription = new BU_Subscription();

            try
            {
                Guid vGuid;
                if (!Guid.TryParse(aMemberCardNumberGuid, out vGuid))
                {
                    return vOK;
                }

                string vSQLText ="SELECT * FROM uSubscription";
                vSQLText += " join uPerson on uSubscription.PersonId = uPerson.Id";
                vSQLText += " join MemberCard on uPerson.MemberCardId = MemberCard.Id";
                // The caller's text itself, not the parsed vGuid, goes between double quotes in
                // the SQL, so the comparison is against the stored text exactly as written.
                vSQLText += " where MemberCard.NumberGuid = \"" + aMemberCardNumberGuid + "\"";
                vSQLText += " ORDER BY StartDate DESC LIMIT 1";

                DataRow vDataRow = m_DBBase.select_customSQL_dr(vSQLText);

                if (vDataRow != null)
                {
                    pSubscription.Id = new Guid(vDataRow["ID"].ToString());

                    pSubscription.StartDate = (DateTime)vDataRow["StartDate"];
                    pSubscription.EndDate = (DateTime)vDataRow["EndDate"];
                    pSubscription.PersonId = new Guid(vDataRow["PersonId"].ToString());
                    pSubscription.CreationDate = (DateTime)vDataRow["CreationDate"];
                    pSubscription.NbParticipations = Convert.ToInt32(vDataRow["NbParticipations"].ToString());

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
        /// Overrides the base version only to order rows by StartDate descending, so the
        /// BindingSource lists the newest subscription first; the base passes an empty order
        /// string. Returns false when the data layer gives back no BindingSource.
        /// </summary>
        public override bool select_where(out BindingSource aBS, string aFieldName, bool aValue)
        {
            string vOrderField = _DDLDB.TableFields_Subscription.StartDate.ToString() + " desc";

            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, vOrderField);

                if (aBS != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Every count method asks CountSubscriptions for one FilterType and passes
        /// hideLongTermAbsentees through unchanged; an empty string comes back as "...", and any
        /// other text is returned as is.
        /// </summary>
        public string CountValid(bool hideLongTermAbsentees)
        {
            string vRes = "";

            vRes = (m_DBBase as DB_Subscription).CountSubscriptions(Resoucres.FilterType.Valid, hideLongTermAbsentees);

            if (vRes == "") return "...";
            else return vRes;
        }

        public string CountExpired7(bool hideLongTermAbsentees)
        {
            string vRes = "";

            vRes = (m_DBBase as DB_Subscription).CountSubscriptions(Resoucres.FilterType.ExpIn7d, hideLongTermAbsentees);

            if (vRes == "") return "...";
            else return vRes;
        }

        public string CountExpired14(bool hideLongTermAbsentees)
        {
            string vRes = "";

            vRes = (m_DBBase as DB_Subscription).CountSubscriptions(Resoucres.FilterType.ExpIn14d, hideLongTermAbsentees);

            if (vRes == "") return "...";
            else return vRes;
        }

        public string CountExpired30(bool hideLongTermAbsentees)
        {
            string vRes = "";

            vRes = (m_DBBase as DB_Subscription).CountSubscriptions(Resoucres.FilterType.ExpIn30d, hideLongTermAbsentees);

            if (vRes == "") return "...";
            else return vRes;
        }

        /// <summary>
        /// Works like the fixed count methods but lets the caller pick the FilterType, for example
        /// ExpLess1m, ExpLess2m or ExpLess3m.
        /// </summary>
        internal string CountExpirentRecent(Resoucres.FilterType aFilterType, bool hideLongTermAbsentees)
        {
            string vRes = "";

            vRes = (m_DBBase as DB_Subscription).CountSubscriptions(aFilterType, hideLongTermAbsentees);

            if (vRes == "") return "...";
            else return vRes;
        }

        public string CountExpired(bool hideLongTermAbsentees)
        {
            string vRes = "";

            vRes = (m_DBBase as DB_Subscription).CountSubscriptions(Resoucres.FilterType.Exp, hideLongTermAbsentees);

            if (vRes == "") return "...";
            else return vRes;
        }

        /// <summary>
        /// The reference is aCompareDt, or AppResources.gServerDate when it is null. The result is
        /// Null with no end date, Expired when the end is before the reference, SoonExpired when it
        /// falls between the reference and seven days later (both ends included), and Valid
        /// otherwise. Time of day counts: with a reference of day D at 00:00, an end of D+7 at
        /// 00:00 is SoonExpired, D+7 at 00:00:01 is Valid, and D-1 at 23:59 is Expired.
        /// </summary>
        internal Resoucres.Validity isValid(DateTime? aCompareDt = null)
        {
            Resoucres.Validity vValid = Resoucres.Validity.Null;
            if (!m_EndDate.HasValue)
            {
                return Resoucres.Validity.Null;
            }
            else
            {
                // Both branches below apply the same three rules and differ only in the reference
                // moment, so a change to the window has to be made in both.
                if (aCompareDt == null)
                {
                    // Si date expiration est déjà dépassée par rapport à la date du jour
                    if (m_EndDate < Resoucres.AppResources.gServerDate)
                    {
                        vValid = Resoucres.Validity.Expired;
                    }
                    // Si la date d'expiration est égale ou futur superieur à la date du jour ET inférieur ou égal a la date du jour + 7j 
                    else if (m_EndDate >= Resoucres.AppResources.gServerDate && m_EndDate <= Resoucres.AppResources.gServerDate.AddDays(7))
                    {
                        vValid = Resoucres.Validity.SoonExpired;
                    }
                    // Sinon inscription est valide
                    else
                    {
                        vValid = Resoucres.Validity.Valid;
                    }
                }
                else
                {
                    // Si date expiration est déjà dépassée par rapport à la date du jour
                    if (m_EndDate < aCompareDt)
                    {
                        vValid = Resoucres.Validity.Expired;
                    }
                    // Si la date d'expiration est égale ou futur superieur à la date du jour ET inférieur ou égal a la date du jour + 7j 
                    else if (m_EndDate >= aCompareDt && m_EndDate <= ((DateTime)aCompareDt).AddDays(7))
                    {
                        vValid = Resoucres.Validity.SoonExpired;
                    }
                    // Sinon inscription est valide
                    else
                    {
                        vValid = Resoucres.Validity.Valid;
                    }
                }
                return vValid;
            }
        }
    }
}
