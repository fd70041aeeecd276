/*
 * Stores sale returns: a quantity and refund amount against one sale and product, with a reason
 * and a memo. The constructor names the SaleReturn table and its field enum and sets Id as value
 * field, with no display or order field set here. insert and update get SQL from the base, cast
 * the object to BU_SaleReturn, and pass the command from fillDbCommandParams to the shared
 * provider. Because both use one helper, the same nine parameters go out for either statement.
 */
using System;
using System.Data;
using System.Data.Common;

using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen.Database
{
    class DB_SaleReturn : DB__BaseV2
    {
        public DB_SaleReturn()
        {
            TableName = "SaleReturn";
            EnumType = typeof(_DDLDB.TableFields_SaleReturn);
            ValueFieldName = _DDLDB.TableFields_SaleReturn.Id.ToString();
        }

        /// <summary>
        /// Returns sql_insert's result; any exception is rethrown, so the -1 start value is never
        /// returned.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getInsertSQL();

            //FillParameters;
            try
            {
                // The as cast yields null for another type of object, and the helper fails on its
                // first property read.
                aResInt = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(aSQL, aBaseObj as BU_SaleReturn));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Same flow as insert, using the update SQL and sql_updatet; errors are rethrown to the
        /// caller.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getUpdateSQL();

            //FillParameters;
            try
            {
                aResInt = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(aSQL, aBaseObj as BU_SaleReturn));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Builds a command on the shared connection with pSQL as text and adds Input parameters
        /// whose _FV names must match that text. Unset Guids and times become DBNull.
        /// </summary>
        private DbCommand fillDbCommandParams(String pSQL, BU_SaleReturn pSaleReturn)
        {
            DbCommand aDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            aDbCommand.CommandText = pSQL;

            DbParameter aParameter_Id_FV = aDbCommand.CreateParameter();

            aParameter_Id_FV.ParameterName = "@Id_FV";
            aParameter_Id_FV.DbType = DbType.Guid;
            aParameter_Id_FV.Direction = ParameterDirection.Input;
            aParameter_Id_FV.Value = pSaleReturn.Id == Guid.Empty ? DBNull.Value : (object)pSaleReturn.Id;
            aDbCommand.Parameters.Add(aParameter_Id_FV);

            DbParameter aParameter_Quantity_FV = aDbCommand.CreateParameter();

            aParameter_Quantity_FV.ParameterName = "@Quantity_FV";
            aParameter_Quantity_FV.DbType = DbType.Int32;
            aParameter_Quantity_FV.Direction = ParameterDirection.Input;
            // Quantity and RefundAmount are bound as given. This code neither checks them against
            // the sale line nor derives one from the other, so a refund of 0 is written as 0.
            aParameter_Quantity_FV.Value = pSaleReturn.Quantity;
            aDbCommand.Parameters.Add(aParameter_Quantity_FV);

            DbParameter aParameter_RefundAmount_FV = aDbCommand.CreateParameter();

            aParameter_RefundAmount_FV.ParameterName = "@RefundAmount_FV";
            aParameter_RefundAmount_FV.DbType = DbType.Decimal;
            aParameter_RefundAmount_FV.Direction = ParameterDirection.Input;
            aParameter_RefundAmount_FV.Value = pSaleReturn.RefundAmount;
            aDbCommand.Parameters.Add(aParameter_RefundAmount_FV);

            DbParameter aParameter_CreatedAt_FV = aDbCommand.CreateParameter();

            aParameter_CreatedAt_FV.ParameterName = "@CreatedAt_FV";
            aParameter_CreatedAt_FV.DbType = DbType.DateTime;
            aParameter_CreatedAt_FV.Direction = ParameterDirection.Input;
            // CreatedAt and ModifiedAt equal to DateTime.MinValue count as unset and are written
            // as NULL.
            aParameter_CreatedAt_FV.Value = pSaleReturn.CreatedAt == DateTime.MinValue ? DBNull.Value : (object)pSaleReturn.CreatedAt;
            aDbCommand.Parameters.Add(aParameter_CreatedAt_FV);

            DbParameter aParameter_ModifiedAt_FV = aDbCommand.CreateParameter();

            aParameter_ModifiedAt_FV.ParameterName = "@ModifiedAt_FV";
            aParameter_ModifiedAt_FV.DbType = DbType.DateTime;
            aParameter_ModifiedAt_FV.Direction = ParameterDirection.Input;
            aParameter_ModifiedAt_FV.Value = pSaleReturn.ModifiedAt == DateTime.MinValue ? DBNull.Value : (object)pSaleReturn.ModifiedAt;
            aDbCommand.Parameters.Add(aParameter_ModifiedAt_FV);

            DbParameter aParameter_SaleId_FV = aDbCommand.CreateParameter();

            aParameter_SaleId_FV.ParameterName = "@SaleId_FV";
            aParameter_SaleId_FV.DbType = DbType.Guid;
            aParameter_SaleId_FV.Direction = ParameterDirection.Input;
            // SaleId and ProductId become NULL for Guid.Empty, so this code lets a return be saved
            // without either link.
            aParameter_SaleId_FV.Value = pSaleReturn.SaleId == Guid.Empty ? DBNull.Value : (object)pSaleReturn.SaleId;
            aDbCommand.Parameters.Add(aParameter_SaleId_FV);

            DbParameter aParameter_Reason_FV = aDbCommand.CreateParameter();

            aParameter_Reason_FV.ParameterName = "@Reason_FV";
            aParameter_Reason_FV.DbType = DbType.String;
            aParameter_Reason_FV.Direction = ParameterDirection.Input;
            // Reason and Memo become NULL only when null; an empty string is written as empty
            // text.
            aParameter_Reason_FV.Value = pSaleReturn.Reason ?? (object)DBNull.Value;
            aDbCommand.Parameters.Add(aParameter_Reason_FV);

            DbParameter aParameter_Memo_FV = aDbCommand.CreateParameter();

            aParameter_Memo_FV.ParameterName = "@Memo_FV";
            aParameter_Memo_FV.DbType = DbType.String;
            aParameter_Memo_FV.Direction = ParameterDirection.Input;
            aParameter_Memo_FV.Value = pSaleReturn.Memo ?? (object)DBNull.Value;
            aDbCommand.Parameters.Add(aParameter_Memo_FV);

            DbParameter aParameter_ProductId_FV = aDbCommand.CreateParameter();

            aParameter_ProductId_FV.ParameterName = "@ProductId_FV";
            aParameter_ProductId_FV.DbType = DbType.Guid;
            aParameter_ProductId_FV.Direction = ParameterDirection.Input;
            aParameter_ProductId_FV.Value = pSaleReturn.ProductId == Guid.Empty ? DBNull.Value : (object)pSaleReturn.ProductId;
            aDbCommand.Parameters.Add(aParameter_ProductId_FV);

            return aDbCommand;
        }
    }
}
