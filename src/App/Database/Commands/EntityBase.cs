/*
 * Generates SQL text for one table, using a table name and an enum whose member names serve as the
 * column names, and runs it through CommonHelpers.ActiveSession. Select, insert and update text is
 * joined from StringTable fragments. The query methods then add an optional parameterized
 * condition, followed either by the configured filter column and value or by the caller's orderBy
 * text, execute the command, and wrap the resulting DataTable in a BindingSource or return its
 * first row. The key enum type must be set before any builder runs, because each column list comes
 * from Enum.GetNames on it and that call throws on null.
 */
namespace App.Database.Commands {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;
    using App.Text;
    using Dialogs;

    internal abstract class EntityBase {
        /// <summary>
        /// Every time the table name appears in generated SQL it passes through QuoteTableName
        /// first.
        /// </summary>
        private string tableName;
        /// <summary>
        /// Its member names, in Enum.GetNames order, make up the column list for select, insert and
        /// update, and they are the only columns DeleteByColumn accepts.
        /// </summary>
        private Type keyEnumType;
        private string identityColumn;
        private string nameColumn;
        /// <summary>
        /// When filterColumn is neither null nor the StringTable.GetString1 value, this column and
        /// filterValue are appended after any condition, and the orderBy argument is then ignored.
        /// filterValue follows the column in the query text exactly as stored.
        /// </summary>
        private string filterColumn;
        private string filterValue;

