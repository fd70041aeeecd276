/*
 * Saves person–course link rows (PersonCourse) through the base insert and update builders over
 * TableFields_lPersonCourse. One command factory binds the key plus the person and course ids. No
 * default filter is set, so the inherited loaders return unfiltered rows unless the caller
 * supplies conditions.
 */
using System;
using System.Data;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
	class PersonCourseRepository : EntityRepository
	{
		public PersonCourseRepository()
		{
			TableName = StringTable.GetString1911();
			FieldsType = typeof(DatabaseSchema.TableFields_lPersonCourse);
		}

		public override int Insert(EntityBase2 _rec)
		{
			int rtnCode = -1;

			string sql = BuildInsertSql();

			try
			{
				// A record that is not a PersonCourse becomes null via as, and createEditCommand
				// then fails with NullReferenceException.
				rtnCode = CommonHelpers.ActiveSession.ExecuteInsert(createEditCommand(sql, _rec as PersonCourse));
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
				rtnCode = CommonHelpers.ActiveSession.ExecuteUpdate(createEditCommand(sql, _rec as PersonCourse));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}

		/// <summary>
		/// Empty person or course ids are written as DBNull, while the key is always bound as
		/// given. Each parameter name must match a placeholder derived from the enum.
		/// </summary>
		System.Data.Common.DbCommand createEditCommand(string sql, PersonCourse rec)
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
			personParam.ParameterName = StringTable.GetString1811();
			personParam.DbType = DbType.Guid;
			personParam.Direction = ParameterDirection.Input;
			personParam.Value = rec.PersonId == Guid.Empty ? DBNull.Value : (object)rec.PersonId;
			dbCommand.Parameters.Add(personParam);

			System.Data.Common.DbParameter courseParam = dbCommand.CreateParameter();
			courseParam.ParameterName = StringTable.GetString1800();
			courseParam.DbType = DbType.Guid;
			courseParam.Direction = ParameterDirection.Input;
			courseParam.Value = rec.CourseId == Guid.Empty ? DBNull.Value : (object)rec.CourseId;
			dbCommand.Parameters.Add(courseParam);

			return dbCommand;
		}
	}
}
