/*
 * Maps a Department model onto the table named by StringTable.GetString1788 for inserts and
 * updates. The constructor registers that table and the Address field enum with EntityRepository.
 * Each public method asks the base for insert or update SQL, and CreateCommand binds seven input
 * parameters from the model's getters. The shared ActiveSession then runs the command, and the
 * method returns what Id (insert) or Execute (update) gives back.
 */
using App.Text;
using Dialogs;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace App.Database.Commands
{
    class AddressMapping : EntityRepository
    {
        public AddressMapping()
        {
            TableName(StringTable.GetString1788());
            FieldsType(typeof(DatabaseSchema.TableFields_Address));
        }

        /// <summary>
        /// Insert a new address
        /// </summary>
        /// <returns>the new tableid</returns>
        public override int ExecuteInsert(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildInsertSql();
            try
            {
                // The argument must be a Department: with any other type the as cast gives null,
                // and CreateCommand throws a NullReferenceException at the first getter. The catch
                // rethrows, so the -1 set above never reaches the caller.
                result = CommonHelpers.ActiveSession.Id(CreateCommand(statement, inputModel as Department));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Update an address
        /// </summary>
        public override int ExecuteUpdate(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildUpdateSql();
            try
            {
                // Execute's return value is passed through unchanged; as with insert, any failure
                // propagates and -1 is never returned.
                result = CommonHelpers.ActiveSession.Execute(CreateCommand(statement, inputModel as Department));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Builds the command on the session's connection and adds the id first, then six string
        /// values in a fixed order. No value here is converted to DBNull, unlike in the product
        /// mappings.
        /// </summary>
        private DbCommand CreateCommand(string sqlstring, Department inputAddress)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = sqlstring;

            DbParameter idParam = cmd.CreateParameter();
            idParam.ParameterName = StringTable.GetString1789();
            idParam.DbType = System.Data.DbType.Guid;
            idParam.Direction = System.Data.ParameterDirection.Input;
            // The id is bound even when it is Guid.Empty; only the product and product duration
            // mappings turn an empty id into DBNull.
            idParam.Value = inputAddress.Id();
            cmd.Parameters.Add(idParam);

            DbParameter addressLine1Param = cmd.CreateParameter();
            addressLine1Param.ParameterName = StringTable.GetString1790();
            addressLine1Param.DbType = System.Data.DbType.String;
            addressLine1Param.Direction = System.Data.ParameterDirection.Input;
            addressLine1Param.Value = inputAddress.Code();
            cmd.Parameters.Add(addressLine1Param);

            DbParameter addresslLine2Param = cmd.CreateParameter();
            addresslLine2Param.ParameterName = StringTable.GetString1791();
            addresslLine2Param.DbType = System.Data.DbType.String;
            addresslLine2Param.Direction = System.Data.ParameterDirection.Input;
            addresslLine2Param.Value = inputAddress.Title();
            cmd.Parameters.Add(addresslLine2Param);

            DbParameter addressLine3 = cmd.CreateParameter();
            addressLine3.ParameterName = StringTable.GetString1792();
            addressLine3.DbType = System.Data.DbType.String;
            addressLine3.Direction = System.Data.ParameterDirection.Input;
            addressLine3.Value = inputAddress.Description();
            cmd.Parameters.Add(addressLine3);

            DbParameter zipCodeParam = cmd.CreateParameter();
            zipCodeParam.ParameterName = StringTable.GetString1793();
            zipCodeParam.DbType = System.Data.DbType.String;
            zipCodeParam.Direction = System.Data.ParameterDirection.Input;
            zipCodeParam.Value = inputAddress.Location();
            cmd.Parameters.Add(zipCodeParam);

            DbParameter cityParam = cmd.CreateParameter();
            cityParam.ParameterName = StringTable.GetString1794();
            cityParam.DbType = System.Data.DbType.String;
            cityParam.Direction = System.Data.ParameterDirection.Input;
            cityParam.Value = inputAddress.Instructor();
            cmd.Parameters.Add(cityParam);

            DbParameter stateParam = cmd.CreateParameter();
            stateParam.ParameterName = StringTable.GetString1795();
            stateParam.DbType = System.Data.DbType.String;
            stateParam.Direction = System.Data.ParameterDirection.Input;
            stateParam.Value = inputAddress.Semester();
            cmd.Parameters.Add(stateParam);


            return cmd;
        }
    }
}
