/*
 * Builds and runs the insert or update for one sold line item from a SaleItem object. Insert5 and
 * Update5 take statement text from the base class, and Write binds eleven typed parameters.
 * Insert5 runs through ExecuteCommand and Update5 through ExecuteDirect on the active session. The
 * item links to its sale, product, stock location and unit by Guid. An empty Guid in any link is
 * stored as NULL.
 */
using System;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    internal class SaleProductCommand : EntityRepository
    {
        public SaleProductCommand() : base()
        {
            TableName(StringTable.GetString1869());
            FieldsType(typeof(DatabaseSchema.TableFields_SaleProduct));
            // Sets the Id column as the name column; no order or filter column is set.
            NameColumn(DatabaseSchema.TableFields_SaleProduct.Id.ToString());
        }

        public override int Insert5(EntityBase2 po)
        {
            // The catch rethrows, so this -1 comes back only if the session call itself returns
            // it.
            var output = -1;
            var node = BuildInsertSql();
            // The cast yields null for anything that is not a SaleItem, and Write dereferences it
            // unchecked.
            var po2 = po as SaleItem;
            try
            {
                output = CommonHelpers.ActiveSession.ExecuteCommand(Write(node, po2));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return output;

        }

        public override int Update5(EntityBase2 po)
        {
            var output = -1;
            var node = BuildUpdateSql();
            var po2 = po as SaleItem;
            try
            {
                output = CommonHelpers.ActiveSession.ExecuteDirect(Write(node, po2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }
  
        private System.Data.Common.DbCommand Write(string node, SaleItem po)
        {
            var command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            command.CommandText = node;

            var parameter = command.CreateParameter();
            parameter.ParameterName = StringTable.GetString1789();
            parameter.DbType = System.Data.DbType.Guid;
            parameter.Direction = System.Data.ParameterDirection.Input;
            // A new item with an empty Guid id sends NULL for its id.
            parameter.Value = po.Id() == Guid.Empty ? DBNull.Value : (object)po.Id();
            command.Parameters.Add(parameter);
            
            var parameter1 = command.CreateParameter();
            parameter1.ParameterName = StringTable.GetString1847();
            parameter1.DbType = System.Data.DbType.Int32;
            parameter1.Direction = System.Data.ParameterDirection.Input;
            // The quantity is an Int32, and SaleReturnCommand binds its quantity under the same
            // parameter name.
            parameter1.Value = po.GetQuantity();
            command.Parameters.Add(parameter1);
            
            var parameter2 = command.CreateParameter();
            parameter2.ParameterName = StringTable.GetString1870();
            parameter2.DbType = System.Data.DbType.Decimal;
            parameter2.Direction = System.Data.ParameterDirection.Input;
            // Unit price and discount are sent separately as decimals. No line total is worked out
            // here, so an item with quantity 3, price 10 and discount 5 stores exactly those three
            // values.
            parameter2.Value = po.GetUnitPrice();
            command.Parameters.Add(parameter2);

            var parameter3 = command.CreateParameter();
            parameter3.ParameterName = StringTable.GetString1871();
            parameter3.DbType = System.Data.DbType.Decimal;
            parameter3.Direction = System.Data.ParameterDirection.Input;
            parameter3.Value = po.GetDiscount();
            command.Parameters.Add(parameter3);

            var parameter4 = command.CreateParameter();
            parameter4.ParameterName = StringTable.GetString1850();
            parameter4.DbType = System.Data.DbType.DateTime;
            parameter4.Direction = System.Data.ParameterDirection.Input;
            // Creation and modification dates of DateTime.MinValue count as unset and are stored
            // as NULL.
            parameter4.Value = po.GetCreatedAt() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetCreatedAt();
            command.Parameters.Add(parameter4);

            var parameter5 = command.CreateParameter();
            parameter5.ParameterName = StringTable.GetString1862();
            parameter5.DbType = System.Data.DbType.DateTime;
            parameter5.Direction = System.Data.ParameterDirection.Input;
            parameter5.Value = po.GetModifiedAt() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetModifiedAt(); 
            command.Parameters.Add(parameter5);
            
            var parameter6 = command.CreateParameter();
            parameter6.ParameterName = StringTable.GetString1804();
            parameter6.DbType = System.Data.DbType.String;
            parameter6.Direction = System.Data.ParameterDirection.Input;
            // A null memo becomes NULL; an empty memo is sent as "".
            parameter6.Value = (object)po.GetMemo() ?? DBNull.Value;
            command.Parameters.Add(parameter6);

            var parameter7 = command.CreateParameter();
            parameter7.ParameterName = StringTable.GetString1872();
            parameter7.DbType = System.Data.DbType.Guid;
            parameter7.Direction = System.Data.ParameterDirection.Input;
            // Each of the four link ids maps Guid.Empty to NULL on its own. For example, an item
            // with a product but no stock location stores the product id and NULL.
            parameter7.Value = po.GetProductId() == Guid.Empty ? DBNull.Value : (object)po.GetProductId();
            command.Parameters.Add(parameter7);

            var parameter8 = command.CreateParameter();
            parameter8.ParameterName = StringTable.GetString1873();
            parameter8.DbType = System.Data.DbType.Guid;
            parameter8.Direction = System.Data.ParameterDirection.Input;
            // Uses the same sale id parameter name as SaleReturnCommand, so both point at a sale
            // the same way.
            parameter8.Value = po.GetSaleId() == Guid.Empty ? DBNull.Value : (object)po.GetSaleId();
            command.Parameters.Add(parameter8);
            
            var parameter9 = command.CreateParameter();
            parameter9.ParameterName = StringTable.GetString1874();
            parameter9.DbType = System.Data.DbType.Guid;
            parameter9.Direction = System.Data.ParameterDirection.Input;
            parameter9.Value = po.GetStockLocationId() == Guid.Empty ? DBNull.Value : (object)po.GetStockLocationId();
            command.Parameters.Add(parameter9);

            var parameter10 = command.CreateParameter();
            parameter10.ParameterName = StringTable.GetString1875();
            parameter10.DbType = System.Data.DbType.Guid;
            parameter10.Direction = System.Data.ParameterDirection.Input;
            parameter10.Value = po.GetUnitId() == Guid.Empty ? DBNull.Value : (object)po.GetUnitId();
            command.Parameters.Add(parameter10);

            return command;
        }
    }
}
