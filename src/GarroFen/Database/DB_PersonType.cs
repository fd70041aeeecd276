/*
 * Configures the uPersonType lookup for the base class: lists show Name, bind Id as the value, and
 * sort ascending by the Order column.
 */
namespace GarroFen.Database
{
    class DB_PersonType : DB__BaseV2
    {
        public DB_PersonType()
        {
            TableName = "uPersonType";
            EnumType = typeof(_DDLDB.TableFields_uPersonType);
            DisplayFieldName = _DDLDB.TableFields_uPersonType.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_uPersonType.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_uPersonType.Order.ToString();
            OrderByAscOrDesc = "asc";
        }

    }
}
