/*
 * Records the ranks members hold in lPersonRank, with a memo and the dates the rank was created
 * and obtained. insert and update run the base-generated statements with values bound by
 * fillDbCommandParams. Reads go through the inherited selects.
 */
using System;
using System.Data;
using System.Data.Common;
using GarroFen.Resoucres;

using static GarroFen.Database._DDLDB;
using GarroFen.Business;

namespace GarroFen.Database
{
    class DB_LPersonRank: DB__BaseV2
    {
        //consractors
        public DB_LPersonRank()
        {
            // The name lPersonRank is not "Rank", so escapTableName leaves it unquoted. No default
            // order is set.
            TableName = "lPersonRank";
            EnumType = typeof(TableFields_lPersonRank) ;
        }

        //methods
        public override int insert(BU__Base aBaseObj)
        {
            int flag = -1;
            string sql = getInsertSQL();
            try
            {
                // An argument that is not a BU_LPersonRank becomes null through as, and fails when
                // its fields are read.
                flag =  AppResources.gDB_DataProvider.sql_insert( fillDbCommandParams(sql , aBaseObj as BU_LPersonRank));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        public override int update(BU__Base aBaseObj)
        {
            int flag = -1;
            string sql = getUpdateSQL();
            try
            {
                flag = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql , aBaseObj as BU_LPersonRank));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        private DbCommand fillDbCommandParams(string pSQL , BU_LPersonRank plPersonRank)
        {
            // Each column needs a parameter named "@" + enum name + "_FV". The update statement
            // also uses @Id_FV in its where clause to find the row.
            DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
            cmd.CommandText = pSQL;

            DbParameter Id_Param        = cmd.CreateParameter();
            Id_Param.ParameterName      = "@Id_FV";
            Id_Param.DbType             = DbType.Guid;
            Id_Param.Direction          = ParameterDirection.Input;
            Id_Param.Value              = plPersonRank.Id;
            cmd.Parameters.Add(Id_Param);

            DbParameter PersonId_Param        = cmd.CreateParameter();
            PersonId_Param.ParameterName      = "@PersonId_FV";
            PersonId_Param.DbType             = DbType.Guid;
            PersonId_Param.Direction          = ParameterDirection.Input;
            // Empty person or rank Guids are stored as NULL instead of as Guid values.
            PersonId_Param.Value              = (plPersonRank.PersonId == Guid.Empty) ? (object)DBNull.Value : plPersonRank.PersonId;
            cmd.Parameters.Add(PersonId_Param);

            DbParameter RankId_Param        = cmd.CreateParameter();
            RankId_Param.ParameterName      = "@RankId_FV";
            RankId_Param.DbType             = DbType.Guid;
            RankId_Param.Direction          = ParameterDirection.Input;
            RankId_Param.Value              = (plPersonRank.RankId == Guid.Empty) ? (object)DBNull.Value : plPersonRank.RankId;
            cmd.Parameters.Add(RankId_Param);

            DbParameter Memo_Param        = cmd.CreateParameter();
            Memo_Param.ParameterName      = "@Memo_FV";
            Memo_Param.DbType             = DbType.String;
            Memo_Param.Direction          = ParameterDirection.Input;
            // Unlike the Guid columns above, the memo and both dates below are bound as given,
            // with no NULL substitution.
            Memo_Param.Value              = plPersonRank.Memo;
            cmd.Parameters.Add(Memo_Param);

            DbParameter CreationDate_Param        = cmd.CreateParameter();
            CreationDate_Param.ParameterName      = "@CreationDate_FV";
            CreationDate_Param.DbType             = DbType.DateTime;
            CreationDate_Param.Direction          = ParameterDirection.Input;
            CreationDate_Param.Value              = plPersonRank.CreationDate;
            cmd.Parameters.Add(CreationDate_Param);

            DbParameter ObtainedDate_Param        = cmd.CreateParameter();
            ObtainedDate_Param.ParameterName      = "@ObtainedDate_FV";
            ObtainedDate_Param.DbType             = DbType.DateTime;
            ObtainedDate_Param.Direction          = ParameterDirection.Input;
            ObtainedDate_Param.Value              = plPersonRank.ObtainedDate;
            cmd.Parameters.Add(ObtainedDate_Param);


            return cmd;
        }
    }
}
