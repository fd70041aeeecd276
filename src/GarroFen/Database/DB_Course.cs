/*
 * Stores course titles in the Course table and tells the base class how to show courses as a list.
 * The constructor makes Title the field that is shown and sorted on, ascending, and makes Id the
 * value field. Lists therefore come out in alphabetical order, with each title carrying its course
 * Id. insert and update pair statement text built by the base class with the two parameters filled
 * by fillDbCommandParams on the provider's shared connection.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_Course : DB__BaseV2
    {
        public DB_Course()
        {
            TableName = "Course";
            EnumType = typeof(_DDLDB.TableFields_Course);
            DisplayFieldName = _DDLDB.TableFields_Course.Title.ToString();
            OrderByFieldName = DisplayFieldName;
            OrderByAscOrDesc = "asc";
            ValueFieldName = _DDLDB.TableFields_Course.Id.ToString();
        }

        /// <summary>
        /// Returns the provider's result. Exceptions are rethrown, so the -1 start value is never
        /// returned.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getInsertSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(tSQL, aBaseObj as BU_Course));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Works like insert, but with the update statement.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getUpdateSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(tSQL, aBaseObj as BU_Course));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Only Id and Title are bound, so the statement text from the base class must not use any
        /// other placeholders.
        /// </summary>
        private DbCommand fillDbCommandParams(string aSQL, BU_Course aCourse)
        {
            DbCommand rVal;

            rVal = AppResources.gDB_DataProvider.Connection.CreateCommand();
            rVal.CommandText = aSQL;

            DbParameter tDBParam_Id = rVal.CreateParameter();
            tDBParam_Id.ParameterName = "@Id_FV";
            tDBParam_Id.DbType = DbType.Guid;
            tDBParam_Id.Direction = ParameterDirection.Input;
            tDBParam_Id.Value = null != aCourse.Id ? aCourse.Id : null;
            rVal.Parameters.Add(tDBParam_Id);

            DbParameter tDBParam_Title = rVal.CreateParameter();
            tDBParam_Title.ParameterName = "@Title_FV";
            tDBParam_Title.DbType = DbType.String;
            tDBParam_Title.Direction = ParameterDirection.Input;
            tDBParam_Title.Value = aCourse.Title;
            rVal.Parameters.Add(tDBParam_Title);

            return rVal;
        }
    }
}
