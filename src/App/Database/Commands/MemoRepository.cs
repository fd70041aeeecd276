/*
 * Writes memo rows and reads them back through CommonHelpers.ActiveSession. Insert13 and Update13
 * take statement text from the inherited builders and pass it to CreateCommand, which binds every
 * memo field, so both statements share one parameter set. GetImportanceLevel runs a parameterised
 * query and reads one integer column from a single row. GetMemos places the person id into the
 * query text and returns the inherited Query result. No exception is handled here; all of them
 * reach the caller.
 */
using App.Text;
using System;
using System.Data;
using System.Data.Common;
using Dialogs;

namespace App.Database.Commands
{
    /// <summary>
    /// Repository for memo rows. It registers its table and field schema in the constructor and
    /// creates every command on the active session's connection.
    /// </summary>
    internal class MemoRepository : EntityRepository
    {
        public MemoRepository()
        {
            TableName = StringTable.GetString1923();
            FieldsType = typeof(DatabaseSchema.TableFields_Memo);
        }

        /// <summary>
        /// Insert a new memo.
        /// </summary>
        /// <param name="iEntity"></param>
        /// <returns></returns>
        public override int Insert13(EntityBase2 iEntity)
        {
            // The initial -1 is always replaced when no exception occurs, because a failure leaves
            // through the rethrow.
            int ret = -1;
            string cmdText = BuildInsertSql();

            try
            {
                // The as cast yields null for an entity that is not a Memo, and CreateCommand then
                // throws on its first member call.
                ret = CommonHelpers.ActiveSession.ExecuteInsert(CreateCommand(cmdText, iEntity as Memo));
            }
            catch (Exception e)
            {
                throw e;
            }

            return ret;
        }

        /// <summary>
        /// Update memo
        /// </summary>
        /// <param name="iEntity"></param>
        /// <returns></returns>
        public override int Update13(EntityBase2 iEntity)
        {
            int ret = -1;
            string cmdText = BuildUpdateSql();

            try
            {
                // Only the statement text differs from Insert13; the bound parameters are
                // identical.
                ret = CommonHelpers.ActiveSession.ExecuteUpdate(CreateCommand(cmdText, iEntity as Memo));
            }
            catch (Exception e)
            {
                throw e;
            }

            return ret;
        }

        /// <summary>
        /// Create insert/update command for memo
        /// </summary>
        /// <param name="iCmdText"></param>
        /// <param name="iMemo"></param>
        /// <returns></returns>
        private DbCommand CreateCommand(string iCmdText, Memo iMemo)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = iCmdText;

            // ID
            DbParameter paramId = cmd.CreateParameter();
            // Parameter names come from the string table and must match the placeholders from both
            // BuildInsertSql and BuildUpdateSql, since this one command builder serves both.
            paramId.ParameterName = StringTable.GetString1789();
            paramId.DbType = DbType.Guid;
            paramId.Direction = ParameterDirection.Input;
            paramId.Value = iMemo.Id();
            cmd.Parameters.Add(paramId);

            // Title
            DbParameter paramTitle = cmd.CreateParameter();
            // PersonRepository uses this same name for its Remarks parameter.
            paramTitle.ParameterName = StringTable.GetString1804();
            paramTitle.DbType = DbType.String;
            paramTitle.Direction = ParameterDirection.Input;
            paramTitle.Value = iMemo.Title();
            cmd.Parameters.Add(paramTitle);

            // Date created
            DbParameter paramDateCreated = cmd.CreateParameter();
            paramDateCreated.ParameterName = StringTable.GetString1801();
            paramDateCreated.DbType = DbType.DateTime;
            paramDateCreated.Direction = ParameterDirection.Input;
            // A null creation date is sent as DBNull.Value; the object cast gives both branches of
            // the conditional one common type.
            paramDateCreated.Value = iMemo.CreationDate() == null ? System.DBNull.Value : (object)iMemo.CreationDate();
            cmd.Parameters.Add(paramDateCreated);

