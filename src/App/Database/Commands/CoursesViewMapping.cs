/*
 * Registers the view named by StringTable.GetString1808 with its field enum and a Title filter
 * using value string 1806, leaving all reading to EntityRepository and adding no insert or update
 * logic.
 */
using App.Text;
using System.Data.Common;
using System.Windows.Forms;

namespace App.Database.Commands
{
    class CoursesViewMapping : EntityRepository
    {
        public CoursesViewMapping()
        {
            TableName(StringTable.GetString1808());
            FieldsType(typeof(DatabaseSchema.TableFields_CoursesView));
            FilterColumn(DatabaseSchema.TableFields_CoursesView.Title.ToString());
            FilterValue(StringTable.GetString1806());
        }
    }
}
