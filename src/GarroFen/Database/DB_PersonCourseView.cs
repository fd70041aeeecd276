/*
 * Maps the PersonCourseView view to its field enum and makes base-class selects sort by Title
 * ascending.
 */
namespace GarroFen.Database
{
    class DB_PersonCourseView : DB__BaseV2
    {
        public DB_PersonCourseView()
        {
            TableName = "PersonCourseView";
            EnumType = typeof(_DDLDB.TableFields_PersonCourseView);
            OrderByFieldName = _DDLDB.TableFields_PersonCourseView.Title.ToString();
            OrderByAscOrDesc = "asc";
        }
    }
}