            // Author
            DbParameter paramAuthorId = cmd.CreateParameter();
            paramAuthorId.ParameterName = StringTable.GetString1800();
            paramAuthorId.DbType = DbType.Guid;
            paramAuthorId.Direction = ParameterDirection.Input;
            // Guid.Empty is treated as no author and written as DBNull.Value.
            paramAuthorId.Value = iMemo.AuthorId() == Guid.Empty ? System.DBNull.Value : (object)iMemo.AuthorId();
            cmd.Parameters.Add(paramAuthorId);

            // Message
            DbParameter paramMessage = cmd.CreateParameter();
            paramMessage.ParameterName = StringTable.GetString1924();
            paramMessage.DbType = DbType.String;
            paramMessage.Direction = ParameterDirection.Input;
            paramMessage.Value = iMemo.Body();
            cmd.Parameters.Add(paramMessage);

            // is important
            DbParameter paramIsImportant = cmd.CreateParameter();
            paramIsImportant.ParameterName = StringTable.GetString1925();
            paramIsImportant.DbType = DbType.Boolean;
            paramIsImportant.Direction = ParameterDirection.Input;
            paramIsImportant.Value = iMemo.IsImportant();
            cmd.Parameters.Add(paramIsImportant);

            return cmd;
        }

        /// <summary>
        /// Runs the importance level command for a memo
        /// </summary>
        /// <param name="iId"></param>
        /// <param name="iImportantLevel"></param>
        /// <returns></returns>
        public int GetImportanceLevel(Guid iId, GarroFen.Resoucres.ImportanceLevel iImportantLevel)
        {
            // Stays 0 unless the query returns exactly one row, so zero rows and several rows both
            // give 0.
            int ret = 0;

            // This string is part of the query text and is also the column name read from the
            // result row, so the two uses must stay in step.
            string strId = StringTable.GetString1819();
            string cmdText = StringTable.GetString1926() + strId + StringTable.GetString1927();

            try
            {

                DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
                cmd.CommandText = cmdText;

                // No DbType is set on these parameters, so the provider infers the type from each
                // value.
                DbParameter param1 = cmd.CreateParameter();
                param1.ParameterName = StringTable.GetString1928();
                param1.Value = iId;
                cmd.Parameters.Add(param1);

                DbParameter param2 = cmd.CreateParameter();
                param2.ParameterName = StringTable.GetString1929();
                // The level is bound by its enum member name, not its number; Enum.GetName returns
                // null for a value that is not a defined member.
                param2.Value = Enum.GetName(typeof(GarroFen.Resoucres.ImportanceLevel), iImportantLevel);
                cmd.Parameters.Add(param2);
          
                DataTable dt = CommonHelpers.ActiveSession.GetTableData(cmd);
                if(dt.Rows.Count == 1)
                {
                    // The Int64 value is narrowed by Convert.ToInt16, which throws
                    // OverflowException outside -32768..32767; a stored 5 gives 5.
                    ret = Convert.ToInt16(dt.Rows[0].Field<Int64>(strId));
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ret;

        }



        /// <summary>
        /// Return the memos linked to the given id
        /// </summary>
        /// <param name="iPersonId"></param>
        /// <returns></returns>
        public System.Data.DataTable GetMemos(Guid iPersonId)
        {
            try
            {

                string commandText = StringTable.GetString1930();
                // The id goes into the text between fixed fragments in Guid.ToString() form: 36
                // characters, hex groups of 8, 4, 4, 4 and 12 separated by hyphens.
                commandText = commandText + StringTable.GetString1931() + iPersonId.ToString() + StringTable.GetString1823();
                commandText += StringTable.GetString1932();
                commandText += StringTable.GetString1933();

                // Query is inherited, and its table is returned as is.
                return Query(commandText);
            }
            catch (Exception e)
            {
                throw e;
            }

        }

    }
}
