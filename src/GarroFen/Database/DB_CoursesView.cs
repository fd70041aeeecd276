/*
 * Sets up reads of CoursesView, sorted by Title ascending; it defines no insert or update
 * overrides.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_CoursesView : DB__BaseV2
    {
        public DB_CoursesView()
        {
            TableName = "CoursesView";
            EnumType = typeof(_DDLDB.TableFields_CoursesView);
            OrderByFieldName = _DDLDB.TableFields_CoursesView.Title.ToString();
            OrderByAscOrDesc = "asc";
        }
    }
}
