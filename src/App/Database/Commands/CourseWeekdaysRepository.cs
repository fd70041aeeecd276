/*
 * Stores course weekday schedule entries (CourseSchedule2) using the base SQL builders. One
 * command factory, shared by Insert and Update, binds the key, the course and weekday ids, and the
 * start and end times. No default filter is set, so the inherited loaders apply only the
 * conditions and order the caller passes.
 */
using System;
using System.Data;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
	class CourseWeekdaysRepository : EntityRepository
	{
		public CourseWeekdaysRepository()
		{
			TableName = StringTable.GetString1907();
			FieldsType = typeof(DatabaseSchema.TableFields_CourseWeekdays);
		}

		public override int Insert(EntityBase2 _rec)
		{
			int rtnCode = -1;

			string sql = BuildInsertSql();

			try
			{
				// Passing anything other than a CourseSchedule2 yields null from the cast and a
				// NullReferenceException inside createEditCommand.
				rtnCode = CommonHelpers.ActiveSession.ExecuteInsert(createEditCommand(sql, _rec as CourseSchedule2));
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
				// Update uses the same command factory as Insert, so every placeholder either
				// statement can contain is always bound.
				rtnCode = CommonHelpers.ActiveSession.ExecuteUpdate(createEditCommand(sql, _rec as CourseSchedule2));
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return rtnCode;
		}

		/// <summary>
		/// Parameter names come from StringTable and must match the placeholders that
		/// BuildInsertSql and BuildUpdateSql derive from TableFields_CourseWeekdays. Guid.Empty ids
		/// and missing times are sent as DBNull, while the key is bound exactly as the record holds
		/// it.
		/// </summary>
		System.Data.Common.DbCommand createEditCommand(string sql, CourseSchedule2 rec)
		{
			System.Data.Common.DbCommand dbCommand = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
			dbCommand.CommandText = sql;

			System.Data.Common.DbParameter KeyParam = dbCommand.CreateParameter();
			KeyParam.ParameterName = StringTable.GetString1789();
			KeyParam.DbType = DbType.Guid;
			KeyParam.Direction = ParameterDirection.Input;
			KeyParam.Value = rec.Id;
			dbCommand.Parameters.Add(KeyParam);

			System.Data.Common.DbParameter courseParam = dbCommand.CreateParameter();
			courseParam.ParameterName = StringTable.GetString1811();
			courseParam.DbType = DbType.Guid;
			courseParam.Direction = ParameterDirection.Input;
			courseParam.Value = rec.CourseId == Guid.Empty ? DBNull.Value : (object)rec.CourseId;
			dbCommand.Parameters.Add(courseParam);

			System.Data.Common.DbParameter weekdayParam = dbCommand.CreateParameter();
			weekdayParam.ParameterName = StringTable.GetString1908();
			weekdayParam.DbType = DbType.Guid;
			weekdayParam.Direction = ParameterDirection.Input;
			weekdayParam.Value = rec.WeekdayId == Guid.Empty ? DBNull.Value : (object)rec.WeekdayId;
			dbCommand.Parameters.Add(weekdayParam);

			System.Data.Common.DbParameter startParam = dbCommand.CreateParameter();
			startParam.ParameterName = StringTable.GetString1909();
			startParam.DbType = DbType.DateTime;
			startParam.Direction = ParameterDirection.Input;
			startParam.Value = !rec.StartTime.HasValue ? DBNull.Value : (object)rec.StartTime.Value;
			dbCommand.Parameters.Add(startParam);

			System.Data.Common.DbParameter stopParam = dbCommand.CreateParameter();
			stopParam.ParameterName = StringTable.GetString1910();
			stopParam.DbType = DbType.DateTime;
			stopParam.Direction = ParameterDirection.Input;
			stopParam.Value = !rec.EndTime.HasValue ? DBNull.Value : (object)rec.EndTime.Value;
			dbCommand.Parameters.Add(stopParam);

			return dbCommand;
		}
	}
}
