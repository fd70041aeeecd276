/*
 * Saves member contact rows of the uPersonContact table through the shared AppResources data
 * provider and lists one member's contacts for binding. The base class supplies insert, update and
 * select SQL based on the table name and field enum set in the constructor. Insert and update both
 * bind a BU_PersonContact's values through fillDbCommandParams and hand the command to the
 * provider's transactional insert or update, which returns the affected-row count. The selection
 * method filters the base select by PersonId and returns the rows in a BindingSource.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarroFen.Database
{
    class DB_PersonContact:DB__BaseV2
    {
        /// <summary>
        /// TableName and EnumType tell the base class which table and columns its generated SQL
        /// covers.
        /// </summary>
        public DB_PersonContact()
        {
            TableName = "uPersonContact";
            EnumType = typeof(_DDLDB.TableFields_PersonContact);
        }

        /// <summary>
        /// An argument that is not a BU_PersonContact becomes null through the as-cast, and
        /// fillDbCommandParams then throws NullReferenceException when it reads Id.
        /// </summary>
        public override int insert(BU__Base aBaseObj)
        {
            int lRes = -1;
            string lSQL = getInsertSQL();

            try
            {
                lRes = AppResources.gDB_DataProvider.sql_insert(fillDbCommandParams(lSQL, aBaseObj as BU_PersonContact));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lRes;
        }

        /// <summary>
        /// Binds the same seven parameters as insert; the provider commits the update or rolls it
        /// back and rethrows.
        /// </summary>
        public override int update(BU__Base aBaseObj)
        {
            int lRes = -1;
            string lSQL = getUpdateSQL();

            try
            {

                lRes = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(lSQL, aBaseObj as BU_PersonContact));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lRes;
        }

        /// <summary>
        /// Creates the command on the provider's own Connection so it runs on the connection the
        /// provider opens. The _FV parameter names must match the placeholders in the SQL text from
        /// getInsertSQL or getUpdateSQL.
        /// </summary>
        private DbCommand fillDbCommandParams(string pSQL, BU_PersonContact pPersonContact)
        {
            DbCommand lDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
            lDbCommand.CommandText = pSQL;

            DbParameter lIdParam = lDbCommand.CreateParameter();
            lIdParam.ParameterName = "@Id_FV";
            lIdParam.DbType = DbType.Guid;
            lIdParam.Direction = ParameterDirection.Input;
            lIdParam.Value = pPersonContact.Id;
            lDbCommand.Parameters.Add(lIdParam);

            DbParameter lNameParam = lDbCommand.CreateParameter();
            lNameParam.ParameterName = "@Name_FV";
            lNameParam.DbType = DbType.String;
            lNameParam.Direction = ParameterDirection.Input;
            lNameParam.Value = pPersonContact.Name;
            lDbCommand.Parameters.Add(lNameParam);

            DbParameter lFamillyNameParam = lDbCommand.CreateParameter();
            lFamillyNameParam.ParameterName = "@FamillyName_FV";
            lFamillyNameParam.DbType = DbType.String;
            lFamillyNameParam.Direction = ParameterDirection.Input;
            lFamillyNameParam.Value = pPersonContact.FamillyName;
            lDbCommand.Parameters.Add(lFamillyNameParam);

            DbParameter lPhoneParam = lDbCommand.CreateParameter();
            lPhoneParam.ParameterName = "@Phone_FV";
            lPhoneParam.DbType = DbType.String;
            lPhoneParam.Direction = ParameterDirection.Input;
            lPhoneParam.Value = pPersonContact.Phone;
            lDbCommand.Parameters.Add(lPhoneParam);

            DbParameter lEmailParam = lDbCommand.CreateParameter();
            lEmailParam.ParameterName = "@Email_FV";
            lEmailParam.DbType = DbType.String;
            lEmailParam.Direction = ParameterDirection.Input;
            lEmailParam.Value = pPersonContact.Email;
            lDbCommand.Parameters.Add(lEmailParam);

            DbParameter lRelationshipParam = lDbCommand.CreateParameter();
            lRelationshipParam.ParameterName = "@Relationship_FV";
            lRelationshipParam.DbType = DbType.String;
            lRelationshipParam.Direction = ParameterDirection.Input;
            lRelationshipParam.Value = pPersonContact.Relationship;
            lDbCommand.Parameters.Add(lRelationshipParam);

            DbParameter lPersonIdParam = lDbCommand.CreateParameter();
            lPersonIdParam.ParameterName = "@PersonId_FV";
            lPersonIdParam.DbType = DbType.Guid;
            lPersonIdParam.Direction = ParameterDirection.Input;
            // A Guid.Empty PersonId is sent as DBNull, so a contact with no person stores NULL
            // rather than an all-zero Guid.
            lPersonIdParam.Value = pPersonContact.PersonId == Guid.Empty ? DBNull.Value : (object)pPersonContact.PersonId;
            lDbCommand.Parameters.Add(lPersonIdParam);

            return lDbCommand;
        }


        public BindingSource Xselect_All_Member_PersonContact_BindingSource(string aPersonId)
        {
            BindingSource lBindingSource = new BindingSource();
            string lSQL = getSQLSelect(); ;

            lSQL += " where PersonId = @PersonContact_FV order by Name asc";
            try
            {
                DbCommand lDbCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();

                lDbCommand.CommandText = lSQL;
                DbParameter param1 = lDbCommand.CreateParameter();
                param1.ParameterName = "@PersonContact_FV";
                param1.DbType = DbType.Guid;
                param1.Direction = ParameterDirection.Input;
                param1.Value = aPersonId;
                lDbCommand.Parameters.Add(param1);
                DataTable dtRes = AppResources.gDB_DataProvider.sql_select_DT(lDbCommand);

                // When no rows match, the BindingSource is returned with no DataSource rather than
                // with an empty table.
                if (dtRes.Rows.Count > 0)
                {
                    lBindingSource.DataSource = dtRes;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lBindingSource;
        }
    }
}
