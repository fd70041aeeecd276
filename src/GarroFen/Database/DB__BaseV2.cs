/*
 * Builds MySQL select, insert, update and delete text from a table name and an enum whose member
 * names are the column names, then runs it through AppResources.gDB_DataProvider. Each table class
 * sets TableName and EnumType in its constructor and overrides insert and update to bind one
 * parameter per column. The generated statements name each value "@" + column + "_FV", so those
 * bindings must use exactly that form. Selects return a DataTable, a first DataRow or a
 * BindingSource, ordered by OrderByFieldName when it is set and otherwise by an optional caller
 * clause. Every database error is caught and thrown on.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen.Database
{
    abstract class DB__BaseV2
    {

        //fields
        private string m_TableName;
        /// <summary>
        /// The names of this enum become the column list. Enum.GetNames returns them in order of
        /// their underlying values, and that order is the column and placeholder order in every
        /// generated statement.
        /// </summary>
        private Type m_EnumType;
        private string m_DisplayFieldName;
        private string m_ValueFieldName;
        /// <summary>
        /// When non-empty, this field wins over any aCustomOrderBy passed to the select methods,
        /// and it is passed through escapFieldName first.
        /// </summary>
        private string m_OrderByFieldName;
        /// <summary>
        /// Appended verbatim after the order field, for example "desc". An empty or null value
        /// leaves the database's default ascending order.
        /// </summary>
        private string m_OrderByAscOrDesc;

        //properties
        protected string TableName
        {
            get { return m_TableName; }
            set { m_TableName = value; }
        }
        protected Type EnumType
        {
            get { return m_EnumType; }
            set { m_EnumType = value; }
        }
        public string DisplayFieldName
        {
            get { return m_DisplayFieldName; }
            set { m_DisplayFieldName = value; }
        }
        public string ValueFieldName
        {
            get { return m_ValueFieldName; }
            set { m_ValueFieldName = value; }
        }
        public string OrderByFieldName
        {
            get { return m_OrderByFieldName; }
            set { m_OrderByFieldName = value; }
        }
        public string OrderByAscOrDesc
        {
            get { return m_OrderByAscOrDesc; }
            set { m_OrderByAscOrDesc = value; }
        }

        //methods
        public virtual int insert(BU__Base aBaseObj)
        {
            // The base statement builders produce SQL but bind no values, so a table class without
            // an override always gets -1 here.
            return -1;
        }
        public virtual int update(BU__Base aBaseObj)
        {
            return -1;
        }
        protected string getSQLSelect()
        {
            // "distinct" drops duplicate rows, and the field list supplies its own leading space.
            // Example: with TableName "uInsurance" and names Id, StartDate this yields "select
            // distinct uInsurance.Id, uInsurance.StartDate from uInsurance".
            string sql = "select distinct";
            sql += getFieldsNamesForSQL();
            sql += " from " + getTableName();

            return sql;
        }
        protected string OrderBy()
        { 
            return "";
        }
        protected string getFieldsNamesForSQL()
        {
            string fieldsNamesForSQL = "";
            // The flag marks the first name, which gets a leading space and no comma. Every later
            // name gets ", ", so the list never starts or ends with a comma. An enum with no
            // members gives an empty string.
            bool flag = true;
            foreach (string enumName in Enum.GetNames(EnumType))
            {
                if (flag)
                {
                    // Each column is qualified with the escaped table name, for example
                    // "lPersonRank.Memo", and a column named Order becomes "`Order`".
                    fieldsNamesForSQL += " " + getTableName() + "." + escapFieldName(enumName);
                    flag = false;
                }
                else
                {
                    fieldsNamesForSQL += ", " + getTableName() + "." + escapFieldName(enumName);
                }
            }
            return fieldsNamesForSQL;
        }
        protected string getInsertSQL()
        {
            string sql = "insert into " + getTableName();
            sql += " (";
            sql += getFieldsNamesForSQL();
            sql += ")";
            // The placeholders walk the same Enum.GetNames sequence as the column list, so the nth
            // column gets the nth value. For example, Id, StartDate gives "values ( @Id_FV,
            // @StartDate_FV)". Placeholders use the bare enum name because they are parameter
            // names, not identifiers.
            sql += " values (";

            bool flag = true;
            foreach (string enumName in Enum.GetNames(EnumType))
            {
                if (flag)
                {
                    sql += " @" + enumName + "_FV";
                    flag = false;
                }
                else
                {
                    sql += ", @" + enumName + "_FV";
                }
            }
            sql += ")";

            return sql;
        }
        protected string getUpdateSQL()
        {
            string sql = "update " + getTableName() + " set";

            bool flag = true;
            foreach (string enumName in Enum.GetNames(EnumType))
            {
                // Id is kept out of the set list and used only in the where clause, so an update
                // never changes a row's key. The subclasses still bind @Id_FV along with all other
                // columns.
                if (enumName == "Id")
                {
                    continue;
                }
                if (flag)
                {
                    sql += " " + escapFieldName(enumName) + " = @" + enumName + "_FV";
                    flag = false;
                }
                else
                {
                    sql += ", " + escapFieldName(enumName) + " = @" + enumName + "_FV";
                }
            }
            // Only the row whose Id equals the bound value changes. Every other column of it is
            // overwritten with the bound values, including any bound as NULL.
            sql += " where Id = @Id_FV";

            return sql;
        }
        protected string escapFieldName(string aFieldName)
        {
            string eFieldName = aFieldName;
            // ORDER is a MySQL reserved word, so a column with that name must be backtick-quoted.
            // All other names pass through unchanged.
            if (aFieldName == "Order")
                eFieldName = "`" + eFieldName + "`";
            return eFieldName;
        }
        private string escapTableName(string aTableName)
        {
            string eTableName = aTableName;
            // Only the exact name "Rank" is quoted, since RANK is a MySQL keyword. Names that
            // merely contain it, such as lPersonRank, are left as they are.
            if (aTableName == "Rank")
                eTableName = "`" + eTableName + "`";
            return eTableName;
        }
        private string getTableName()
        {
            // Every statement builder and delete gets its table name here, so table quoting
            // happens in one place.
            return escapTableName(TableName);
        }
        public int delete(string aID)
        {
            // Any exception is thrown on, so the value returned is always the one sql_delete gives
            // back.
            int flag = -1;
            string sql = "delete" + 
                                " from " + getTableName() + 
                                " where Id = @Id_FV";
                                
            try
            {
                // Each command is created on the connection held by AppResources.gDB_DataProvider,
                // which also executes it.
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;

                DbParameter param = cmd.CreateParameter();
                param.ParameterName = "@Id_FV";
                // The key travels as a string parameter, and a null aID is sent as an empty string
                // rather than as NULL.
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                param.Value = aID ?? "";
                cmd.Parameters.Add(param);

                flag = AppResources.gDB_DataProvider.sql_delete(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        public int delete(string aFieldIdName , string aId)
        {
            int flag = -1;
            // aFieldIdName lets callers delete by another column, such as a person or course
            // reference. This removes every row matching that value, not just one.
            string sql = "delete" + 
                                " from " + getTableName() + 
                                " where " + aFieldIdName + " = @Id_FV";
                                
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;

                DbParameter param = cmd.CreateParameter();
                param.ParameterName = "@Id_FV";
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                param.Value = aId ?? "";
                cmd.Parameters.Add(param);

                flag = AppResources.gDB_DataProvider.sql_delete(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        public System.Windows.Forms.BindingSource select_all_bs(string aCustomOrderBy = "")
        {
            BindingSource bs = new BindingSource();
            string sql = getSQLSelect();

            // The stored order field takes precedence, and aCustomOrderBy is appended verbatim
            // only when OrderByFieldName is null or empty. Example: with StartDate and desc set,
            // the query ends in " order by StartDate desc" whatever the caller passes.
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql += " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql += " " + aCustomOrderBy;
            }
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                // With no rows the BindingSource gets no DataSource at all instead of an empty
                // table.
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
        public System.Data.DataTable select_all_dt()
        {
            // There is no custom order fallback here. Without OrderByFieldName the row order is
            // left to the database.
            string sql = getSQLSelect();
            
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }

            DataTable dt;
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public System.Data.DataTable select_customSQL(string aSql)
        {
            DataTable dt;
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                // The caller's text is run as given, with no parameters added.
                cmd.CommandText = aSql;
                dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
        public virtual System.Data.DataRow select_customSQL_dr(string aSql)
        {
            DataRow ret = null;
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = aSql;
                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                // Only the first row is kept, and an empty result gives null.
                if (dt.Rows.Count > 0)
                {
                    ret = dt.Rows[0];
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        public virtual System.Windows.Forms.BindingSource select_where_bs(string aFieldName , bool aValue , string aCustomOrderBy = "")
        {
            BindingSource bs = new BindingSource();
            // The placeholder is derived from the field name, for example "IsLongAbsence" gives
            // "@IsLongAbsence_FV", following the same naming as the insert and update builders.
            string sqlFieldValue = "@" + aFieldName + "_FV";
            string sql = getSQLSelect();
            // The field name goes into the where clause as given. It is not table-qualified and
            // not passed through escapFieldName.
            sql += " where " + aFieldName + " = " + sqlFieldValue;

            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql += " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql += " " + aCustomOrderBy;
            }
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;

                DbParameter param = cmd.CreateParameter();
                param.ParameterName = sqlFieldValue;
                // Bound as DbType.Boolean, so the comparison is made against the boolean value
                // rather than text.
                param.DbType = DbType.Boolean;
                param.Direction = ParameterDirection.Input;
                param.Value = aValue;
                cmd.Parameters.Add(param);

                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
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
        /// Same flow as the boolean overload, with the value bound as a string.
        /// </summary>
        public virtual System.Windows.Forms.BindingSource select_where_bs(string aFieldName , string aValue , string aCustomOrderBy = "")
        {
            BindingSource bs = new BindingSource();
            string sqlFieldValue = "@" + aFieldName + "_FV";
            string sql = getSQLSelect();
            sql += " where " + aFieldName + " = " + sqlFieldValue ;

            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql += " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql += " " + aCustomOrderBy;
            }
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                
                DbParameter param = cmd.CreateParameter();
				param.ParameterName = sqlFieldValue;
				param.DbType = DbType.String;
				param.Direction = ParameterDirection.Input;
				param.Value = aValue;
                cmd.Parameters.Add(param);

                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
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
        /// Runs the same filtered select but returns only the first row, or null when nothing
        /// matches. When several rows match, the order clause decides which one comes first.
        /// </summary>
        public virtual System.Data.DataRow select_where_dr(string aFieldName , string aValue , string aCustomOrderBy = "")
        {
            DataRow ret = null;
            string sqlFieldValue = "@" + aFieldName + "_FV";

            string sql = getSQLSelect();
            sql += " where " + aFieldName + " = " + sqlFieldValue;

            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql += " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql += " " + aCustomOrderBy;
            }
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                DbParameter param = cmd.CreateParameter();
				param.ParameterName = sqlFieldValue;
				param.DbType = DbType.String;
				param.Direction = ParameterDirection.Input;
				param.Value = aValue;
                cmd.Parameters.Add(param);

                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                if (dt.Rows.Count > 0)
                {
                    ret = dt.Rows[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        public virtual System.Windows.Forms.BindingSource select_where_bs(string aFieldName , Guid aValue , string aCustomOrderBy = "")
        {
            BindingSource bs = new BindingSource();
            string sqlFieldValue = "@" + aFieldName + "_FV";
            string sql = getSQLSelect();
            sql += " where " + aFieldName + " = " + sqlFieldValue;

            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql += " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql += " " + aCustomOrderBy;
            }
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = sqlFieldValue;
                param.DbType = DbType.Guid;
                param.Direction = ParameterDirection.Input;
                param.Value = (aValue == Guid.Empty) ? (object)DBNull.Value : aValue;
                cmd.Parameters.Add(param);

                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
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
        /// Returns the first matching row or null. Unlike the BindingSource Guid overload, the
        /// value is bound exactly as passed.
        /// </summary>
        public virtual System.Data.DataRow select_where_dr(string aFieldName , Guid aValue , string aCustomOrderBy = "")
        {
            DataRow ret = null;
            string sqlFieldValue = "@" + aFieldName + "_FV";

            string sql = getSQLSelect();
            sql += " where " + aFieldName + " = " + sqlFieldValue;

            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql += " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql += " " + aCustomOrderBy;
            }
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                DbParameter param = cmd.CreateParameter();
				param.ParameterName = sqlFieldValue;
				param.DbType = DbType.Guid;
				param.Direction = ParameterDirection.Input;
				param.Value = aValue;
                cmd.Parameters.Add(param);

                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                if (dt.Rows.Count > 0)
                {
                    ret = dt.Rows[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        public virtual System.Windows.Forms.BindingSource select_where_bs(string aFieldNameA , string aFieldNameB , string aFieldValueA , string aFieldValueB, string aCustomOrderBy = "")
        {

            BindingSource bs = new BindingSource();
            string sqlFieldValueA = "@" + aFieldNameA + "_FV";
            string sqlFieldValueB = "@" + aFieldNameB + "_FV";

            string sql = getSQLSelect();
            // The two conditions are joined with "and" and both bound as strings. For example,
            // PersonId and CourseId give "where PersonId = @PersonId_FV and CourseId =
            // @CourseId_FV". Passing the same field name twice creates two parameters with one
            // name.
            sql += " where " + aFieldNameA + " = " + sqlFieldValueA + 
                    " and " + aFieldNameB + " = " + sqlFieldValueB;

            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql += " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql += " " + aCustomOrderBy;
            }
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;

                DbParameter paramA = cmd.CreateParameter();
				paramA.ParameterName = sqlFieldValueA;
				paramA.DbType = DbType.String;
				paramA.Direction = ParameterDirection.Input;
				paramA.Value = aFieldValueA;
                cmd.Parameters.Add(paramA);

                DbParameter paramB = cmd.CreateParameter();
				paramB.ParameterName = sqlFieldValueB;
				paramB.DbType = DbType.String;
				paramB.Direction = ParameterDirection.Input;
				paramB.Value = aFieldValueB;
                cmd.Parameters.Add(paramB);

                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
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

    }
}
