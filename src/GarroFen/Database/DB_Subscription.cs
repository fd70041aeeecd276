/*
 * Counts and stores member subscriptions in the uSubscription table. insert and update take their
 * SQL text from the inherited generators, bind a subscription's values as named parameters in
 * fillDbCommandParams, and pass the command to the shared AppResources.gDB_DataProvider.
 * CountSubscriptions builds a single query that keeps only each person's latest subscription. It
 * narrows that set to an expiry window chosen by FilterType, can drop people flagged as long
 * absent, and returns the count as text.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen.Database
{
    class DB_Subscription : DB__BaseV2
    {
        /// <summary>
        /// Sets the table and the column enum that the inherited SQL builders read, and sorts lists
        /// by StartDate descending so the newest subscription comes first.
        /// </summary>
        public DB_Subscription() // Constructeur
        {
            TableName = "uSubscription";
            EnumType = typeof(_DDLDB.TableFields_Subscription);
            OrderByFieldName = _DDLDB.TableFields_Subscription.StartDate.ToString();
            OrderByAscOrDesc = "desc";
        }

        /// <summary>
        /// Only a BU_Subscription works here: any other BU__Base subtype casts to null, and
        /// fillDbCommandParams then throws a NullReferenceException. The number returned is
        /// whatever sql_insert returns.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            var res = -1;
            var sql = getInsertSQL();
            try
            {
                res = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(sql, aBaseObj as BU_Subscription));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Same contract as insert, with the command run through sql_updatet.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            var res = -1;
            var sql = getUpdateSQL();
            try
            {
                res = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql, aBaseObj as BU_Subscription));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }


        /// <summary>
        /// Creates a command on the provider's shared connection and binds one input parameter per
        /// subscription column. Each name must match a placeholder in pSQL for its value to reach
        /// the statement. Unset nullable dates are sent as DBNull, so they are stored as NULL
        /// rather than as a default date.
        /// </summary>
        DbCommand fillDbCommandParams(string pSQL, BU_Subscription pSubscription)
        {
            var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
            dbCommand.CommandText = pSQL;

            var paramId_FV = dbCommand.CreateParameter();
            paramId_FV.ParameterName = "@Id_FV";
            paramId_FV.DbType = System.Data.DbType.Guid;
            paramId_FV.Direction = System.Data.ParameterDirection.Input;
            // Id is bound as is, with no empty check, unlike PersonId below.
            paramId_FV.Value = pSubscription.Id;
            dbCommand.Parameters.Add(paramId_FV);

            var paramStartDate_FV = dbCommand.CreateParameter();
            paramStartDate_FV.ParameterName = "@StartDate_FV";
            paramStartDate_FV.DbType = System.Data.DbType.DateTime;
            paramStartDate_FV.Direction = System.Data.ParameterDirection.Input;
            paramStartDate_FV.Value = pSubscription.StartDate.HasValue
                ? (object)pSubscription.StartDate
                : DBNull.Value;
            dbCommand.Parameters.Add(paramStartDate_FV);

            var paramEndDate_FV = dbCommand.CreateParameter();
            paramEndDate_FV.ParameterName = "@EndDate_FV";
            paramEndDate_FV.DbType = System.Data.DbType.DateTime;
            paramEndDate_FV.Direction = System.Data.ParameterDirection.Input;
            paramEndDate_FV.Value = pSubscription.EndDate.HasValue
                ? (object)pSubscription.EndDate
                : DBNull.Value;
            dbCommand.Parameters.Add(paramEndDate_FV);

            var paramPersonId_FV = dbCommand.CreateParameter();
            paramPersonId_FV.ParameterName = "@PersonId_FV";
            paramPersonId_FV.DbType = System.Data.DbType.Guid;
            paramPersonId_FV.Direction = System.Data.ParameterDirection.Input;
            // A Guid.Empty PersonId is stored as NULL instead of as a Guid value.
            paramPersonId_FV.Value = pSubscription.PersonId == Guid.Empty ? (object)DBNull.Value : pSubscription.PersonId;
            dbCommand.Parameters.Add(paramPersonId_FV);

            var paramCreationDate_FV = dbCommand.CreateParameter();
            paramCreationDate_FV.ParameterName = "@CreationDate_FV";
            paramCreationDate_FV.DbType = System.Data.DbType.DateTime;
            paramCreationDate_FV.Direction = System.Data.ParameterDirection.Input;
            paramCreationDate_FV.Value = pSubscription.CreationDate.HasValue
                ? (object)pSubscription.CreationDate
                : DBNull.Value;
            dbCommand.Parameters.Add(paramCreationDate_FV);

            var paramNbParticipations_FV = dbCommand.CreateParameter();
            paramNbParticipations_FV.ParameterName = "@NbParticipations_FV";
            paramNbParticipations_FV.DbType = System.Data.DbType.Int32;
            paramNbParticipations_FV.Direction = System.Data.ParameterDirection.Input;
            paramNbParticipations_FV.Value = (object)pSubscription.NbParticipations;
            dbCommand.Parameters.Add(paramNbParticipations_FV);

            return dbCommand;
        }

        /// <summary>
        /// Returns the count as a string, or an empty string if the result is not exactly one row.
        /// Only the latest subscription per person is counted, so a member who renewed is judged by
        /// the newest end date alone.
        /// </summary>
        public string CountSubscriptions(FilterType aStatus, bool hideLongTermAbsentees)
        {
            var res = "";
            var countLabel = "ValidSub";
            // count(s.EndDate) skips NULL end dates, and the derived table ss holds each person's
            // max EndDate; the join keeps only rows matching it. If two subscriptions share a
            // person's latest end date, both match and both are counted.
            var sql = "select count(s.EndDate) as " + countLabel;
            sql += " from " + "uSubscription s";
            sql += " inner join(";
            sql += " select PersonId" + ", max(EndDate) as MaxDate";
            sql += " from " + "uSubscription" + " group by PersonId";
            sql += " ) ss on s.PersonId = ss.PersonId and s.EndDate = ss.MaxDate";

            // ✅ Seulement si case cochée
            if (hideLongTermAbsentees)
            {
                // uPerson is joined only when hiding absentees, because the p.IsLongAbsence
                // condition below is the only use of alias p.
                sql += " inner join uPerson p on p.Id = s.PersonId";
            }

            // Each case adds the first where clause. between is inclusive at both ends, so ExpIn7d
            // counts end dates from today through today plus 7 days. The ExpLess cases end at
            // yesterday: on the 15th, ExpLess1m covers the 15th of the previous month through the
            // 14th, so today's expiries are never among them.
            switch (aStatus)
            {
                case FilterType.Valid:
                    sql += " where " + "s.EndDate" + " >= CURDATE()";
                    break;
                case FilterType.Exp:
                    // Exp counts latest subscriptions that ended before today minus a number of
                    // months, taken from the ExpLessXm setting through ByteToRecentExpString.
                    sql += " where " + "s.EndDate" + " < DATE_SUB(CURDATE(), INTERVAL " + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + " MONTH)";
                    break;
                case FilterType.ExpIn7d:
                    sql += " where " + "s.EndDate" + " between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 7 DAY)";
                    break;
                case FilterType.ExpIn14d:
                    sql += " where " + "s.EndDate" + " between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 14 DAY)";
                    break;
                case FilterType.ExpIn30d:
                    sql += " where " + "s.EndDate" + " between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 30 DAY)";
                    break;
                case FilterType.ExpLess1m:
                    sql += " where " + "s.EndDate" + " <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and " + "s.EndDate" + " >= DATE_SUB(CURDATE(), INTERVAL 1 MONTH)";
                    break;
                case FilterType.ExpLess2m:
                    sql += " where " + "s.EndDate" + " <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and " + "s.EndDate" + " >= DATE_SUB(CURDATE(), INTERVAL 2 MONTH)";
                    break;
                case FilterType.ExpLess3m:
                    sql += " where " + "s.EndDate" + " <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and " + "s.EndDate" + " >= DATE_SUB(CURDATE(), INTERVAL 3 MONTH)";
                    break;
                default:
                    // Unlisted filters add no condition, so the count covers every person's latest
                    // subscription.
                    Console.WriteLine("where false");
                    break;
            }

            if (hideLongTermAbsentees)
            {
                // Testing for "where" decides between extending the filter and opening a clause.
                // This works because none of the text built above contains "where" except the
                // filter itself.
                if (sql.Contains("where"))
                    sql += " and p.IsLongAbsence = false";
                else
                    sql += " where p.IsLongAbsence = false";
            }

            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var myResultDataTable = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (myResultDataTable.Rows.Count == 1)
                {
                    // MySQL returns count() as a 64-bit integer, so the field is read as Int64
                    // before conversion to text; reading it as Int32 would throw an
                    // InvalidCastException.
                    res = Convert.ToString(myResultDataTable.Rows[0].Field<Int64>(countLabel));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
    }
}
