/*
 * Reads and saves rank rows of the Rank table through the shared data provider. The constructor
 * tells the base class the table, its field enum, which columns serve as display text and bound
 * value in lists, and the sort order. Insert and update take the base-generated SQL, bind the
 * BU_Rank values through fillDbCommandParams, and run the command in the provider's transactional
 * insert or update. Both return the affected-row count and rethrow any provider error.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace GarroFen.Database
{
    class DB_Rank : DB__BaseV2
    {
        public DB_Rank()
        {
            TableName = "Rank";
            EnumType = typeof(_DDLDB.TableFields_Rank);
            DisplayFieldName = _DDLDB.TableFields_Rank.Name.ToString();
            ValueFieldName = _DDLDB.TableFields_Rank.Id.ToString();
            OrderByFieldName = _DDLDB.TableFields_Rank.Order.ToString();
            OrderByAscOrDesc = "asc";
        }


        /// <summary>
        /// An argument that is not a BU_Rank becomes null through the as-cast, and
        /// fillDbCommandParams throws NullReferenceException on it.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int lRes = -1;
            string lSQL = getInsertSQL();

            try
            {
                lRes = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(lSQL, aBaseObj as BU_Rank));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lRes;
        }

        /// <summary>
        /// Uses the same four parameters as insert; only the SQL text from getUpdateSQL differs.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int lRes = -1;
            string lSQL = getUpdateSQL();

            try
            {

                lRes = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(lSQL, aBaseObj as BU_Rank));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lRes;
        }

        /// <summary>
        /// Binds Id, Name, Order and Memo as input parameters on a command created from the
        /// provider's connection; the names must match the placeholders in the generated SQL.
        /// </summary>
        private DbCommand fillDbCommandParams(string pSQL, BU_Rank pRank)
        {
            DbCommand lDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
            lDbCommand.CommandText = pSQL;

            DbParameter lIdParam = lDbCommand.CreateParameter();
            lIdParam.ParameterName = "@Id_FV";
            lIdParam.DbType = DbType.Guid;
            lIdParam.Direction = ParameterDirection.Input;
            lIdParam.Value = pRank.Id;
            lDbCommand.Parameters.Add(lIdParam);

            DbParameter lDescriptionParam = lDbCommand.CreateParameter();
            lDescriptionParam.ParameterName = "@Name_FV";
            lDescriptionParam.DbType = DbType.String;
            lDescriptionParam.Direction = ParameterDirection.Input;
            lDescriptionParam.Value = pRank.Name;
            lDbCommand.Parameters.Add(lDescriptionParam);

            DbParameter lParam = lDbCommand.CreateParameter();
            lParam.ParameterName = "@Order_FV";
            // Order is bound as Int32, the same column that OrderByFieldName sorts rank lists by.
            lParam.DbType = DbType.Int32;
            lParam.Direction = ParameterDirection.Input;
            lParam.Value = pRank.Order;
            lDbCommand.Parameters.Add(lParam);

            DbParameter lMemoParam = lDbCommand.CreateParameter();
            lMemoParam.ParameterName = "@Memo_FV";
            lMemoParam.DbType = DbType.String;
            lMemoParam.Direction = ParameterDirection.Input;
            lMemoParam.Value = (object)pRank.Memo ?? DBNull.Value;
            lDbCommand.Parameters.Add(lMemoParam);

            return lDbCommand;
        }
    }
}
