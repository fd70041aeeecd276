/*
 * Maps a Subject model onto the course table named by StringTable.GetString1805, ordered and
 * filtered by the Title column. Insert and update take their SQL from EntityRepository.
 * CreateCommand binds only two parameters, the id and the label, before ActiveSession runs the
 * command.
 */
using App.Text;
using Dialogs;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace App.Database.Commands
{
    class CourseMapping : EntityRepository
    {
        public CourseMapping()
        {
            TableName(StringTable.GetString1805());
            FieldsType(typeof(DatabaseSchema.TableFields_Course));
            OrderColumn(DatabaseSchema.TableFields_Course.Title.ToString());
            // Reads back the order column just assigned, so the filter is on Title too. This line
            // has to stay after the OrderColumn call, or it would copy whatever the order column
            // held before.
            FilterColumn(OrderColumn());
            FilterValue(StringTable.GetString1806());
            // The name column is Id, not Title.
            NameColumn(DatabaseSchema.TableFields_Course.Id.ToString());
        }

        /// <summary>
        /// Insert a new course
        /// </summary>
        /// <returns>the new tableid</returns>
        public override int ExecuteInsert(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildInsertSql();
            try
            {
                // A model that isn't a Subject becomes null via the as cast and fails at
                // inputModel.Id() in CreateCommand. The rethrow means -1 never reaches the caller.
                result = CommonHelpers.ActiveSession.Id(CreateCommand(statement, inputModel as Subject));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Update a course
        /// </summary>
        public override int ExecuteUpdate(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildUpdateSql();
            try
            {
                result = CommonHelpers.ActiveSession.Execute(CreateCommand(statement, inputModel as Subject));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        private DbCommand CreateCommand(string sqlstring, Subject inputModel)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = sqlstring;

            DbParameter idParam = cmd.CreateParameter();
            idParam.ParameterName = StringTable.GetString1789();
            idParam.DbType = System.Data.DbType.Guid;
            idParam.Direction = System.Data.ParameterDirection.Input;
            idParam.Value = inputModel.Id();
            cmd.Parameters.Add(idParam);

            DbParameter notesParam = cmd.CreateParameter();
            notesParam.ParameterName = StringTable.GetString1807();
            notesParam.DbType = System.Data.DbType.String;
            notesParam.Direction = System.Data.ParameterDirection.Input;
            // The label goes into the parameter named by string 1807 unchanged; a null label is
            // not converted to DBNull here.
            notesParam.Value = inputModel.GetLabel();
            cmd.Parameters.Add(notesParam);


            return cmd;
        }

    }
}
