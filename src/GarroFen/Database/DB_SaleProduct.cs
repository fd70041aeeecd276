/*
 * Stores sale lines, each tying one product to a sale with quantity, price, VAT percent and
 * optional insurance and subscription links. The constructor sets the SaleProduct table, its field
 * enum and Id as value field; no display or order field is set here. insert and update take SQL
 * from the base, cast the object to BU_SaleProduct and run the command built by
 * fillDbCommandParams through the shared provider. The same helper serves both, so both statements
 * bind the same eleven parameters.
 */
using System;
using System.Data;
using System.Data.Common;

using GarroFen.Business;
using GarroFen.Resoucres;

namespace GarroFen.Database
{
    class DB_SaleProduct : DB__BaseV2
    {
        public DB_SaleProduct()
        {
            TableName = "SaleProduct";
            EnumType = typeof(_DDLDB.TableFields_SaleProduct);
            ValueFieldName = _DDLDB.TableFields_SaleProduct.Id.ToString();
        }

        /// <summary>
        /// Returns the provider's result for the insert; a failure is rethrown, so -1 never reaches
        /// the caller.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getInsertSQL();

            //FillParameters;
            try
            {
                // A non-BU_SaleProduct object turns into null through the as cast, and the helper
                // fails on its first property.
                aResInt = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(aSQL, aBaseObj as BU_SaleProduct));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Same flow as insert with the update SQL; sql_updatet's result is returned as given.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int aResInt = -1;

            String aSQL = getUpdateSQL();

            //FillParameters;
            try
            {
                aResInt = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(aSQL, aBaseObj as BU_SaleProduct));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return aResInt;
        }

