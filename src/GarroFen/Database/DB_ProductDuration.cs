/*
 * Maps product duration records to their table and turns a business object into a parameterized
 * insert or update command. The constructor sets the table name and field enum, and the name, id
 * and order columns the base class uses for lists, sorted ascending by Order. insert and update
 * each take SQL text from the base and cast the object. Each then builds a command on the shared
 * provider's connection through fillDbCommandParams and passes it to the provider. Both paths
 * share that one helper, so every column is bound the same way for either statement.
 */
using System;
using System.Data;
using System.Data.Common;

using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen.Database
{
    class DB_ProductDuration : DB__BaseV2
    {
        public DB_ProductDuration()
        {
            TableName = "ProductDuration";
            EnumType = typeof(_DDLDB.TableFields_ProductDuration);
            DisplayFieldName = _DDLDB.TableFields_ProductDuration.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_ProductDuration.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_ProductDuration.Order.ToString();
            OrderByAscOrDesc = "asc";
        }

        /// <summary>
        /// Returns whatever the provider's sql_insert returns. The -1 start value is never
        /// returned: either sql_insert's result is assigned or the rethrown exception leaves the
        /// method.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getInsertSQL();

            //FillParameters;
            try
            {
                // The as cast yields null for an object of another type, and fillDbCommandParams
                // then fails on its first property read.
                aResInt = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(aSQL, aBaseObj as BU_ProductDuration));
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
                aResInt = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(aSQL, aBaseObj as BU_ProductDuration));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Binds one Input parameter per column on a command from the shared connection in
        /// AppResources. The names here and those in pSQL must agree, since the name is the only
        /// link between a value and its place in the statement.
        /// </summary>
        private DbCommand fillDbCommandParams(String pSQL, BU_ProductDuration pProductDuration)
        {
            DbCommand aDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            aDbCommand.CommandText = pSQL;

            DbParameter aParameter_Id_FV = aDbCommand.CreateParameter();

            aParameter_Id_FV.ParameterName = "@Id_FV";
            aParameter_Id_FV.DbType = DbType.Guid;
            aParameter_Id_FV.Direction = ParameterDirection.Input;
            // Guid.Empty is sent as a database NULL, so an unset Id is stored as NULL.
            aParameter_Id_FV.Value = pProductDuration.Id == Guid.Empty ? DBNull.Value : (object)pProductDuration.Id;
            aDbCommand.Parameters.Add(aParameter_Id_FV);

            DbParameter aParameter_Name_FV = aDbCommand.CreateParameter();

            aParameter_Name_FV.ParameterName = "@Name_FV";
            aParameter_Name_FV.DbType = DbType.String;
            aParameter_Name_FV.Direction = ParameterDirection.Input;
            // Name and DurationValue go out as they stand, with no NULL substitution.
            aParameter_Name_FV.Value = pProductDuration.Name;
            aDbCommand.Parameters.Add(aParameter_Name_FV);

            DbParameter aParameter_DurationValue_FV = aDbCommand.CreateParameter();

            aParameter_DurationValue_FV.ParameterName = "@DurationValue_FV";
            aParameter_DurationValue_FV.DbType = DbType.Int32;
            aParameter_DurationValue_FV.Direction = ParameterDirection.Input;
            aParameter_DurationValue_FV.Value = pProductDuration.DurationValue;
            aDbCommand.Parameters.Add(aParameter_DurationValue_FV);

            DbParameter aParameter_DurationUnit_FV = aDbCommand.CreateParameter();

            aParameter_DurationUnit_FV.ParameterName = "@DurationUnit_FV";
            aParameter_DurationUnit_FV.DbType = DbType.String;
            aParameter_DurationUnit_FV.Direction = ParameterDirection.Input;
            aParameter_DurationUnit_FV.Value = pProductDuration.DurationUnit;
            aDbCommand.Parameters.Add(aParameter_DurationUnit_FV);

            DbParameter aParameter_Order_FV = aDbCommand.CreateParameter();

            aParameter_Order_FV.ParameterName = "@Order_FV";
            aParameter_Order_FV.DbType = DbType.Int32;
            aParameter_Order_FV.Direction = ParameterDirection.Input;
            aParameter_Order_FV.Value = pProductDuration.Order;
            aDbCommand.Parameters.Add(aParameter_Order_FV);

            DbParameter aParameter_CreatedAt_FV = aDbCommand.CreateParameter();

            aParameter_CreatedAt_FV.ParameterName = "@CreatedAt_FV";
            aParameter_CreatedAt_FV.DbType = DbType.DateTime;
            aParameter_CreatedAt_FV.Direction = ParameterDirection.Input;
            // DateTime.MinValue marks an unset timestamp and is sent as NULL; any other value,
            // such as a real creation time, is written unchanged.
            aParameter_CreatedAt_FV.Value = pProductDuration.CreatedAt == DateTime.MinValue ? DBNull.Value : (object)pProductDuration.CreatedAt;
            aDbCommand.Parameters.Add(aParameter_CreatedAt_FV);

            return aDbCommand;
        }
    }
}
