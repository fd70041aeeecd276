/*
 * Stores product types. The constructor names the ProductType table and its field enum; lists show
 * Name with Id as value, sorted ascending by Order. insert and update fetch the base class's SQL,
 * build a command through fillDbCommandParams and hand it to the shared provider's sql_insert or
 * sql_updatet. One helper serves both statements, so a column added to the type needs only one new
 * parameter there to reach both.
 */
using System;
using System.Data;
using System.Data.Common;

using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen.Database
{
    class DB_ProductType : DB__BaseV2
    {
        public DB_ProductType()
        {
            TableName = "ProductType";
            EnumType = typeof(_DDLDB.TableFields_ProductType);
            DisplayFieldName = _DDLDB.TableFields_ProductType.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_ProductType.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_ProductType.Order.ToString();
            OrderByAscOrDesc = "asc";
        }

        /// <summary>
        /// Any error from building or running the command is rethrown to the caller; the -1 start
        /// value is never returned.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getInsertSQL();

            //FillParameters;
            try
            {
                // A non-BU_ProductType argument becomes null through the as cast and fails inside
                // the helper on its first field.
                aResInt = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(aSQL, aBaseObj as BU_ProductType));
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
                aResInt = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(aSQL, aBaseObj as BU_ProductType));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Builds an Input parameter per column on a command created from the shared connection,
        /// with pSQL as its text; the _FV names must agree with the names in that text.
        /// </summary>
        private DbCommand fillDbCommandParams(String pSQL, BU_ProductType pProductType)
        {
            DbCommand aDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            aDbCommand.CommandText = pSQL;

            DbParameter aParameter_Id_FV = aDbCommand.CreateParameter();

            aParameter_Id_FV.ParameterName = "@Id_FV";
            aParameter_Id_FV.DbType = DbType.Guid;
            aParameter_Id_FV.Direction = ParameterDirection.Input;
            // Guid.Empty is sent as NULL.
            aParameter_Id_FV.Value = pProductType.Id == Guid.Empty ? DBNull.Value : (object)pProductType.Id;
            aDbCommand.Parameters.Add(aParameter_Id_FV);

            DbParameter aParameter_Name_FV = aDbCommand.CreateParameter();

            aParameter_Name_FV.ParameterName = "@Name_FV";
            aParameter_Name_FV.DbType = DbType.String;
            aParameter_Name_FV.Direction = ParameterDirection.Input;
            // Name is bound as it stands, with no NULL swap.
            aParameter_Name_FV.Value = pProductType.Name;
            aDbCommand.Parameters.Add(aParameter_Name_FV);

            DbParameter aParameter_Order_FV = aDbCommand.CreateParameter();

            aParameter_Order_FV.ParameterName = "@Order_FV";
            aParameter_Order_FV.DbType = DbType.Int32;
            aParameter_Order_FV.Direction = ParameterDirection.Input;
            aParameter_Order_FV.Value = pProductType.Order;
            aDbCommand.Parameters.Add(aParameter_Order_FV);

            DbParameter aParameter_IsTemporal_FV = aDbCommand.CreateParameter();

            aParameter_IsTemporal_FV.ParameterName = "@IsTemporal_FV";
            aParameter_IsTemporal_FV.DbType = DbType.Boolean;
            aParameter_IsTemporal_FV.Direction = ParameterDirection.Input;
            // IsTemporal and IsDefault are plain bools and always carry true or false, never NULL.
            aParameter_IsTemporal_FV.Value = pProductType.IsTemporal;
            aDbCommand.Parameters.Add(aParameter_IsTemporal_FV);

            DbParameter aParameter_IsDefault_FV = aDbCommand.CreateParameter();

            aParameter_IsDefault_FV.ParameterName = "@IsDefault_FV";
            aParameter_IsDefault_FV.DbType = DbType.Boolean;
            aParameter_IsDefault_FV.Direction = ParameterDirection.Input;
            aParameter_IsDefault_FV.Value = pProductType.IsDefault;
            aDbCommand.Parameters.Add(aParameter_IsDefault_FV);

            DbParameter aParameter_Memo_FV = aDbCommand.CreateParameter();

            aParameter_Memo_FV.ParameterName = "@Memo_FV";
            aParameter_Memo_FV.DbType = DbType.String;
            aParameter_Memo_FV.Direction = ParameterDirection.Input;
            // Unlike Name, Memo maps both null and the empty string to NULL, so an empty memo is
            // never stored as empty text; for example, "" and null both end up as NULL.
            aParameter_Memo_FV.Value = string.IsNullOrEmpty(pProductType.Memo) ? DBNull.Value : (object)pProductType.Memo;
            aDbCommand.Parameters.Add(aParameter_Memo_FV);

            DbParameter aParameter_CreatedAt_FV = aDbCommand.CreateParameter();

            aParameter_CreatedAt_FV.ParameterName = "@CreatedAt_FV";
            aParameter_CreatedAt_FV.DbType = DbType.DateTime;
            aParameter_CreatedAt_FV.Direction = ParameterDirection.Input;
            // A CreatedAt of DateTime.MinValue counts as unset and is written as NULL.
            aParameter_CreatedAt_FV.Value = pProductType.CreatedAt == DateTime.MinValue ? DBNull.Value : (object)pProductType.CreatedAt;
            aDbCommand.Parameters.Add(aParameter_CreatedAt_FV);

            return aDbCommand;
        }
    }
}
