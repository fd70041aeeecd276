/*
 * Saves member card rows (UserAccount) through the base builders over TableFields_MemberCard. One
 * command factory binds key, login, token, active flag and last login. Separately, the class reads
 * one value from a fixed query via the inherited Query. No default filter is set.
 */
using System;
using System.Data;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
	class MemberCardRepository : EntityRepository
	{
		public MemberCardRepository()
		{
			TableName = StringTable.GetString1915();
			FieldsType = typeof(DatabaseSchema.TableFields_MemberCard);
		}

		public override int Insert(EntityBase2 _rec)
		{
			int rtnCode = -1;

			string sql = BuildInsertSql();

			try
			{
				// A record that is not a UserAccount becomes null through the as cast, and
				// createEditCommand then throws NullReferenceException on rec.Id.
				rtnCode = CommonHelpers.ActiveSession.ExecuteInsert(createEditCommand(sql, _rec as UserAccount));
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
				rtnCode = CommonHelpers.ActiveSession.ExecuteUpdate(createEditCommand(sql, _rec as UserAccount));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}

		/// <summary>
		/// Login and token are bound as strings exactly as held and IsActive as a boolean. Only a
		/// missing LastLogin is mapped to DBNull.
		/// </summary>
		System.Data.Common.DbCommand createEditCommand(string sql, UserAccount rec)
		{
			System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
			dbCommand.CommandText = sql;

			System.Data.Common.DbParameter KeyParam = dbCommand.CreateParameter();
			KeyParam.ParameterName = StringTable.GetString1789();
			KeyParam.DbType = DbType.Guid;
			KeyParam.Direction = ParameterDirection.Input;
			KeyParam.Value = rec.Id;
			dbCommand.Parameters.Add(KeyParam);

			System.Data.Common.DbParameter loginParam = dbCommand.CreateParameter();
			loginParam.ParameterName = StringTable.GetString1916();
			loginParam.DbType = DbType.String;
			loginParam.Direction = ParameterDirection.Input;
			loginParam.Value = rec.Login;
			dbCommand.Parameters.Add(loginParam);

			System.Data.Common.DbParameter tokenParam = dbCommand.CreateParameter();
			tokenParam.ParameterName = StringTable.GetString1917();
			tokenParam.DbType = DbType.String;
			tokenParam.Direction = ParameterDirection.Input;
			tokenParam.Value = rec.Token;
			dbCommand.Parameters.Add(tokenParam);

			System.Data.Common.DbParameter activeParam = dbCommand.CreateParameter();
			activeParam.ParameterName = StringTable.GetString1918();
			activeParam.DbType = DbType.Boolean;
			activeParam.Direction = ParameterDirection.Input;
			activeParam.Value = rec.IsActive;
			dbCommand.Parameters.Add(activeParam);

			System.Data.Common.DbParameter lastLoginParam = dbCommand.CreateParameter();
			lastLoginParam.ParameterName = StringTable.GetString1919();
			lastLoginParam.DbType = DbType.DateTime;
			lastLoginParam.Direction = ParameterDirection.Input;
			lastLoginParam.Value = !rec.LastLogin.HasValue ? DBNull.Value : (object)rec.LastLogin.Value;
			dbCommand.Parameters.Add(lastLoginParam);

			return dbCommand;
		}

		/// <summary>
		/// Requires the fixed query to return exactly one row and throws a plain Exception with a
		/// StringTable message otherwise, so zero rows and several rows fail alike. The value comes
		/// from column GetString1921; when its text equals StringTable.GetString1(), GetString198()
		/// is returned in its place.
		/// </summary>
		public string ReadSingleValue()
		{
			string rtnCode = StringTable.GetString1();

			System.Data.DataTable qr = Query(StringTable.GetString1920());
			if( qr.Rows.Count == 1 )
			{
				System.Data.DataRow row = qr.Rows[0];
				rtnCode = row[StringTable.GetString1921()].ToString() == StringTable.GetString1() ? StringTable.GetString198() : row[StringTable.GetString1921()].ToString();
			}
			else
			{
				throw new Exception(StringTable.GetString1922());
			}
			return rtnCode;
		}
	}
}
