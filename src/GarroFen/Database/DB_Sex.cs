/*
 * Configures the sSex lookup so lists show Name, bind Id as the value and sort ascending by the
 * Order column.
 */
namespace GarroFen.Database
{
    class DB_Sex : DB__BaseV2
    {
        public DB_Sex()
        {
            TableName = "sSex";
            EnumType = typeof(_DDLDB.TableFields_Sex);
            DisplayFieldName = _DDLDB.TableFields_Sex.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_Sex.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_Sex.Order.ToString();
            OrderByAscOrDesc = "asc";
        }
    }
}