        protected string GetTableName() {
            return this.tableName;
        }
        protected void SetTableName(string value) {
            this.tableName = value;
        }
        protected Type GetKeyEnumType() {
            return this.keyEnumType;
        }
        protected void SetKeyEnumType(Type value) {
            this.keyEnumType = value;
        }
        public string GetIdentityColumn() {
            return this.identityColumn;
        }
        public void SetIdentityColumn(string value) {
            this.identityColumn = value;
        }
        public string GetNameColumn() {
            return this.nameColumn;
        }
        public void SetNameColumn(string value) {
            this.nameColumn = value;
        }
        public string GetFilterColumn() {
            return this.filterColumn;
        }
        public void SetFilterColumn(string value) {
            this.filterColumn = value;
        }
        public string GetFilterValue() {
            return this.filterValue;
        }
        public void SetFilterValue(string value) {
            this.filterValue = value;
        }
        public EntityBase() {
        }
        /// <summary>
        /// The base returns -1 for every entity. Overrides can supply a real sort or display
        /// position.
        /// </summary>
        public virtual int GetSortRank(EntityBase2 entity) {
            return -1;
        }
        public virtual int GetDisplayRank(EntityBase2 entity) {
            return -1;
        }
        /// <summary>
        /// Joins a StringTable prefix, the qualified column list and the quoted table name. Every
        /// select-style method below starts from this text and extends it.
        /// </summary>
        protected string BuildSelectQuery() {
            string query = StringTable.GetString1609();
            query = query + this.BuildEnumColumns();
            query = query + StringTable.GetString1610() + this.GetQuotedTableName();
            return query;
        }
        /// <summary>
        /// Returns the StringTable.GetString1 value no matter what state the object is in.
        /// </summary>
        protected string GetBaseQuery() {
            return StringTable.GetString1();
        }
        /// <summary>
        /// Each enum name is qualified with the quoted table name and the GetString263 separator,
        /// then passed through QuoteIfKeyword. The first name gets the GetString49 prefix and each
        /// later one the GetString1611 joiner. For an enum with members A and B on table T, the
        /// result is prefix T sep A, then joiner T sep B. An enum with no members leaves only the
        /// starting value.
        /// </summary>
        protected string BuildEnumColumns() {
            string columns = StringTable.GetString1();
            bool first = true;
            foreach (string column in Enum.GetNames(this.GetKeyEnumType())) {
                if (first) {
                    columns = columns + StringTable.GetString49() + this.GetQuotedTableName() + StringTable.GetString263() + this.QuoteIfKeyword(column);
                    first = false;
                } else {
                    columns = columns + StringTable.GetString1611() + this.GetQuotedTableName() + StringTable.GetString263() + this.QuoteIfKeyword(column);
                }
            }
            return columns;
        }
        /// <summary>
        /// The column list and the placeholder list both come from Enum.GetNames on the same type,
        /// so the nth placeholder lines up with the nth column.
        /// </summary>
        protected string BuildInsertQuery() {
            string query = StringTable.GetString1612() + this.GetQuotedTableName();
            query = query + StringTable.GetString451();
            query = query + this.BuildEnumColumns();
            query = query + StringTable.GetString130();
            query = query + StringTable.GetString1613();
            bool first = true;
            foreach (string column in Enum.GetNames(this.GetKeyEnumType())) {
                if (first) {
                    // Placeholders use the raw enum name rather than QuoteIfKeyword, so they stay
                    // unquoted even for the one name QuoteIfKeyword wraps.
                    query = query + StringTable.GetString1614() + column + StringTable.GetString1615();
                    first = false;
                } else {
                    query = query + StringTable.GetString1616() + column + StringTable.GetString1615();
                }
            }
            query = query + StringTable.GetString130();
            return query;
        }
        /// <summary>
        /// Writes one assignment per enum column, pairing the possibly quoted column with a
        /// placeholder named after the raw column, and ends with the fixed GetString1620 fragment.
        /// </summary>
        protected string BuildUpdateQuery() {
            string query = StringTable.GetString1617() + this.GetQuotedTableName() + StringTable.GetString1618();
            bool first = true;
            foreach (string column in Enum.GetNames(this.GetKeyEnumType())) {
                // Leaves out the column equal to LookupString926, the same key Subject reads its
                // Id from. The first flag changes only when a column is actually written, so if
                // the skipped column comes first, the next column still gets the leading prefix.
                if (column == StringTable.LookupString926()) {
                    continue;
                }
                if (first) {
                    query = query + StringTable.GetString49() + this.QuoteIfKeyword(column) + StringTable.GetString1619() + column + StringTable.GetString1615();
                    first = false;
                } else {
                    query = query + StringTable.GetString1611() + this.QuoteIfKeyword(column) + StringTable.GetString1619() + column + StringTable.GetString1615();
                }
            }
            query = query + StringTable.GetString1620();
            return query;
        }
        /// <summary>
        /// Only the one column name equal to GetString1621 is wrapped in GetString1622 on both
        /// sides; Course reads its credits cell under that same name. Every other name comes back
        /// unchanged.
        /// </summary>
        protected string QuoteIfKeyword(string column) {
            string result = column;
            if (column == StringTable.GetString1621()) {
                result = StringTable.GetString1622() + result + StringTable.GetString1622();
            }
            return result;
        }
        /// <summary>
        /// Table names follow the same rule: only the GetString1623 name is wrapped, and all others
        /// pass through as they are.
        /// </summary>
        private string QuoteTableName(string table) {
            string result = table;
            if (table == StringTable.GetString1623()) {
                result = StringTable.GetString1622() + result + StringTable.GetString1622();
            }
            return result;
        }
        private string GetQuotedTableName() {
            return this.QuoteTableName(this.GetTableName());
        }
        /// <summary>
        /// Escapes the id, places it between fixed delete fragments and returns whatever the active
        /// session's ExecuteNonQuery reports. Exceptions are rethrown to the caller.
        /// </summary>
        public int DeleteById(string id) {
            int result = -1;
            string query = StringTable.GetString1624() + this.GetQuotedTableName() + StringTable.GetString1625() + this.EscapeLiteral(id) + StringTable.GetString1626();
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                result = CommonHelpers.ActiveSession.ExecuteNonQuery(command);
            } catch (Exception ex) {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// A null text becomes empty and each single quote is doubled, so it's turns into it''s.
        /// </summary>
        private string EscapeLiteral(string text) {
            return (text ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// Checks the column against the enum's names before any SQL is built, so an unknown name,
        /// or one that differs only in case, throws ArgumentException and nothing is executed.
        /// </summary>
        public int DeleteByColumn(string column, string value) {
            int result = -1;
            if (Array.IndexOf(Enum.GetNames(this.GetKeyEnumType()), column) < 0) {
                throw new ArgumentException(column, "column");
            }
            string query = StringTable.GetString1624() + this.GetQuotedTableName() + StringTable.GetString1627() + this.QuoteIfKeyword(column) + StringTable.GetString1628() + this.EscapeLiteral(value) + StringTable.GetString1626();
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                result = CommonHelpers.ActiveSession.ExecuteNonQuery(command);
            } catch (Exception ex) {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// When the query returns no rows, the BindingSource comes back with no DataSource
        /// assigned, so callers cannot rely on DataSource being set.
        /// </summary>
        public BindingSource CreateBindingSource(string orderBy = "") {
            BindingSource source = new BindingSource();
            string query = this.BuildSelectQuery();
            // The configured filter takes priority: when a filter column is set, orderBy is
            // dropped even if the caller passed one.
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            } else if (orderBy != StringTable.GetString1()) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + orderBy;
            }
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    source.DataSource = table;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return source;
        }
        /// <summary>
        /// Unlike CreateBindingSource, this method puts the GetString1630 fragment before the
        /// filter and takes no orderBy. The table is returned whatever its row count.
        /// </summary>
        public DataTable SelectAll() {
            string query = this.BuildSelectQuery();
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1630() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            }
            DataTable table;
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
            } catch (Exception ex) {
                throw ex;
            }
            return table;
        }
        /// <summary>
        /// Runs the given text on the active session's connection with nothing added to it, so no
        /// filter or ordering applies.
        /// </summary>
        public DataTable ExecuteQuery(string query) {
            DataTable table;
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
            } catch (Exception ex) {
                throw ex;
            }
            return table;
        }
        /// <summary>
        /// Returns the first row of the result, or null when there are no rows.
        /// </summary>
        public virtual DataRow ExecuteFirstRow(string query) {
            DataRow row = null;
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    row = table.Rows[0];
                }
            } catch (Exception ex) {
                throw ex;
            }
            return row;
        }
        /// <summary>
        /// The parameter name is GetString1631 plus the column plus GetString1615, and the
        /// condition uses the raw column rather than QuoteIfKeyword. The value is sent as a Boolean
        /// parameter, and after the condition the same filter-or-orderBy rule as in
        /// CreateBindingSource applies.
        /// </summary>
        public virtual BindingSource CreateBindingSourceByFlag(string column, bool value, string orderBy = "") {
            BindingSource source = new BindingSource();
            string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
            string query = this.BuildSelectQuery();
            query = query + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            } else if (orderBy != StringTable.GetString1()) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + orderBy;
            }
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = parameterName;
                parameter.DbType = DbType.Boolean;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = value;
                command.Parameters.Add(parameter);
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    source.DataSource = table;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return source;
        }
        /// <summary>
        /// Same shape as CreateBindingSourceByFlag, except the value is bound as a String
        /// parameter.
        /// </summary>
        public virtual BindingSource CreateBindingSourceByText(string column, string value, string orderBy = "") {
            BindingSource source = new BindingSource();
            string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
            string query = this.BuildSelectQuery();
            query = query + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            } else if (orderBy != StringTable.GetString1()) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + orderBy;
            }
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = parameterName;
                parameter.DbType = DbType.String;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = value;
                command.Parameters.Add(parameter);
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    source.DataSource = table;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return source;
        }
        /// <summary>
        /// Builds the same text-matched query as CreateBindingSourceByText but returns only the
        /// first row, or null when nothing matches.
        /// </summary>
        public virtual DataRow FindRowByText(string column, string value, string orderBy = "") {
            DataRow row = null;
            string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
            string query = this.BuildSelectQuery();
            query = query + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            } else if (orderBy != StringTable.GetString1()) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + orderBy;
            }
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = parameterName;
                parameter.DbType = DbType.String;
                parameter.Direction = ParameterDirection.Input;
                parameter.Value = value;
                command.Parameters.Add(parameter);
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    row = table.Rows[0];
                }
            } catch (Exception ex) {
                throw ex;
            }
            return row;
        }
        public virtual BindingSource CreateBindingSourceByGuid(string column, Guid value, string orderBy = "") {
            BindingSource source = new BindingSource();
            string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
            string query = this.BuildSelectQuery();
            query = query + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            } else if (orderBy != StringTable.GetString1()) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + orderBy;
            }
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = parameterName;
                parameter.DbType = DbType.Guid;
                parameter.Direction = ParameterDirection.Input;
                // Guid.Empty is sent as DBNull.Value instead of as a Guid; any other Guid is sent
                // as it is.
                parameter.Value = value == Guid.Empty ? DBNull.Value : (object)value;
                command.Parameters.Add(parameter);
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    source.DataSource = table;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return source;
        }
        public virtual DataRow FindRowByGuid(string column, Guid value, string orderBy = "") {
            DataRow row = null;
            string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
            string query = this.BuildSelectQuery();
            query = query + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            } else if (orderBy != StringTable.GetString1()) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + orderBy;
            }
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = parameterName;
                parameter.DbType = DbType.Guid;
                parameter.Direction = ParameterDirection.Input;
                // Unlike CreateBindingSourceByGuid, the Guid is passed unchanged here, Guid.Empty
                // included.
                parameter.Value = value;
                command.Parameters.Add(parameter);
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    row = table.Rows[0];
                }
            } catch (Exception ex) {
                throw ex;
            }
            return row;
        }
        /// <summary>
        /// Joins the two conditions with the GetString1633 fragment and binds both values as
        /// strings, in the same order as the columns. If both columns are the same, the two
        /// parameter names come out identical.
        /// </summary>
        public virtual BindingSource CreateBindingSourceByTwoValues(string firstColumn, string secondColumn, string firstValue, string secondValue, string orderBy = "") {
            BindingSource source = new BindingSource();
            string firstParameterName = StringTable.GetString1631() + firstColumn + StringTable.GetString1615();
            string secondParameterName = StringTable.GetString1631() + secondColumn + StringTable.GetString1615();
            string query = this.BuildSelectQuery();
            query = query + StringTable.GetString1627() + firstColumn + StringTable.GetString1632() + firstParameterName + StringTable.GetString1633() + secondColumn + StringTable.GetString1632() + secondParameterName;
            if (this.filterColumn != StringTable.GetString1() && this.filterColumn != null) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + this.QuoteIfKeyword(this.filterColumn) + StringTable.GetString49() + this.filterValue;
            } else if (orderBy != StringTable.GetString1()) {
                query = query + StringTable.GetString1629();
                query = query + StringTable.GetString49() + orderBy;
            }
            try {
                DbCommand command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                command.CommandText = query;
                DbParameter firstParameter = command.CreateParameter();
                firstParameter.ParameterName = firstParameterName;
                firstParameter.DbType = DbType.String;
                firstParameter.Direction = ParameterDirection.Input;
                firstParameter.Value = firstValue;
                command.Parameters.Add(firstParameter);
                DbParameter secondParameter = command.CreateParameter();
                secondParameter.ParameterName = secondParameterName;
                secondParameter.DbType = DbType.String;
                secondParameter.Direction = ParameterDirection.Input;
                secondParameter.Value = secondValue;
                command.Parameters.Add(secondParameter);
                DataTable table = CommonHelpers.ActiveSession.ExecuteDataTable(command);
                if (table.Rows.Count > 0) {
                    source.DataSource = table;
                }
            } catch (Exception ex) {
                throw ex;
            }
            return source;
        }
    }
}
