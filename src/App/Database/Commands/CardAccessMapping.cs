/*
 * Maps a Course model onto the table named by StringTable.GetString1796 for inserts and updates.
 * The constructor registers the table and the CardXAccess field enum, plus a filter on
 * CreationDate with value string 1797, the same value PresenceMapping uses. Insert and update take
 * their SQL from the base, bind eight parameters through CreateCommand and run the command on the
 * shared ActiveSession. Insert returns what Id gives back and update returns what Execute gives
 * back.
 */
using App.Text;
using Dialogs;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace App.Database.Commands
{
    class CardAccessMapping : EntityRepository
    {
        public CardAccessMapping()
        {
            TableName(StringTable.GetString1796());
            FieldsType(typeof(DatabaseSchema.TableFields_CardXAccess));
            // Only a filter is registered here; no order or name column is set, unlike
            // CourseMapping and the product mappings.
            FilterColumn(DatabaseSchema.TableFields_CardXAccess.CreationDate.ToString());
            FilterValue(StringTable.GetString1797());
        }

        /// <summary>
        /// Insert a new card access
        /// </summary>
        /// <returns>the new tableid</returns>
        public override int ExecuteInsert(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildInsertSql();
            try
            {
                // A model that is not a Course becomes null through the as cast and fails inside
                // CreateCommand. The catch rethrows, so -1 is never returned.
                result = CommonHelpers.ActiveSession.Id(CreateCommand(statement, inputModel as Course));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Update a card access
        /// </summary>
        public override int ExecuteUpdate(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildUpdateSql();
            try
            {
                // Execute's return value is passed through unchanged.
                result = CommonHelpers.ActiveSession.Execute(CreateCommand(statement, inputModel as Course));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Some parameter names from StringTable are shared with other mappings. String 1800 is
        /// also PresenceMapping's member id name, and 1803 is ProductDurationMapping's parent id
        /// name. String 1804 is the notes name in PresenceMapping and the barcode name in
        /// ProductMapping, so editing one of these entries renames parameters in several tables.
        /// </summary>
        private DbCommand CreateCommand(string sqlstring, Course inputCardXAccess)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = sqlstring;

            DbParameter idParam = cmd.CreateParameter();
            idParam.ParameterName = StringTable.GetString1789();
            idParam.DbType = System.Data.DbType.Guid;
            idParam.Direction = System.Data.ParameterDirection.Input;
            idParam.Value = inputCardXAccess.Id();
            cmd.Parameters.Add(idParam);

            DbParameter kotOrderParam = cmd.CreateParameter();
            kotOrderParam.ParameterName = StringTable.GetString1798();
            kotOrderParam.DbType = System.Data.DbType.Int32;
            kotOrderParam.Direction = System.Data.ParameterDirection.Input;
            kotOrderParam.Value = inputCardXAccess.GetCapacity();
            cmd.Parameters.Add(kotOrderParam);

            DbParameter kotOrderArrivedCFParam = cmd.CreateParameter();
            kotOrderArrivedCFParam.ParameterName = StringTable.GetString1799();
            kotOrderArrivedCFParam.DbType = System.Data.DbType.Int32;
            kotOrderArrivedCFParam.Direction = System.Data.ParameterDirection.Input;
            kotOrderArrivedCFParam.Value = inputCardXAccess.GetEnrolled();
            cmd.Parameters.Add(kotOrderArrivedCFParam);

            DbParameter presentationCourseIdParam = cmd.CreateParameter();
            presentationCourseIdParam.ParameterName = StringTable.GetString1800();
            presentationCourseIdParam.DbType = System.Data.DbType.Guid;
            presentationCourseIdParam.Direction = System.Data.ParameterDirection.Input;
            // A course id of Guid.Empty is stored as NULL. The (object) cast gives both branches
            // of the conditional one common type.
            presentationCourseIdParam.Value = inputCardXAccess.GetCourseId() == Guid.Empty ? DBNull.Value : (object)inputCardXAccess.GetCourseId();
            cmd.Parameters.Add(presentationCourseIdParam);

            DbParameter presentationDateParam = cmd.CreateParameter();
            presentationDateParam.ParameterName = StringTable.GetString1801();
            presentationDateParam.DbType = System.Data.DbType.DateTime;
            presentationDateParam.Direction = System.Data.ParameterDirection.Input;
            // A start date without a value goes in as DBNull; with a value, the cast boxes the
            // underlying DateTime.
            presentationDateParam.Value = !inputCardXAccess.GetStartDate().HasValue ? DBNull.Value : (object)inputCardXAccess.GetStartDate();
            cmd.Parameters.Add(presentationDateParam);

            DbParameter presentationDateArrivedCFParam = cmd.CreateParameter();
            presentationDateArrivedCFParam.ParameterName = StringTable.GetString1802();
            presentationDateArrivedCFParam.DbType = System.Data.DbType.DateTime;
            presentationDateArrivedCFParam.Direction = System.Data.ParameterDirection.Input;
            presentationDateArrivedCFParam.Value = !inputCardXAccess.GetEndDate().HasValue ? DBNull.Value : (object)inputCardXAccess.GetEndDate();
            cmd.Parameters.Add(presentationDateArrivedCFParam);

            DbParameter numberOfCourseSessionsParam = cmd.CreateParameter();
            numberOfCourseSessionsParam.ParameterName = StringTable.GetString1803();
            numberOfCourseSessionsParam.DbType = System.Data.DbType.Int32;
            numberOfCourseSessionsParam.Direction = System.Data.ParameterDirection.Input;
            // Credits, like capacity and enrolled above, is bound as Int32 with no NULL mapping,
            // so zero is stored as zero.
            numberOfCourseSessionsParam.Value = inputCardXAccess.GetCredits();
            cmd.Parameters.Add(numberOfCourseSessionsParam);

            DbParameter notesParam = cmd.CreateParameter();
            notesParam.ParameterName = StringTable.GetString1804();
            notesParam.DbType = System.Data.DbType.String;
            notesParam.Direction = System.Data.ParameterDirection.Input;
            notesParam.Value = inputCardXAccess.GetRoom();
            cmd.Parameters.Add(notesParam);


            return cmd;
        }
    }
}
