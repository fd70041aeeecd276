/*
 * Builds and runs SQL for a single table whose column names are the member names of an enum. A
 * subclass must set TableName and EnumType in its constructor before any method here runs, since
 * every generator reads them; the ordering properties, when set, are appended by the select
 * methods. getSQLSelect, getInsertSQL and getUpdateSQL produce text with placeholders named
 * "@Column_FV", which the caller fills with parameters of the same names. The delete and select
 * methods create commands on the shared AppResources.gDB_DataProvider connection, pass them to its
 * sql_delete and sql_select_DT, and rethrow any exception.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;

using NAudio.Wave.Compression;

namespace GarroFen.Database
{
    abstract class DB__BaseOld
    {
        /// <summary>
        /// Raw table name; getTableName returns it backquoted when needed, and every statement here
        /// uses that form.
        /// </summary>
        private string m_TableName;
        protected string TableName { get => m_TableName; set => m_TableName = value; }

        /// <summary>
        /// Only the member names are used. Enum.GetNames returns them in declaration order, which
        /// becomes both the column order and the placeholder order in the generated statements.
        /// </summary>
        private Type m_EnumType;
        protected Type EnumType { get => m_EnumType; set => m_EnumType = value; }

        /// <summary>
        /// Stored for callers only; no SQL in this class reads DisplayFieldName or ValueFieldName.
        /// </summary>
        private string m_DisplayFieldName;
        public string DisplayFieldName { get => m_DisplayFieldName; set => m_DisplayFieldName = value; }

        private string m_ValueFieldName;
        public string ValueFieldName { get => m_ValueFieldName; set => m_ValueFieldName = value; }
        
        /// <summary>
        /// When set, this column orders every select except the custom-SQL ones and overrides any
        /// custom order passed to a select. The direction text in OrderByAscOrDesc is appended to
        /// the SQL as given.
        /// </summary>
        private string m_OrderByFieldName;
        public string OrderByFieldName { get => m_OrderByFieldName; set => m_OrderByFieldName = value; }

        private string m_OrderByAscOrDesc;
        public string OrderByAscOrDesc { get => m_OrderByAscOrDesc; set => m_OrderByAscOrDesc = value; }

        #region constructors
        public DB__BaseOld()
        {
        }
        #endregion

        /// <summary>
        /// Both insert and update return -1 here without touching the database, leaving the real
        /// work to overriding subclasses.
        /// </summary>
        virtual public int insert(BU__Base aBaseObj)
        {
            return -1;
        }

        virtual public int update(BU__Base aBaseObj)
        {
            return -1;
        }

        /// <summary>
        /// Example: for table T with enum members Id and Order this yields "select distinct T.Id,
        /// T.`Order` from T". The field list starts with its own space, which separates it from
        /// "distinct".
        /// </summary>
        protected string getSQLSelect()
        {
            var sql = "select " + "distinct";
            sql += getFieldsNamesForSQL();
            sql += " from " + getTableName();
            return sql;
        }

        protected string OrderBy()
        {
            return "";
        }

        /// <summary>
        /// Each column is escaped and qualified with the escaped table name, and entries are joined
        /// by ", " after a leading space. A null EnumType makes Enum.GetNames throw an
        /// ArgumentNullException.
        /// </summary>
        protected string getFieldsNamesForSQL()
        {
            var res = "";
            var isFirstElement = true;
            var fieldNames = Enum.GetNames(EnumType);
            foreach (var fieldName in fieldNames)
            {
                if (isFirstElement)
                {
                    res += " " + getTableName() + "." + escapFieldName(fieldName);
                    isFirstElement = false;
                }
                else
                {
                    res += ", " + getTableName() + "." + escapFieldName(fieldName);
                }
            }
            return res;
        }

        protected string getInsertSQL()
        {
            var sql = "insert into " + getTableName();
            sql += " (";
            sql += getFieldsNamesForSQL();
            sql += ")";
            sql += " values (";
            var isFirstElement = true;
            var fieldNames = Enum.GetNames(EnumType);
            foreach (var fieldName in fieldNames)
            {
                if (isFirstElement)
                {
                    sql += " @" + fieldName + "_FV";
                    isFirstElement = false;
                }
                else
                {
                    sql += ", @" + fieldName + "_FV";
                }
            }
            sql += ")";
            return sql;
        }

        protected string getUpdateSQL()
        {
            var sql = "update " + getTableName() + " set";
            var isFirstElement = true;
            var fieldNames = Enum.GetNames(EnumType);
            foreach (var fieldName in fieldNames)
            {
                if (fieldName == "Id") // On ne fait pas de mise à jour du champ Id de la table
                    continue;

                if (isFirstElement)
                {
                    sql += " " + escapFieldName(fieldName) + " = @" + fieldName + "_FV";
                    isFirstElement = false;
                }
                else
                {
                    sql += ", " + escapFieldName(fieldName) + " = @" + fieldName + "_FV";
                }
            }
            sql += " where Id = @Id_FV";
            return sql;
        }

        /// <summary>
        /// Backquotes only the exact, case-sensitive name Order, which MySQL would otherwise read
        /// as the ORDER keyword; every other name passes through unchanged.
        /// </summary>
        protected string escapFieldName(string aFieldName)
        {
            var res = aFieldName;
            if (aFieldName == "Order")
                res = "`" + res + "`";
            return res;
        }
        /// <summary>
        /// Same rule for table names, applied only to Rank.
        /// </summary>
        string escapTableName(string aTableName)
        {
            var res = aTableName;
            if (aTableName == "Rank")
                res = "`" + res + "`";
            return res;
        }
        string getTableName()
        {
            return escapTableName(TableName);
        }


        #region SQL

        #region delete
        /// <summary>
        /// Deletes by the Id column, binding the value as a string; a null aID is replaced by an
        /// empty string instead of being sent as NULL. Returns whatever sql_delete reports.
        /// </summary>
        public int delete(string aID)
        {
            var res = -1;
            var sql = "delete from " + getTableName() + " where Id = @Id_FV";
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramId = dbCommand.CreateParameter();
                paramId.ParameterName = "@Id_FV";
                paramId.DbType = DbType.String;
                paramId.Direction = ParameterDirection.Input;
                paramId.Value = (object)aID ?? "";
                dbCommand.Parameters.Add(paramId);
                res = AppResources.gDB_DataProvider.sql_delete(dbCommand);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
        public int delete(string aFieldIdName, string aId)
        {
            var res = -1;
            var parameter = "@" + aFieldIdName + "_FV";
            var sql = "delete from " + getTableName() + " where " + aFieldIdName + " = " + parameter;
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramId = dbCommand.CreateParameter();
                paramId.ParameterName = parameter;
                paramId.DbType = DbType.String;
                paramId.Direction = ParameterDirection.Input;
                paramId.Value = (object)aId ?? "";
                dbCommand.Parameters.Add(paramId);
                res = AppResources.gDB_DataProvider.sql_delete(dbCommand);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
        #endregion

        /// <summary>
        /// The configured OrderByFieldName wins, and aCustomOrderBy is used only when none is set.
        /// An empty result leaves the BindingSource without a DataSource rather than bound to an
        /// empty table.
        /// </summary>
        public BindingSource select_all_bs(string aCustomOrderBy = "")
        {
            var res = new BindingSource();
            var sql = getSQLSelect();
            // Both null and empty count as no configured order column.
            if(m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql = sql + " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql = sql + " " + aCustomOrderBy;
            }
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var myResultDataTable = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (myResultDataTable.Rows.Count > 0)
                {
                    res.DataSource = myResultDataTable;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Unlike select_all_bs, this ignores custom ordering and returns the DataTable even when
        /// it has no rows.
        /// </summary>
        public DataTable select_all_dt()
        {
            var sql = getSQLSelect();
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql = sql + " order by " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            DataTable res;
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                res = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Runs aSql exactly as given with no parameters, so the whole statement, including any
        /// values, comes from the caller.
        /// </summary>
        public DataTable select_customSQL(string aSql)
        {
            DataTable DT;
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = aSql;
                DT = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return DT;
        }

        /// <summary>
        /// Returns only the first row of the result, or null when there is none; any ordering or
        /// limit must be written into aSql.
        /// </summary>
        public virtual DataRow select_customSQL_dr(string aSql)
        {
            DataRow dr = null;
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = aSql;
                var myResultDataTable = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (myResultDataTable.Rows.Count > 0)
                {
                    dr = myResultDataTable.Rows[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dr;
        }

        #region select where
        public virtual BindingSource select_where_bs(string aFieldName, bool aValue, string aCustomOrderBy = "")
        {
            var res = new BindingSource();
            var parameter = "@" + aFieldName + "_FV";
            var sql = getSQLSelect();
            sql = sql + " where " + aFieldName + " = " + parameter;
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql = sql + " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql = sql + " " + aCustomOrderBy;
            }
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramData = dbCommand.CreateParameter();
                paramData.ParameterName = parameter;
                paramData.DbType = DbType.Boolean;
                paramData.Direction = ParameterDirection.Input;
                paramData.Value = aValue;
                dbCommand.Parameters.Add(paramData);
                var dt = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (dt.Rows.Count > 0)
                {
                    res.DataSource = (DataTable)dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// String overload: the value is bound as DbType.String.
        /// </summary>
        virtual public BindingSource select_where_bs(string aFieldName, string aValue, string aCustomOrderBy = "")
        {
            var res = new BindingSource();
            var parameter = "@" + aFieldName + "_FV";
            var sql = getSQLSelect();
            sql = sql + " where " + aFieldName + " = " + parameter;
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql = sql + " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql = sql + " " + aCustomOrderBy;
            }
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramData = dbCommand.CreateParameter();
                paramData.ParameterName = parameter;
                paramData.DbType = DbType.String;
                paramData.Direction = ParameterDirection.Input;
                paramData.Value = aValue;
                dbCommand.Parameters.Add(paramData);
                var dt = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (dt.Rows.Count > 0)
                {
                    res.DataSource = (DataTable)dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// Returns the first matching row, or null; when an order column is set, that is the first
        /// row in that order.
        /// </summary>
        virtual public DataRow select_where_dr(string aFieldName, string aValue, string aCustomOrderBy = "")
        {
            DataRow dr = null;
            var parameter = "@" + aFieldName + "_FV";
            var sql = getSQLSelect();
            sql = sql + " where " + aFieldName + " = " + parameter;
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql = sql + " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql = sql + " " + aCustomOrderBy;
            }
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramData = dbCommand.CreateParameter();
                paramData.ParameterName = parameter;
                paramData.DbType = DbType.String;
                paramData.Direction = ParameterDirection.Input;
                paramData.Value = aValue;
                dbCommand.Parameters.Add(paramData);
                var dt = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dr;
        }

        /// <summary>
        /// Guid.Empty is bound as NULL, and a SQL comparison with NULL is never true, so that input
        /// always returns an empty BindingSource.
        /// </summary>
        virtual public BindingSource select_where_bs(string aFieldName, Guid aValue, string aCustomOrderBy = "")
        {
            var res = new BindingSource();
            var parameter = "@" + aFieldName + "_FV";
            var sql = getSQLSelect();
            sql = sql + " where " + aFieldName + " = " + parameter;
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql = sql + " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql = sql + " " + aCustomOrderBy;
            }
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramData = dbCommand.CreateParameter();
                paramData.ParameterName = parameter;
                paramData.DbType = DbType.Guid;
                paramData.Direction = ParameterDirection.Input;
                paramData.Value = (aValue == Guid.Empty) ? (object)DBNull.Value : aValue;
                dbCommand.Parameters.Add(paramData);
                var dt = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (dt.Rows.Count > 0)
                {
                    res.DataSource = (DataTable)dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;

        }
        /// <summary>
        /// Unlike the BindingSource overload above, Guid.Empty is bound as is rather than as NULL.
        /// </summary>
        virtual public DataRow select_where_dr(string aFieldName, Guid aValue, string aCustomOrderBy = "")
        {
            DataRow dr = null;
            var parameter = "@" + aFieldName + "_FV";
            var sql = getSQLSelect();
            sql = sql + " where " + aFieldName + " = " + parameter;
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql = sql + " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql = sql + " " + aCustomOrderBy;
            }
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramData = dbCommand.CreateParameter();
                paramData.ParameterName = parameter;
                paramData.DbType = DbType.Guid;
                paramData.Direction = ParameterDirection.Input;
                paramData.Value = aValue;
                dbCommand.Parameters.Add(paramData);
                var dt = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dr;
        }

        /// <summary>
        /// Both values are bound as strings and both conditions must hold; the column names again
        /// go into the text unescaped.
        /// </summary>
        virtual public BindingSource select_where_bs(string aFieldNameA, string aFieldNameB, string aFieldValueA, string aFieldValueB, string aCustomOrderBy = "")
        {
            var res = new BindingSource();
            var parameterA = "@" + aFieldNameA + "_FV";
            var parameterB = "@" + aFieldNameB + "_FV";
            var sql = getSQLSelect();
            sql = sql + " where " + aFieldNameA + " = " + parameterA + " and " + aFieldNameB + " = " + parameterB;
            if (m_OrderByFieldName != "" && m_OrderByFieldName != null)
            {
                sql += " order by";
                sql = sql + " " + escapFieldName(m_OrderByFieldName) + " " + m_OrderByAscOrDesc;
            }
            else if (aCustomOrderBy != "")
            {
                sql += " order by";
                sql = sql + " " + aCustomOrderBy;
            }
            try
            {
                var dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;
                var paramDataA = dbCommand.CreateParameter();
                paramDataA.ParameterName = parameterA;
                paramDataA.DbType = DbType.String;
                paramDataA.Direction = ParameterDirection.Input;
                paramDataA.Value = aFieldValueA;
                dbCommand.Parameters.Add(paramDataA);
                var paramDataB = dbCommand.CreateParameter();
                paramDataB.ParameterName = parameterB;
                paramDataB.DbType = DbType.String;
                paramDataB.Direction = ParameterDirection.Input;
                paramDataB.Value = aFieldValueB;
                dbCommand.Parameters.Add(paramDataB);
                var dt = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
                if (dt.Rows.Count > 0)
                {
                    res.DataSource = (DataTable)dt;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
        #endregion


        #endregion
    }
}
