/*
 * Saves access-card records to the CardXAccess table by turning a card object into a parameterised
 * command that runs through the shared data provider. The constructor names the table and its
 * column enum, and it sorts listings by CreationDate descending so the newest card comes first.
 * insert and update both take their statement text from the base class and fill it with the same
 * parameters from fillDbCommandParams. Both statements must therefore use the same placeholder
 * names.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_CardXAccess : DB__BaseV2
    {
        public DB_CardXAccess()
        {
            TableName = "CardXAccess";
            EnumType = typeof(_DDLDB.TableFields_CardXAccess);

            OrderByFieldName = _DDLDB.TableFields_CardXAccess.CreationDate.ToString();
            OrderByAscOrDesc = "desc";
        }

        /// <summary>
        /// Returns the provider's result. Any exception is rethrown, so the -1 start value is
        /// always replaced when the method returns normally.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getInsertSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(tSQL, aBaseObj as BU_CardXAccess));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Works like insert, but with the update statement text.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int rVal = -1;
            string tSQL = getUpdateSQL();

            try
            {
                rVal = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(tSQL, aBaseObj as BU_CardXAccess));
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return rVal;
        }

        /// <summary>
        /// Reads the card through an as cast, so a caller who passes another BU__Base type gets
        /// null here and a NullReferenceException at the first property read.
        /// </summary>
        private DbCommand fillDbCommandParams(string pSQL, BU_CardXAccess pCardXAccessn)
        {
            DbCommand rVal;

            // The command is created on the provider's shared connection and returned without
            // being run; insert or update hands it to the provider to execute.
            rVal = AppResources.gDB_DataProvider.Connection.CreateCommand();
            rVal.CommandText = pSQL;

            DbParameter tDBParam_Id = rVal.CreateParameter();
            tDBParam_Id.ParameterName = "@Id_FV";
            tDBParam_Id.DbType = DbType.Guid;
            tDBParam_Id.Direction = ParameterDirection.Input;
            tDBParam_Id.Value = null != pCardXAccessn.Id ? pCardXAccessn.Id : null;
            rVal.Parameters.Add(tDBParam_Id);

            // The used and maximum access counts go in as plain Int32 values with no null mapping,
            // and so does Order further down.
            DbParameter tDBParam_NbAccessUsed = rVal.CreateParameter();
            tDBParam_NbAccessUsed.ParameterName = "@NbAccessUsed_FV";
            tDBParam_NbAccessUsed.DbType = DbType.Int32;
            tDBParam_NbAccessUsed.Direction = ParameterDirection.Input;
            tDBParam_NbAccessUsed.Value = pCardXAccessn.NbAccessUsed;
            rVal.Parameters.Add(tDBParam_NbAccessUsed);

            DbParameter tDBParam_NbAccessMax = rVal.CreateParameter();
            tDBParam_NbAccessMax.ParameterName = "@NbAccessMax_FV";
            tDBParam_NbAccessMax.DbType = DbType.Int32;
            tDBParam_NbAccessMax.Direction = ParameterDirection.Input;
            tDBParam_NbAccessMax.Value = pCardXAccessn.NbAccessMax;
            rVal.Parameters.Add(tDBParam_NbAccessMax);

            DbParameter tDBParam_PersonId = rVal.CreateParameter();
            tDBParam_PersonId.ParameterName = "@PersonId_FV";
            tDBParam_PersonId.DbType = DbType.Guid;
            tDBParam_PersonId.Direction = ParameterDirection.Input;
            // Guid.Empty is sent as DBNull, so a card with no person leaves the column null.
            tDBParam_PersonId.Value = pCardXAccessn.PersonId == Guid.Empty ? DBNull.Value : (object)pCardXAccessn.PersonId;
            rVal.Parameters.Add(tDBParam_PersonId);

            DbParameter tDBParam_CreationDate = rVal.CreateParameter();
            tDBParam_CreationDate.ParameterName = "@CreationDate_FV";
            tDBParam_CreationDate.DbType = DbType.DateTime;
            tDBParam_CreationDate.Direction = ParameterDirection.Input;
            // CreationDate is nullable: with no value the column gets DBNull, otherwise it gets
            // the boxed date.
            tDBParam_CreationDate.Value = true != pCardXAccessn.CreationDate.HasValue ? DBNull.Value : (object)pCardXAccessn.CreationDate;
            rVal.Parameters.Add(tDBParam_CreationDate);

            DbParameter tDBParam_ExpirationDate = rVal.CreateParameter();
            tDBParam_ExpirationDate.ParameterName = "@ExpirationDate_FV";
            tDBParam_ExpirationDate.DbType = DbType.DateTime;
            tDBParam_ExpirationDate.Direction = ParameterDirection.Input;
            tDBParam_ExpirationDate.Value = true != pCardXAccessn.ExpirationDate.HasValue ? DBNull.Value : (object)pCardXAccessn.ExpirationDate;
            rVal.Parameters.Add(tDBParam_ExpirationDate);

            DbParameter tDBParam_Order = rVal.CreateParameter();
            tDBParam_Order.ParameterName = "@Order_FV";
            tDBParam_Order.DbType = DbType.Int32;
            tDBParam_Order.Direction = ParameterDirection.Input;
            tDBParam_Order.Value = pCardXAccessn.Order;
            rVal.Parameters.Add(tDBParam_Order);

            DbParameter tDBParam_Memo = rVal.CreateParameter();
            tDBParam_Memo.ParameterName = "@Memo_FV";
            tDBParam_Memo.DbType = DbType.String;
            tDBParam_Memo.Direction = ParameterDirection.Input;
            tDBParam_Memo.Value = pCardXAccessn.Memo;
            rVal.Parameters.Add(tDBParam_Memo);

            return rVal;
        }
    }
}
