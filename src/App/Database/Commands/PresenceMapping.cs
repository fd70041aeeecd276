/*
 * Stores presence records and reads attendance back for counting and for grid display. Inserts and
 * updates follow the same route as the other mappings: the base builds the SQL, CreateCommand
 * binds twelve parameters from a PresenceRecord, and ActiveSession runs it. The two count methods
 * and the two BindingSource methods instead assemble SELECT text from StringTable fragments with
 * values formatted inline. They run it through ActiveSession.GetDataTable, then shape either the
 * single count row or the whole table for the caller.
 */
using App.Sales;
using App.Text;
using Dialogs;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace App.Database.Commands
{
    class PresenceMapping : EntityRepository
    {
        public PresenceMapping()
        {
            TableName(StringTable.GetString1809());
            FieldsType(typeof(DatabaseSchema.TableFields_Presence));
            // PresenceDateTime with value string 1797 becomes the FilterColumn/FilterValue pair
            // that both BindingSource methods append at the very end of their SQL.
            FilterColumn(DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString());
            FilterValue(StringTable.GetString1797());
        }

        /// <summary>
        /// Insert a new presence
        /// </summary>
        /// <returns>the new tableid</returns>
        public override int ExecuteInsert(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildInsertSql();
            try
            {
                // A model that is not a PresenceRecord becomes null through the as cast and throws
                // in CreateCommand. The catch rethrows, so -1 never reaches the caller.
                result = CommonHelpers.ActiveSession.Id(CreateCommand(statement, inputModel as PresenceRecord));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Update a presence
        /// </summary>
        public override int ExecuteUpdate(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildUpdateSql();
            try
            {
                result = CommonHelpers.ActiveSession.Execute(CreateCommand(statement, inputModel as PresenceRecord));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Parameter names 1800 and 1804 are shared with CardAccessMapping, and 1789 is the id name
        /// in every mapping, so changing those StringTable entries affects several commands.
        /// </summary>
        private DbCommand CreateCommand(string sqlstring, PresenceRecord inputPresence)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = sqlstring;

            DbParameter idParam = cmd.CreateParameter();
            idParam.ParameterName = StringTable.GetString1789();
            idParam.DbType = System.Data.DbType.Guid;
            idParam.Direction = System.Data.ParameterDirection.Input;
            idParam.Value = inputPresence.Id();
            cmd.Parameters.Add(idParam);

            DbParameter presenceDateTimeParam = cmd.CreateParameter();
            presenceDateTimeParam.ParameterName = StringTable.GetString1810();
            presenceDateTimeParam.DbType = System.Data.DbType.DateTime;
            presenceDateTimeParam.Direction = System.Data.ParameterDirection.Input;
            // A null presence time is sent as DBNull, and any other value is boxed as is.
            // CheckInTime and CheckOutTime below follow the same rule.
            presenceDateTimeParam.Value = inputPresence.GetPresenceDateTime() == null ? DBNull.Value : (object)inputPresence.GetPresenceDateTime();
            cmd.Parameters.Add(presenceDateTimeParam);

            DbParameter presenceCourseIdParam = cmd.CreateParameter();
            presenceCourseIdParam.ParameterName = StringTable.GetString1800();
            presenceCourseIdParam.DbType = System.Data.DbType.Guid;
            presenceCourseIdParam.Direction = System.Data.ParameterDirection.Input;
            // The member id goes into the parameter named by string 1800, and Guid.Empty is stored
            // as NULL.
            presenceCourseIdParam.Value = inputPresence.MemberId() == Guid.Empty ? DBNull.Value : (object)inputPresence.MemberId();
            cmd.Parameters.Add(presenceCourseIdParam);

            DbParameter apointmentCourseIdParam = cmd.CreateParameter();
            apointmentCourseIdParam.ParameterName = StringTable.GetString1811();
            apointmentCourseIdParam.DbType = System.Data.DbType.Guid;
            apointmentCourseIdParam.Direction = System.Data.ParameterDirection.Input;
            // A card id of Guid.Empty is likewise stored as NULL.
            apointmentCourseIdParam.Value = inputPresence.CardId() == Guid.Empty ? DBNull.Value : (object)inputPresence.CardId();
            cmd.Parameters.Add(apointmentCourseIdParam);

            DbParameter isPlanedParam = cmd.CreateParameter();
            isPlanedParam.ParameterName = StringTable.GetString1812();
            isPlanedParam.DbType = System.Data.DbType.Boolean;
            isPlanedParam.Direction = System.Data.ParameterDirection.Input;
            // The two check flags are bound as plain booleans, so false is stored as false rather
            // than NULL.
            isPlanedParam.Value = inputPresence.CheckedIn();
            cmd.Parameters.Add(isPlanedParam);

            DbParameter isDoneParam = cmd.CreateParameter();
            isDoneParam.ParameterName = StringTable.GetString1813();
            isDoneParam.DbType = System.Data.DbType.Boolean;
            isDoneParam.Direction = System.Data.ParameterDirection.Input;
            isDoneParam.Value = inputPresence.CheckedOut();
            cmd.Parameters.Add(isDoneParam);

            DbParameter planedStartDateTimeParam = cmd.CreateParameter();
            planedStartDateTimeParam.ParameterName = StringTable.GetString1814();
            planedStartDateTimeParam.DbType = System.Data.DbType.DateTime;
            planedStartDateTimeParam.Direction = System.Data.ParameterDirection.Input;
            planedStartDateTimeParam.Value = inputPresence.CheckInTime() == null ? DBNull.Value : (object)inputPresence.CheckInTime();
            cmd.Parameters.Add(planedStartDateTimeParam);

            DbParameter plannedEndDateTimeParam = cmd.CreateParameter();
            plannedEndDateTimeParam.ParameterName = StringTable.GetString1815();
            plannedEndDateTimeParam.DbType = System.Data.DbType.DateTime;
            plannedEndDateTimeParam.Direction = System.Data.ParameterDirection.Input;
            plannedEndDateTimeParam.Value = inputPresence.CheckOutTime() == null ? DBNull.Value : (object)inputPresence.CheckOutTime();
            cmd.Parameters.Add(plannedEndDateTimeParam);

            DbParameter notesParam = cmd.CreateParameter();
            notesParam.ParameterName = StringTable.GetString1804();
            notesParam.DbType = System.Data.DbType.String;
            notesParam.Direction = System.Data.ParameterDirection.Input;
            notesParam.Value = inputPresence.Note();
            cmd.Parameters.Add(notesParam);

            DbParameter countParam = cmd.CreateParameter();
            countParam.ParameterName = StringTable.GetString1816();
            countParam.DbType = System.Data.DbType.Int32;
            countParam.Direction = System.Data.ParameterDirection.Input;
            // Visits, Quota and Kind are bound as Int32 with no NULL mapping, so zero is written
            // as zero.
            countParam.Value = inputPresence.Visits();
            cmd.Parameters.Add(countParam);

            DbParameter progressParam = cmd.CreateParameter();
            progressParam.ParameterName = StringTable.GetString1817();
            progressParam.DbType = System.Data.DbType.Int32;
            progressParam.Direction = System.Data.ParameterDirection.Input;
            progressParam.Value = inputPresence.Quota();
            cmd.Parameters.Add(progressParam);

            DbParameter maxProgressParam = cmd.CreateParameter();
            maxProgressParam.ParameterName = StringTable.GetString1818();
            maxProgressParam.DbType = System.Data.DbType.Int32;
            maxProgressParam.Direction = System.Data.ParameterDirection.Input;
            maxProgressParam.Value = inputPresence.Kind();
            cmd.Parameters.Add(maxProgressParam);

            return cmd;
        }

        /// <summary>
        /// Returns the number of presences for a client (personid)
        /// </summary>
        /// <returns>The number of presences</returns>
        public int GetCountByPerson(Guid personid)
        {
            // Stays 0 when the query returns anything other than exactly one row.
            int result = 0;
            string columnresult = StringTable.GetString1819();
            // The column name from string 1819 is appended to the SELECT text and later read from
            // the result row by the same name, so both uses depend on that one entry.
            string sqlStatementCount = StringTable.GetString1820() + columnresult;
            sqlStatementCount += StringTable.GetString1821();
            // The person id is written into the text with Guid.ToString(), which yields the
            // hyphenated hexadecimal form, between fragments 1822 and 1823.
            sqlStatementCount += StringTable.GetString1822() + personid.ToString() + StringTable.GetString1823();
            sqlStatementCount += StringTable.GetString1824();
            sqlStatementCount += StringTable.GetString1825();
            sqlStatementCount += StringTable.GetString1826();

            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = sqlStatementCount;
                DataTable ret = CommonHelpers.ActiveSession.GetDataTable(cmd);
                if (ret.Rows.Count == 1)
                {
                    // Field<Int64> needs the count column to arrive as a 64-bit integer, or it
                    // throws InvalidCastException. Convert.ToInt32 then narrows it to the int
                    // result type.
                    result = Convert.ToInt32(ret.Rows[0].Field<Int64>(columnresult));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Returns the number of presences for a client (personid) on a given day
        /// </summary>
        /// <returns>The number of presences</returns>
        public int GetCountByPersonAndDate(Guid personid, DateTime dateRef)
        {
            int result = 0;
            string columnresult = StringTable.GetString1819();
            string sqlStatementCount = StringTable.GetString1820() + columnresult;
            sqlStatementCount += StringTable.GetString1821();
            sqlStatementCount += StringTable.GetString1822() + personid.ToString() + StringTable.GetString1823();
            // The same dateRef is written in twice, formatted with format string 1828 and
            // InvariantCulture so the text does not vary with regional settings. One copy sits
            // between fragments 1827 and 1829, the other between 1830 and 1831.
            sqlStatementCount += StringTable.GetString1827() + dateRef.ToString(StringTable.GetString1828(), System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetString1829();
            sqlStatementCount += StringTable.GetString1830() + dateRef.ToString(StringTable.GetString1828(), System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetString1831();
            // Both count queries share their opening fragments and closing fragment 1826. They
            // differ only in what follows the person condition: 1824 and 1825 in GetCountByPerson,
            // the two date conditions here.
            sqlStatementCount += StringTable.GetString1826();

            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = sqlStatementCount;
                DataTable ret = CommonHelpers.ActiveSession.GetDataTable(cmd);
                if (ret.Rows.Count == 1)
                {
                    result = Convert.ToInt32(ret.Rows[0].Field<Int64>(columnresult));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Returns the presences for a key between two dates, for display in a grid
        /// </summary>
        /// <param name="key"></param>
        /// <param name="fromRef"></param>
        /// <param name="toRef"></param>
        /// <returns></returns>
        public BindingSource GetBindingSourceByKeyAndDateRange(string key, DateTime fromRef, DateTime toRef)
        {
            // An empty BindingSource is returned when no rows match, since DataSource is set only
            // for a non-empty table.
            BindingSource result = new BindingSource();
            string sqlStatement = SelectPrefix();
            sqlStatement += StringTable.GetString1832();
            sqlStatement += StringTable.GetString1833() + fromRef.ToString(StringTable.GetString1828(), System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetString1823();
            sqlStatement += StringTable.GetString1834() + toRef.ToString(StringTable.GetString1828(), System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetString1823();
            // The key is inlined with each single quote doubled and null read as empty text; for
            // example a'b is written as a''b.
            sqlStatement += StringTable.GetString1835() + (key ?? string.Empty).Replace("'", "''") + StringTable.GetString1823();
            sqlStatement += StringTable.GetString1629();
            // The constructor's FilterColumn, passed through QuoteName, and FilterValue are
            // appended after fragment 1629, with fragment 49 placed before and after the column.
            sqlStatement += StringTable.GetString49() + QuoteName(FilterColumn()) + StringTable.GetString49() + FilterValue();

            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = sqlStatement;
                System.Data.DataTable ret = CommonHelpers.ActiveSession.GetDataTable(cmd);
                if (ret.Rows.Count > 0)
                {
                    result.DataSource = ret;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        /// <summary>
        /// Returns all presences between two dates, for display in a grid
        /// </summary>
        /// <param name="fromRef"></param>
        /// <param name="toRef"></param>
        /// <returns></returns>
        public BindingSource GetBindingSourceByDateRange(DateTime fromRef, DateTime toRef)
        {
            BindingSource ret = new BindingSource();
            // Builds its own SELECT rather than starting from SelectPrefix. It reuses fragment
            // 1821 from the count queries and the same date, 1629 and filter tail as
            // GetBindingSourceByKeyAndDateRange, but without the key condition.
            string sqlStatement = StringTable.GetString1836();
            sqlStatement += StringTable.GetString1837();
            sqlStatement += StringTable.GetString1838();
            sqlStatement += StringTable.GetString1821();
            sqlStatement += StringTable.GetString1839();
            sqlStatement += StringTable.GetString1840();
            sqlStatement += StringTable.GetString1833() + fromRef.ToString(StringTable.GetString1828(), System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetString1823();
            sqlStatement += StringTable.GetString1834() + toRef.ToString(StringTable.GetString1828(), System.Globalization.CultureInfo.InvariantCulture) + StringTable.GetString1823();
            sqlStatement += StringTable.GetString1629();
            sqlStatement += StringTable.GetString49() + QuoteName(FilterColumn()) + StringTable.GetString49() + FilterValue();

            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = sqlStatement;
                System.Data.DataTable dataTable = CommonHelpers.ActiveSession.GetDataTable(cmd);
                // As in the keyed variant, with no rows the returned BindingSource has no
                // DataSource.
                if (dataTable.Rows.Count > 0)
                {
                    ret.DataSource = dataTable;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return ret;
        }
    }
}
