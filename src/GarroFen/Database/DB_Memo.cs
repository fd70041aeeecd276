/*
 * Stores member notes in the uMemo table and answers two questions about them. insert and update
 * build one parameterised command through fillDbCommandParams and pass it to the shared
 * AppResources.gDB_DataProvider. Count_Memos_by_importance counts a member's notes at one
 * importance level, and select_MemosPopUp lists the notes flagged to pop up, oldest first. Every
 * command is created on the provider's shared Connection. Importance levels are compared as enum
 * member names, so the stored text must use those names for the counts to find them.
 */
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_Memo : DB__BaseV2
    {        
        public DB_Memo() : base()
        {
            // Binds this instance to the uMemo table and to the field list in
            // _DDLDB.TableFields_Memo.
            TableName = "uMemo";
            EnumType = typeof(_DDLDB.TableFields_Memo);
        }


        public override int insert(BU__Base aBaseObj)
        {
            int nbInsert = -1;

            string sql = getInsertSQL();

            // The as cast gives null for any object that is not a BU_Memo, and fillDbCommandParams
            // then fails on its first property read.
            BU_Memo buObj = aBaseObj as BU_Memo;

            try
            {                
                nbInsert =  AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(sql, buObj));
            }
            catch (Exception ex)
            {
                throw ex;
            }            

            return nbInsert;
        }


        public override int update(BU__Base aBaseObj)
        {
            int nbUpdated = -1;


            string sql = getUpdateSQL();


            BU_Memo buObj = aBaseObj as BU_Memo;

            try
            {
                // Uses the same parameters as insert; which columns change and how the row is
                // matched depend on the SQL that getUpdateSQL returns.
                nbUpdated = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql, buObj));
            }

            catch (Exception ex)
            {
                throw ex;
            }



            return nbUpdated;
        }

        /// <summary>
        /// Adds six input parameters whose names must match the placeholders in pSQL, because the
        /// provider binds them by name.
        /// </summary>
        private System.Data.Common.DbCommand fillDbCommandParams(string pSQL, BU_Memo pMemo)
        {
            System.Data.Common.DbCommand dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            dbCommand.CommandText = pSQL;

            System.Data.Common.DbParameter dbParam_ID = dbCommand.CreateParameter();
            dbParam_ID.ParameterName = "@Id_FV";
            dbParam_ID.DbType = System.Data.DbType.Guid;
            dbParam_ID.Direction = System.Data.ParameterDirection.Input;
            dbParam_ID.Value = pMemo.Id;
            dbCommand.Parameters.Add(dbParam_ID);

            System.Data.Common.DbParameter dbParam_Memo = dbCommand.CreateParameter();
            dbParam_Memo.ParameterName = "@Memo_FV";
            dbParam_Memo.DbType = System.Data.DbType.String;
            dbParam_Memo.Direction = System.Data.ParameterDirection.Input;
            dbParam_Memo.Value = pMemo.Memo;
            dbCommand.Parameters.Add(dbParam_Memo);

            System.Data.Common.DbParameter dbParam_CreationDate = dbCommand.CreateParameter();
            dbParam_CreationDate.ParameterName = "@CreationDate_FV";
            dbParam_CreationDate.DbType = System.Data.DbType.DateTime;
            dbParam_CreationDate.Direction = System.Data.ParameterDirection.Input;
            // A null CreationDate is written as SQL NULL, and select_MemosPopUp then sorts on that
            // NULL.
            dbParam_CreationDate.Value = (pMemo.CreationDate == null) ? (object)DBNull.Value : (object)pMemo.CreationDate;
            dbCommand.Parameters.Add(dbParam_CreationDate);

            System.Data.Common.DbParameter dbParam_PersonId = dbCommand.CreateParameter();
            dbParam_PersonId.ParameterName = "@PersonId_FV";
            dbParam_PersonId.DbType = System.Data.DbType.Guid;
            dbParam_PersonId.Direction = System.Data.ParameterDirection.Input;
            // Guid.Empty means the memo belongs to no person and is stored as SQL NULL; such rows
            // never match the PersonId = @MemberId filters below, since NULL equals nothing.
            dbParam_PersonId.Value = (pMemo.PersonId == Guid.Empty) ? (object)DBNull.Value : (object)pMemo.PersonId;
            dbCommand.Parameters.Add(dbParam_PersonId);

            System.Data.Common.DbParameter dbParam_ImportanceLevel = dbCommand.CreateParameter();
            dbParam_ImportanceLevel.ParameterName = "@ImportanceLevel_FV";
            dbParam_ImportanceLevel.DbType = System.Data.DbType.String;
            dbParam_ImportanceLevel.Direction = System.Data.ParameterDirection.Input;
            // The level is sent as text, while Count_Memos_by_importance compares against
            // Enum.GetName, so only values written as the enum member name are counted.
            dbParam_ImportanceLevel.Value = pMemo.ImportanceLevel;
            dbCommand.Parameters.Add(dbParam_ImportanceLevel);


            System.Data.Common.DbParameter dbParam_Popup = dbCommand.CreateParameter();
            dbParam_Popup.ParameterName = "@IsPopup_FV";
            dbParam_Popup.DbType = System.Data.DbType.Boolean;
            dbParam_Popup.Direction = System.Data.ParameterDirection.Input;
            dbParam_Popup.Value = pMemo.IsPopup;
            dbCommand.Parameters.Add(dbParam_Popup);

            return dbCommand;
        }



        /// <summary>
        /// Counts one member's memos at a given importance level, and returns 0 if the query yields
        /// no row.
        /// </summary>
        public int Count_Memos_by_importance(Guid aMemberId, ImportanceLevel aImportanceLevel)
        {
            int count = 0;

            // The same string is the column alias in the SQL and the key read back from the row,
            // so both uses stay in step.
            string cTableAlias = "nbPresence";

            string aSQL = "SELECT COUNT(Id) as " + cTableAlias + " FROM uMemo WHERE PersonId = @MemberId AND ImportanceLevel = @ImportanceLevel";

            try
            {
                System.Data.Common.DbCommand dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = aSQL;

                System.Data.Common.DbParameter dbParam_MemberId = dbCommand.CreateParameter();
                dbParam_MemberId.ParameterName = "@MemberId";
                // The Guid itself is bound here, whereas select_MemosPopUp binds its string form.
                dbParam_MemberId.Value = aMemberId;
                dbCommand.Parameters.Add(dbParam_MemberId);

                System.Data.Common.DbParameter dbParam_ImportanceLevel = dbCommand.CreateParameter();
                dbParam_ImportanceLevel.ParameterName = "@ImportanceLevel";
                // Enum.GetName yields the member's name, so the match is on text and not on the
                // enum's underlying number.
                dbParam_ImportanceLevel.Value = Enum.GetName(typeof(ImportanceLevel), aImportanceLevel); 
                dbCommand.Parameters.Add(dbParam_ImportanceLevel);

                System.Data.DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(dbCommand);

                if (dt.Rows.Count == 1)
                {
                    // MySQL returns COUNT as a 64-bit integer, so the cell is read as long and
                    // then narrowed with Convert.ToInt16 before it is stored in the int result.
                    count = Convert.ToInt16(dt.Rows[0].Field<long>(cTableAlias));
                }
               
            }

            catch (Exception ex)
            {
                throw ex;
            }

            return count;
        }


        /// <summary>
        /// Returns the text, importance and creation date of a member's popup memos, sorted by
        /// CreationDate ascending; an empty table means the member has none.
        /// </summary>
        public System.Data.DataTable select_MemosPopUp(Guid aMemberId)
        {
            try
            {
                string sql = "SELECT Memo, ImportanceLevel, CreationDate FROM uMemo where";
                sql += " PersonId = @MemberId";
                // Keeps only memos saved with the popup flag set; IsPopup is written as a Boolean
                // by fillDbCommandParams.
                sql += " and IsPopup = true";
                sql += " ORDER BY CreationDate;";

                System.Data.Common.DbCommand dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
                dbCommand.CommandText = sql;

                System.Data.Common.DbParameter dbParam_MemberId = dbCommand.CreateParameter();
                dbParam_MemberId.ParameterName = "@MemberId";
                // The member id is bound as its string form here.
                dbParam_MemberId.Value = aMemberId.ToString();
                dbCommand.Parameters.Add(dbParam_MemberId);

                return AppResources.gDB_DataProvider.sql_select_DT(dbCommand);
            }

            catch (Exception ex)
            {
                throw ex;
            }

            
        }




    }


}
