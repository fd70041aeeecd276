/*
 * Writes person rows and builds the person lists shown in grids. Insert14 and Update14 pair the
 * inherited statement builders with CreateCommand, which binds all person fields and maps empty
 * link ids and missing dates to DBNull. The two binding-source builders assemble SQL from
 * string-table fragments: join fragments per criterion kind, condition fragments per subtype,
 * escaped names for text criteria, and an optional inactive filter. SelectPeople and GetFirstValue
 * run fixed queries assembled the same way. Every command runs on the connection of
 * CommonHelpers.ActiveSession, and failures pass to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using App.Text;
using Dialogs;
using MySql.Data.MySqlClient;

namespace App.Database.Commands
{
    /// <summary>
    /// Repository for person records. Like MemoRepository, it registers its table and field schema
    /// in the constructor and builds every command on the active session's connection.
    /// </summary>
    internal class PersonRepository : EntityRepository
    {
        public PersonRepository()
        {
            TableName(StringTable.GetString1934());
            FieldsType(typeof(DatabaseSchema.TableFields_Person));
        }

        /// <summary>
        /// Insert a new person
        /// </summary>
        /// <param name="iEntity"></param>
        /// <returns></returns>
        public override int Insert14(EntityBase2 iEntity)
        {
            int ret = -1;
            string cmdText = BuildInsertSql();

            try
            {
                // The as cast yields null for an entity that is not a ProfileRecord, and
                // CreateCommand then throws. Otherwise the initial -1 is replaced by the session's
                // result.
                ret = CommonHelpers.ActiveSession.ExecuteInsert(CreateCommand(cmdText, iEntity as ProfileRecord));
            }
            catch (Exception e)
            {
                throw e;
            }

            return ret;
        }

        /// <summary>
        /// Update person
        /// </summary>
        /// <param name="iEntity"></param>
        /// <returns></returns>
        public override int Update14(EntityBase2 iEntity)
        {
            int ret = -1;
            string cmdText = BuildUpdateSql();

            try
            {
                // Binds the same parameters as Insert14; only the statement text from
                // BuildUpdateSql differs.
                ret = CommonHelpers.ActiveSession.ExecuteUpdate(CreateCommand(cmdText, iEntity as ProfileRecord));
            }
            catch (Exception e)
            {
                throw e;
            }

            return ret;
        }

        /// <summary>
        /// Create insert/update command for person
        /// </summary>
        /// <param name="iCmdText"></param>
        /// <param name="iPerson"></param>
        /// <returns></returns>
        private DbCommand CreateCommand(string iCmdText, ProfileRecord iPerson)
        {
            // Adds one input parameter per person field. The names must match the placeholders in
            // the text from both BuildInsertSql and BuildUpdateSql, because this method serves
            // both.
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = iCmdText;

            // ID
            DbParameter paramId = cmd.CreateParameter();
            paramId.ParameterName = StringTable.GetString1789();
            paramId.DbType = DbType.Guid;
            paramId.Direction = ParameterDirection.Input;
            paramId.Value = iPerson.Id();
            cmd.Parameters.Add(paramId);

            // Code
            DbParameter paramCode = cmd.CreateParameter();
            paramCode.ParameterName = StringTable.GetString1842();
            paramCode.DbType = DbType.String;
            paramCode.Direction = ParameterDirection.Input;
            paramCode.Value = iPerson.Code();
            cmd.Parameters.Add(paramCode);

            // Title
            DbParameter paramTitle = cmd.CreateParameter();
            paramTitle.ParameterName = StringTable.GetString1935();
            paramTitle.DbType = DbType.String;
            paramTitle.Direction = ParameterDirection.Input;
            paramTitle.Value = iPerson.Title();
            cmd.Parameters.Add(paramTitle);

            // Identifier
            DbParameter paramIdentifier = cmd.CreateParameter();
            paramIdentifier.ParameterName = StringTable.GetString1936();
            paramIdentifier.DbType = DbType.Guid;
            paramIdentifier.Direction = ParameterDirection.Input;
            // Unlike the parent, type and owner ids, Identifier is bound as is, so Guid.Empty is
            // written as a value rather than as DBNull.
            paramIdentifier.Value = iPerson.Identifier();
            cmd.Parameters.Add(paramIdentifier);

            // Start date
            DbParameter paramStartDate = cmd.CreateParameter();
            paramStartDate.ParameterName = StringTable.GetString1937();
            paramStartDate.DbType = DbType.DateTime;
            paramStartDate.Direction = ParameterDirection.Input;
            // A null start date becomes DBNull.Value; the object cast gives both branches of the
            // conditional one type.
            paramStartDate.Value = iPerson.StartDate() == null ? System.DBNull.Value : (object)iPerson.StartDate();
            cmd.Parameters.Add(paramStartDate);

            // Parent
            DbParameter paramParentId = cmd.CreateParameter();
            paramParentId.ParameterName = StringTable.GetString1938();
            paramParentId.DbType = DbType.Guid;
            paramParentId.Direction = ParameterDirection.Input;
            // For the parent, as for the type and owner below, Guid.Empty means no link and is
            // written as DBNull.Value.
            paramParentId.Value = iPerson.ParentId() == Guid.Empty ? System.DBNull.Value : (object)iPerson.ParentId();
            cmd.Parameters.Add(paramParentId);

            // Note
            DbParameter paramNote = cmd.CreateParameter();
            paramNote.ParameterName = StringTable.GetString1939();
            paramNote.DbType = DbType.String;
            paramNote.Direction = ParameterDirection.Input;
            paramNote.Value = iPerson.Note();
            cmd.Parameters.Add(paramNote);

            // Reference
            DbParameter paramReference = cmd.CreateParameter();
            paramReference.ParameterName = StringTable.GetString1940();
            paramReference.DbType = DbType.String;
            paramReference.Direction = ParameterDirection.Input;
            paramReference.Value = iPerson.Reference();
            cmd.Parameters.Add(paramReference);

            // Attachment path
            DbParameter paramAttachmentPath = cmd.CreateParameter();
            paramAttachmentPath.ParameterName = StringTable.GetString1941();
            paramAttachmentPath.DbType = DbType.String;
            paramAttachmentPath.Direction = ParameterDirection.Input;
            paramAttachmentPath.Value = iPerson.AttachmentPath();
            cmd.Parameters.Add(paramAttachmentPath);

            // Type
            DbParameter paramTypeId = cmd.CreateParameter();
            paramTypeId.ParameterName = StringTable.GetString1942();
            paramTypeId.DbType = DbType.Guid;
            paramTypeId.Direction = ParameterDirection.Input;
            paramTypeId.Value = iPerson.TypeId() == Guid.Empty ? System.DBNull.Value : (object)iPerson.TypeId();
            cmd.Parameters.Add(paramTypeId);

            // Remarks
            DbParameter paramRemarks = cmd.CreateParameter();
            // MemoRepository uses this same parameter name for the memo Title.
            paramRemarks.ParameterName = StringTable.GetString1804();
            paramRemarks.DbType = DbType.String;
            paramRemarks.Direction = ParameterDirection.Input;
            paramRemarks.Value = iPerson.Remarks();
            cmd.Parameters.Add(paramRemarks);

            // Description
            DbParameter paramDescription = cmd.CreateParameter();
            paramDescription.ParameterName = StringTable.GetString1943();
            paramDescription.DbType = DbType.String;
            paramDescription.Direction = ParameterDirection.Input;
            paramDescription.Value = iPerson.Description();
            cmd.Parameters.Add(paramDescription);

            // Address
            DbParameter paramAddress = cmd.CreateParameter();
            paramAddress.ParameterName = StringTable.GetString1944();
            paramAddress.DbType = DbType.String;
            paramAddress.Direction = ParameterDirection.Input;
            paramAddress.Value = iPerson.Address();
            cmd.Parameters.Add(paramAddress);

            // Email
            DbParameter paramEmail = cmd.CreateParameter();
            paramEmail.ParameterName = StringTable.GetString1945();
            paramEmail.DbType = DbType.String;
            paramEmail.Direction = ParameterDirection.Input;
            paramEmail.Value = iPerson.Email();
            cmd.Parameters.Add(paramEmail);

            // Owner
            DbParameter paramOwnerId = cmd.CreateParameter();
            paramOwnerId.ParameterName = StringTable.GetString1946();
            paramOwnerId.DbType = DbType.Guid;
            paramOwnerId.Direction = ParameterDirection.Input;
            paramOwnerId.Value = iPerson.OwnerId() == Guid.Empty ? System.DBNull.Value : (object)iPerson.OwnerId();
            cmd.Parameters.Add(paramOwnerId);

            // Is Active
            DbParameter paramIsActive = cmd.CreateParameter();
            paramIsActive.ParameterName = StringTable.GetString1947();
            paramIsActive.DbType = DbType.Boolean;
            paramIsActive.Direction = ParameterDirection.Input;
            paramIsActive.Value = iPerson.IsActive();
            cmd.Parameters.Add(paramIsActive);

            // End date
            DbParameter paramEndDate = cmd.CreateParameter();
            paramEndDate.ParameterName = StringTable.GetString1948();
            paramEndDate.DbType = DbType.DateTime;
            paramEndDate.Direction = ParameterDirection.Input;
            // A null end date becomes DBNull.Value, the same way as the start date.
            paramEndDate.Value = iPerson.EndDate() == null ? System.DBNull.Value : (object)iPerson.EndDate();
            cmd.Parameters.Add(paramEndDate);

            return cmd;
        }

        /// <summary>
        /// Escapes a value that is placed inside a quoted SQL literal.
        /// </summary>
        /// <param name="iValue">The value.</param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string iValue)
        {
            // Null passes through unchanged, and string concatenation then adds it as empty text.
            // Other values go through MySqlHelper.EscapeString, which puts a backslash before
            // quote and backslash characters, so a single quote inside a name stays part of the
            // literal.
            return iValue == null ? null : MySqlHelper.EscapeString(iValue);
        }

        /// <summary>
        /// Gets the list view binding source.
        /// </summary>
        /// <param name="iFilter">The i filter.</param>
        /// <param name="iSkipInactive">if set to <c>true</c> [i skip inactive].</param>
        /// <returns></returns>
        internal BindingSource CreateItemBindingSource(SearchCriteria iFilter, bool iSkipInactive)
        {
            // When the query yields no rows, this is returned without a DataSource, so callers get
            // an empty binding source, never null.
            BindingSource ret = new BindingSource();
            // The query starts from this fragment. Each filter kind appends its own join and
            // condition fragments, and a closing fragment is always added last.
            string cmdText = StringTable.GetString1949();

            // Kinds not listed here add nothing, so only the inactive filter below can narrow the
            // base query.
            switch (iFilter.Kind())
            {
                case ExportFormat.Committee:
                    {
                        cmdText += StringTable.GetString1950();
                        cmdText += StringTable.GetString1951();
                        cmdText += StringTable.GetString1889();
                        cmdText += StringTable.GetString1952();
                        cmdText += StringTable.GetString1891();
                        cmdText += StringTable.GetString1953();

                        // Any adds no condition. Current embeds the week end of the logged
                        // reference date, and each other listed subtype appends one fixed
                        // fragment; an unlisted subtype adds nothing.
                        switch (iFilter.Subtype())
                        {
                            case ReportColumn.Any:
                                break;
                            case ReportColumn.Current:
                                // The text returned by CommonHelpers.GetWeekEnd is placed as is
                                // between the fragments from GetString1954 and GetString1896.
                                cmdText = cmdText + StringTable.GetString1954() + CommonHelpers.GetWeekEnd(CommonHelpers.LogSettings.GetReferenceDate()) + StringTable.GetString1896();
                                break;
                            case ReportColumn.Past:
                                cmdText += StringTable.GetString1955();
                                break;
                            case ReportColumn.Future:
                                cmdText += StringTable.GetString1956();
                                break;
                            case ReportColumn.Expired:
                                cmdText += StringTable.GetString1957();
                                break;
                            case ReportColumn.Suspended:
                                cmdText += StringTable.GetString1958();
                                break;
                            case ReportColumn.Cancelled:
                                cmdText += StringTable.GetString1959();
                                break;
                            case ReportColumn.Completed:
                                cmdText += StringTable.GetString1960();
                                break;
                            case ReportColumn.Pending:
                                cmdText += StringTable.GetString1961();
                                break;
                        }
                        break;
                    }
                // Shares three join fragments with the committee case and uses its own fragments
                // for the rest and for every subtype condition.
                case ExportFormat.Membership:
                    {
                        cmdText += StringTable.GetString1962();
                        cmdText += StringTable.GetString1951();
                        cmdText += StringTable.GetString1889();
                        cmdText += StringTable.GetString1890();
                        cmdText += StringTable.GetString1891();
                        cmdText += StringTable.GetString1963();

                        switch (iFilter.Subtype())
                        {
                            case ReportColumn.Any:
                                break;
                            case ReportColumn.Current:
                                cmdText = cmdText + StringTable.GetString1895() + CommonHelpers.GetWeekEnd(CommonHelpers.LogSettings.GetReferenceDate()) + StringTable.GetString1896();
                                break;
                            case ReportColumn.Past:
                                cmdText += StringTable.GetString1897();
                                break;
                            case ReportColumn.Future:
                                cmdText += StringTable.GetString1898();
                                break;
                            case ReportColumn.Expired:
                                cmdText += StringTable.GetString1899();
                                break;
                            case ReportColumn.Suspended:
                                cmdText += StringTable.GetString1900();
                                break;
                            case ReportColumn.Cancelled:
                                cmdText += StringTable.GetString1901();
                                break;
                            case ReportColumn.Completed:
                                cmdText += StringTable.GetString1902();
                                break;
                            case ReportColumn.Pending:
                                cmdText += StringTable.GetString1894();
                                break;
                        }
                        break;
                    }
                case ExportFormat.Country:
                    {
                        cmdText += StringTable.GetString1964();
                        // The filter name is passed through EscapeSqlLiteral before it is placed
                        // between the fixed fragments; a null name contributes empty text.
                        cmdText = cmdText + StringTable.GetString1965() + EscapeSqlLiteral(iFilter.Name()) + StringTable.GetString1823();
                        break;
                    }
                case ExportFormat.Gender:
                    {
                        // Gender adds no join. Only ExactValue adds a condition, on the escaped
                        // name.
                        switch (iFilter.Subtype())
                        {
                            case ReportColumn.Any:
                                break;
                            case ReportColumn.ExactValue:
                                cmdText = cmdText + StringTable.GetString1966() + EscapeSqlLiteral(iFilter.Name()) + StringTable.GetString1823();
                                break;
                        }
                        break;
                    }
                case ExportFormat.LinkedRepresentative:
                    {
                        cmdText += StringTable.GetString1967();
                        cmdText += StringTable.GetString1968();
                        cmdText += StringTable.GetString1969();
                        cmdText += StringTable.GetString1970();
                        cmdText += StringTable.GetString1891();
                        cmdText += StringTable.GetString1971();
                        // Six join fragments come before the condition on the escaped name.
                        cmdText = cmdText + StringTable.GetString1972() + EscapeSqlLiteral(iFilter.Name()) + StringTable.GetString1823();
                        break;
                    }
                case ExportFormat.Active:
                    {
                        // Only the ActiveState subtype adds a condition; any other subtype leaves
                        // this kind unfiltered.
                        if (iFilter.Subtype() == ReportColumn.ActiveState)
                        {
                            cmdText += StringTable.GetString1973();
                        }
                        break;
                    }
            }

            // The inactive filter is left out when the subtype is ActiveState or ExactValue,
            // whatever the kind. For example, Gender with ExactValue never gets the filter, while
            // Gender with Any does.
            if (iSkipInactive && iFilter.Subtype() != ReportColumn.ActiveState && iFilter.Subtype() != ReportColumn.ExactValue)
            {
                // One of two suffixes is chosen by whether the text built so far already contains
                // the fragment from GetString1904; CreateItemsBindingSource makes the same test.
                if (cmdText.Contains(StringTable.GetString1904()))
                    cmdText += StringTable.GetString1974();
                else
                    cmdText += StringTable.GetString1975();
            }

            // Always appended, after every filter.
            cmdText += StringTable.GetString1976();

            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = cmdText;

                // Only a non-empty result becomes the DataSource.
                DataTable dt = CommonHelpers.ActiveSession.GetTableData(cmd);
                if (dt.Rows.Count > 0)
                {
                    ret.DataSource = dt;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ret;
        }


        /// <summary>
        /// Gets the list view binding source.
        /// </summary>
        /// <param name="iSWs">The search criteria.</param>
        /// <param name="iSkipInactive">if set to <c>true</c> [i skip inactive].</param>
        /// <returns></returns>
        internal BindingSource CreateItemsBindingSource(List<SearchCriteria> iSWs, bool iSkipInactive)
        {
            // Combines several criteria into one query. All join text is collected first and all
            // conditions second, then both are appended to the base fragment in that order, so
            // every join comes before the conditions.
            BindingSource ret = new BindingSource();
            string cmdText = StringTable.GetString1977();
            string joins = StringTable.GetString1();
            string conditions;
            bool hasAdded;

            #region JOINS
            // Only the committee, membership, country and linked-representative kinds add join
            // text.
            foreach (SearchCriteria sw in iSWs)
            {
                switch (sw.Kind())
                {
                    case ExportFormat.Committee:
                        {
                            joins += StringTable.GetString1950();
                            joins += StringTable.GetString1951();
                            joins += StringTable.GetString1889();
                            joins += StringTable.GetString1952();
                            joins += StringTable.GetString1891();
                            joins += StringTable.GetString1953();
                            break;
                        }
                    case ExportFormat.Membership:
                        {
                            joins += StringTable.GetString1962();
                            joins += StringTable.GetString1951();
                            joins += StringTable.GetString1889();
                            joins += StringTable.GetString1890();
                            joins += StringTable.GetString1891();
                            joins += StringTable.GetString1963();
                            break;
                        }
                    case ExportFormat.Country:
                        {
                            joins += StringTable.GetString1964();
                            break;
                        }
                    case ExportFormat.LinkedRepresentative:
                        {
                            joins += StringTable.GetString1967();
                            joins += StringTable.GetString1968();
                            joins += StringTable.GetString1969();
                            joins += StringTable.GetString1970();
                            joins += StringTable.GetString1891();
                            joins += StringTable.GetString1971();
                            break;
                        }
                }
            }
            #endregion JOINS

            conditions = StringTable.GetString1();
            // hasAdded records whether the leading connector has been written yet.
            hasAdded = false;

            // The first criterion gets the fragment from GetString1978 and each later one the
            // fragment from GetString1979, whatever its kind. With three criteria the text reads:
            // the 1978 fragment, condition, the 1979 fragment, condition, the 1979 fragment,
            // condition.
            foreach (SearchCriteria sw in iSWs)
            {
                if (!hasAdded)
                {
                    conditions += StringTable.GetString1978();
                    hasAdded = true;
                }
                else
                {
                    conditions += StringTable.GetString1979();
                }

                switch (sw.Kind())
                {
                    case ExportFormat.Committee:
                        {
                            switch (sw.Subtype())
                            {
                                case ReportColumn.Any:
                                    break;
                                case ReportColumn.Current:
                                    // These condition fragments differ from those in
                                    // CreateItemBindingSource, but Current again embeds the week
                                    // end of the reference date.
                                    conditions = conditions + StringTable.GetString1980() + CommonHelpers.GetWeekEnd(CommonHelpers.LogSettings.GetReferenceDate()) + StringTable.GetString1896();
                                    break;
                                case ReportColumn.Past:
                                    conditions += StringTable.GetString1981();
                                    break;
                                case ReportColumn.Future:
                                    conditions += StringTable.GetString1982();
                                    break;
                                case ReportColumn.Expired:
                                    conditions += StringTable.GetString1983();
                                    break;
                                case ReportColumn.Suspended:
                                    conditions += StringTable.GetString1984();
                                    break;
                                case ReportColumn.Cancelled:
                                    conditions += StringTable.GetString1985();
                                    break;
                                case ReportColumn.Completed:
                                    conditions += StringTable.GetString1986();
                                    break;
                                case ReportColumn.Pending:
                                    conditions += StringTable.GetString1987();
                                    break;
                            }
                            break;
                        }
                    case ExportFormat.Membership:
                        {
                            switch (sw.Subtype())
                            {
                                case ReportColumn.Any:
                                    break;
                                case ReportColumn.Current:
                                    conditions = conditions + StringTable.GetString1988() + CommonHelpers.GetWeekEnd(CommonHelpers.LogSettings.GetReferenceDate()) + StringTable.GetString1896();
                                    break;
                                case ReportColumn.Past:
                                    conditions += StringTable.GetString1989();
                                    break;
                                case ReportColumn.Future:
                                    conditions += StringTable.GetString1990();
                                    break;
                                case ReportColumn.Expired:
                                    conditions += StringTable.GetString1991();
                                    break;
                                case ReportColumn.Suspended:
                                    conditions += StringTable.GetString1992();
                                    break;
                                case ReportColumn.Cancelled:
                                    conditions += StringTable.GetString1993();
                                    break;
                                case ReportColumn.Completed:
                                    conditions += StringTable.GetString1994();
                                    break;
                                case ReportColumn.Pending:
                                    conditions += StringTable.GetString1995();
                                    break;
                            }
                            break;
                        }
                    case ExportFormat.Country:
                        {
                            // Country and linked-representative criteria use the escaped name; a
                            // null name adds empty text.
                            conditions = conditions + StringTable.GetString1996() + EscapeSqlLiteral(sw.Name()) + StringTable.GetString1823();
                            break;
                        }
                    case ExportFormat.LinkedRepresentative:
                        {
                            conditions = conditions + StringTable.GetString1997() + EscapeSqlLiteral(sw.Name()) + StringTable.GetString1823();
                            break;
                        }
                }
            }

            // With an empty list, joins and conditions keep their initial GetString1 value, and
            // the base fragment is followed only by that.
            cmdText = cmdText + joins + conditions;

            // Here the inactive filter does not depend on any subtype; the same containment test
            // picks the suffix.
            if (iSkipInactive)
            {
                if (cmdText.Contains(StringTable.GetString1904()))
                    cmdText += StringTable.GetString1974();
                else
                    cmdText += StringTable.GetString1975();
            }

            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = cmdText;

                DataTable dt = CommonHelpers.ActiveSession.GetTableData(cmd);
                // As in the single-criterion method, zero rows leave the binding source without a
                // DataSource.
                if (dt.Rows.Count > 0)
                {
                    ret.DataSource = dt;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ret;
        }

        /// <summary>
        /// Builds the person list from a fixed fragment sequence. When iSkipInactive is true, the
        /// fragment from GetString2005 is inserted before the closing fragment, which is always
        /// appended last.
        /// </summary>
        public DataTable SelectPeople(bool iSkipInactive)
        {
            try
            {
                string cmdText = StringTable.GetString1998();
                cmdText = cmdText + StringTable.GetString1999() + StringTable.GetString2000() + StringTable.GetString2001() + StringTable.GetString2002() + StringTable.GetString2003() + StringTable.GetString2004();
                if (iSkipInactive)
                    cmdText = cmdText + StringTable.GetString2005();
                cmdText += StringTable.GetString2006();
                // Query is inherited from the base repository, and its table goes to the caller as
                // is.
                return Query(cmdText);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs a single-value query and returns the result as text. The column name from
        /// GetString2007 is used both in the query and to read the row, so the two must agree.
        /// </summary>
        public string GetFirstValue()
        {
            // This initial value is returned when the result does not have exactly one row.
            string ret = StringTable.GetString1();
            string column = StringTable.GetString2007();
            string cmdText = StringTable.GetString2008() + column;
            cmdText += StringTable.GetString2009();
            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = cmdText;

                DataTable dt = CommonHelpers.ActiveSession.GetTableData(cmd);
                if (dt.Rows.Count == 1)
                {
                    // The value is read as Int64 and formatted by Convert.ToString, so a stored 42
                    // gives "42". A DBNull in that column makes Field<Int64> throw
                    // InvalidCastException.
                    ret = Convert.ToString(dt.Rows[0].Field<Int64>(column));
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
