/*
 * Saves schedule rows in lCourseWeekdays that link a course to a weekday with start and end times.
 * insert and update take the base-generated statements and bind one parameter per
 * TableFields_CourseWeekdays column through fillDbCommandParams. Reads use the inherited select
 * methods.
 */
using System;
using System.Data;
using System.Data.Common;
using GarroFen.Resoucres;

using static GarroFen.Database._DDLDB;
using GarroFen.Business;

namespace GarroFen.Database
{
    class DB_LCourseWeekdays: DB__BaseV2
    {
        //consractors
        public DB_LCourseWeekdays()
        {
            // No OrderByFieldName is set, so inherited selects sort only when a caller passes
            // aCustomOrderBy, and select_all_dt leaves the order to the database.
            TableName = "lCourseWeekdays";
            EnumType = typeof(TableFields_CourseWeekdays) ;
        }

        //methods
        public override int insert(BU__Base aBaseObj)
        {
            int flag = -1;
            string sql = getInsertSQL();
            try
            {
                // An argument that is not a BU_LCourseWeekdays becomes null through as, and fails
                // when fillDbCommandParams reads its fields.
                flag =  AppResources.gDB_DataProvider.sql_insert( fillDbCommandParams(sql , aBaseObj as BU_LCourseWeekdays));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        public override int update(BU__Base aBaseObj)
        {
            int flag = -1;
            string sql = getUpdateSQL();
            try
            {
                flag = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql , aBaseObj as BU_LCourseWeekdays));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        private DbCommand fillDbCommandParams(string aSQL , BU_LCourseWeekdays aLCourseWeekdays)
        {
            // Parameter names must equal "@" + enum name + "_FV" for every column, because the
            // base statement text refers to each of them. The update also needs @Id_FV for its
            // where clause.
            DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
            cmd.CommandText = aSQL;

            DbParameter Id_Param        = cmd.CreateParameter();
            Id_Param.ParameterName      = "@Id_FV";
            Id_Param.DbType             = DbType.Guid;
            Id_Param.Direction          = ParameterDirection.Input;
            Id_Param.Value              = aLCourseWeekdays.Id;
            cmd.Parameters.Add(Id_Param);

            DbParameter CourseId_Param        = cmd.CreateParameter();
            CourseId_Param.ParameterName      = "@CourseId_FV";
            CourseId_Param.DbType             = DbType.Guid;
            CourseId_Param.Direction          = ParameterDirection.Input;
            // An empty CourseId or WeekdaysId is stored as NULL rather than as a Guid value.
            CourseId_Param.Value              = (aLCourseWeekdays.CourseId == Guid.Empty) ? (object)DBNull.Value : aLCourseWeekdays.CourseId;
            cmd.Parameters.Add(CourseId_Param);

            DbParameter WeekdaysId_Param        = cmd.CreateParameter();
            WeekdaysId_Param.ParameterName      = "@WeekdaysId_FV";
            WeekdaysId_Param.DbType             = DbType.Guid;
            WeekdaysId_Param.Direction          = ParameterDirection.Input;
            WeekdaysId_Param.Value              = (aLCourseWeekdays.WeekdaysId == Guid.Empty) ? (object)DBNull.Value : aLCourseWeekdays.WeekdaysId;
            cmd.Parameters.Add(WeekdaysId_Param);

            DbParameter StartHoure_Param        = cmd.CreateParameter();
            StartHoure_Param.ParameterName      = "@StartHoure_FV";
            // The hours are bound as full DateTime values, and a null one is written as NULL.
            StartHoure_Param.DbType             = DbType.DateTime;
            StartHoure_Param.Direction          = ParameterDirection.Input;
            StartHoure_Param.Value              = (aLCourseWeekdays.StartHoure == null) ? (object)DBNull.Value : aLCourseWeekdays.StartHoure;
            cmd.Parameters.Add(StartHoure_Param);

            DbParameter EndHoure_Param        = cmd.CreateParameter();
            EndHoure_Param.ParameterName      = "@EndHoure_FV";
            EndHoure_Param.DbType             = DbType.DateTime;
            EndHoure_Param.Direction          = ParameterDirection.Input;
            EndHoure_Param.Value              = (aLCourseWeekdays.EndHoure == null) ? (object)DBNull.Value : aLCourseWeekdays.EndHoure;
            cmd.Parameters.Add(EndHoure_Param);

            return cmd;
        }
    }
}
