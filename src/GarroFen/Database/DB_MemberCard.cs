/*
 * Maps member cards to the MemberCard table. insert and update turn a BU_MemberCard into a
 * parameterised DbCommand through fillDbCommandParams and pass it to the shared
 * AppResources.gDB_DataProvider. getLastNumber asks the database for the highest card number
 * issued so far. Every command is created on the provider's shared Connection, so that connection
 * must exist before any method here runs.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data.Common;

namespace GarroFen.Database
{
    class DB_MemberCard : DB__BaseV2
    {
        public DB_MemberCard() : base()
        {
            // Binds this instance to the MemberCard table and to the field list in
            // _DDLDB.TableFields_MemberCard; nothing in this class changes either afterwards.
            TableName = "MemberCard";
            EnumType = typeof(_DDLDB.TableFields_MemberCard);
        }


        public override int insert(BU__Base aBaseObj)
        {
            int nbInsert = -1;

            string sql = getInsertSQL();

            // The as cast gives null for any object that is not a BU_MemberCard, and
            // fillDbCommandParams then fails on its first property read, so callers must pass a
            // card.
            BU_MemberCard BusinessObj = aBaseObj as BU_MemberCard;

            try
            {
                nbInsert = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(sql, BusinessObj));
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

            BU_MemberCard BusinessObj = aBaseObj as BU_MemberCard;

            try
            {
                // Update goes through the same parameter builder as insert, so both statements
                // share one set of placeholder names.
                nbUpdated = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql, BusinessObj));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return nbUpdated;
        }

        /// <summary>
        /// Builds a command with five input parameters, one per card column; their names must match
        /// the placeholders in pSQL, because the provider binds them by name.
        /// </summary>
        private System.Data.Common.DbCommand fillDbCommandParams(string pSQL, BU_MemberCard pMemberCard)
        {
            System.Data.Common.DbCommand dbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

            dbCommand.CommandText = pSQL;

            System.Data.Common.DbParameter dbParam_ID = dbCommand.CreateParameter();
            dbParam_ID.ParameterName = "@Id_FV";
            dbParam_ID.DbType = System.Data.DbType.Guid;
            dbParam_ID.Direction = System.Data.ParameterDirection.Input;
            dbParam_ID.Value = pMemberCard.Id;
            dbCommand.Parameters.Add(dbParam_ID);

            System.Data.Common.DbParameter dbParam_number_FV = dbCommand.CreateParameter();
            dbParam_number_FV.ParameterName = "@number_FV";
            dbParam_number_FV.DbType = System.Data.DbType.String;
            dbParam_number_FV.Direction = System.Data.ParameterDirection.Input;
            dbParam_number_FV.Value = pMemberCard.Number;
            dbCommand.Parameters.Add(dbParam_number_FV);

            System.Data.Common.DbParameter dbParam_NumberGuid_FV = dbCommand.CreateParameter();
            dbParam_NumberGuid_FV.ParameterName = "@NumberGuid_FV";
            dbParam_NumberGuid_FV.DbType = System.Data.DbType.String;
            dbParam_NumberGuid_FV.Direction = System.Data.ParameterDirection.Input;
            dbParam_NumberGuid_FV.Value = pMemberCard.NumberGuid;
            dbCommand.Parameters.Add(dbParam_NumberGuid_FV);

            System.Data.Common.DbParameter dbParam_IsPrinted_FV = dbCommand.CreateParameter();
            dbParam_IsPrinted_FV.ParameterName = "@IsPrinted_FV";
            dbParam_IsPrinted_FV.DbType = System.Data.DbType.Boolean;
            dbParam_IsPrinted_FV.Direction = System.Data.ParameterDirection.Input;
            dbParam_IsPrinted_FV.Value = pMemberCard.IsPrinted;
            dbCommand.Parameters.Add(dbParam_IsPrinted_FV);

            System.Data.Common.DbParameter dbParam_DtPrinted_FV = dbCommand.CreateParameter();
            dbParam_DtPrinted_FV.ParameterName = "@DtPrinted_FV";
            dbParam_DtPrinted_FV.DbType = System.Data.DbType.DateTime;
            dbParam_DtPrinted_FV.Direction = System.Data.ParameterDirection.Input;
            // A null DtPrinted is sent as DBNull, so the column stores SQL NULL instead of a date.
            dbParam_DtPrinted_FV.Value = (pMemberCard.DtPrinted == null) ? (object)DBNull.Value : (object)pMemberCard.DtPrinted;
            dbCommand.Parameters.Add(dbParam_DtPrinted_FV);

            return dbCommand;
        }


        /// <summary>
        /// Returns the highest card number as text, or "0" when no card has a number.
        /// </summary>
        public string getLastNumber()
        { 
            string lastNumber = "";


              // The CAST makes MAX compare as numbers: for "9" and "10" a text comparison would
              // pick "9", while the numeric one picks 10.
              string sql_getLastNumber = "select max(CAST(number as SIGNED)) as myLastCardNumber from MemberCard";

            System.Data.DataTable dt = select_customSQL(sql_getLastNumber);

            if (dt.Rows.Count == 1)
            {
                System.Data.DataRow dr = dt.Rows[0];

                // MAX over no rows gives NULL, which arrives as DBNull and becomes "0" here.
                lastNumber = (dr["myLastCardNumber"].ToString() == "") ? "0" : dr["myLastCardNumber"].ToString();
            }

            else
            {
                // An aggregate without GROUP BY returns exactly one row, so this branch runs only
                // if select_customSQL yields some other row count.
                throw new Exception("Get last member card number - to many records found ");
            }

            return lastNumber;
         
        }

    }
}
