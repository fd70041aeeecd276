/*
 * Builds SQL text for one table from the member names of an enum type and runs it through
 * CommonHelpers.ActiveSession, returning affected-row counts, DataTables, single DataRows or
 * WinForms BindingSources. A subclass sets TableName and FieldsType in its constructor. Every
 * builder then walks Enum.GetNames(FieldsType), so column lists, insert placeholders and update
 * assignments all follow that enum's declaration order. Subclasses override Insert and Update,
 * take their text from BuildInsertSql or BuildUpdateSql and bind one parameter per placeholder.
 * The optional FilterColumn/FilterValue pair is shared state that every select path appends, and
 * where a caller also passes order text, the filter wins and the order is dropped.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
	abstract class EntityRepository
	{
		private string tableName;
		/// <summary>
		/// Its member names serve as the table's column names and as the stems of parameter
		/// placeholders. It must be set before any builder runs, because Enum.GetNames throws
		/// ArgumentNullException on null.
		/// </summary>
		private Type fieldsType;
		private string orderColumn;
		private string nameColumn;
		private string filterColumn;
		/// <summary>
		/// Appended as raw text after the filter column rather than bound as a parameter, so it
		/// must already be in the form the statement expects. It is used only while FilterColumn is
		/// non-null and differs from StringTable.GetString1().
		/// </summary>
		private string filterValue;

		protected string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}

		protected Type FieldsType
		{
			get { return fieldsType; }
			set { fieldsType = value; }
		}

		public string OrderColumn
		{
			get { return orderColumn; }
			set { orderColumn = value; }
		}

		public string NameColumn
		{
			get { return nameColumn; }
			set { nameColumn = value; }
		}

		public string FilterColumn
		{
			get { return filterColumn; }
			set { filterColumn = value; }
		}

		public string FilterValue
		{
			get { return filterValue; }
			set { filterValue = value; }
		}

		/// <summary>
		/// Leaves every setting null, so a subclass must assign TableName and FieldsType before
		/// calling any builder or loader.
		/// </summary>
		public EntityRepository()
		{
		}

		/// <summary>
		/// The base versions do nothing and return -1. The concrete repositories override both
		/// Insert and Update with parameter binding for their own record type.
		/// </summary>
		public virtual int Insert(EntityBase2 _rec)
		{
			return -1;
		}

		public virtual int Update(EntityBase2 _rec)
		{
			return -1;
		}

		/// <summary>
		/// Joins a leading fragment, the table-qualified field list and the quoted table name.
		/// Every select-based loader appends its conditions to this result.
		/// </summary>
		protected string SelectPrefix()
		{
			string sql = StringTable.GetString1609();
			sql += BuildFieldList();
			sql = sql + StringTable.GetString1610() + QuotedTableName();
			return sql;
		}

		protected string EmptyValue()
		{
			return StringTable.GetString1();
		}

		/// <summary>
		/// Each enum name becomes the quoted table name, the GetString263 separator and the quoted
		/// column name. The first entry is led by GetString49 and later ones by GetString1611. For
		/// names A and B on table T the result is GetString49+T+GetString263+A followed by
		/// GetString1611+T+GetString263+B.
		/// </summary>
		protected string BuildFieldList()
		{
			string fields = StringTable.GetString1();
			bool first = true;
			foreach (string name in Enum.GetNames(FieldsType))
			{
				if (first)
				{
					fields = fields + StringTable.GetString49() + QuotedTableName() + StringTable.GetString263() + QuoteName(name);
					first = false;
				}
				else
				{
					fields = fields + StringTable.GetString1611() + QuotedTableName() + StringTable.GetString263() + QuoteName(name);
				}
			}
			return fields;
		}

		/// <summary>
		/// The column list comes from BuildFieldList and the values list from the same enum in the
		/// same order, so the nth column always pairs with the nth placeholder. Each placeholder is
		/// GetString1614 (first) or GetString1616 (later), plus the raw enum name, plus
		/// GetString1615. The parameter names a subclass binds must produce exactly these strings.
		/// </summary>
		protected string BuildInsertSql()
		{
			string sql = StringTable.GetString1612() + QuotedTableName();
			sql += StringTable.GetString451();
			sql += BuildFieldList();
			sql += StringTable.GetString130();
			sql += StringTable.GetString1613();
			bool first = true;
			foreach (string name in Enum.GetNames(FieldsType))
			{
				if (first)
				{
					sql = sql + StringTable.GetString1614() + name + StringTable.GetString1615();
					first = false;
				}
				else
				{
					sql = sql + StringTable.GetString1616() + name + StringTable.GetString1615();
				}
			}
			sql += StringTable.GetString130();
			return sql;
		}

		/// <summary>
		/// Assigns each enum column to its own placeholder, with column names quoted but not
		/// table-qualified. The closing GetString1620 fragment is the same one DeleteById ends
		/// with, where the only bound parameter is the GetString1789 key, and the subclasses bind
		/// that key for updates too.
		/// </summary>
		protected string BuildUpdateSql()
		{
			string sql = StringTable.GetString1617() + QuotedTableName() + StringTable.GetString1618();
			bool first = true;
			foreach (string name in Enum.GetNames(FieldsType))
			{
				// Only this one name is left out of the assignment list. If FieldsType has no such
				// member, every column is assigned.
				if (name == StringTable.LookupString926())
				{
					continue;
				}
				if (first)
				{
					sql = sql + StringTable.GetString49() + QuoteName(name) + StringTable.GetString1619() + name + StringTable.GetString1615();
					first = false;
				}
				else
				{
					sql = sql + StringTable.GetString1611() + QuoteName(name) + StringTable.GetString1619() + name + StringTable.GetString1615();
				}
			}
			sql += StringTable.GetString1620();
			return sql;
		}

		/// <summary>
		/// Wraps a name in GetString1622 on both sides only when it equals GetString1621. Every
		/// other column name passes through unchanged.
		/// </summary>
		protected string QuoteName(string name)
		{
			string quoted = name;
			if (name == StringTable.GetString1621())
			{
				quoted = StringTable.GetString1622() + quoted + StringTable.GetString1622();
			}
			return quoted;
		}

		/// <summary>
		/// Same rule for table names, keyed on GetString1623.
		/// </summary>
		private string QuoteTableName(string name)
		{
			string quoted = name;
			if (name == StringTable.GetString1623())
			{
				quoted = StringTable.GetString1622() + quoted + StringTable.GetString1622();
			}
			return quoted;
		}

		private string QuotedTableName()
		{
			return QuoteTableName(TableName);
		}

		/// <summary>
		/// Binds the id under the same GetString1789 name the subclasses use for their key, but
		/// here as DbType.String from the given text. The -1 initializer is only returned if
		/// ExecuteNonQuery itself returns it, since any exception is rethrown.
		/// </summary>
		public int DeleteById(string id)
		{
			int rtnCode = -1;
			string sql = StringTable.GetString1624() + QuotedTableName() + StringTable.GetString1620();
			try
			{
				System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				dbCommand.CommandText = sql;
				System.Data.Common.DbParameter keyParam = dbCommand.CreateParameter();
				keyParam.ParameterName = StringTable.GetString1789();
				keyParam.DbType = DbType.String;
				keyParam.Direction = ParameterDirection.Input;
				keyParam.Value = id;
				dbCommand.Parameters.Add(keyParam);
				rtnCode = CommonHelpers.ActiveSession.ExecuteNonQuery(dbCommand);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}

		/// <summary>
		/// The column name is placed directly in the text, so it is first checked against the
		/// FieldsType names and rejected with ArgumentException when absent. The value is always
		/// bound as a string under a name built from the column: column X gives
		/// GetString1631+X+GetString1615.
		/// </summary>
		public int DeleteByColumn(string column, string value)
		{
			int rtnCode = -1;
			if (Array.IndexOf(Enum.GetNames(FieldsType), column) < 0)
			{
				throw new ArgumentException(column, "column");
			}
			string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
			string sql = StringTable.GetString1624() + QuotedTableName() + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
			try
			{
				System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				dbCommand.CommandText = sql;
				System.Data.Common.DbParameter param = dbCommand.CreateParameter();
				param.ParameterName = parameterName;
				param.DbType = DbType.String;
				param.Direction = ParameterDirection.Input;
				param.Value = value;
				dbCommand.Parameters.Add(param);
				rtnCode = CommonHelpers.ActiveSession.ExecuteNonQuery(dbCommand);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}

		/// <summary>
		/// Filter and order are alternatives: when FilterColumn is set, order is ignored. An empty
		/// result leaves DataSource unassigned, so callers get a BindingSource with no data rather
		/// than one bound to an empty table.
		/// </summary>
		public BindingSource LoadBindingSource(string order = "")
		{
			BindingSource bindingSource = new BindingSource();
			string sql = SelectPrefix();
			if (filterColumn != StringTable.GetString1() && filterColumn != null)
			{
				sql += StringTable.GetString1629();
				// The column name goes through QuoteName, but FilterValue is appended verbatim.
				sql = sql + StringTable.GetString49() + QuoteName(filterColumn) + StringTable.GetString49() + filterValue;
			}
			else if (order != StringTable.GetString1())
			{
				sql += StringTable.GetString1629();
				sql = sql + StringTable.GetString49() + order;
			}
			try
			{
				System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				dbCommand.CommandText = sql;
				DataTable table = CommonHelpers.ActiveSession.ExecuteQuery(dbCommand);
				if (table.Rows.Count > 0)
				{
					bindingSource.DataSource = table;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return bindingSource;
		}

		/// <summary>
		/// Applies the shared filter with its own joining fragment, GetString1630, and never adds
		/// ordering. Unlike the BindingSource loaders, it returns the table even when it has no
		/// rows.
		/// </summary>
		public DataTable LoadAll()
		{
			string sql = SelectPrefix();
			if (filterColumn != StringTable.GetString1() && filterColumn != null)
			{
				sql = sql + StringTable.GetString1630() + QuoteName(filterColumn) + StringTable.GetString49() + filterValue;
			}
			DataTable table;
			try
			{
				System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				dbCommand.CommandText = sql;
				table = CommonHelpers.ActiveSession.ExecuteQuery(dbCommand);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return table;
		}

		/// <summary>
		/// Runs caller-built text with no parameters. MemberCardRepository.ReadSingleValue uses it
		/// for its fixed query.
		/// </summary>
		public DataTable Query(string sql)
		{
			DataTable table;
			try
			{
				System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				dbCommand.CommandText = sql;
				table = CommonHelpers.ActiveSession.ExecuteQuery(dbCommand);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return table;
		}

		/// <summary>
		/// Returns the first row of the result, or null when there are no rows; later rows are
		/// discarded.
		/// </summary>
		public virtual DataRow QueryFirstRow(string sql)
		{
			DataRow row = null;
			try
			{
				System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				dbCommand.CommandText = sql;
				DataTable table = CommonHelpers.ActiveSession.ExecuteQuery(dbCommand);
				if (table.Rows.Count > 0)
				{
					row = table.Rows[0];
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return row;
		}

		/// <summary>
		/// Shared tail for the filtered loaders, appended to text that already holds the
		/// GetString1627 column condition. It uses the same precedence as LoadBindingSource: the
		/// shared filter wins and order is dropped.
		/// </summary>
		private string AppendFilter(string sql, string order)
		{
			if (filterColumn != StringTable.GetString1() && filterColumn != null)
			{
				sql += StringTable.GetString1629();
				sql = sql + StringTable.GetString49() + QuoteName(filterColumn) + StringTable.GetString49() + filterValue;
			}
			else if (order != StringTable.GetString1())
			{
				sql += StringTable.GetString1629();
				sql = sql + StringTable.GetString49() + order;
			}
			return sql;
		}

		/// <summary>
		/// Binds exactly one input parameter and executes. It has no try block, so failures surface
		/// in the calling loader's catch.
		/// </summary>
		private DataTable QueryWithParameter(string sql, string parameterName, DbType dbType, object value)
		{
			System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
			dbCommand.CommandText = sql;
			System.Data.Common.DbParameter param = dbCommand.CreateParameter();
			param.ParameterName = parameterName;
			param.DbType = dbType;
			param.Direction = ParameterDirection.Input;
			param.Value = value;
			dbCommand.Parameters.Add(param);
			return CommonHelpers.ActiveSession.ExecuteQuery(dbCommand);
		}

		/// <summary>
		/// The column name is placed in the condition text and the value is bound as DbType.Boolean
		/// under a parameter named from that column.
		/// </summary>
		public virtual BindingSource LoadByBoolFilter(string column, bool value, string order = "")
		{
			BindingSource bindingSource = new BindingSource();
			string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
			string sql = SelectPrefix();
			sql = sql + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
			sql = AppendFilter(sql, order);
			try
			{
				DataTable table = QueryWithParameter(sql, parameterName, DbType.Boolean, value);
				if (table.Rows.Count > 0)
				{
					bindingSource.DataSource = table;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return bindingSource;
		}

		/// <summary>
		/// Same shape as LoadByBoolFilter, with the value bound as DbType.String.
		/// </summary>
		public virtual BindingSource LoadByStringFilter(string column, string value, string order = "")
		{
			BindingSource bindingSource = new BindingSource();
			string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
			string sql = SelectPrefix();
			sql = sql + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
			sql = AppendFilter(sql, order);
			try
			{
				DataTable table = QueryWithParameter(sql, parameterName, DbType.String, value);
				if (table.Rows.Count > 0)
				{
					bindingSource.DataSource = table;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return bindingSource;
		}

		/// <summary>
		/// Returns only the first matching row after the filter or order tail is applied, or null
		/// when nothing matches.
		/// </summary>
		public virtual DataRow FindRowByStringFilter(string column, string value, string order = "")
		{
			DataRow row = null;
			string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
			string sql = SelectPrefix();
			sql = sql + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
			sql = AppendFilter(sql, order);
			try
			{
				DataTable table = QueryWithParameter(sql, parameterName, DbType.String, value);
				if (table.Rows.Count > 0)
				{
					row = table.Rows[0];
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return row;
		}

		/// <summary>
		/// Guid.Empty is bound as DBNull rather than as a Guid value.
		/// </summary>
		public virtual BindingSource LoadByGuidFilter(string column, Guid value, string order = "")
		{
			BindingSource bindingSource = new BindingSource();
			string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
			string sql = SelectPrefix();
			sql = sql + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
			sql = AppendFilter(sql, order);
			try
			{
				DataTable table = QueryWithParameter(sql, parameterName, DbType.Guid, value == Guid.Empty ? DBNull.Value : (object)value);
				if (table.Rows.Count > 0)
				{
					bindingSource.DataSource = table;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return bindingSource;
		}

		/// <summary>
		/// Unlike LoadByGuidFilter, the value is bound exactly as given, Guid.Empty included.
		/// </summary>
		public virtual DataRow FindRowByGuidFilter(string column, Guid value, string order = "")
		{
			DataRow row = null;
			string parameterName = StringTable.GetString1631() + column + StringTable.GetString1615();
			string sql = SelectPrefix();
			sql = sql + StringTable.GetString1627() + column + StringTable.GetString1632() + parameterName;
			sql = AppendFilter(sql, order);
			try
			{
				DataTable table = QueryWithParameter(sql, parameterName, DbType.Guid, value);
				if (table.Rows.Count > 0)
				{
					row = table.Rows[0];
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return row;
		}

		/// <summary>
		/// Both conditions are joined by GetString1633 before the shared filter/order tail. Both
		/// values are bound as strings, named after column1 and column2, so equal column names
		/// produce two parameters with the same name.
		/// </summary>
		public virtual BindingSource LoadByTwoFilters(string column1, string column2, string value1, string value2, string order = "")
		{
			BindingSource bindingSource = new BindingSource();
			string parameterName1 = StringTable.GetString1631() + column1 + StringTable.GetString1615();
			string parameterName2 = StringTable.GetString1631() + column2 + StringTable.GetString1615();
			string sql = SelectPrefix();
			sql = sql + StringTable.GetString1627() + column1 + StringTable.GetString1632() + parameterName1 + StringTable.GetString1633() + column2 + StringTable.GetString1632() + parameterName2;
			sql = AppendFilter(sql, order);
			try
			{
				System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				dbCommand.CommandText = sql;
				System.Data.Common.DbParameter firstParam = dbCommand.CreateParameter();
				firstParam.ParameterName = parameterName1;
				firstParam.DbType = DbType.String;
				firstParam.Direction = ParameterDirection.Input;
				firstParam.Value = value1;
				dbCommand.Parameters.Add(firstParam);
				System.Data.Common.DbParameter secondParam = dbCommand.CreateParameter();
				secondParam.ParameterName = parameterName2;
				secondParam.DbType = DbType.String;
				secondParam.Direction = ParameterDirection.Input;
				secondParam.Value = value2;
				dbCommand.Parameters.Add(secondParam);
				DataTable table = CommonHelpers.ActiveSession.ExecuteQuery(dbCommand);
				if (table.Rows.Count > 0)
				{
					bindingSource.DataSource = table;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return bindingSource;
		}
	}
}
