/*
 * Builds and runs the insert or update for a sale return from a SaleReturn object. Insert6 and
 * Update6 take statement text from the base class, and Write binds nine typed parameters. Insert6
 * executes through ExecuteCommand and Update6 through ExecuteDirect on the shared session. A
 * return links to a sale and a product by Guid, and it carries a quantity, a refund amount, dates
 * and two optional texts.
 */
using System;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    internal class SaleReturnCommand : EntityRepository
    {
        public SaleReturnCommand() : base()
        {
            TableName(StringTable.GetString1876());
            FieldsType(typeof(DatabaseSchema.TableFields_SaleReturn));
            // Sets only the Id column as the name column beyond the table and field enum.
            NameColumn(DatabaseSchema.TableFields_SaleReturn.Id.ToString());
        }

        public override int Insert6(EntityBase2 po)
        {
            // Exceptions are rethrown, so a failure never returns -1.
            var output = -1;
            var node = BuildInsertSql();
            // A non-SaleReturn argument turns into null here and is used unchecked in Write.
            var po2 = po as SaleReturn;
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


        public override int Update6(EntityBase2 po)
        {
            var output = -1;
            var node = BuildUpdateSql();
            var po2 = po as SaleReturn;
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
  
        private System.Data.Common.DbCommand Write(string node, SaleReturn po)
        {
            var command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            command.CommandText = node;

            
            var parameter = command.CreateParameter();
            parameter.ParameterName = StringTable.GetString1789();
            parameter.DbType = System.Data.DbType.Guid;
            parameter.Direction = System.Data.ParameterDirection.Input;
            // An empty id is sent as NULL.
            parameter.Value = po.Id() == Guid.Empty ? DBNull.Value : (object)po.Id();
            command.Parameters.Add(parameter);
            
            var parameter1 = command.CreateParameter();
            parameter1.ParameterName = StringTable.GetString1847();
            parameter1.DbType = System.Data.DbType.Int32;
            parameter1.Direction = System.Data.ParameterDirection.Input;
            // The quantity is sent as a raw Int32. Nothing here compares it with the quantity on
            // the sale, so a return of 5 against a sale of 2 is written as given.
            parameter1.Value = po.GetQuantity();
            command.Parameters.Add(parameter1);
            
            var parameter2 = command.CreateParameter();
            parameter2.ParameterName = StringTable.GetString1877();
            parameter2.DbType = System.Data.DbType.Decimal;
            parameter2.Direction = System.Data.ParameterDirection.Input;
            // The refund amount is sent as stored and not derived from quantity or price. A return
            // of 2 units at 10 with a refund of 15 stores 15.
            parameter2.Value = po.GetRefundAmount();
            command.Parameters.Add(parameter2);

            var parameter3 = command.CreateParameter();
            parameter3.ParameterName = StringTable.GetString1850();
            parameter3.DbType = System.Data.DbType.DateTime;
            parameter3.Direction = System.Data.ParameterDirection.Input;
            // Unset dates (DateTime.MinValue) are stored as NULL, for both creation and
            // modification.
            parameter3.Value = po.GetCreatedAt() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetCreatedAt();
            command.Parameters.Add(parameter3);

            var parameter4 = command.CreateParameter();
            parameter4.ParameterName = StringTable.GetString1862();
            parameter4.DbType = System.Data.DbType.DateTime;
            parameter4.Direction = System.Data.ParameterDirection.Input;
            parameter4.Value = po.GetModifiedAt() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetModifiedAt();
            command.Parameters.Add(parameter4);
            
            var parameter5 = command.CreateParameter();
            parameter5.ParameterName = StringTable.GetString1873();
            parameter5.DbType = System.Data.DbType.Guid;
            parameter5.Direction = System.Data.ParameterDirection.Input;
            // An empty sale id becomes NULL, which leaves the return unlinked to any sale.
            parameter5.Value = po.GetSaleId() == Guid.Empty ? DBNull.Value : (object)po.GetSaleId();
            command.Parameters.Add(parameter5);

            var parameter6 = command.CreateParameter();
            parameter6.ParameterName = StringTable.GetString1878();
            parameter6.DbType = System.Data.DbType.String;
            parameter6.Direction = System.Data.ParameterDirection.Input;
            // A null reason becomes NULL; an empty reason is sent as "".
            parameter6.Value = (object)po.GetReason() ?? DBNull.Value; 
            command.Parameters.Add(parameter6);

            var parameter7 = command.CreateParameter();
            parameter7.ParameterName = StringTable.GetString1804();
            parameter7.DbType = System.Data.DbType.String;
            parameter7.Direction = System.Data.ParameterDirection.Input;
            // The memo follows the same rule, with null mapped to NULL and "" kept.
            parameter7.Value = (object)po.GetMemo() ?? DBNull.Value;
            command.Parameters.Add(parameter7);

            var parameter8 = command.CreateParameter();
            parameter8.ParameterName = StringTable.GetString1872();
            parameter8.DbType = System.Data.DbType.Guid;
            parameter8.Direction = System.Data.ParameterDirection.Input;
            // An empty product id is stored as NULL.
            parameter8.Value = po.GetProductId() == Guid.Empty ? DBNull.Value : (object)po.GetProductId();
            command.Parameters.Add(parameter8);
            
            return command;
        }
    }
}
