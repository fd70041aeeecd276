/*
 * Persists sales: one row per sale with its number, total, timestamps and accounting flag, plus
 * links to a sale status and a person. The constructor points the base at the Sale table and uses
 * Number both as display text and as the ascending sort key, with Id as value. insert and update
 * get their SQL from the base, turn the business object into parameters in fillDbCommandParams and
 * run the command through the shared provider. The helper is shared, so the parameter set is
 * identical for inserting and updating.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_Sale : DB__BaseV2
    {
        public DB_Sale()
        {
            TableName = "Sale";
            EnumType = typeof(_DDLDB.TableFields_Sale);
            // Display text and sort order both come from Number, not from a name column.
            DisplayFieldName = _DDLDB.TableFields_Sale.Number.ToString();
            ValueFieldName = _DDLDB.TableFields_Sale.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_Sale.Number.ToString();
            OrderByAscOrDesc = "asc";
        }

        /// <summary>
        /// Returns sql_insert's result. An exception from building or running the command passes to
        /// the caller, so -1 is never returned.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getInsertSQL();

            //FillParameters;
            try
            {
                // The as cast gives null for any object that is not a BU_Sale, and the helper then
                // fails reading its Id.
                aResInt = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(aSQL, aBaseObj as BU_Sale));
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
                aResInt = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(aSQL, aBaseObj as BU_Sale));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Every parameter is Input and named with the _FV suffix that pSQL must share. Optional
        /// values are swapped for DBNull so the column gets NULL instead of a placeholder value.
        /// </summary>
        private DbCommand fillDbCommandParams(String pSQL, BU_Sale pSale)
        {
            DbCommand aDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            aDbCommand.CommandText = pSQL;

            DbParameter aParameter_Id_FV = aDbCommand.CreateParameter();

            aParameter_Id_FV.ParameterName = "@Id_FV";
            aParameter_Id_FV.DbType = DbType.Guid;
            aParameter_Id_FV.Direction = ParameterDirection.Input;
            aParameter_Id_FV.Value = pSale.Id == Guid.Empty ? DBNull.Value : (object)pSale.Id;
            aDbCommand.Parameters.Add(aParameter_Id_FV);

            DbParameter aParameter_Number_FV = aDbCommand.CreateParameter();

            aParameter_Number_FV.ParameterName = "@Number_FV";
            aParameter_Number_FV.DbType = DbType.String;
            aParameter_Number_FV.Direction = ParameterDirection.Input;
            // Number and Memo switch to NULL only when null; an empty string is written as empty
            // text, unlike the IsNullOrEmpty check used for ProductType memos.
            aParameter_Number_FV.Value = pSale.Number ?? (object)DBNull.Value;
            aDbCommand.Parameters.Add(aParameter_Number_FV);

            DbParameter aParameter_TotalAmount_FV = aDbCommand.CreateParameter();

            aParameter_TotalAmount_FV.ParameterName = "@TotalAmount_FV";
            aParameter_TotalAmount_FV.DbType = DbType.Decimal;
            aParameter_TotalAmount_FV.Direction = ParameterDirection.Input;
            // TotalAmount is written as given, with no NULL substitution; a total of 0 is stored
            // as 0.
            aParameter_TotalAmount_FV.Value = pSale.TotalAmount;
            aDbCommand.Parameters.Add(aParameter_TotalAmount_FV);

            DbParameter aParameter_CreatedAt_FV = aDbCommand.CreateParameter();

            aParameter_CreatedAt_FV.ParameterName = "@CreatedAt_FV";
            aParameter_CreatedAt_FV.DbType = DbType.DateTime;
            aParameter_CreatedAt_FV.Direction = ParameterDirection.Input;
            aParameter_CreatedAt_FV.Value = pSale.CreatedAt == DateTime.MinValue ? DBNull.Value : (object)pSale.CreatedAt;
            aDbCommand.Parameters.Add(aParameter_CreatedAt_FV);

            DbParameter aParameter_IsSentedToAccounting_FV = aDbCommand.CreateParameter();

            aParameter_IsSentedToAccounting_FV.ParameterName = "@IsSentedToAccounting_FV";
            aParameter_IsSentedToAccounting_FV.DbType = DbType.Boolean;
            aParameter_IsSentedToAccounting_FV.Direction = ParameterDirection.Input;
            // The flag and its date are bound independently: nothing here keeps
            // DtSentedToAccounting unset while IsSentedToAccounting is false, or set when it is
            // true.
            aParameter_IsSentedToAccounting_FV.Value = pSale.IsSentedToAccounting;
            aDbCommand.Parameters.Add(aParameter_IsSentedToAccounting_FV);

            DbParameter aParameter_DtSentedToAccounting_FV = aDbCommand.CreateParameter();

            aParameter_DtSentedToAccounting_FV.ParameterName = "@DtSentedToAccounting_FV";
            aParameter_DtSentedToAccounting_FV.DbType = DbType.DateTime;
            aParameter_DtSentedToAccounting_FV.Direction = ParameterDirection.Input;
            // DateTime.MinValue means not yet sent and becomes NULL; the same rule applies to
            // CreatedAt and ModifiedAt.
            aParameter_DtSentedToAccounting_FV.Value = pSale.DtSentedToAccounting == DateTime.MinValue ? DBNull.Value : (object)pSale.DtSentedToAccounting;
            aDbCommand.Parameters.Add(aParameter_DtSentedToAccounting_FV);

            DbParameter aParameter_ModifiedAt_FV = aDbCommand.CreateParameter();

            aParameter_ModifiedAt_FV.ParameterName = "@ModifiedAt_FV";
            aParameter_ModifiedAt_FV.DbType = DbType.DateTime;
            aParameter_ModifiedAt_FV.Direction = ParameterDirection.Input;
            aParameter_ModifiedAt_FV.Value = pSale.ModifiedAt == DateTime.MinValue ? DBNull.Value : (object)pSale.ModifiedAt;
            aDbCommand.Parameters.Add(aParameter_ModifiedAt_FV);

            DbParameter aParameter_SaleStatusId_FV = aDbCommand.CreateParameter();

            aParameter_SaleStatusId_FV.ParameterName = "@SaleStatusId_FV";
            aParameter_SaleStatusId_FV.DbType = DbType.Guid;
            aParameter_SaleStatusId_FV.Direction = ParameterDirection.Input;
            // Both foreign keys become NULL when they equal Guid.Empty, so this code lets a sale
            // be saved without a status or a person; the database may still refuse it.
            aParameter_SaleStatusId_FV.Value = pSale.SaleStatusId == Guid.Empty ? DBNull.Value : (object)pSale.SaleStatusId;
            aDbCommand.Parameters.Add(aParameter_SaleStatusId_FV);

            DbParameter aParameter_PersonId_FV = aDbCommand.CreateParameter();

            aParameter_PersonId_FV.ParameterName = "@PersonId_FV";
            aParameter_PersonId_FV.DbType = DbType.Guid;
            aParameter_PersonId_FV.Direction = ParameterDirection.Input;
            aParameter_PersonId_FV.Value = pSale.PersonId == Guid.Empty ? DBNull.Value : (object)pSale.PersonId;
            aDbCommand.Parameters.Add(aParameter_PersonId_FV);

            DbParameter aParameter_Memo_FV = aDbCommand.CreateParameter();

            aParameter_Memo_FV.ParameterName = "@Memo_FV";
            aParameter_Memo_FV.DbType = DbType.String;
            aParameter_Memo_FV.Direction = ParameterDirection.Input;
            aParameter_Memo_FV.Value = pSale.Memo ?? (object)DBNull.Value;
            aDbCommand.Parameters.Add(aParameter_Memo_FV);

            return aDbCommand;
        }
    }
}
