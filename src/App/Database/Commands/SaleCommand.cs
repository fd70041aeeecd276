/*
 * Builds and runs the insert or update for a sale row from a Sale object. It follows the same path
 * as the other commands: base-class statement text, then ten typed parameters bound by Write, then
 * execution on the active session. Insert3 executes through ExecuteCommand and Update3 through
 * ExecuteDirect. Unset ids, dates and strings go out as NULL; amounts and flags go out unchanged.
 */
using System;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    internal class SaleCommand : EntityRepository
    {
        public SaleCommand() : base()
        {
            // The Number column serves as both the sort column and the filter column, and the id
            // column is the name column.
            TableName(StringTable.GetString1858());
            FieldsType(typeof(DatabaseSchema.TableFields_Sale));
            OrderColumn(DatabaseSchema.TableFields_Sale.Number.ToString());
            NameColumn(DatabaseSchema.TableFields_Sale.Id.ToString());
            FilterColumn(DatabaseSchema.TableFields_Sale.Number.ToString());
            FilterValue(StringTable.GetString1806());
        }

        public override int Insert3(EntityBase2 po)
        {
            // Because the catch rethrows, a failed call never returns this -1.
            var output = -1;
            var node = BuildInsertSql();
            // When po is not a Sale the cast gives null, and Write uses it unchecked.
            var po2 = po as Sale;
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


        public override int Update3(EntityBase2 po)
        {
            var output = -1;
            var node = BuildUpdateSql();
            var po2 = po as Sale;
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
  
        private System.Data.Common.DbCommand Write(string node, Sale po)
        {
            var command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            command.CommandText = node;

            var parameter = command.CreateParameter();
            parameter.ParameterName = StringTable.GetString1789();
            parameter.DbType = System.Data.DbType.Guid;
            parameter.Direction = System.Data.ParameterDirection.Input;
            parameter.Value = po.Id() == Guid.Empty ? DBNull.Value : (object)po.Id();
            command.Parameters.Add(parameter);
            
            var parameter1 = command.CreateParameter();
            parameter1.ParameterName = StringTable.GetString1791();
            parameter1.DbType = System.Data.DbType.String;
            parameter1.Direction = System.Data.ParameterDirection.Input;
            // Only a null number becomes NULL. An empty string is not null, so "" is sent as an
            // empty string.
            parameter1.Value = (object)po.GetNumber() ?? DBNull.Value;
            command.Parameters.Add(parameter1);
            
            var parameter2 = command.CreateParameter();
            parameter2.ParameterName = StringTable.GetString1859();
            parameter2.DbType = System.Data.DbType.Decimal;
            parameter2.Direction = System.Data.ParameterDirection.Input;
            // The total is sent as the decimal the Sale holds, with no rounding or null mapping
            // here.
            parameter2.Value = po.GetTotalAmount();
            command.Parameters.Add(parameter2);

            var parameter3 = command.CreateParameter();
            parameter3.ParameterName = StringTable.GetString1850();
            parameter3.DbType = System.Data.DbType.DateTime;
            parameter3.Direction = System.Data.ParameterDirection.Input;
            // A creation date of DateTime.MinValue is treated as unset and stored as NULL.
            parameter3.Value = po.GetCreatedAt() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetCreatedAt();
            command.Parameters.Add(parameter3);

            var parameter4 = command.CreateParameter();
            parameter4.ParameterName = StringTable.GetString1860();
            parameter4.DbType = System.Data.DbType.Boolean;
            parameter4.Direction = System.Data.ParameterDirection.Input;
            // The accounting flag is sent as a plain Boolean. It is not tied to the date below, so
            // a true flag with a MinValue date stores true and NULL.
            parameter4.Value = po.GetIsSentedToAccounting();
            command.Parameters.Add(parameter4);

            var parameter5 = command.CreateParameter();
            parameter5.ParameterName = StringTable.GetString1861();
            parameter5.DbType = System.Data.DbType.DateTime;
            parameter5.Direction = System.Data.ParameterDirection.Input;
            // An unset accounting date (DateTime.MinValue) becomes NULL.
            parameter5.Value = po.GetDtSentedToAccounting() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetDtSentedToAccounting(); 
            command.Parameters.Add(parameter5);

            var parameter6 = command.CreateParameter();
            parameter6.ParameterName = StringTable.GetString1862();
            parameter6.DbType = System.Data.DbType.DateTime;
            parameter6.Direction = System.Data.ParameterDirection.Input;
            // The modification date follows the same MinValue-to-NULL rule.
            parameter6.Value = po.GetModifiedAt() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetModifiedAt(); 
            command.Parameters.Add(parameter6);

            var parameter7 = command.CreateParameter();
            parameter7.ParameterName = StringTable.GetString1863();
            parameter7.DbType = System.Data.DbType.Guid;
            parameter7.Direction = System.Data.ParameterDirection.Input;
            // A sale with no status (Guid.Empty) stores NULL, so the reference column stays empty.
            parameter7.Value = po.GetSaleStatusId() == Guid.Empty ? DBNull.Value : (object)po.GetSaleStatusId();
            command.Parameters.Add(parameter7);

            var parameter8 = command.CreateParameter();
            parameter8.ParameterName = StringTable.GetString1800();
            parameter8.DbType = System.Data.DbType.Guid;
            parameter8.Direction = System.Data.ParameterDirection.Input;
            // An empty person id is likewise stored as NULL.
            parameter8.Value = po.GetPersonId() == Guid.Empty ? DBNull.Value : (object)po.GetPersonId();
            command.Parameters.Add(parameter8);
            
            var parameter9 = command.CreateParameter();
            parameter9.ParameterName = StringTable.GetString1804();
            parameter9.DbType = System.Data.DbType.String;
            parameter9.Direction = System.Data.ParameterDirection.Input;
            // A null memo becomes NULL, but "" is kept as an empty string. This differs from the
            // product type note.
            parameter9.Value = (object)po.GetMemo() ?? DBNull.Value;
            command.Parameters.Add(parameter9);

            return command;
        }
    }
}
