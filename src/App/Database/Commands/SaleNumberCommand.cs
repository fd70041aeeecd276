/*
 * Writes a Stock object's id and quantity through the inherited insert and update statements. It
 * also reads a single integer from one query row. Both write methods route through Write.
 * QueryCount insists on exactly one result row.
 */
using System;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    internal class SaleNumberCommand : EntityRepository
    {
        public SaleNumberCommand() : base()
        {
            // Only the table and field enum are set; no sort, name or filter column is configured.
            TableName(StringTable.GetString1864());
            FieldsType(typeof(DatabaseSchema.TableFields_SaleNumber));
        }

        public override int Insert4(EntityBase2 po)
        {
            var output = -1;
            var node = BuildInsertSql();
            // A non-Stock argument becomes null and reaches Write unchecked.
            var po2 = po as Stock;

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

        public override int Update4(EntityBase2 po)
        {
            var output = -1;
            var node = BuildUpdateSql();
            var po2 = po as Stock;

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
  
        private System.Data.Common.DbCommand Write(string node, Stock po)
        {
            var command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();

            command.CommandText = node;

            var parameter = command.CreateParameter();
            parameter.ParameterName = StringTable.GetString1789();
            parameter.DbType = System.Data.DbType.Guid;
            parameter.Direction = System.Data.ParameterDirection.Input;
            // The id is bound as is, so an empty Guid is sent as the empty Guid and not as NULL.
            parameter.Value = po.Id();
            command.Parameters.Add(parameter);
                       
            var parameter1 = command.CreateParameter();
            parameter1.ParameterName = StringTable.GetString1865();
            parameter1.DbType = System.Data.DbType.String;
            parameter1.Direction = System.Data.ParameterDirection.Input;
            // The quantity goes into a parameter declared as String.
            parameter1.Value = po.GetQuantity();
            command.Parameters.Add(parameter1);

            return command;
        }

        public int QueryCount()
        {
            int output = 0;
            
            // Runs a fixed query through the inherited Query method and works on the table it
            // returns.
            var dt = Query(StringTable.GetString1866());

            // Zero rows and two or more rows both end in the exception below; only a single row
            // yields a value.
            if (dt.Rows.Count == 1)
            {
                var dr = dt.Rows[0];
                // Convert.ToInt32 rounds halves to even, so 41.5 becomes 42 and 42.5 becomes 42. A
                // NULL value (DBNull) throws InvalidCastException, and a value above int.MaxValue
                // throws OverflowException.
                output = Convert.ToInt32(dr[StringTable.GetString1867()]);
            }
            else
            {
                throw new System.Exception(StringTable.GetString1868());
            }

            return output;
        }

    }

}
