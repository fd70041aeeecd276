/*
 * Reads and writes member rows in uPerson through the shared provider in
 * AppResources.gDB_DataProvider, creating every command on its Connection. insert and update take
 * their SQL text from the base class (getInsertSQL/getUpdateSQL) and bind the person's fields
 * through fillDbCommandParams, so the parameter names bound there must match the placeholders in
 * that text. The two selectFiltered_BS overloads build a query from one Filter or from several,
 * can append a condition that leaves out long-absence members, and wrap the resulting rows in a
 * BindingSource for grids and lists. select_MemberByBirthDate and CountIsLongAbsence run fixed
 * queries: one for birthdays around today, one for the number of absent members.
 */
using GarroFen.Resources.Classes;
using GarroFen.Resoucres;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GarroFen.Database
{
    /// <summary>
    /// Data access for the person table; every select below names uPerson directly in its SQL text
    /// rather than reading TableName.
    /// </summary>
    class DB_Person : DB__BaseV2
    {
        /// <summary>
        /// Binds this accessor to the uPerson table and to the _DDLDB.TableFields_Person field
        /// list, both stored on the base class.
        /// </summary>
        public DB_Person()
        {
            TableName = "uPerson";
            EnumType = typeof(_DDLDB.TableFields_Person);
        }

        /// <summary>
        /// Builds the insert text, binds the person's fields and returns the provider's result;
        /// aBaseObj must be a BU_Person, because the as cast gives null for any other type and
        /// fillDbCommandParams then fails on its first field read.
        /// </summary>
        public override int insert(Business.BU__Base aBaseObj)
        {
            int intRet = -1;
            string sql = getInsertSQL();
            try
            {
                // The -1 set above is always replaced on success, because a failing call throws
                // instead of returning.
                intRet = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(sql, aBaseObj as Business.BU_Person));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return intRet;
        }

        /// <summary>
        /// Same flow as insert, with the update text and the provider's sql_updatet; the person's
        /// Id is bound like every other field, so the update SQL can use it to pick the row.
        /// </summary>
        public override int update(Business.BU__Base aBaseObj)
        {
            int intRet = -1;
            string sql = getUpdateSQL();
            try
            {
                intRet = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql, aBaseObj as Business.BU_Person));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return intRet;
        }

        /// <summary>
        /// Creates a command on the shared connection without opening or running it, and adds one
        /// input parameter per stored field; each name carries the _FV suffix and must match a
        /// placeholder in pSQL. Optional values become DBNull so the column receives NULL: nullable
        /// dates when they have no value, and the sex, address and member card ids when they equal
        /// Guid.Empty.
        /// </summary>
        private DbCommand fillDbCommandParams(string pSQL, Business.BU_Person pPerson)
        {
            DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
            cmd.CommandText = pSQL;    // passe la requette

            // defini les parametres
            // l'id de la fiche
            DbParameter parCardId = cmd.CreateParameter();
            parCardId.ParameterName = "@Id_FV";
            parCardId.DbType = DbType.Guid;
            parCardId.Direction = ParameterDirection.Input;
            // Id and PersonTypeId are sent exactly as held, even when empty, unlike the optional
            // guid fields further down.
            parCardId.Value = pPerson.Id;
            cmd.Parameters.Add(parCardId);

            // Nom
            DbParameter parName = cmd.CreateParameter();
            parName.ParameterName = "@Name_FV";
            parName.DbType = DbType.String;
            parName.Direction = ParameterDirection.Input;
            parName.Value = pPerson.Nom;
            cmd.Parameters.Add(parName);

            // Prenom
            DbParameter parFamillyName = cmd.CreateParameter();
            parFamillyName.ParameterName = "@FamillyName_FV";
            parFamillyName.DbType = DbType.String;
            parFamillyName.Direction = ParameterDirection.Input;
            parFamillyName.Value = pPerson.Prenom;
            cmd.Parameters.Add(parFamillyName);

            // PersonType
            DbParameter parPersonTypeId = cmd.CreateParameter();
            parPersonTypeId.ParameterName = "@PersonTypeId_FV";
            parPersonTypeId.DbType = DbType.Guid;
            parPersonTypeId.Direction = ParameterDirection.Input;
            parPersonTypeId.Value = pPerson.PersonTypeId;
            cmd.Parameters.Add(parPersonTypeId);

            // Birthdate
            DbParameter parBirthDate = cmd.CreateParameter();
            parBirthDate.ParameterName = "@BirthDate_FV";
            parBirthDate.DbType = DbType.DateTime;
            parBirthDate.Direction = ParameterDirection.Input;
            // The cast to object lets both branches of the conditional share one type; a person
            // with no birth date is stored with NULL.
            parBirthDate.Value = pPerson.BirthDate.HasValue ? (object)pPerson.BirthDate : DBNull.Value;
            cmd.Parameters.Add(parBirthDate);

            // Sex (guid)
            DbParameter parSex = cmd.CreateParameter();
            parSex.ParameterName = "@SexId_FV";
            parSex.DbType = DbType.Guid;
            parSex.Direction = ParameterDirection.Input;
            // An unset sex id is written as NULL instead of as the Guid.Empty value itself.
            parSex.Value = (pPerson.SexId != Guid.Empty) ? pPerson.SexId : (object) DBNull.Value;
            cmd.Parameters.Add(parSex);

            // Phone
            DbParameter parphone = cmd.CreateParameter();
            parphone.ParameterName = "@Phone_FV";
            parphone.DbType = DbType.String;
            parphone.Direction = ParameterDirection.Input;
            parphone.Value = pPerson.Phone;
            cmd.Parameters.Add(parphone);

            // Gsm
            DbParameter parGsm = cmd.CreateParameter();
            parGsm.ParameterName = "@Gsm_FV";
            parGsm.DbType = DbType.String;
            parGsm.Direction = ParameterDirection.Input;
            parGsm.Value = pPerson.Gsm;
            cmd.Parameters.Add(parGsm);

            // PhotoName (string)
            DbParameter parPhotoPath = cmd.CreateParameter();
            parPhotoPath.ParameterName = "@FotoPath_FV";
            parPhotoPath.DbType = DbType.String;
            parPhotoPath.Direction = ParameterDirection.Input;
            parPhotoPath.Value = pPerson.PhotoName;
            cmd.Parameters.Add(parPhotoPath);

            // Adresse id
            DbParameter parAddressId = cmd.CreateParameter();
            parAddressId.ParameterName = "@AddressId_FV";
            parAddressId.DbType = DbType.Guid;
            parAddressId.Direction = ParameterDirection.Input;
            // Same rule as for the sex id: an address id equal to Guid.Empty is sent as NULL.
            parAddressId.Value = (pPerson.AddressId != Guid.Empty) ? pPerson.AddressId : (object)DBNull.Value;
            cmd.Parameters.Add(parAddressId);

            // Memo
            DbParameter parMemo = cmd.CreateParameter();
            parMemo.ParameterName = "@Memo_FV";
            parMemo.DbType = DbType.String;
            parMemo.Direction = ParameterDirection.Input;
            parMemo.Value = pPerson.Memo;
            cmd.Parameters.Add(parMemo);

            // Email
            DbParameter parEmail = cmd.CreateParameter();
            parEmail.ParameterName = "@Email_FV";
            parEmail.DbType = DbType.String;
            parEmail.Direction = ParameterDirection.Input;
            parEmail.Value = pPerson.EmailAddress;
            cmd.Parameters.Add(parEmail);

            // national nr
            DbParameter parNationalNumber = cmd.CreateParameter();
            parNationalNumber.ParameterName = "@NationalNumber_FV";
            parNationalNumber.DbType = DbType.String;
            parNationalNumber.Direction = ParameterDirection.Input;
            parNationalNumber.Value = pPerson.NationalNumber;
            cmd.Parameters.Add(parNationalNumber);

            // Nationality
            DbParameter parNationality = cmd.CreateParameter();
            parNationality.ParameterName = "@Nationality_FV";
            parNationality.DbType = DbType.String;
            parNationality.Direction = ParameterDirection.Input;
            parNationality.Value = pPerson.Nationality;
            cmd.Parameters.Add(parNationality);

            // Member Card (guid)
            DbParameter parMemberCard = cmd.CreateParameter();
            parMemberCard.ParameterName = "@MemberCardId_FV";
            parMemberCard.DbType = DbType.Guid;
            parMemberCard.Direction = ParameterDirection.Input;
            // A person with no member card gets NULL in this column, following the same Guid.Empty
            // test.
            parMemberCard.Value = (pPerson.MemberCardId != Guid.Empty) ? pPerson.MemberCardId : (object)DBNull.Value;
            cmd.Parameters.Add(parMemberCard);

            // IsLongAbsence
            DbParameter parIsLongAbsence = cmd.CreateParameter();
            parIsLongAbsence.ParameterName = "@IsLongAbsence_FV";
            parIsLongAbsence.DbType = DbType.Boolean;
            parIsLongAbsence.Direction = ParameterDirection.Input;
            // Sent as a DbType.Boolean; the list queries below compare this column with true and
            // false, and the count query compares it with 1.
            parIsLongAbsence.Value = pPerson.IsLongAbsence;
            cmd.Parameters.Add(parIsLongAbsence);

            // IsLongAbsenceDateStart
            DbParameter parIsLongAbsenceDateStart = cmd.CreateParameter();
            parIsLongAbsenceDateStart.ParameterName = "@IsLongAbsenceDateStart_FV";
            parIsLongAbsenceDateStart.DbType = DbType.DateTime;
            parIsLongAbsenceDateStart.Direction = ParameterDirection.Input;
            // The absence start date follows the birth date rule: no value gives NULL, whatever
            // the IsLongAbsence flag holds.
            parIsLongAbsenceDateStart.Value = pPerson.IsLongAbsenceDateStart.HasValue ? (object)pPerson.IsLongAbsenceDateStart : DBNull.Value;
            cmd.Parameters.Add(parIsLongAbsenceDateStart);

            // The caller runs the command through the provider; this method only builds it.
            return cmd;
        }

        /// <summary>
        /// Builds one select from a single Filter. FilterElement picks the join, FilterType picks
        /// the date or id condition, then the absence exclusion and the ordering by name are
        /// appended. When no row matches, the BindingSource is returned with no DataSource, so
        /// callers must allow for an empty, unbound source.
        /// </summary>
        internal BindingSource selectFiltered_BS(Filter aFilter, bool hideLongTermAbsentees)
        {
            BindingSource bs = new BindingSource();
            // distinct removes repeats that the joins can produce, for example a member with two
            // subscriptions that share the same latest EndDate; IsLongAbsence is selected so
            // callers can mark absent members.
            string sql = "select distinct uPerson.Id, uPerson.Name, uPerson.FamillyName, uPerson.IsLongAbsence from uPerson";
            switch (aFilter.FilterElement)
            {
                case FilterElement.Subscription:
                    // The derived table ss holds each person's latest EndDate, and joining on both
                    // PersonId and EndDate keeps only the subscription row with that date. Every
                    // condition below therefore tests the most recent subscription alone: a member
                    // with one subscription ending in March and one ending in September is judged
                    // on September only.
                    sql += " join uSubscription s on uPerson.Id = s.PersonId";
                    sql += " inner join (";
                    sql += " select PersonId, max(EndDate) as MaxDate";
                    sql += " from uSubscription";
                    sql += " group by PersonId";
                    sql += " ) ss on s.PersonId = ss.PersonId and s.EndDate = ss.MaxDate";
                    // FilterType.All adds no condition, so every member with at least one
                    // subscription is listed.
                    switch (aFilter.FilterType)
                    {
                        case FilterType.All:
                            break;
                        case FilterType.Exp:
                            // Expired for longer than a number of months read from settings
                            // through ByteToRecentExpString; the returned text is pasted straight
                            // into the SQL, so it must be a bare number for the INTERVAL clause to
                            // parse.
                            sql += " where s.EndDate < DATE_SUB(CURDATE(), INTERVAL " + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + " MONTH)";
                            break;
                        case FilterType.ExpIn7d:
                            // between includes both ends, so ExpIn7d matches end dates from today
                            // up to today plus seven days, eight calendar days in all.
                            sql += " where s.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 7 DAY)";
                            break;
                        case FilterType.ExpIn14d:
                            sql += " where s.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 14 DAY)";
                            break;
                        case FilterType.ExpIn30d:
                            sql += " where s.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 30 DAY)";
                            break;
                        case FilterType.ExpLess1m:
                            // The window stops at yesterday, so an end date of today counts as
                            // still running. Run on the 15th of a month, ExpLess1m matches end
                            // dates from the 15th of the previous month to the 14th of the current
                            // one.
                            sql += " where s.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and s.EndDate >= DATE_SUB(CURDATE(), INTERVAL 1 MONTH)";
                            break;
                        case FilterType.ExpLess2m:
                            sql += " where s.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and s.EndDate >= DATE_SUB(CURDATE(), INTERVAL 2 MONTH)";
                            break;
                        case FilterType.ExpLess3m:
                            sql += " where s.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and s.EndDate >= DATE_SUB(CURDATE(), INTERVAL 3 MONTH)";
                            break;
                        case FilterType.Valid:
                            // Valid includes today, so a subscription ending today is counted as
                            // valid and also falls inside the ExpIn7d window.
                            sql += " where s.EndDate >= CURDATE()";
                            break;
                    }
                    break;
                case FilterElement.Insurance:
                    // Same latest-row scheme as for subscriptions, over uInsurance with the
                    // aliases i and si; each FilterType case below mirrors its subscription
                    // counterpart.
                    sql += " join uInsurance i on uPerson.Id = i.PersonId";
                    sql += " inner join (";
                    sql += " select PersonId, max(EndDate) as MaxDate";
                    sql += " from uInsurance";
                    sql += " group by PersonId";
                    sql += " ) si on i.PersonId = si.PersonId and i.EndDate = si.MaxDate";
                    switch (aFilter.FilterType)
                    {
                        case FilterType.All:
                            break;
                        case FilterType.Exp:
                            sql += " where i.EndDate < DATE_SUB(CURDATE(), INTERVAL " + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + " MONTH)";
                            break;
                        case FilterType.ExpIn7d:
                            sql += " where i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 7 DAY)";
                            break;
                        case FilterType.ExpIn14d:
                            sql += " where i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 14 DAY)";
                            break;
                        case FilterType.ExpIn30d:
                            sql += " where i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 30 DAY)";
                            break;
                        case FilterType.ExpLess1m:
                            sql += " where i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 1 MONTH)";
                            break;
                        case FilterType.ExpLess2m:
                            sql += " where i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 2 MONTH)";
                            break;
                        case FilterType.ExpLess3m:
                            sql += " where i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 3 MONTH)";
                            break;
                        case FilterType.Valid:
                            sql += " where i.EndDate >= CURDATE()";
                            break;
                    }
                    break;
                case FilterElement.Course:
                    // Any row in lPersonCourse links the person to the course; @AId carries the
                    // course id as text.
                    sql += " join lPersonCourse on uPerson.Id = lPersonCourse.PersonId";
                    sql += " where lPersonCourse.CourseId = @AId";
                    break;
                case FilterElement.Members:
                    switch (aFilter.FilterType)
                    {
                        case FilterType.All:
                            break;
                        case FilterType.OneByID:
                            // Selects one member by id; this filter type is exempt from the
                            // absence exclusion below, so one member can always be fetched
                            // whatever their absence flag.
                            sql += " where uPerson.Id = @AId";
                            break;
                    }
                    break;
                case FilterElement.Rank:
                    // allow filtering of last rank
                    sql += " inner join lPersonRank on lPersonRank.PersonId = uPerson.Id";
                    sql += " join(";
                    sql += " select PersonId, max(ObtainedDate) as ObtainedDate";
                    sql += " from lPersonRank";
                    sql += " group by PersonId";
                    sql += " ) pr on uPerson.id = pr.PersonId and lPersonRank.ObtainedDate = pr.ObtainedDate";
                    sql += " where lPersonRank.RankId = @AId";

                    break;

                case FilterElement.Divers:
                    switch (aFilter.FilterType)
                    {
                        case FilterType.Absents:
                            // Lists only long-absence members; the exclusion below is skipped for
                            // this filter type, or it would remove every row.
                            sql += " where uPerson.IsLongAbsence is true";
                            break;

                        default:
                            break;
                    }
                    break;
            }
            // The exemptions test FilterType only, whatever the element. Whether a where clause
            // already exists is read from the built text, so any condition added above must spell
            // where in lower case for this step to join with and instead of opening a second
            // where.
            if (hideLongTermAbsentees && aFilter.FilterType != FilterType.Absents && aFilter.FilterType != FilterType.OneByID)
            {
                if (sql.Contains("where"))
                    sql += " and uPerson.IsLongAbsence = false";
                else
                    sql += " where uPerson.IsLongAbsence = false";
            }

            // Sorts on the Name column only, so members sharing a name keep whatever order the
            // database returns.
            sql += " order by Name asc";

            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                // @AId is always bound, even when the text holds no placeholder for it; the
                // filter's AId is converted to a string, so ids are compared as text.
                DbParameter parAId = cmd.CreateParameter();
                parAId.ParameterName = "@AId";
                parAId.DbType = DbType.String;
                parAId.Direction = ParameterDirection.Input;
                parAId.Value = Convert.ToString(aFilter.AId);
                cmd.Parameters.Add(parAId);
                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                // The table is attached only when it has rows, which leaves callers with an
                // unbound BindingSource on an empty result.
                if (dt.Rows.Count > 0)
                {
                    bs.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bs;
        }

        /// <summary>
        /// Combines several filters with AND. The first loop writes the joins and the second writes
        /// the conditions, so both loops must handle the same elements with the same table aliases.
        /// Members and Divers filters add neither a join nor a condition here. Unlike the
        /// single-filter version, this query returns no IsLongAbsence column and applies no
        /// ordering.
        /// </summary>
        internal BindingSource selectFiltered_BS(List<Filter> aFilters, bool hideLongTermAbsentees)
        {
            BindingSource bs = new BindingSource();
            string sql = "select distinct uPerson.Id, uPerson.Name, uPerson.FamillyName from uPerson";
            // create join part
            string sqlJointTab = "";
            // Joins are collected before any condition, because SQL needs every join ahead of the
            // where clause.
            foreach (Filter aFilter in aFilters)
            {
                switch (aFilter.FilterElement)
                {
                    case FilterElement.Subscription:
                        // Same latest-subscription join as in the single-filter version, so a
                        // Subscription condition later tests only each person's most recent end
                        // date.
                        sqlJointTab += " join uSubscription s on uPerson.Id = s.PersonId";
                        sqlJointTab += " inner join (";
                        sqlJointTab += " select PersonId, max(EndDate) as MaxDate";
                        sqlJointTab += " from uSubscription";
                        sqlJointTab += " group by PersonId";
                        sqlJointTab += " ) ss on s.PersonId = ss.PersonId and s.EndDate = ss.MaxDate";
                        break;
                    case FilterElement.Insurance:
                        sqlJointTab += " join uInsurance i on uPerson.Id = i.PersonId";
                        sqlJointTab += " inner join (";
                        sqlJointTab += " select PersonId, max(EndDate) as MaxDate";
                        sqlJointTab += " from uInsurance";
                        sqlJointTab += " group by PersonId";
                        sqlJointTab += " ) si on i.PersonId = si.PersonId and i.EndDate = si.MaxDate";
                        break;
                    case FilterElement.Course:
                        // Only the join is written here; the course id is bound as a numbered
                        // parameter in the second loop.
                        sqlJointTab += " join lPersonCourse on uPerson.Id = lPersonCourse.PersonId";
                        break;
                    case FilterElement.Rank:
                        // allow filtering of last rank
                        sqlJointTab += " inner join lPersonRank on lPersonRank.PersonId = uPerson.Id";
                        sqlJointTab += " join(";
                        sqlJointTab += " select PersonId, max(ObtainedDate) as ObtainedDate";
                        sqlJointTab += " from lPersonRank";
                        sqlJointTab += " group by PersonId";
                        sqlJointTab += " ) pr on uPerson.id = pr.PersonId and lPersonRank.ObtainedDate = pr.ObtainedDate";
                        break;
                }
            }

            // create where part
            string sqlWherePart = "";
            // Collects one id per Course or Rank filter. Its count before each Add numbers the
            // next placeholder, so a course filter followed by a rank filter gives @AId0 and
            // @AId1, bound in that order below.
            List<string> aIdValues = new List<string>();
            // Set after the first filter that adds a condition, so that filter opens the where
            // clause and every later one is joined with and.
            bool fFirst = false;
            foreach (Filter aFilter in aFilters)
            {
                string sqlWherePrev = sqlWherePart;
                bool fFirstPrev = fFirst;
                if (!fFirst)
                {
                    sqlWherePart += " where";
                    fFirst = true;
                }
                else
                {
                    sqlWherePart += " and";
                }
                switch (aFilter.FilterElement)
                {
                    case FilterElement.Subscription:
                        switch (aFilter.FilterType)
                        {
                            case FilterType.All:
                                break;
                            case FilterType.Exp:
                                // Each case writes the same date condition as the single-filter
                                // version, without its own where, because the keyword or the and
                                // was already written above.
                                sqlWherePart += " s.EndDate < DATE_SUB(CURDATE(), INTERVAL " + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + " MONTH)";
                                break;
                            case FilterType.ExpIn7d:
                                sqlWherePart += " s.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 7 DAY)";
                                break;
                            case FilterType.ExpIn14d:
                                sqlWherePart += " s.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 14 DAY)";
                                break;
                            case FilterType.ExpIn30d:
                                sqlWherePart += " s.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 30 DAY)";
                                break;
                            case FilterType.ExpLess1m:
                                sqlWherePart += " s.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and s.EndDate >= DATE_SUB(CURDATE(), INTERVAL 1 MONTH)";
                                break;
                            case FilterType.ExpLess2m:
                                sqlWherePart += " s.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and s.EndDate >= DATE_SUB(CURDATE(), INTERVAL 2 MONTH)";
                                break;
                            case FilterType.ExpLess3m:
                                sqlWherePart += " s.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and s.EndDate >= DATE_SUB(CURDATE(), INTERVAL 3 MONTH)";
                                break;
                            case FilterType.Valid:
                                sqlWherePart += " s.EndDate >= CURDATE()";
                                break;
                        }
                        break;
                    case FilterElement.Insurance:
                        switch (aFilter.FilterType)
                        {
                            case FilterType.All:
                                break;
                            case FilterType.Exp:
                                sqlWherePart += " i.EndDate < DATE_SUB(CURDATE(), INTERVAL " + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + " MONTH)";
                                break;
                            case FilterType.ExpIn7d:
                                sqlWherePart += " i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 7 DAY)";
                                break;
                            case FilterType.ExpIn14d:
                                sqlWherePart += " i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 14 DAY)";
                                break;
                            case FilterType.ExpIn30d:
                                sqlWherePart += " i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 30 DAY)";
                                break;
                            case FilterType.ExpLess1m:
                                sqlWherePart += " i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 1 MONTH)";
                                break;
                            case FilterType.ExpLess2m:
                                sqlWherePart += " i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 2 MONTH)";
                                break;
                            case FilterType.ExpLess3m:
                                sqlWherePart += " i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 3 MONTH)";
                                break;
                            case FilterType.Valid:
                                sqlWherePart += " i.EndDate >= CURDATE()";
                                break;
                        }
                        break;
                    case FilterElement.Course:
                        // The placeholder number is taken before the id is added, so the suffix
                        // equals the index of that id in aIdValues.
                        sqlWherePart += " lPersonCourse.CourseId = @AId" + aIdValues.Count;
                        aIdValues.Add(Convert.ToString(aFilter.AId));
                        break;
                    case FilterElement.Rank:
                        sqlWherePart += " lPersonRank.RankId = @AId" + aIdValues.Count;
                        aIdValues.Add(Convert.ToString(aFilter.AId));
                        break;
                }
                if (sqlWherePart.EndsWith(" where") || sqlWherePart.EndsWith(" and"))
                {
                    sqlWherePart = sqlWherePrev;
                    fFirst = fFirstPrev;
                }
            }

            // The joins go ahead of the conditions, whatever order the filters came in.
            sql += sqlJointTab + sqlWherePart;

            // Unlike the single-filter version, no filter type is exempt here, so absent members
            // are left out whenever the flag is set.
            if (hideLongTermAbsentees)
            {
                if (sql.Contains("where"))
                    sql += " and uPerson.IsLongAbsence = false";
                else
                    sql += " where uPerson.IsLongAbsence = false";
            }

            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                // Parameter i gets aIdValues[i], matching the suffix written when its condition
                // was built; with no Course or Rank filter, no parameter is added.
                for (int i = 0; i < aIdValues.Count; i++)
                {
                    DbParameter parAId = cmd.CreateParameter();
                    parAId.ParameterName = "@AId" + i;
                    parAId.DbType = DbType.String;
                    parAId.Direction = ParameterDirection.Input;
                    parAId.Value = aIdValues[i];
                    cmd.Parameters.Add(parAId);
                }
                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                // As in the single-filter version, an empty result leaves the BindingSource with
                // no DataSource.
                if (dt.Rows.Count > 0)
                {
                    bs.DataSource = dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bs;
        }

        /// <summary>
        /// Lists members whose birthday falls from two weeks before today to three months after it.
        /// Month and day are compared as 'mm-dd' strings, so the birth year is ignored. For
        /// example, if today formats as 05-10, the forward range runs from 05-10 to 08-10 and the
        /// backward range from 04-26 to 05-10, so a birthday formatted as 06-20 matches the forward
        /// range.
        /// </summary>
        public DataTable select_MemberByBirthDate(bool hideLongTermAbsentees)
        {
            try
            {
                string sql = "SELECT Id, `Name`, FamillyName, BirthDate ";
                sql += "FROM uPerson ";
                // The two ranges are wrapped in one set of parentheses so that the absence
                // condition added below applies to both.
                sql += "WHERE ( ";

                //Entre aujourd'hui et +3 mois
                sql += " ( ( DATE_FORMAT(BirthDate, '%m-%d') >= DATE_FORMAT(CURRENT_DATE(), '%m-%d')";
                sql += " AND DATE_FORMAT(BirthDate, '%m-%d') <= DATE_FORMAT(DATE_ADD(CURRENT_DATE(), INTERVAL 3 MONTH), '%m-%d') )";
                sql += " OR ( DATE_FORMAT(CURRENT_DATE(), '%m-%d') > DATE_FORMAT(DATE_ADD(CURRENT_DATE(), INTERVAL 3 MONTH), '%m-%d')";
                sql += " AND ( DATE_FORMAT(BirthDate, '%m-%d') >= DATE_FORMAT(CURRENT_DATE(), '%m-%d')";
                sql += " OR DATE_FORMAT(BirthDate, '%m-%d') <= DATE_FORMAT(DATE_ADD(CURRENT_DATE(), INTERVAL 3 MONTH), '%m-%d') ) ) )";
                //Depuis -2 semaines
                sql += " or";
                sql += " ( ( DATE_FORMAT(BirthDate, '%m-%d') BETWEEN DATE_FORMAT(DATE_SUB(CURRENT_DATE(), INTERVAL 2 WEEK), '%m-%d')";
                sql += " AND DATE_FORMAT(CURRENT_DATE(), '%m-%d'))";
                sql += " OR ( DATE_FORMAT(DATE_SUB(CURRENT_DATE(), INTERVAL 2 WEEK), '%m-%d') > DATE_FORMAT(CURRENT_DATE(), '%m-%d')";
                sql += " AND ( DATE_FORMAT(BirthDate, '%m-%d') >= DATE_FORMAT(DATE_SUB(CURRENT_DATE(), INTERVAL 2 WEEK), '%m-%d')";
                sql += " OR DATE_FORMAT(BirthDate, '%m-%d') <= DATE_FORMAT(CURRENT_DATE(), '%m-%d') ) ) )";
                sql += " )";
                if(hideLongTermAbsentees)
                {
                    // Appended after the closing parenthesis, so absent members are dropped from
                    // both ranges.
                    sql += " AND uPerson.IsLongAbsence = false";
                }
                // Ordered by calendar month and day, not by distance from today, so earlier months
                // come first.
                sql += " ORDER BY MONTH(BirthDate), DAY(BirthDate);";
                // Runs through the base class's select_customSQL, which returns the DataTable
                // directly rather than a BindingSource.
                return select_customSQL(sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// retourne le format texte du nombre de membres abscents
        /// </summary>
        /// <returns></returns>
        public string CountIsLongAbsence()
        {
            // Returns the count as text, or an empty string when the query does not return exactly
            // one row.
            string strRet = "";

            // The same alias names the count in the SQL and reads it back from the row, so both
            // must stay in step.
            string sFieldNameRetour = "LongAbsMembers";
            // requette
            string sql = "SELECT count(Id) as " + sFieldNameRetour;
            // IsLongAbsence is compared with 1 here, while the list queries use true and false;
            // MySQL treats these booleans as 1 and 0.
            sql += " FROM uPerson where IsLongAbsence = 1";

            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                if (dt.Rows.Count == 1)
                {
                    // le Count
                    strRet = Convert.ToString( dt.Rows[0].Field<long>(sFieldNameRetour));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return strRet;
        }
    }
}