        /// <summary>
        /// Creates a command on the shared connection and adds one Input parameter per column.
        /// Optional keys and times are replaced by DBNull when unset; everything else is bound as
        /// it stands.
        /// </summary>
        private DbCommand fillDbCommandParams(String pSQL, BU_SaleProduct pSaleProduct)
        {
            DbCommand aDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            aDbCommand.CommandText = pSQL;

            DbParameter aParameter_Id_FV = aDbCommand.CreateParameter();

            aParameter_Id_FV.ParameterName = "@Id_FV";
            aParameter_Id_FV.DbType = DbType.Guid;
            aParameter_Id_FV.Direction = ParameterDirection.Input;
            // Guid.Empty is sent as NULL, so an unset Id is stored as NULL.
            aParameter_Id_FV.Value = pSaleProduct.Id == Guid.Empty ? DBNull.Value : (object)pSaleProduct.Id;
            aDbCommand.Parameters.Add(aParameter_Id_FV);

            DbParameter aParameter_Quantity_FV = aDbCommand.CreateParameter();

            aParameter_Quantity_FV.ParameterName = "@Quantity_FV";
            aParameter_Quantity_FV.DbType = DbType.Int32;
            aParameter_Quantity_FV.Direction = ParameterDirection.Input;
            // Quantity, SellingPrice and SellingVatPercent are bound raw; no range check happens
            // here, so a zero or negative quantity reaches the database unchanged.
            aParameter_Quantity_FV.Value = pSaleProduct.Quantity;
            aDbCommand.Parameters.Add(aParameter_Quantity_FV);

            DbParameter aParameter_SellingPrice_FV = aDbCommand.CreateParameter();

            aParameter_SellingPrice_FV.ParameterName = "@SellingPrice_FV";
            aParameter_SellingPrice_FV.DbType = DbType.Decimal;
            aParameter_SellingPrice_FV.Direction = ParameterDirection.Input;
            aParameter_SellingPrice_FV.Value = pSaleProduct.SellingPrice;
            aDbCommand.Parameters.Add(aParameter_SellingPrice_FV);

            DbParameter aParameter_SellingVatPercent_FV = aDbCommand.CreateParameter();

            aParameter_SellingVatPercent_FV.ParameterName = "@SellingVatPercent_FV";
            aParameter_SellingVatPercent_FV.DbType = DbType.Decimal;
            aParameter_SellingVatPercent_FV.Direction = ParameterDirection.Input;
            // The VAT percent is a column of the line itself, separate from the VatCode table's
            // Percent.
            aParameter_SellingVatPercent_FV.Value = pSaleProduct.SellingVatPercent;
            aDbCommand.Parameters.Add(aParameter_SellingVatPercent_FV);

            DbParameter aParameter_CreatedAt_FV = aDbCommand.CreateParameter();

            aParameter_CreatedAt_FV.ParameterName = "@CreatedAt_FV";
            aParameter_CreatedAt_FV.DbType = DbType.DateTime;
            aParameter_CreatedAt_FV.Direction = ParameterDirection.Input;
            // DateTime.MinValue marks an unset time and is sent as NULL, for CreatedAt and
            // ModifiedAt alike.
            aParameter_CreatedAt_FV.Value = pSaleProduct.CreatedAt == DateTime.MinValue ? DBNull.Value : (object)pSaleProduct.CreatedAt;
            aDbCommand.Parameters.Add(aParameter_CreatedAt_FV);

            DbParameter aParameter_ModifiedAt_FV = aDbCommand.CreateParameter();

            aParameter_ModifiedAt_FV.ParameterName = "@ModifiedAt_FV";
            aParameter_ModifiedAt_FV.DbType = DbType.DateTime;
            aParameter_ModifiedAt_FV.Direction = ParameterDirection.Input;
            aParameter_ModifiedAt_FV.Value = pSaleProduct.ModifiedAt == DateTime.MinValue ? DBNull.Value : (object)pSaleProduct.ModifiedAt;
            aDbCommand.Parameters.Add(aParameter_ModifiedAt_FV);

            DbParameter aParameter_Memo_FV = aDbCommand.CreateParameter();

            aParameter_Memo_FV.ParameterName = "@Memo_FV";
            aParameter_Memo_FV.DbType = DbType.String;
            aParameter_Memo_FV.Direction = ParameterDirection.Input;
            // Memo becomes NULL only when null; an empty string is stored as empty text.
            aParameter_Memo_FV.Value = pSaleProduct.Memo ?? (object)DBNull.Value;
            aDbCommand.Parameters.Add(aParameter_Memo_FV);

            DbParameter aParameter_ProductId_FV = aDbCommand.CreateParameter();

            aParameter_ProductId_FV.ParameterName = "@ProductId_FV";
            aParameter_ProductId_FV.DbType = DbType.Guid;
            aParameter_ProductId_FV.Direction = ParameterDirection.Input;
            // Each link becomes NULL when its Guid is Guid.Empty. ProductId and SaleId are handled
            // the same way as the optional InsuranceId and SubscriptionId, so nothing here
            // requires a line to point at a sale.
            aParameter_ProductId_FV.Value = pSaleProduct.ProductId == Guid.Empty ? DBNull.Value : (object)pSaleProduct.ProductId;
            aDbCommand.Parameters.Add(aParameter_ProductId_FV);

            DbParameter aParameter_SaleId_FV = aDbCommand.CreateParameter();

            aParameter_SaleId_FV.ParameterName = "@SaleId_FV";
            aParameter_SaleId_FV.DbType = DbType.Guid;
            aParameter_SaleId_FV.Direction = ParameterDirection.Input;
            aParameter_SaleId_FV.Value = pSaleProduct.SaleId == Guid.Empty ? DBNull.Value : (object)pSaleProduct.SaleId;
            aDbCommand.Parameters.Add(aParameter_SaleId_FV);

            DbParameter aParameter_InsuranceId_FV = aDbCommand.CreateParameter();

            aParameter_InsuranceId_FV.ParameterName = "@InsuranceId_FV";
            aParameter_InsuranceId_FV.DbType = DbType.Guid;
            aParameter_InsuranceId_FV.Direction = ParameterDirection.Input;
            // A line with neither insurance nor subscription stores NULL in both columns; nothing
            // here stops both from being set.
            aParameter_InsuranceId_FV.Value = pSaleProduct.InsuranceId == Guid.Empty ? DBNull.Value : (object)pSaleProduct.InsuranceId;
            aDbCommand.Parameters.Add(aParameter_InsuranceId_FV);

            DbParameter aParameter_SubscriptionId_FV = aDbCommand.CreateParameter();

            aParameter_SubscriptionId_FV.ParameterName = "@SubscriptionId_FV";
            aParameter_SubscriptionId_FV.DbType = DbType.Guid;
            aParameter_SubscriptionId_FV.Direction = ParameterDirection.Input;
            aParameter_SubscriptionId_FV.Value = pSaleProduct.SubscriptionId == Guid.Empty ? DBNull.Value : (object)pSaleProduct.SubscriptionId;
            aDbCommand.Parameters.Add(aParameter_SubscriptionId_FV);

            return aDbCommand;
        }
    }
}
