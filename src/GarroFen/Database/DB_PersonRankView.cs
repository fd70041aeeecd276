/*
 * Maps PersonRankView to its field enum, and base-class selects sort it by Name in descending
 * order.
 */
namespace GarroFen.Database
{
    class DB_PersonRankView : DB__BaseV2
    {
        public DB_PersonRankView()
        {
            TableName = "PersonRankView";
            EnumType = typeof(_DDLDB.TableFields_PersonRankView);
            OrderByFieldName = _DDLDB.TableFields_PersonRankView.Name.ToString();
            OrderByAscOrDesc = "desc";
        }
    }
}
