/*
 * Sets up the repository for the sale status table: sorted by Name, with Id as name column and a
 * fixed filter on Order. No insert or update is overridden, so every operation uses
 * EntityRepository as configured.
 */
using App.Text;

namespace App.Database.Commands
{

    internal class SaleStatusCommand : EntityRepository
    {
        public SaleStatusCommand() : base()
        {
            TableName(StringTable.GetString1879());
            FieldsType(typeof(DatabaseSchema.TableFields_SaleStatus));
            FilterValue(StringTable.GetString1806());
            OrderColumn(DatabaseSchema.TableFields_SaleStatus.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_SaleStatus.Id.ToString());
            FilterColumn(DatabaseSchema.TableFields_SaleStatus.Order.ToString());
        }

    }
}
