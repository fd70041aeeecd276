/*
 * Maps an address object onto a parameterised SQL command for the uAddress table and hands it to
 * the shared data provider to insert or update. The constructor gives the base class the table
 * name and the enum of its columns, and getInsertSQL and getUpdateSQL build the statement text
 * from them. insert and update then join that text with the parameters filled by
 * fillDbCommandParams. Every command is created on the one connection held by
 * AppResources.gDB_DataProvider, so that provider must be set up before any call.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_Address : DB__BaseV2
    {
        public DB_Address()
        {
            TableName = "uAddress";
            EnumType = typeof(_DDLDB.TableFields_Address);
        }

        /// <summary>
        /// Builds the insert text first and then binds the address values to it. Any exception is
        /// rethrown, so a normal return always carries the provider's result and never the -1 start
        /// value.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getInsertSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(tSQL, aBaseObj as BU_Address));

            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Follows the same steps as insert, using the update text and the same parameter set.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getUpdateSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(tSQL, aBaseObj as BU_Address));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Fills one input parameter per column, each named with the _FV suffix, and these names
        /// must match the placeholders in the SQL text passed in. If the object given to insert or
        /// update is not a BU_Address, the as cast yields null and the first property read here
        /// throws NullReferenceException.
        /// </summary>
        private DbCommand fillDbCommandParams(string aSQL, BU_Address aAddress)
        {
            DbCommand rVal;

            rVal = AppResources.gDB_DataProvider.Connection.CreateCommand();
            rVal.CommandText = aSQL;

            DbParameter tDBParam_Id = rVal.CreateParameter();
            tDBParam_Id.ParameterName = "@Id_FV";
            tDBParam_Id.DbType = DbType.Guid;
            tDBParam_Id.Direction = ParameterDirection.Input;
            tDBParam_Id.Value = null != aAddress.Id ? aAddress.Id : null;
            rVal.Parameters.Add(tDBParam_Id);

            DbParameter tDBParam_Street = rVal.CreateParameter();
            tDBParam_Street.ParameterName = "@Street_FV";
            tDBParam_Street.DbType = DbType.String;
            tDBParam_Street.Direction = ParameterDirection.Input;
            tDBParam_Street.Value = aAddress.Street;
            rVal.Parameters.Add(tDBParam_Street);

            DbParameter tDBParam_Number = rVal.CreateParameter();
            tDBParam_Number.ParameterName = "@Number_FV";
            tDBParam_Number.DbType = DbType.String;
            tDBParam_Number.Direction = ParameterDirection.Input;
            tDBParam_Number.Value = aAddress.Number;
            rVal.Parameters.Add(tDBParam_Number);

            DbParameter tDBParam_Box = rVal.CreateParameter();
            tDBParam_Box.ParameterName = "@Box_FV";
            tDBParam_Box.DbType = DbType.String;
            tDBParam_Box.Direction = ParameterDirection.Input;
            tDBParam_Box.Value = aAddress.Box;
            rVal.Parameters.Add(tDBParam_Box);

            DbParameter tDBParam_PostalCode = rVal.CreateParameter();
            tDBParam_PostalCode.ParameterName = "@PostalCode_FV";
            tDBParam_PostalCode.DbType = DbType.String;
            tDBParam_PostalCode.Direction = ParameterDirection.Input;
            tDBParam_PostalCode.Value = aAddress.PostalCode;
            rVal.Parameters.Add(tDBParam_PostalCode);

            DbParameter tDBParam_City = rVal.CreateParameter();
            tDBParam_City.ParameterName = "@City_FV";
            tDBParam_City.DbType = DbType.String;
            tDBParam_City.Direction = ParameterDirection.Input;
            tDBParam_City.Value = aAddress.City;
            rVal.Parameters.Add(tDBParam_City);

            DbParameter tDBParam_Country = rVal.CreateParameter();
            tDBParam_Country.ParameterName = "@Country_FV";
            tDBParam_Country.DbType = DbType.String;
            tDBParam_Country.Direction = ParameterDirection.Input;
            tDBParam_Country.Value = aAddress.Country;
            rVal.Parameters.Add(tDBParam_Country);

            return rVal;
        }
    }
}
