/*
 * Runs the login_me stored procedure to check a login, password and licence key, then reads back
 * its two output values. The constructor stores the three inputs in their encoded form.
 * fillDbCommandParams decodes each input with DecryptRSA and then DecryptMD5, binds the results,
 * adds the @p_OutDatas and @p_returnCode outputs, and keeps the command in a field. callSP goes
 * through fillDbCommandParams, executes the command on the provider, and then reads the outputs
 * from that same stored command into OutData and ReturnCode.
 */
using log4net;
using log4net.Repository.Hierarchy;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarroFen.Database
{
	class DB_Login_Me
	{
		private string m_Login;
		private string m_Password;
		private string m_LicenceKey;
		private string m_OutData;
		private int m_ReturnCode;
		/// <summary>
		/// Shared between fillDbCommandParams and callSP; the outputs can only be read from this
		/// field after fillDbCommandParams has set it.
		/// </summary>
		private DbCommand lCommand;

		public string Login { get => m_Login; set => m_Login = value; }
		public string Password { get => m_Password; set => m_Password = value; }
		public string LicenceKey { get => m_LicenceKey; set => m_LicenceKey = value; }
		public string OutData { get => m_OutData; set => m_OutData = value; }
		public int ReturnCode { get => m_ReturnCode; set => m_ReturnCode = value; }


		public DB_Login_Me(string aLogin, string aPassword, string aLicenceKey)
		{
			m_Login = aLogin;
			m_Password = aPassword;
			m_LicenceKey = aLicenceKey;
		}

		public DbCommand fillDbCommandParams()
		{
			try
			{

				lCommand = AppResources.gDB_DataProvider.Connection.CreateCommand();
				lCommand.CommandText = "login_me";
				// With StoredProcedure, CommandText is read as the procedure name instead of SQL
				// text.
				lCommand.CommandType = CommandType.StoredProcedure;

				DbParameter lParam1 = lCommand.CreateParameter();
				lParam1.ParameterName = "@p_login";
				lParam1.DbType = DbType.String;
				lParam1.Direction = ParameterDirection.Input;
				// Each input is decoded first with DecryptRSA and then with DecryptMD5 before it
				// is bound.
				lParam1.Value = AppResources.DecryptMD5(AppResources.DecryptRSA(m_Login));
				lCommand.Parameters.Add(lParam1);

				DbParameter lParam2 = lCommand.CreateParameter();
				lParam2.ParameterName = "@p_password";
				lParam2.DbType = DbType.String;
				lParam2.Direction = ParameterDirection.Input;
				lParam2.Value = AppResources.DecryptMD5(AppResources.DecryptRSA(m_Password));
				lCommand.Parameters.Add(lParam2);

				DbParameter lParam3 = lCommand.CreateParameter();
				lParam3.ParameterName = "@p_LicenceKey";
				lParam3.DbType = DbType.String;
				lParam3.Direction = ParameterDirection.Input;
				lParam3.Value = AppResources.DecryptMD5(AppResources.DecryptRSA(m_LicenceKey));
				lCommand.Parameters.Add(lParam3);

				DbParameter lParam4 = lCommand.CreateParameter();
				lParam4.ParameterName = "@p_OutDatas";
				lParam4.DbType = DbType.String;
				// The two Output parameters are filled by the procedure; the values assigned to
				// them here are not what callSP reads back.
				lParam4.Direction = ParameterDirection.Output;
				lParam4.Value = m_OutData;
				lCommand.Parameters.Add(lParam4);

				DbParameter lParam5 = lCommand.CreateParameter();
				lParam5.ParameterName = "@p_returnCode";
				lParam5.DbType = DbType.Int32;
				lParam5.Direction = ParameterDirection.Output;
				lParam5.Value = m_ReturnCode;
				lCommand.Parameters.Add(lParam5);


				return lCommand;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns the provider's ExecuteNonQuery count; the login outcome itself is in ReturnCode
		/// and OutData.
		/// </summary>
		public int callSP()
		{
			int lReturn = -1;
			try
			{
				lReturn = AppResources.gDB_DataProvider.sql_Call_SP(fillDbCommandParams());
				// If the procedure leaves either output as DBNull, these casts throw
				// InvalidCastException, which is rethrown to the caller.
				m_OutData = (string)lCommand.Parameters["@p_OutDatas"].Value;
				m_ReturnCode = (int)lCommand.Parameters["@p_returnCode"].Value;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return lReturn;
		}
	}
}
