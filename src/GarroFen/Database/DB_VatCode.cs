/*
 * Stores VAT codes, each a named percentage with a sort order. The constructor sets the VatCode
 * table and field enum, shows Name with Id as value, and sorts ascending by Order. insert and
 * update take SQL from the base, build the command in fillDbCommandParams and run it through the
 * shared provider, both binding the same four parameters.
 */
using System;
using System.Data;
using System.Data.Common;

using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen.Database
{
    class DB_VatCode : DB__BaseV2
    {
        public DB_VatCode()
        {
            TableName = "VatCode";
            EnumType = typeof(_DDLDB.TableFields_VatCode);
            DisplayFieldName = _DDLDB.TableFields_VatCode.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_VatCode.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_VatCode.Order.ToString();
            OrderByAscOrDesc = "asc";
        }

        /// <summary>
        /// Returns the provider's result; errors are rethrown, so -1 never reaches the caller.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getInsertSQL();

            //FillParameters;
            try
            {
                // An object that is not a BU_VatCode becomes null through the as cast and fails in
                // the helper.
                aResInt = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(aSQL, aBaseObj as BU_VatCode));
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
                aResInt = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(aSQL, aBaseObj as BU_VatCode));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Adds one Input parameter per column to a command on the shared connection; only Id gets
        /// a NULL substitution.
        /// </summary>
        private DbCommand fillDbCommandParams(String pSQL, BU_VatCode pVatCode)
        {
            DbCommand aDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            aDbCommand.CommandText = pSQL;

            DbParameter aParameter_Id_FV = aDbCommand.CreateParameter();

            aParameter_Id_FV.ParameterName = "@Id_FV";
            aParameter_Id_FV.DbType = DbType.Guid;
            aParameter_Id_FV.Direction = ParameterDirection.Input;
            // Guid.Empty is sent as NULL.
            aParameter_Id_FV.Value = pVatCode.Id == Guid.Empty ? DBNull.Value : (object)pVatCode.Id;
            aDbCommand.Parameters.Add(aParameter_Id_FV);

            DbParameter aParameter_Name_FV = aDbCommand.CreateParameter();

            aParameter_Name_FV.ParameterName = "@Name_FV";
            aParameter_Name_FV.DbType = DbType.String;
            aParameter_Name_FV.Direction = ParameterDirection.Input;
            // Name, Percent and Order are bound as given. Percent goes out as DbType.Decimal, so a
            // rate such as 21.5 keeps its fraction, and nothing here limits it to a range.
            aParameter_Name_FV.Value = pVatCode.Name;
            aDbCommand.Parameters.Add(aParameter_Name_FV);

            DbParameter aParameter_Percent_FV = aDbCommand.CreateParameter();

            aParameter_Percent_FV.ParameterName = "@Percent_FV";
            aParameter_Percent_FV.DbType = DbType.Decimal;
            aParameter_Percent_FV.Direction = ParameterDirection.Input;
            aParameter_Percent_FV.Value = pVatCode.Percent;
            aDbCommand.Parameters.Add(aParameter_Percent_FV);

            DbParameter aParameter_Order_FV = aDbCommand.CreateParameter();

            aParameter_Order_FV.ParameterName = "@Order_FV";
            aParameter_Order_FV.DbType = DbType.Int32;
            aParameter_Order_FV.Direction = ParameterDirection.Input;
            aParameter_Order_FV.Value = pVatCode.Order;
            aDbCommand.Parameters.Add(aParameter_Order_FV);

            return aDbCommand;
        }
    }
}
