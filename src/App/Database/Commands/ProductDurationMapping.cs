/*
 * Maps a Category model onto the product duration table named by StringTable.GetString1853,
 * ordered by Name, with Id as the name column and a filter on the Order column. Insert and update
 * follow the shared route: SQL from EntityRepository, six parameters bound by CreateCommand, and
 * execution on ActiveSession.
 */
using App.Sales;
using App.Text;
using Dialogs;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace App.Database.Commands
{
    class ProductDurationMapping : EntityRepository
    {
        public ProductDurationMapping()
        {
            TableName(StringTable.GetString1853());
            FieldsType(typeof(DatabaseSchema.TableFields_ProductDuration));
            OrderColumn(DatabaseSchema.TableFields_ProductDuration.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_ProductDuration.Id.ToString());
            // The filter is on Order while sorting is on Name, so filtering and ordering use
            // different columns here, unlike CourseMapping.
            FilterColumn(DatabaseSchema.TableFields_ProductDuration.Order.ToString());
            FilterValue(StringTable.GetString1806());
        }

        /// <summary>
        /// Insert a new product duration
        /// </summary>
        /// <returns>the new tableid</returns>
        public override int ExecuteInsert(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildInsertSql();
            try
            {
                // A model that isn't a Category becomes null via the as cast and fails at the
                // first getter in CreateCommand. Since the catch rethrows, -1 is never returned.
                result = CommonHelpers.ActiveSession.Id(CreateCommand(statement, inputModel as Category));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Update a product duration
        /// </summary>
        public override int ExecuteUpdate(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildUpdateSql();
            try
            {
                result = CommonHelpers.ActiveSession.Execute(CreateCommand(statement, inputModel as Category));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }


        /// <summary>
        /// Parameter names 1842 and 1850 are also used by ProductMapping, and 1803 by
        /// CardAccessMapping, so editing those StringTable entries renames parameters there too.
        /// </summary>
        private DbCommand CreateCommand(string sqlstring, Category inputModel)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = sqlstring;

            DbParameter idParam = cmd.CreateParameter();
            idParam.ParameterName = StringTable.GetString1789();
            idParam.DbType = System.Data.DbType.Guid;
            idParam.Direction = System.Data.ParameterDirection.Input;
            // Here an id of Guid.Empty is sent as DBNull, unlike in the address, card access,
            // course and presence mappings.
            idParam.Value = inputModel.Id() == Guid.Empty ? DBNull.Value : (object)inputModel.Id();
            cmd.Parameters.Add(idParam);

            DbParameter nameParam = cmd.CreateParameter();
            nameParam.ParameterName = StringTable.GetString1842();
            nameParam.DbType = System.Data.DbType.String;
            nameParam.Direction = System.Data.ParameterDirection.Input;
            nameParam.Value = inputModel.GetName();
            cmd.Parameters.Add(nameParam);

            DbParameter minmonthsParam = cmd.CreateParameter();
            minmonthsParam.ParameterName = StringTable.GetString1854();
            minmonthsParam.DbType = System.Data.DbType.Int32;
            minmonthsParam.Direction = System.Data.ParameterDirection.Input;
            minmonthsParam.Value = inputModel.GetSortOrder();
            cmd.Parameters.Add(minmonthsParam);

            DbParameter orderParam = cmd.CreateParameter();
            orderParam.ParameterName = StringTable.GetString1855();
            orderParam.DbType = System.Data.DbType.String;
            orderParam.Direction = System.Data.ParameterDirection.Input;
            orderParam.Value = inputModel.GetDescription();
            cmd.Parameters.Add(orderParam);

            DbParameter maxmonthsParam = cmd.CreateParameter();
            maxmonthsParam.ParameterName = StringTable.GetString1803();
            maxmonthsParam.DbType = System.Data.DbType.Int32;
            maxmonthsParam.Direction = System.Data.ParameterDirection.Input;
            // GetParentId is bound as Int32 with no NULL mapping, so 0 is stored as 0.
            maxmonthsParam.Value = inputModel.GetParentId();
            cmd.Parameters.Add(maxmonthsParam);

            DbParameter creationDateParam = cmd.CreateParameter();
            creationDateParam.ParameterName = StringTable.GetString1850();
            creationDateParam.DbType = System.Data.DbType.DateTime;
            creationDateParam.Direction = System.Data.ParameterDirection.Input;
            // DateTime.MinValue, the default of an unset DateTime, is stored as NULL; any other
            // value is stored as is.
            creationDateParam.Value = inputModel.GetCreatedAt() == DateTime.MinValue ? DBNull.Value : (object)inputModel.GetCreatedAt();
            cmd.Parameters.Add(creationDateParam);

            return cmd;
        }
    }
}
