/*
 * Stores members' course enrolments in lPersonCourse as pairs of PersonId and CourseId. It uses
 * the base class's generated insert and update, with parameters bound in fillDbCommandParams.
 */
using System;
using System.Data;
using System.Data.Common;
using GarroFen.Resoucres;

using static GarroFen.Database._DDLDB;
using GarroFen.Business;

namespace GarroFen.Database
{
    class DB_LPersonCourse: DB__BaseV2
    {
        //consractors
        public DB_LPersonCourse()
        {
            // No default order is set, so listings sort only by a caller-supplied clause.
            TableName = "lPersonCourse";
            EnumType = typeof(TableFields_lPersonCourse) ;
        }

        //methods
        public override int insert(BU__Base aBaseObj)
        {
            int flag = -1;
            string sql = getInsertSQL();
            try
            {
                // Any argument that is not a BU_LPersonCourse becomes null through as, and fails
                // on its first field read.
                flag =  AppResources.gDB_DataProvider.sql_insert( fillDbCommandParams(sql , aBaseObj as BU_LPersonCourse));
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
                flag = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql , aBaseObj as BU_LPersonCourse));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        private DbCommand fillDbCommandParams(string aSQL , BU_LPersonCourse aLPersonCourse)
        {
            // Every column in TableFields_lPersonCourse needs a matching "@" + name + "_FV"
            // parameter here, since the base statements reference all of them. Id is bound as
            // given because the update finds its row by it.
            DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
            cmd.CommandText = aSQL;

            DbParameter Id_Param        = cmd.CreateParameter();
            Id_Param.ParameterName      = "@Id_FV";
            Id_Param.DbType             = DbType.Guid;
            Id_Param.Direction          = ParameterDirection.Input;
            Id_Param.Value              = aLPersonCourse.Id;
            cmd.Parameters.Add(Id_Param);

            DbParameter CourseId_Param        = cmd.CreateParameter();
            CourseId_Param.ParameterName      = "@CourseId_FV";
            CourseId_Param.DbType             = DbType.Guid;
            CourseId_Param.Direction          = ParameterDirection.Input;
            // Empty Guids for the course or person are written as NULL rather than as Guid values.
            CourseId_Param.Value              = (aLPersonCourse.CourseId == Guid.Empty) ? (object)DBNull.Value : aLPersonCourse.CourseId;
            cmd.Parameters.Add(CourseId_Param);

            DbParameter PersonId_Param        = cmd.CreateParameter();
            PersonId_Param.ParameterName      = "@PersonId_FV";
            PersonId_Param.DbType             = DbType.Guid;
            PersonId_Param.Direction          = ParameterDirection.Input;
            PersonId_Param.Value              = (aLPersonCourse.PersonId == Guid.Empty) ? (object)DBNull.Value : aLPersonCourse.PersonId;
            cmd.Parameters.Add(PersonId_Param);

            return cmd;
        }
    }
}
