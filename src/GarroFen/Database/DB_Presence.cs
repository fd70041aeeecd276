/*
 * Records attendance rows in the Presence table and answers questions about them. insert and
 * update bind a presence object through fillDbCommandParams onto statement text built by the base
 * class. The two Count methods and the two Between_dates overloads write their own SELECT text and
 * run it through the provider's sql_select_DT. A count comes back as one integer for one member
 * and one week, and a date-range query comes back as a BindingSource, either for one member or
 * joined with uPerson for everyone. Every command is created on the shared provider connection,
 * and listings are sorted by PresenceDateTime descending.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GarroFen.Database
{
    class DB_Presence : DB__BaseV2
    {
        public DB_Presence()
        {
            TableName = "Presence";
            EnumType = typeof(_DDLDB.TableFields_Presence);

            OrderByFieldName = _DDLDB.TableFields_Presence.PresenceDateTime.ToString();
            OrderByAscOrDesc = "desc";
        }

        /// <summary>
        /// Returns the provider's result. Exceptions are rethrown, so the -1 start value is
        /// replaced whenever the method returns.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getInsertSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(tSQL, aBaseObj as BU_Presence));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Works like insert, but with the update statement text.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getUpdateSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(tSQL, aBaseObj as BU_Presence));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// The presence arrives through an as cast, so any other BU__Base type becomes null and
        /// fails at the first property read. Nullable dates and empty Guid references are turned
        /// into DBNull, while counters, flags and Memo are passed on unchanged.
        /// </summary>
        private DbCommand fillDbCommandParams(string aSQL, BU_Presence aPresence)
        {
            DbCommand rVal;

            rVal = AppResources.gDB_DataProvider.Connection.CreateCommand();
            rVal.CommandText = aSQL;

            DbParameter tDBParam_Id = rVal.CreateParameter();
            tDBParam_Id.ParameterName = "@Id_FV";
            tDBParam_Id.DbType = DbType.Guid;
            tDBParam_Id.Direction = ParameterDirection.Input;
            // Id is passed on unchanged, with no mapping for an empty value.
            tDBParam_Id.Value = aPresence.Id;
            rVal.Parameters.Add(tDBParam_Id);

            DbParameter tDBParam_PresenceDateTime = rVal.CreateParameter();
            tDBParam_PresenceDateTime.ParameterName = "@PresenceDateTime_FV";
            tDBParam_PresenceDateTime.DbType = DbType.DateTime;
            tDBParam_PresenceDateTime.Direction = ParameterDirection.Input;
            tDBParam_PresenceDateTime.Value = true != aPresence.PresenceDateTime.HasValue ? DBNull.Value : (object)aPresence.PresenceDateTime;
            rVal.Parameters.Add(tDBParam_PresenceDateTime);

            DbParameter tDBParam_PersonId = rVal.CreateParameter();
            tDBParam_PersonId.ParameterName = "@PersonId_FV";
            tDBParam_PersonId.DbType = DbType.Guid;
            tDBParam_PersonId.Direction = ParameterDirection.Input;
            // Guid.Empty for the person, and below for the course, becomes DBNull, so an unlinked
            // presence stores null instead of an empty id.
            tDBParam_PersonId.Value = aPresence.PersonId == Guid.Empty ? DBNull.Value : (object)aPresence.PersonId;
            rVal.Parameters.Add(tDBParam_PersonId);

            DbParameter tDBParam_CourseId = rVal.CreateParameter();
            tDBParam_CourseId.ParameterName = "@CourseId_FV";
            tDBParam_CourseId.DbType = DbType.Guid;
            tDBParam_CourseId.Direction = ParameterDirection.Input;
            tDBParam_CourseId.Value = aPresence.CourseId == Guid.Empty ? DBNull.Value : (object)aPresence.CourseId;
            rVal.Parameters.Add(tDBParam_CourseId);

            DbParameter tDBParam_IsSubscriptionValid = rVal.CreateParameter();
            tDBParam_IsSubscriptionValid.ParameterName = "@IsSubscriptionValid_FV";
            tDBParam_IsSubscriptionValid.DbType = DbType.Boolean;
            tDBParam_IsSubscriptionValid.Direction = ParameterDirection.Input;
            tDBParam_IsSubscriptionValid.Value = aPresence.IsSubscriptionValid;
            rVal.Parameters.Add(tDBParam_IsSubscriptionValid);

            DbParameter tDBParam_IsInsuranceValid = rVal.CreateParameter();
            tDBParam_IsInsuranceValid.ParameterName = "@IsInsuranceValid_FV";
            tDBParam_IsInsuranceValid.DbType = DbType.Boolean;
            tDBParam_IsInsuranceValid.Direction = ParameterDirection.Input;
            tDBParam_IsInsuranceValid.Value = aPresence.IsInsuranceValid;
            rVal.Parameters.Add(tDBParam_IsInsuranceValid);

            // The subscription and insurance end dates are nullable and go in as DBNull when
            // unset, next to the two validity flags above.
            DbParameter tDBParam_SubscriptionEndDate = rVal.CreateParameter();
            tDBParam_SubscriptionEndDate.ParameterName = "@SubscriptionEndDate_FV";
            tDBParam_SubscriptionEndDate.DbType = DbType.DateTime;
            tDBParam_SubscriptionEndDate.Direction = ParameterDirection.Input;
            tDBParam_SubscriptionEndDate.Value = true != aPresence.SubscriptionEndDate.HasValue ? DBNull.Value : (object)aPresence.SubscriptionEndDate;
            rVal.Parameters.Add(tDBParam_SubscriptionEndDate);

            DbParameter tDBParam_InsuranceEndDate = rVal.CreateParameter();
            tDBParam_InsuranceEndDate.ParameterName = "@InsuranceEndDate_FV";
            tDBParam_InsuranceEndDate.DbType = DbType.DateTime;
            tDBParam_InsuranceEndDate.Direction = ParameterDirection.Input;
            tDBParam_InsuranceEndDate.Value = true != aPresence.InsuranceEndDate.HasValue ? DBNull.Value : (object)aPresence.InsuranceEndDate;
            rVal.Parameters.Add(tDBParam_InsuranceEndDate);

            DbParameter tDBParam_Memo = rVal.CreateParameter();
            tDBParam_Memo.ParameterName = "@Memo_FV";
            tDBParam_Memo.DbType = DbType.String;
            tDBParam_Memo.Direction = ParameterDirection.Input;
            tDBParam_Memo.Value = aPresence.Memo;
            rVal.Parameters.Add(tDBParam_Memo);

            // The participation limit and count are stored with each presence exactly as given;
            // nothing here works out one from the other.
            DbParameter tDBParam_NbParticipationsMax = rVal.CreateParameter();
            tDBParam_NbParticipationsMax.ParameterName = "@NbParticipationsMax_FV";
            tDBParam_NbParticipationsMax.DbType = DbType.Int32;
            tDBParam_NbParticipationsMax.Direction = ParameterDirection.Input;
            tDBParam_NbParticipationsMax.Value = aPresence.NbParticipationsMax;
            rVal.Parameters.Add(tDBParam_NbParticipationsMax);

            DbParameter tDBParam_NbParticipationsCount = rVal.CreateParameter();
            tDBParam_NbParticipationsCount.ParameterName = "@NbParticipationsCount_FV";
            tDBParam_NbParticipationsCount.DbType = DbType.Int32;
            tDBParam_NbParticipationsCount.Direction = ParameterDirection.Input;
            tDBParam_NbParticipationsCount.Value = aPresence.NbParticipationsCount;
            rVal.Parameters.Add(tDBParam_NbParticipationsCount);

            DbParameter tDBParam_PresenceValidator = rVal.CreateParameter();
            tDBParam_PresenceValidator.ParameterName = "@PresenceValidator_FV";
            tDBParam_PresenceValidator.DbType = DbType.Int32;
            tDBParam_PresenceValidator.Direction = ParameterDirection.Input;
            tDBParam_PresenceValidator.Value = aPresence.PresenceValidator;
            rVal.Parameters.Add(tDBParam_PresenceValidator);

            return rVal;
        }

        /// <summary>
        /// Counts the member's presences in the current week, as the database server's clock sees
        /// it. Rows are filtered to the member, to now()'s week number in mode 3 and to now()'s
        /// year, then grouped on the Monday of each row's week. All the remaining rows share one
        /// week, so at most one group comes back, and with none the method returns 0.
        /// </summary>
        public int Count_For_Curent_Week(Guid aMemberId)
        {
            int rCount = 0;
            string tFieldName = "nbPresence";

            // WEEKDAY numbers the days from Monday 0 to Sunday 6, so subtracting it from the date
            // gives that week's Monday. For example, a Thursday presence has WEEKDAY 3 and moves
            // back three days. The alias weekend holds that Monday.
            string tSQL = "select DATE_ADD(DATE(PresenceDateTime), INTERVAL (0 - WEEKDAY(PresenceDateTime)) DAY) as weekend, count(*) as " + tFieldName;
            tSQL += " from Presence";
            // The member Guid is placed in the text as a quoted string in Guid.ToString's
            // 36-character hyphenated form, which has to match how PersonId is stored.
            tSQL += " where PersonId = \"" + aMemberId.ToString() + "\"";
            // In MySQL, WEEK mode 3 gives ISO-style weeks that start on Monday, the same week
            // boundary the weekend grouping uses.
            tSQL += " and week(PresenceDateTime, 3)=week(now(), 3)";
            tSQL += " AND YEAR(PresenceDateTime) = YEAR(now())";
            tSQL += " group by weekend";

            try
            {
                var tCMD = AppResources.gDB_DataProvider.Connection.CreateCommand();
                tCMD.CommandText = tSQL;

                var tDT = AppResources.gDB_DataProvider.sql_select_DT(tCMD);
                // Any result other than exactly one row leaves the count at 0.
                if (tDT.Rows.Count == 1)
                {
                    // MySQL COUNT returns a 64-bit value, which is read as Int64 and then narrowed
                    // to the int result with Convert.ToInt32.
                    rCount = Convert.ToInt32(tDT.Rows[0].Field<Int64>(tFieldName));
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rCount;
        }

        /// <summary>
        /// Runs the same query as Count_For_Curent_Week, but takes the week and year from aDt
        /// instead of now(). Any moment inside a week gives the member's count for that whole
        /// Monday-to-Sunday week.
        /// </summary>
        public int Count_For_A_Week(Guid aMemberId, DateTime aDt)
        {
            int rCount = 0;
            string tFieldName = "nbPresence";

            string tSQL = "select DATE_ADD(DATE(PresenceDateTime), INTERVAL (0 - WEEKDAY(PresenceDateTime)) DAY) as weekend, count(*) as " + tFieldName;
            tSQL += " from Presence";
            tSQL += " where PersonId = \"" + aMemberId.ToString() + "\"";
            // The date is written in the invariant yyyy-MM-dd HH:mm:ss form, so MySQL reads it the
            // same way whatever the Windows culture is. The time part has no effect on WEEK or
            // YEAR.
            tSQL += " and week(PresenceDateTime, 3)=week(" + "\"" + aDt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\", 3)";
            tSQL += " AND YEAR(PresenceDateTime) = YEAR(" + "\"" + aDt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\")";
            tSQL += " group by weekend";

            try
            {
                var tCMD = AppResources.gDB_DataProvider.Connection.CreateCommand();
                tCMD.CommandText = tSQL;

                var tDT = AppResources.gDB_DataProvider.sql_select_DT(tCMD);
                if (tDT.Rows.Count == 1)
                {
                    rCount = Convert.ToInt32(tDT.Rows[0].Field<Int64>(tFieldName));
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rCount;
        }

        /// <summary>
        /// Lists one member's presences between two moments as a BindingSource, newest first by the
        /// default sort order. BETWEEN includes both ends, so an end date at midnight leaves out
        /// the rest of that day.
        /// </summary>
        public BindingSource Between_dates(string aMemberId, DateTime aStartate, DateTime aEndDate)
        {
            BindingSource rBsList = new BindingSource();

            // getSQLSelect supplies the base SELECT, and the filters are added after it, so that
            // text must not already end in a WHERE or ORDER BY clause.
            string tSQL = getSQLSelect();
            tSQL += " where PresenceDateTime between ";
            tSQL += " " + "\"" + aStartate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\"";
            tSQL += " and " + "\"" + aEndDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\"";
            tSQL += " and PersonId = @PersonId_FV";
            tSQL += " order by";
            tSQL += " " + escapFieldName(OrderByFieldName) + " " + OrderByAscOrDesc;

            try
            {
                var tCMD = AppResources.gDB_DataProvider.Connection.CreateCommand();
                tCMD.CommandText = tSQL;

                DbParameter tDBParam_PersonId = tCMD.CreateParameter();
                tDBParam_PersonId.ParameterName = "@PersonId_FV";
                tDBParam_PersonId.DbType = DbType.String;
                tDBParam_PersonId.Direction = ParameterDirection.Input;
                // The member id is bound as a string parameter, and a null id is sent as an empty
                // string, not as DBNull.
                tDBParam_PersonId.Value = null == aMemberId ? string.Empty : aMemberId;
                tCMD.Parameters.Add(tDBParam_PersonId);

                var tDt = AppResources.gDB_DataProvider.sql_select_DT(tCMD);
                // With no rows the DataSource is never set and an empty BindingSource is returned,
                // so callers always get an object back.
                if (0 < tDt.Rows.Count)
                {
                    rBsList.DataSource = tDt;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rBsList;
        }

        /// <summary>
        /// Lists every member's presences between the two moments, joined to uPerson for the name
        /// and family name. DISTINCT drops rows that match in every selected column. Because the
        /// join is inner, presences with no matching uPerson row are left out.
        /// </summary>
        public BindingSource Between_dates(DateTime aStartate, DateTime aEndDate)
        {
            BindingSource rBsList = new BindingSource();

            string tSQL = "select distinct uPerson.Name, uPerson.FamillyName, Presence.PresenceDateTime, uPerson.id, Presence.CourseId,";
            tSQL += " Presence.IsSubscriptionValid, Presence.SubscriptionEndDate, Presence.IsInsuranceValid, Presence.InsuranceEndDate,";
            tSQL += " Presence.Memo, Presence.PresenceValidator";
            tSQL += " from Presence";
            tSQL += " join uPerson on uPerson.id = Presence.PersonId ";
            tSQL += " where Presence.PresenceDateTime between ";
            tSQL += " " + "\"" + aStartate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\"";
            tSQL += " and " + "\"" + aEndDate.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\"";
            tSQL += " order by";
            tSQL += " " + escapFieldName(OrderByFieldName) + " " + OrderByAscOrDesc;

            try
            {
                var tCMD = AppResources.gDB_DataProvider.Connection.CreateCommand();
                tCMD.CommandText = tSQL;

                var tDt = AppResources.gDB_DataProvider.sql_select_DT(tCMD);
                // As in the single-member overload, an empty result leaves the BindingSource with
                // no data source.
                if (0 < tDt.Rows.Count)
                {
                    rBsList.DataSource = tDt;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rBsList;
        }
    }
}
