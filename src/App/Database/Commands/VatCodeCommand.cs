/*
 * Builds and runs the insert or update for the VAT code table from a Product2 object. It follows
 * the same path as the other commands: base statement text, four parameters bound by Write, then
 * ExecuteCommand for Insert7 and ExecuteDirect for Update7. Only the id is mapped from empty to
 * NULL; name, price and quantity go out as returned.
 */
using System;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    internal class VatCodeCommand : EntityRepository
    {
        public VatCodeCommand() : base()
        {
            // Sorts by Name, uses Id as the name column and filters Order on the same fixed value
            // as the product type and sale status commands.
            TableName(StringTable.GetString1880());
            FieldsType(typeof(DatabaseSchema.TableFields_VatCode));
            FilterValue(StringTable.GetString1806());
            OrderColumn(DatabaseSchema.TableFields_VatCode.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_VatCode.Id.ToString());
            FilterColumn(DatabaseSchema.TableFields_VatCode.Order.ToString());
        }

        public override int Insert7(EntityBase2 po)
        {
            // The catch rethrows, so a failed call never returns this -1.
            var output = -1;
            var node = BuildInsertSql();
            // A non-Product2 argument is null after the cast and is not checked before Write uses
            // it.
            var po2 = po as Product2;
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


        public override int Update7(EntityBase2 po)
        {
            var output = -1;
            var node = BuildUpdateSql();
            var po2 = po as Product2;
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
  
        private System.Data.Common.DbCommand Write(string node, Product2 po)
        {
            var command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            command.CommandText = node;

            var parameter = command.CreateParameter();
            parameter.ParameterName = StringTable.GetString1789();
            parameter.DbType = System.Data.DbType.Guid;
            parameter.Direction = System.Data.ParameterDirection.Input;
            // A new code with an empty Guid sends NULL as its id.
            parameter.Value = po.Id() == Guid.Empty ? DBNull.Value : (object)po.Id();
            command.Parameters.Add(parameter);
            
            var parameter1 = command.CreateParameter();
            parameter1.ParameterName = StringTable.GetString1842();
            parameter1.DbType = System.Data.DbType.String;
            parameter1.Direction = System.Data.ParameterDirection.Input;
            // The name is sent as is and uses the same parameter name as the product type title.
            parameter1.Value = po.Name();
            command.Parameters.Add(parameter1);
            
            var parameter2 = command.CreateParameter();
            parameter2.ParameterName = StringTable.GetString1881();
            parameter2.DbType = System.Data.DbType.Decimal;
            parameter2.Direction = System.Data.ParameterDirection.Input;
            // The value of Price() is bound as a decimal with no rounding.
            parameter2.Value = po.Price();
            command.Parameters.Add(parameter2);

            var parameter3 = command.CreateParameter();
            parameter3.ParameterName = StringTable.GetString1803();
            parameter3.DbType = System.Data.DbType.Int32;
            parameter3.Direction = System.Data.ParameterDirection.Input;
            // Quantity() is bound under the same Int32 parameter name that ProductTypeCommand uses
            // for its rank.
            parameter3.Value = po.Quantity();
            command.Parameters.Add(parameter3);



            return command;
        }
    }
}
