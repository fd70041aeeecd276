/*
 * Configures the SaleStatus lookup: Name shown, Id as value, ascending by Order. With no overrides
 * here, insert and update stay those of DB__BaseV2.
 */
using System.Data.Common;

using GarroFen.Business;

namespace GarroFen.Database
{
    class DB_SaleStatus : DB__BaseV2
    {
        public DB_SaleStatus()
        {
            TableName = "SaleStatus";
            EnumType = typeof(_DDLDB.TableFields_SaleStatus);
            DisplayFieldName = _DDLDB.TableFields_SaleStatus.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_SaleStatus.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_SaleStatus.Order.ToString();
            OrderByAscOrDesc = "asc";
        }
    }
}
