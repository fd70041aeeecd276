/*
 * Saves products to the Product table: name, type, VAT code, price, stock settings, creation time,
 * archive flag and duration link. The constructor makes Name both the display field and the sort
 * field, ascending, and makes Id the value field, so product lists come out in alphabetical order
 * keyed by Id. insert and update take statement text built by the base class and share one
 * parameter set from fillDbCommandParams, created on the provider's shared connection.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_Product : DB__BaseV2
    {
        public DB_Product()
        {
            TableName = "Product";
            EnumType = typeof(_DDLDB.TableFields_Product);
            DisplayFieldName = _DDLDB.TableFields_Product.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_Product.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_Product.Name.ToString();
            OrderByAscOrDesc = "asc";
        }

        /// <summary>
        /// Returns the provider's result. Exceptions are rethrown, so the -1 start value is always
        /// replaced on a normal return.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getInsertSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(tSQL, aBaseObj as BU_Product));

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
                rVal = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(tSQL, aBaseObj as BU_Product));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Maps the product onto parameters by one rule: Guid.Empty ids, null strings and
        /// DateTime.MinValue become DBNull, while numbers and flags go in as they are. The object
        /// arrives through an as cast, so an argument that is not a product fails at the first
        /// property read.
        /// </summary>
        private DbCommand fillDbCommandParams(string pSQL, BU_Product pProduct)
        {
            DbCommand rVal;

            // The command is returned without being run; insert or update passes it to the
            // provider, which executes it.
            rVal = AppResources.gDB_DataProvider.Connection.CreateCommand();
            rVal.CommandText = pSQL;

            DbParameter tDBParam_Id = rVal.CreateParameter();
            tDBParam_Id.ParameterName = "@Id_FV";
            tDBParam_Id.DbType = DbType.Guid;
            tDBParam_Id.Direction = ParameterDirection.Input;
            // Here even the product's own Id becomes DBNull when it is empty, unlike the other
            // tables, which pass their Id straight through.
            tDBParam_Id.Value = pProduct.Id == Guid.Empty ? DBNull.Value : (object)pProduct.Id;
            rVal.Parameters.Add(tDBParam_Id);

            DbParameter tDBParam_Name = rVal.CreateParameter();
            tDBParam_Name.ParameterName = "@Name_FV";
            tDBParam_Name.DbType = DbType.String;
            tDBParam_Name.Direction = ParameterDirection.Input;
            // Name, and Memo further down, map null to DBNull explicitly, so an unset text is
            // written as SQL NULL.
            tDBParam_Name.Value = null == pProduct.Name ? DBNull.Value : (object)pProduct.Name;
            rVal.Parameters.Add(tDBParam_Name);

            DbParameter tDbParam_ProductTypeId = rVal.CreateParameter();
            tDbParam_ProductTypeId.ParameterName = "@ProductTypeId_FV";
            tDbParam_ProductTypeId.DbType = DbType.Guid;
            tDbParam_ProductTypeId.Direction = ParameterDirection.Input;
            // Product type and VAT code are optional links, and an empty Guid stores NULL in the
            // column.
            tDbParam_ProductTypeId.Value = pProduct.ProductTypeId == Guid.Empty ? DBNull.Value : (object)pProduct.ProductTypeId;
            rVal.Parameters.Add(tDbParam_ProductTypeId);

            DbParameter tDbParam_VatCodeId = rVal.CreateParameter();
            tDbParam_VatCodeId.ParameterName = "@VatCodeId_FV";
            tDbParam_VatCodeId.DbType = DbType.Guid;
            tDbParam_VatCodeId.Direction = ParameterDirection.Input;
            tDbParam_VatCodeId.Value = pProduct.VatCodeId == Guid.Empty ? DBNull.Value : (object)pProduct.VatCodeId;
            rVal.Parameters.Add(tDbParam_VatCodeId);

            // The price excluding VAT is bound as Decimal, which keeps exact cents instead of a
            // binary floating-point value.
            DbParameter tDBParam_PriceExcludVat = rVal.CreateParameter();
            tDBParam_PriceExcludVat.ParameterName = "@PriceExcludVat_FV";
            tDBParam_PriceExcludVat.DbType = DbType.Decimal;
            tDBParam_PriceExcludVat.Direction = ParameterDirection.Input;
            tDBParam_PriceExcludVat.Value = pProduct.PriceExcludVat;
            rVal.Parameters.Add(tDBParam_PriceExcludVat);

            DbParameter tDBParam_IsDefault = rVal.CreateParameter();
            tDBParam_IsDefault.ParameterName = "@IsDefault_FV";
            tDBParam_IsDefault.DbType = DbType.Boolean;
            tDBParam_IsDefault.Direction = ParameterDirection.Input;
            // IsDefault is written as given. This method does not clear the flag on other
            // products, so keeping a single default is up to the caller.
            tDBParam_IsDefault.Value = pProduct.IsDefault;
            rVal.Parameters.Add(tDBParam_IsDefault);

            DbParameter tDBParam_Memo = rVal.CreateParameter();
            tDBParam_Memo.ParameterName = "@Memo_FV";
            tDBParam_Memo.DbType = DbType.String;
            tDBParam_Memo.Direction = ParameterDirection.Input;
            tDBParam_Memo.Value = null == pProduct.Memo ? DBNull.Value : (object)pProduct.Memo;
            rVal.Parameters.Add(tDBParam_Memo);

            // Quantity and the unlimited-stock flag are stored separately, and nothing here clears
            // Quantity when stock is unlimited.
            DbParameter tDBParam_Quantity = rVal.CreateParameter();
            tDBParam_Quantity.ParameterName = "@Quantity_FV";
            tDBParam_Quantity.DbType = DbType.Int32;
            tDBParam_Quantity.Direction = ParameterDirection.Input;
            tDBParam_Quantity.Value = pProduct.Quantity;
            rVal.Parameters.Add(tDBParam_Quantity);

            DbParameter tDBParam_MaxQuantityPerSale = rVal.CreateParameter();
            tDBParam_MaxQuantityPerSale.ParameterName = "@MaxQuantityPerSale_FV";
            tDBParam_MaxQuantityPerSale.DbType = DbType.String;
            tDBParam_MaxQuantityPerSale.Direction = ParameterDirection.Input;
            tDBParam_MaxQuantityPerSale.Value = pProduct.MaxQuantityPerSale;
            rVal.Parameters.Add(tDBParam_MaxQuantityPerSale);

            DbParameter tDBParam_IsUnlimitedStock = rVal.CreateParameter();
            tDBParam_IsUnlimitedStock.ParameterName = "@IsUnlimitedStock_FV";
            tDBParam_IsUnlimitedStock.DbType = DbType.Boolean;
            tDBParam_IsUnlimitedStock.Direction = ParameterDirection.Input;
            tDBParam_IsUnlimitedStock.Value = pProduct.IsUnlimitedStock;
            rVal.Parameters.Add(tDBParam_IsUnlimitedStock);

            DbParameter tDBParam_CreatedAt = rVal.CreateParameter();
            tDBParam_CreatedAt.ParameterName = "@CreatedAt_FV";
            tDBParam_CreatedAt.DbType = DbType.DateTime;
            tDBParam_CreatedAt.Direction = ParameterDirection.Input;
            // DateTime.MinValue, the default of an unset DateTime, counts as having no creation
            // time and is stored as NULL; any other value is written as it is.
            tDBParam_CreatedAt.Value = pProduct.CreatedAt == DateTime.MinValue ? DBNull.Value : (object)pProduct.CreatedAt;
            rVal.Parameters.Add(tDBParam_CreatedAt);

            DbParameter tDBParam_IsArchived = rVal.CreateParameter();
            tDBParam_IsArchived.ParameterName = "@IsArchived_FV";
            tDBParam_IsArchived.DbType = DbType.Boolean;
            tDBParam_IsArchived.Direction = ParameterDirection.Input;
            tDBParam_IsArchived.Value = pProduct.IsArchived;
            rVal.Parameters.Add(tDBParam_IsArchived);

            DbParameter tDBParam_ProductDurationId = rVal.CreateParameter();
            tDBParam_ProductDurationId.ParameterName = "@ProductDurationId_FV";
            tDBParam_ProductDurationId.DbType = DbType.Guid;
            tDBParam_ProductDurationId.Direction = ParameterDirection.Input;
            // The duration link follows the same empty-Guid-to-NULL rule as the type and VAT code.
            tDBParam_ProductDurationId.Value = pProduct.ProductDurationId == Guid.Empty ? DBNull.Value : (object)pProduct.ProductDurationId;
            rVal.Parameters.Add(tDBParam_ProductDurationId);

            return rVal;
        }
    }
}
