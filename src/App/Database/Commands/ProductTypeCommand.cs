/*
 * Builds and runs the insert or update for a product type row, taking its values from a Payment
 * object. The constructor sets up the inherited repository once. Insert2 and Update2 each get
 * statement text from the base class. Write then binds seven typed parameters, and the command
 * runs on the shared active session.
 */
using System;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    internal class ProductTypeCommand : EntityRepository
    {
        public ProductTypeCommand() : base()
        {
            // Points the inherited repository at its table and column enum. It sorts by Name, uses
            // the Id column as its name column, and filters the Order column on a fixed value that
            // the sale, sale status and VAT code commands also use.
            TableName(StringTable.GetString1856());
            FieldsType(typeof(DatabaseSchema.TableFields_ProductType));
            OrderColumn(DatabaseSchema.TableFields_ProductType.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_ProductType.Id.ToString());
            FilterColumn(DatabaseSchema.TableFields_ProductType.Order.ToString());
            FilterValue(StringTable.GetString1806());
        }

        public override int Insert2(EntityBase2 po)
        {
            // The -1 never reaches the caller on failure, because the catch rethrows. The caller
            // gets either the session's result or the exception.
            var output = -1;
            var node = BuildInsertSql();
            // The as cast yields null instead of throwing when po is not a Payment, and Write
            // reads po with no null check.
            var po2 = po as Payment;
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


        public override int Update2(EntityBase2 po)
        {
            var output = -1;
            var node = BuildUpdateSql();
            var po2 = po as Payment;
            try
            {
                // Updates run through ExecuteDirect, while Insert2 uses ExecuteCommand; both bind
                // the same parameter set.
                output = CommonHelpers.ActiveSession.ExecuteDirect(Write(node, po2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return output;
        }
  
        private System.Data.Common.DbCommand Write(string node, Payment po)
        {
            // The command is created on the active session's connection and returned without being
            // run; nothing here disposes it.
            var command = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            command.CommandText = node;

            
            var parameter = command.CreateParameter();
            parameter.ParameterName = StringTable.GetString1789();
            parameter.DbType = System.Data.DbType.Guid;
            parameter.Direction = System.Data.ParameterDirection.Input;
            // An empty Guid is sent as NULL; every command in these files uses the same name for
            // this id parameter.
            parameter.Value = po.Id() == Guid.Empty ? DBNull.Value : (object)po.Id();
            command.Parameters.Add(parameter);
            
            var parameter1 = command.CreateParameter();
            parameter1.ParameterName = StringTable.GetString1842();
            parameter1.DbType = System.Data.DbType.String;
            parameter1.Direction = System.Data.ParameterDirection.Input;
            // A null title is sent as NULL; unlike the note below, an empty title stays "".
            parameter1.Value = (object)po.GetTitle() ?? DBNull.Value;
            command.Parameters.Add(parameter1);
            
            var parameter2 = command.CreateParameter();
            parameter2.ParameterName = StringTable.GetString1803();
            parameter2.DbType = System.Data.DbType.Int32;
            parameter2.Direction = System.Data.ParameterDirection.Input;
            parameter2.Value = po.GetRank();
            command.Parameters.Add(parameter2);

            var parameter3 = command.CreateParameter();
            parameter3.ParameterName = StringTable.GetString1857();
            parameter3.DbType = System.Data.DbType.Boolean;
            parameter3.Direction = System.Data.ParameterDirection.Input;
            parameter3.Value = po.GetIsCash();
            command.Parameters.Add(parameter3);

            var parameter4 = command.CreateParameter();
            parameter4.ParameterName = StringTable.GetString1846();
            parameter4.DbType = System.Data.DbType.Boolean;
            parameter4.Direction = System.Data.ParameterDirection.Input;
            parameter4.Value = po.GetIsActive();
            command.Parameters.Add(parameter4);

            var parameter5 = command.CreateParameter();
            parameter5.ParameterName = StringTable.GetString1804();
            parameter5.DbType = System.Data.DbType.String;
            parameter5.Direction = System.Data.ParameterDirection.Input;
            // Null and empty notes both become NULL. For example, "" is stored as NULL and "cash
            // only" as "cash only", while the other commands send an empty memo as "".
            parameter5.Value = string.IsNullOrEmpty( po.GetNote()) ? DBNull.Value: (object)po.GetNote() ;
            command.Parameters.Add(parameter5);

            var parameter6 = command.CreateParameter();
            parameter6.ParameterName = StringTable.GetString1850();
            parameter6.DbType = System.Data.DbType.DateTime;
            parameter6.Direction = System.Data.ParameterDirection.Input;
            // DateTime.MinValue, the default of an unset DateTime, stands for no date and is sent
            // as NULL.
            parameter6.Value = po.GetRecordedAt() == System.DateTime.MinValue ? DBNull.Value : (object)po.GetRecordedAt();
            command.Parameters.Add(parameter6);

            return command;
        }
    }
}
