/*
 * Saves person–rank link rows through the base builders over TableFields_lPersonRank, taking
 * CourseEnrollment records. One command factory, used by both Insert and Update, binds key, person
 * id, course id, notes, and start and end dates. No default filter is set.
 */
using System;
using System.Data;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
	class PersonRankRepository : EntityRepository
	{
		public PersonRankRepository()
		{
			TableName = StringTable.GetString1912();
			FieldsType = typeof(DatabaseSchema.TableFields_lPersonRank);
		}

		public override int Insert(EntityBase2 _rec)
		{
			int rtnCode = -1;

			string sql = BuildInsertSql();

			try
			{
				// A record that is not a CourseEnrollment becomes null via as, and
				// createEditCommand then throws NullReferenceException on rec.Id.
				rtnCode = CommonHelpers.ActiveSession.ExecuteInsert(createEditCommand(sql, _rec as CourseEnrollment));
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
				rtnCode = CommonHelpers.ActiveSession.ExecuteUpdate(createEditCommand(sql, _rec as CourseEnrollment));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}

		/// <summary>
		/// Only the two ids get the Guid.Empty-to-DBNull mapping. Notes and both dates are bound
		/// exactly as the record holds them, with no DBNull substitution.
		/// </summary>
		System.Data.Common.DbCommand createEditCommand(string sql, CourseEnrollment rec)
		{
			System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
			dbCommand.CommandText = sql;

			System.Data.Common.DbParameter KeyParam = dbCommand.CreateParameter();
			KeyParam.ParameterName = StringTable.GetString1789();
			KeyParam.DbType = DbType.Guid;
			KeyParam.Direction = ParameterDirection.Input;
			KeyParam.Value = rec.Id;
			dbCommand.Parameters.Add(KeyParam);

			System.Data.Common.DbParameter personParam = dbCommand.CreateParameter();
			// The person id uses the GetString1800 name here, while PersonCourseRepository binds
			// its course id under that same name. Each name only has to match the placeholders of
			// its own table's enum.
			personParam.ParameterName = StringTable.GetString1800();
			personParam.DbType = DbType.Guid;
			personParam.Direction = ParameterDirection.Input;
			personParam.Value = rec.PersonId == Guid.Empty ? DBNull.Value : (object)rec.PersonId;
			dbCommand.Parameters.Add(personParam);

			System.Data.Common.DbParameter courseParam = dbCommand.CreateParameter();
			courseParam.ParameterName = StringTable.GetString1913();
			courseParam.DbType = DbType.Guid;
			courseParam.Direction = ParameterDirection.Input;
			courseParam.Value = rec.CourseId == Guid.Empty ? DBNull.Value : (object)rec.CourseId;
			dbCommand.Parameters.Add(courseParam);

			System.Data.Common.DbParameter notesParam = dbCommand.CreateParameter();
			notesParam.ParameterName = StringTable.GetString1804();
			notesParam.DbType = DbType.String;
			notesParam.Direction = ParameterDirection.Input;
			notesParam.Value = rec.Notes;
			dbCommand.Parameters.Add(notesParam);

			System.Data.Common.DbParameter startDateParam = dbCommand.CreateParameter();
			startDateParam.ParameterName = StringTable.GetString1801();
			startDateParam.DbType = DbType.DateTime;
			startDateParam.Direction = ParameterDirection.Input;
			startDateParam.Value = rec.StartDate;
			dbCommand.Parameters.Add(startDateParam);

			System.Data.Common.DbParameter endDateParam = dbCommand.CreateParameter();
			endDateParam.ParameterName = StringTable.GetString1914();
			endDateParam.DbType = DbType.DateTime;
			endDateParam.Direction = ParameterDirection.Input;
			endDateParam.Value = rec.EndDate;
			dbCommand.Parameters.Add(endDateParam);

			return dbCommand;
		}
	}
}
