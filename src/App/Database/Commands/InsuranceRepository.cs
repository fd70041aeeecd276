/*
 * Persists insurance period records (Policy objects) to one table and reads a single identifier
 * from a query assembled from fixed fragments. Insert and Update take their SQL from the base
 * builders and bind values through one shared command factory, whose parameter names must match
 * the placeholders derived from TableFields_Insurance. The constructor sets a default filter on
 * the start date column. As a result, every inherited select is filtered, and any order argument
 * to LoadBindingSource or the filter loaders is dropped.
 */
using System;
using System.Data;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
	class InsuranceRepository : EntityRepository
	{
		public InsuranceRepository()
		{
			TableName = StringTable.GetString1882();
			FieldsType = typeof(DatabaseSchema.TableFields_Insurance);
			FilterColumn = DatabaseSchema.TableFields_Insurance.StartDate.ToString();
			FilterValue = StringTable.GetString1797();
		}

		/// <summary>
		/// A record that is not a Policy becomes null through the as cast, and createEditCommand
		/// then throws NullReferenceException when reading rec.Id.
		/// </summary>
		public override int Insert(EntityBase2 _rec)
		{
			int rtnCode = -1;

			string sql = BuildInsertSql();

			try
			{
				rtnCode = CommonHelpers.ActiveSession.ExecuteInsert(createEditCommand(sql, _rec as Policy));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}
		public override int Update(EntityBase2 _rec)
		{
			int rtnCode = -1;

			string sql = BuildUpdateSql();

			try
			{
				rtnCode = CommonHelpers.ActiveSession.ExecuteUpdate(createEditCommand(sql, _rec as Policy));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}
		/// <summary>
		/// Binds the key and the four data fields, sending absent nullable dates and a Guid.Empty
		/// policy id as DBNull. The same command serves both insert and update because both
		/// builders draw their placeholders from the same enum.
		/// </summary>
		System.Data.Common.DbCommand createEditCommand(string sql, Policy rec)
		{
			System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
			dbCommand.CommandText = sql;

			System.Data.Common.DbParameter keyParam = dbCommand.CreateParameter();
			keyParam.ParameterName = StringTable.GetString1789();
			keyParam.DbType = DbType.Guid;
			keyParam.Direction = ParameterDirection.Input;
			keyParam.Value = rec.Id;
			dbCommand.Parameters.Add(keyParam);

			System.Data.Common.DbParameter startDateParam = dbCommand.CreateParameter();
			startDateParam.ParameterName = StringTable.GetString1883();
			startDateParam.DbType = DbType.DateTime;
			startDateParam.Direction = ParameterDirection.Input;
			startDateParam.Value = !rec.StartDate.HasValue ? DBNull.Value : (object)rec.StartDate.Value;
			dbCommand.Parameters.Add(startDateParam);

			System.Data.Common.DbParameter endDateParam = dbCommand.CreateParameter();
			endDateParam.ParameterName = StringTable.GetString1884();
			endDateParam.DbType = DbType.DateTime;
			endDateParam.Direction = ParameterDirection.Input;
			endDateParam.Value = !rec.EndDate.HasValue ? DBNull.Value : (object)rec.EndDate.Value;
			dbCommand.Parameters.Add(endDateParam);

			System.Data.Common.DbParameter policyParam = dbCommand.CreateParameter();
			policyParam.ParameterName = StringTable.GetString1800();
			policyParam.DbType = DbType.Guid;
			policyParam.Direction = ParameterDirection.Input;
			policyParam.Value = rec.PolicyId == Guid.Empty ? DBNull.Value : (object)rec.PolicyId;
			dbCommand.Parameters.Add(policyParam);

			System.Data.Common.DbParameter cancelDateParam = dbCommand.CreateParameter();
			cancelDateParam.ParameterName = StringTable.GetString1801();
			cancelDateParam.DbType = DbType.DateTime;
			cancelDateParam.Direction = ParameterDirection.Input;
			cancelDateParam.Value = !rec.CancelDate.HasValue ? DBNull.Value : (object)rec.CancelDate.Value;
			dbCommand.Parameters.Add(cancelDateParam);

			return dbCommand;
		}

		/// <summary>
		/// Returns the identifier column of the single matching row as text, or
		/// StringTable.GetString1() when the query returns zero or several rows. aType selects one
		/// condition fragment. Option2 splices in the label of the current logging severity, and an
		/// unlisted value only writes a console message and adds no condition.
		/// </summary>
		public string FindIdentifier(ReportColumn aType, bool editTime)
		{
			string rtnCode = StringTable.GetString1();

			string identifierColumn = StringTable.GetString1885();

			string sql = StringTable.GetString1886() + identifierColumn;
			sql += StringTable.GetString1887();
			sql += StringTable.GetString1888();
			sql += StringTable.GetString1889();
			sql += StringTable.GetString1890();
			sql += StringTable.GetString1891();
			sql += StringTable.GetString1892();

			// When editTime is true, the fragment added here is paired with a closing fragment
			// appended after the switch.
			if (editTime)
			{
				sql += StringTable.GetString1893();
			}

			switch (aType)
			{
				case ReportColumn.Option1:
					sql += StringTable.GetString1894();
					break;
				case ReportColumn.Option2:
					sql = sql + StringTable.GetString1895() + CommonHelpers.GetSeverityLabel(CommonHelpers.LogSettings.GetSeverity()) + StringTable.GetString1896();
					break;
				case ReportColumn.Option3:
					sql += StringTable.GetString1897();
					break;
				case ReportColumn.Option4:
					sql += StringTable.GetString1898();
					break;
				case ReportColumn.Option5:
					sql += StringTable.GetString1899();
					break;
				case ReportColumn.Option6:
					sql += StringTable.GetString1900();
					break;
				case ReportColumn.Option7:
					sql += StringTable.GetString1901();
					break;
				case ReportColumn.Option8:
					sql += StringTable.GetString1902();
					break;
				default:
					Console.WriteLine(StringTable.GetString1903());
					break;
			}

			if (editTime)
			{
				// Which closing fragment is used depends on whether the text built so far contains
				// GetString1904, and that varies with the aType branch taken.
				if (sql.Contains(StringTable.GetString1904()))
					sql += StringTable.GetString1905();
				else
					sql += StringTable.GetString1906();
			}

			try
			{
				System.Data.Common.DbCommand itsDbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
				itsDbCommand.CommandText = sql;

				System.Data.DataTable dbDataTable = CommonHelpers.ActiveSession.ExecuteQuery(itsDbCommand);
				if (dbDataTable.Rows.Count == 1)
				{
					// Field<long> throws InvalidCastException if the column is not Int64 or holds
					// DBNull; otherwise the number is converted to its string form.
					rtnCode = System.Convert.ToString(dbDataTable.Rows[0].Field<long>(identifierColumn));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return rtnCode;
		}
	}
}
