/*
 * Points the generic table access at sWeekdays for lookup lists: DayName is shown, Id is the
 * stored value, and rows sort by Order ascending.
 */
namespace GarroFen.Database
{
    class DB_Weekdays : DB__BaseV2
    {
        public DB_Weekdays() // Constructeur
        {
            TableName = "sWeekdays";
            EnumType = typeof(_DDLDB.TableFields_Weekdays);
            DisplayFieldName = _DDLDB.TableFields_Weekdays.DayName.ToString();
            ValueFieldName = _DDLDB.TableFields_Weekdays.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_Weekdays.Order.ToString();
            OrderByAscOrDesc = "asc";
        }
    }
}
