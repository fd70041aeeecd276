/*
 * Maps a Product model onto the table named by StringTable.GetString1841, ordered and filtered by
 * Name, with Id as the name column. Insert and update take their SQL from EntityRepository, bind
 * thirteen parameters through CreateCommand and run the command on ActiveSession. CreateCommand
 * decides per field whether an unset value becomes DBNull or is bound as it stands.
 */
using App.Sales;
using App.Text;
using Dialogs;
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace App.Database.Commands
{
    class ProductMapping : EntityRepository
    {
        public ProductMapping()
        {
            TableName(StringTable.GetString1841());
            FieldsType(typeof(DatabaseSchema.TableFields_Product));
            OrderColumn(DatabaseSchema.TableFields_Product.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_Product.Id.ToString());
            // Filter and order both use Name but are set separately here, whereas CourseMapping
            // copies the order column into the filter.
            FilterColumn(DatabaseSchema.TableFields_Product.Name.ToString());
            FilterValue(StringTable.GetString1806());
        }

        /// <summary>
        /// Insert a new product
        /// </summary>
        /// <returns>the new tableid</returns>
        public override int ExecuteInsert(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildInsertSql();
            try
            {
                // A non-Product argument becomes null through the as cast and fails in
                // CreateCommand. The rethrow means -1 never reaches the caller.
                result = CommonHelpers.ActiveSession.Id(CreateCommand(statement, inputModel as Product));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Update a product
        /// </summary>
        public override int ExecuteUpdate(EntityBase2 inputModel)
        {
            int result = -1;

            string statement = BuildUpdateSql();
            try
            {
                result = CommonHelpers.ActiveSession.Execute(CreateCommand(statement, inputModel as Product));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// Several parameter names are shared with other mappings. String 1842 is also
        /// ProductDurationMapping's name, and 1850 its creation date. String 1804 is the notes
        /// parameter of CardAccessMapping and PresenceMapping, and here it carries the barcode.
        /// </summary>
        private DbCommand CreateCommand(string sqlstring, Product inputModel)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.GetConnection().CreateCommand();
            cmd.CommandText = sqlstring;

            DbParameter idParam = cmd.CreateParameter();
            idParam.ParameterName = StringTable.GetString1789();
            idParam.DbType = System.Data.DbType.Guid;
            idParam.Direction = System.Data.ParameterDirection.Input;
            // An id of Guid.Empty is sent as DBNull, as in ProductDurationMapping.
            idParam.Value = inputModel.Id() == Guid.Empty ? DBNull.Value : (object)inputModel.Id();
            cmd.Parameters.Add(idParam);

            DbParameter ptTypeParam = cmd.CreateParameter();
            ptTypeParam.ParameterName = StringTable.GetString1842();
            ptTypeParam.DbType = System.Data.DbType.String;
            ptTypeParam.Direction = System.Data.ParameterDirection.Input;
            // A null name becomes DBNull, while an empty string is stored as an empty string.
            ptTypeParam.Value = inputModel.GetName() == null ? DBNull.Value : (object)inputModel.GetName();
            cmd.Parameters.Add(ptTypeParam);

            DbParameter accessprofileIdParam = cmd.CreateParameter();
            accessprofileIdParam.ParameterName = StringTable.GetString1843();
            accessprofileIdParam.DbType = System.Data.DbType.Guid;
            accessprofileIdParam.Direction = System.Data.ParameterDirection.Input;
            // Category and brand ids map Guid.Empty to NULL, so an unassigned reference is stored
            // as NULL.
            accessprofileIdParam.Value = inputModel.GetCategoryId() == Guid.Empty ? DBNull.Value : (object)inputModel.GetCategoryId();
            cmd.Parameters.Add(accessprofileIdParam);

            DbParameter minmonthsParam = cmd.CreateParameter();
            minmonthsParam.ParameterName = StringTable.GetString1844();
            minmonthsParam.DbType = System.Data.DbType.Guid;
            minmonthsParam.Direction = System.Data.ParameterDirection.Input;
            minmonthsParam.Value = inputModel.GetBrandId() == Guid.Empty ? DBNull.Value : (object)inputModel.GetBrandId();
            cmd.Parameters.Add(minmonthsParam);

            DbParameter monthlyRateParam = cmd.CreateParameter();
            monthlyRateParam.ParameterName = StringTable.GetString1845();
            monthlyRateParam.DbType = System.Data.DbType.Decimal;
            monthlyRateParam.Direction = System.Data.ParameterDirection.Input;
            // The price is bound as Decimal with no NULL mapping, so 0 stays 0.
            monthlyRateParam.Value = inputModel.GetPrice();
            cmd.Parameters.Add(monthlyRateParam);

            DbParameter isArchived = cmd.CreateParameter();
            isArchived.ParameterName = StringTable.GetString1846();
            isArchived.DbType = System.Data.DbType.Boolean;
            isArchived.Direction = System.Data.ParameterDirection.Input;
            // The boolean flags and the stock count are bound with no conversion, so false and 0
            // are stored as themselves.
            isArchived.Value = inputModel.GetIsActive();
            cmd.Parameters.Add(isArchived);

            DbParameter ptWeeksDescription = cmd.CreateParameter();
            ptWeeksDescription.ParameterName = StringTable.GetString1804();
            ptWeeksDescription.DbType = System.Data.DbType.String;
            ptWeeksDescription.Direction = System.Data.ParameterDirection.Input;
            // Only a null barcode becomes DBNull, as with the name above.
            ptWeeksDescription.Value = inputModel.GetBarcode() == null ? DBNull.Value : (object)inputModel.GetBarcode();
            cmd.Parameters.Add(ptWeeksDescription);

            DbParameter ptWeeks = cmd.CreateParameter();
            ptWeeks.ParameterName = StringTable.GetString1847();
            ptWeeks.DbType = System.Data.DbType.Int32;
            ptWeeks.Direction = System.Data.ParameterDirection.Input;
            ptWeeks.Value = inputModel.GetStock();
            cmd.Parameters.Add(ptWeeks);

            DbParameter costcenterParam = cmd.CreateParameter();
            costcenterParam.ParameterName = StringTable.GetString1848();
            costcenterParam.DbType = System.Data.DbType.String;
            costcenterParam.Direction = System.Data.ParameterDirection.Input;
            // A null unit becomes DBNull, as with name and barcode.
            costcenterParam.Value = inputModel.GetUnit() == null ? DBNull.Value : (object)inputModel.GetUnit();
            cmd.Parameters.Add(costcenterParam);

            DbParameter hide = cmd.CreateParameter();
            hide.ParameterName = StringTable.GetString1849();
            hide.DbType = System.Data.DbType.Boolean;
            hide.Direction = System.Data.ParameterDirection.Input;
            hide.Value = inputModel.GetIsTaxable();
            cmd.Parameters.Add(hide);

            DbParameter lastChange = cmd.CreateParameter();
            lastChange.ParameterName = StringTable.GetString1850();
            lastChange.DbType = System.Data.DbType.DateTime;
            lastChange.Direction = System.Data.ParameterDirection.Input;
            // An expiry of DateTime.MinValue, the default of an unset DateTime, is stored as NULL.
            lastChange.Value = inputModel.GetExpiresAt() == DateTime.MinValue ? DBNull.Value : (object)inputModel.GetExpiresAt();
            cmd.Parameters.Add(lastChange);

            DbParameter hasattachment = cmd.CreateParameter();
            hasattachment.ParameterName = StringTable.GetString1851();
            hasattachment.DbType = System.Data.DbType.Boolean;
            hasattachment.Direction = System.Data.ParameterDirection.Input;
            hasattachment.Value = inputModel.GetIsFeatured();
            cmd.Parameters.Add(hasattachment);

            DbParameter attachmentId = cmd.CreateParameter();
            attachmentId.ParameterName = StringTable.GetString1852();
            attachmentId.DbType = System.Data.DbType.Guid;
            attachmentId.Direction = System.Data.ParameterDirection.Input;
            // The supplier id follows the same Guid.Empty-to-NULL rule as the category and brand
            // ids.
            attachmentId.Value = inputModel.GetSupplierId() == Guid.Empty ? DBNull.Value : (object)inputModel.GetSupplierId();
            cmd.Parameters.Add(attachmentId);

            return cmd;
        }
    }
}
