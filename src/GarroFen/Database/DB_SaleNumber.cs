/*
 * Reads and writes the counter that holds the last sale number used. The constructor sets only the
 * table and field enum, leaving display, value and order fields unset here. insert and update bind
 * Id and LastNumber through fillDbCommandParams, and getLastNumber reads the counter from the one
 * row whose Id is "0".
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_SaleNumber : DB__BaseV2
    {
        public DB_SaleNumber()
        {
            TableName = "SaleNumber";
            EnumType = typeof(_DDLDB.TableFields_SaleNumber);
        }

        /// <summary>
        /// Returns sql_insert's result or rethrows; -1 is never returned.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getInsertSQL();

            //FillParameters;
            try
            {
                aResInt = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(aSQL, aBaseObj as BU_SaleNumber));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        public override int update(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getUpdateSQL();

            //FillParameters;
            try
            {
                aResInt = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(aSQL, aBaseObj as BU_SaleNumber));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        private DbCommand fillDbCommandParams(String pSQL, BU_SaleNumber pSaleNumber)
        {
            DbCommand aDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            aDbCommand.CommandText = pSQL;

            DbParameter aParameter_Id_FV = aDbCommand.CreateParameter();

            aParameter_Id_FV.ParameterName = "@Id_FV";
            aParameter_Id_FV.DbType = DbType.Guid;
            aParameter_Id_FV.Direction = ParameterDirection.Input;
            // Unlike the other tables, Id is passed as is, with no NULL swap for Guid.Empty.
            aParameter_Id_FV.Value = pSaleNumber.Id;
            aDbCommand.Parameters.Add(aParameter_Id_FV);

            DbParameter aParameter_LastNumber_FV = aDbCommand.CreateParameter();

            aParameter_LastNumber_FV.ParameterName = "@LastNumber_FV";
            aParameter_LastNumber_FV.DbType = DbType.String;
            aParameter_LastNumber_FV.Direction = ParameterDirection.Input;
            // LastNumber is bound as a string even though getLastNumber converts it to an int.
            aParameter_LastNumber_FV.Value = pSaleNumber.LastNumber;
            aDbCommand.Parameters.Add(aParameter_LastNumber_FV);

            return aDbCommand;
        }

        /// <summary>
        /// Returns the counter as an int; for example, a stored LastNumber of 41 gives 41. Any row
        /// count other than exactly one, zero included, throws. A non-numeric value throws from
        /// Convert.ToInt32, and a DBNull throws InvalidCastException.
        /// </summary>
        public int getLastNumber()
        {
            int rLastNumber = 0;

            DataTable aTable = this.select_customSQL("SELECT LastNumber FROM SaleNumber where Id = \"0\"");

            if (aTable.Rows.Count == 1)
            {
                DataRow aDataRow = aTable.Rows[0];
                rLastNumber = Convert.ToInt32(aDataRow["LastNumber"]);
            }
            else
            {
                throw new Exception("Get Sale last member - to many records found ");
            }

            return rLastNumber;
        }
    }
}
