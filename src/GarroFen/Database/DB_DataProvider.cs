/*
 * Wraps one ADO.NET connection to MySQL, SQL Server, SQLite or PostgreSQL behind simple select,
 * insert, update, delete and stored-procedure calls. The constructor picks a provider factory from
 * the enum, builds the connection string for either the central database or a client database, and
 * creates a single connection that every later call on this instance reuses. Each public method
 * first opens that connection if it is not already open. It then runs either raw SQL text or a
 * DbCommand the caller built from the Connection property, and returns a DataTable, a
 * BindingSource or the affected-row count. Writes run inside a transaction that is committed on
 * success and rolled back when execution throws.
 */
using GarroFen.Resoucres;
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Westwind.Utilities;
using MySql.Data.MySqlClient;
using GarroFen.Resources.Classes;

namespace GarroFen.Database
{
	class DB_DataProvider
	{
		#region Fields
		/// <summary>
		/// Chosen once at construction; it drives both the factory lookup and the connection-string
		/// format.
		/// </summary>
		private DataAccessProviderTypes m_aDataAccessProviderTypes;

		/// <summary>
		/// Host part of the Central connection string; together with the three production fields
		/// below it is read only by GetConnectionString.
		/// </summary>
		private string m_Central_DB_IP = "127.0.0.1";

		private string m_Central_Prod_DB_Login = "<central-db-login>";
		private string m_Central_Prod_DB_Password = "<central-db-password>";
		private string m_Central_Prod_DB_Name = "Example_Central_Prod";

		private string m_Central_Dev_DB_Name = "Example_Central_Dev";

		/// <summary>
		/// The four client fields start empty and are filled by the licence-data constructor;
		/// GetConnectionString reads them for DbConnexion.Client.
		/// </summary>
		private string m_Client_DB_Login = "";
		private string m_Client_DB_Password = "";
		private string m_Client_DB_IP = "";
		private string m_Client_dbName = "";


		#endregion

		#region public Properties

		/// <summary>
		/// Kept so every call can create a fresh data adapter of the same provider as the
		/// connection.
		/// </summary>
		private DbProviderFactory factory;
		/// <summary>
		/// Single connection shared by all calls on this instance; commands built by other classes
		/// must come from it to run on the connection opened here.
		/// </summary>
		private DbConnection connection;
		public DbConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		/// <summary>
		/// Selects Central or Client; it is only used when the connection string is built in the
		/// constructor.
		/// </summary>
		private DbConnexion m_aDbConnexion;

		/// <summary>
		/// Setting these client properties after construction does not change
		/// Connection.ConnectionString, which the constructor has already built.
		/// </summary>
		public string Client_DB_Login
		{
			get { return m_Client_DB_Login; ; }
			set { m_Client_DB_Login = value; ; }
		}
		public string Client_DB_Password
		{
			get { return m_Client_DB_Password; ; }
			set { m_Client_DB_Password = value; ; }
		}
		public string Client_DB_IP
		{
			get { return m_Client_DB_IP; ; }
			set { m_Client_DB_IP = value; ; }
		}
		public string Client_dbName
		{
			get { return m_Client_dbName; ; }
			set { m_Client_dbName = value; ; }
		}

		#endregion


		/// <summary>
		/// With DbConnexion.Client this overload leaves the client fields empty, so the MySQL
		/// string carries an empty Data Source, Database and credentials.
		/// </summary>
		public DB_DataProvider(DataAccessProviderTypes aDataAccessProviderTypes, DbConnexion aDbConnexion)
		{
			m_aDataAccessProviderTypes = aDataAccessProviderTypes;
			m_aDbConnexion = aDbConnexion;
			factory = GetDbProviderFactory(m_aDataAccessProviderTypes);
			// The connection is created but not opened here; openConnexion opens it on the first
			// query.
			Connection = factory.CreateConnection();
			Connection.ConnectionString = GetConnectionString(m_aDataAccessProviderTypes, aDbConnexion);
		}

		/// <summary>
		/// The cloud fields must be copied before GetConnectionString runs, because its Client case
		/// reads them.
		/// </summary>
		public DB_DataProvider(DataAccessProviderTypes aDataAccessProviderTypes, DbConnexion aDbConnexion, LicenceDatas aLicenceDatas)
		{
			m_aDataAccessProviderTypes = aDataAccessProviderTypes;
			m_aDbConnexion = aDbConnexion;
			m_Client_DB_Login = aLicenceDatas.CloudInfo_DbLogin;
			m_Client_DB_Password = aLicenceDatas.CloudInfo_DbPassword;
			m_Client_DB_IP = aLicenceDatas.CloudInfo_DbIp;
			m_Client_dbName = aLicenceDatas.CloudInfo_DbName;
			factory = GetDbProviderFactory(m_aDataAccessProviderTypes);
			Connection = factory.CreateConnection();
			Connection.ConnectionString = GetConnectionString(m_aDataAccessProviderTypes, aDbConnexion);
		}

		/// <summary>
		/// Runs raw SQL text through CreateCommand and wraps the filled table in a new
		/// BindingSource; an empty result still yields a table with its columns and zero rows.
		/// </summary>
		public BindingSource sql_select_BS(string aSQL)
		{
			BindingSource lBindingSource = new BindingSource();
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				da.SelectCommand = CreateCommand(aSQL);
				DataTable dtRes = new DataTable();
				// Fill leaves the connection in the state it found it, so the connection opened
				// just above stays open afterwards.
				da.Fill(dtRes);
				lBindingSource.DataSource = dtRes;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return lBindingSource;
		}

		/// <summary>
		/// Same path as the BindingSource version, but it returns the DataTable itself.
		/// </summary>
		public DataTable sql_select_DT(string aSQL)
		{
			DataTable dtRes = new DataTable();
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();
				da.SelectCommand = CreateCommand(aSQL);
				da.Fill(dtRes); // fill empty table.
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return dtRes;
		}

		/// <summary>
		/// The caller's command is used as-is, so it must already be bound to this provider's
		/// Connection and carry its parameters.
		/// </summary>
		public BindingSource sql_select_BS(DbCommand aDbCommand)
		{
			BindingSource lBindingSource = new BindingSource();
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				da.SelectCommand = aDbCommand;
				DataTable dtRes = new DataTable();
				da.Fill(dtRes);
				lBindingSource.DataSource = dtRes;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return lBindingSource;
		}

		/// <summary>
		/// Executes a caller-built command, typically a stored procedure, with ExecuteNonQuery and
		/// no transaction. Output parameters can then be read from that command object, as
		/// DB_Login_Me does; the return value is the provider's affected-row count.
		/// </summary>
		public int sql_Call_SP(DbCommand aDbCommand)
		{
			int lReturn = -1;
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();
				da.SelectCommand = aDbCommand;
				lReturn = da.SelectCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return lReturn;
		}

		public DataTable sql_select_DT(DbCommand aDbCommand)
		{
			DataTable dtRes = new DataTable();
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();
				da.SelectCommand = aDbCommand;
				da.Fill(dtRes); // fill empty table.
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return dtRes;
		}

		/// <summary>
		/// Opens a transaction, runs the SQL text, and commits. On failure it rolls back and
		/// rethrows, so the caller sees the failure. It returns the affected-row count, for example
		/// 1 for a single-row insert.
		/// </summary>
		public int sql_insert(string aSQL)
		{
			int lReturn = -1;
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				// BeginTransaction requires an open connection, which is why openConnexion must
				// run first.
				DbTransaction lDbTransaction = Connection.BeginTransaction();
				try
				{
					da.InsertCommand = CreateCommand(aSQL);
					da.InsertCommand.Transaction = lDbTransaction;
					lReturn = da.InsertCommand.ExecuteNonQuery();
					lDbTransaction.Commit();
				}
				catch (Exception ex)
				{
					// Rolling back before rethrowing keeps a failed statement from leaving a
					// partial change behind.
					lDbTransaction.Rollback();
					throw ex;
				}


			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return lReturn;
		}

		/// <summary>
		/// Same transactional path as the text overload, for a parameterised command built on
		/// Connection.
		/// </summary>
		public int sql_insert(DbCommand aDbCommand)
		{
			int lReturn = -1;
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				DbTransaction lDbTransaction = Connection.BeginTransaction();
				try
				{
					da.InsertCommand = aDbCommand;
					da.InsertCommand.Transaction = lDbTransaction;
					lReturn = da.InsertCommand.ExecuteNonQuery();
					lDbTransaction.Commit();
				}
				catch (Exception ex)
				{
					lDbTransaction.Rollback();
					throw ex;
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return lReturn;
		}

		private string GetGeneratedQuery(DbCommand aDbCommand)
		{
			string SQlQuery = aDbCommand.CommandText;
			foreach (DbParameter aDbParameter in aDbCommand.Parameters)
			{
				SQlQuery = SQlQuery.Replace(aDbParameter.ParameterName, aDbParameter.Value.ToString());
			}
			return SQlQuery;
		}

		/// <summary>
		/// Same commit-or-rollback pattern with UpdateCommand; the count is 0 when the where clause
		/// matches no row.
		/// </summary>
		public int sql_updatet(string aSQL)
		{
			int lReturn = -1;
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				DbTransaction lDbTransaction = Connection.BeginTransaction();
				try
				{
					da.UpdateCommand = CreateCommand(aSQL);
					da.UpdateCommand.Transaction = lDbTransaction;
					lReturn = da.UpdateCommand.ExecuteNonQuery();
					lDbTransaction.Commit();
				}
				catch (Exception ex)
				{
					lDbTransaction.Rollback();
					throw ex;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}

			return lReturn;
		}

		/// <summary>
		/// Parameterised form of the update; DB_PersonContact and DB_Rank pass their filled
		/// commands here.
		/// </summary>
		public int sql_updatet(DbCommand aDbCommand)
		{
			int lReturn = -1;
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				DbTransaction lDbTransaction = Connection.BeginTransaction();
				try
				{
					da.UpdateCommand = aDbCommand;
					da.UpdateCommand.Transaction = lDbTransaction;
					lReturn = da.UpdateCommand.ExecuteNonQuery();
					lDbTransaction.Commit();
				}
				catch (Exception ex)
				{
					lDbTransaction.Rollback();
					throw ex;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}

			return lReturn;
		}

		/// <summary>
		/// Same commit-or-rollback pattern for deletes, returning how many rows were removed.
		/// </summary>
		public int sql_delete(string aSQL)
		{
			int lReturn = -1;
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				DbTransaction lDbTransaction = Connection.BeginTransaction();
				try
				{
					da.DeleteCommand = CreateCommand(aSQL);
					da.DeleteCommand.Transaction = lDbTransaction;
					lReturn = da.DeleteCommand.ExecuteNonQuery();
					lDbTransaction.Commit();
				}
				catch (Exception ex)
				{
					lDbTransaction.Rollback();
					throw ex;
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return lReturn;
		}

		public int sql_delete(DbCommand aDbCommand)
		{
			int lReturn = -1;
			try
			{
				DbDataAdapter da = factory.CreateDataAdapter();
				openConnexion();

				DbTransaction lDbTransaction = Connection.BeginTransaction();
				try
				{
					da.DeleteCommand = aDbCommand;
					da.DeleteCommand.Transaction = lDbTransaction;
					lReturn = da.DeleteCommand.ExecuteNonQuery();
					lDbTransaction.Commit();
				}
				catch (Exception ex)
				{
					lDbTransaction.Rollback();
					throw ex;
				}

			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				closeConnexion();
			}
			return lReturn;
		}

		/// <summary>
		/// Logs the state before and after, and calls Open only when the state is not Open, so
		/// repeated calls reuse an already open connection.
		/// </summary>
		private void openConnexion()
		{
			try
			{
				AppResources.DoLog(LogType.aInfo, "Open Connexion : Connexion Status [1] : " + connection.State.ToString());
				if (connection.State != ConnectionState.Open)
				{
					AppResources.DoLog(LogType.aInfo, "Open Connexion... ");
					connection.Open();
					AppResources.DoLog(LogType.aInfo, "Open Connexion : Connexion Status [2] : " + connection.State.ToString());
				}
			}
			catch (MySqlException ex)
			{
				AppResources.DoLog(LogType.aError, "Open Connexion : Message [1] : " + ex.Message);
				// MySQL error 0 means the server could not be reached and 1045 is the MySQL
				// access-denied code. Each is replaced by a French user message asking to check
				// the internet connection or to contact the administrator.
				switch (ex.Number)
				{
					case 0:
						AppResources.DoLog(LogType.aError, "Open Connexion : Error 0 - Cannot connect to server");
						throw new Exception("Connexion au serveur impossible, veuillez svp vérifier votre connexion internet.");
					case 1045:
						AppResources.DoLog(LogType.aError, "Open Connexion : Error 1045 ");
						throw new Exception("Connexion au serveur impossible, veuillez svp contacter l'administrateur.");
					default:
						throw;
				}
			}
			catch (Exception ex)
			{
				// Any non-MySQL exception is logged with its message and then rethrown.
				AppResources.DoLog(LogType.aError, "Open Connexion : Message [2] : " + ex.Message);
				throw ex;
			}
		}

		private void closeConnexion()
		{
		}


		#region private Methods


		/// <summary>
		/// For MySQL the Central case combines the central host, production database name and
		/// central login, and the Client case combines the four client fields. SqlServer and
		/// SqliteWindows get an empty string.
		/// </summary>
		private string GetConnectionString(DataAccessProviderTypes aDataAccessProviderTypes, DbConnexion aDbConnexion)
		{
			string lConnectionString = "";
			switch (aDataAccessProviderTypes)
			{
				case DataAccessProviderTypes.SqlServer:
					lConnectionString = "";
					break;
				case DataAccessProviderTypes.SqliteWindows:
					lConnectionString = "";
					break;
				case DataAccessProviderTypes.MySql:
					switch (aDbConnexion)
					{
						case DbConnexion.Central:
							// convert zero datetime=True makes MySQL zero dates read back as
							// DateTime.MinValue instead of raising a conversion error.
							lConnectionString = "Data Source=" + m_Central_DB_IP + ";Database=" + m_Central_Prod_DB_Name + "; User ID=" + m_Central_Prod_DB_Login + "; Password=" + m_Central_Prod_DB_Password + "; convert zero datetime=True";

							break;
						case DbConnexion.Client:
							lConnectionString = "Data Source=" + m_Client_DB_IP + ";Database=" + m_Client_dbName + "; User ID=" + m_Client_DB_Login + "; Password=" + m_Client_DB_Password + "; convert zero datetime=True";
							break;
						default:
							lConnectionString = "";
							break;
					}

					break;
				case DataAccessProviderTypes.Npgsql:
					// The Npgsql string is fixed and ignores aDbConnexion.
					lConnectionString = "Host=192.168.1.105;Username=root_i;Password=<db-password>;Database=i;ApplicationName=iCsApp";
					break;
				default:
					// Unreachable from the constructors, because GetDbProviderFactory runs first
					// and throws NotSupportedException for unknown types.
					Console.WriteLine("");
					break;
			}
			return lConnectionString;
		}

		/// <summary>
		/// The command is bound to the shared Connection and keeps the default Text command type.
		/// </summary>
		private DbCommand CreateCommand(String ccommandText)
		{
			DbCommand dbcmd = Connection.CreateCommand();
			dbcmd.CommandText = ccommandText;
			return dbcmd;
		}


		/// <summary>
		/// SQL Server uses the referenced SqlClientFactory directly. The other providers are
		/// resolved by type name at run time, so their assemblies only need to be present when that
		/// type is chosen. Any other enum value throws NotSupportedException.
		/// </summary>
		private DbProviderFactory GetDbProviderFactory(DataAccessProviderTypes aType)
		{
			if (aType == DataAccessProviderTypes.SqlServer)
				return SqlClientFactory.Instance;

			if (aType == DataAccessProviderTypes.SqliteWindows)
			{
				DbProviderFactory lDbProviderFactory = GetDbProviderFactory("Microsoft.Data.Sqlite.SqliteFactory", "Microsoft.Data.Sqlite");


				return (DbProviderFactory)lDbProviderFactory;
			}

			if (aType == DataAccessProviderTypes.MySql)
				return GetDbProviderFactory("MySql.Data.MySqlClient.MySqlClientFactory", "MySql.Data");

			if (aType == DataAccessProviderTypes.Npgsql)
				return GetDbProviderFactory("Npgsql.NpgsqlFactory", "Npgsql");

			throw new NotSupportedException(string.Format(Westwind.Utilities.Properties.Resources.UnsupportedProviderFactory, aType.ToString()));
		}


		/// <summary>
		/// Reads the static Instance property by type name. If it is null, the assembly is loaded
		/// by name and the read is retried. If it is still null, InvalidOperationException is
		/// thrown. The final as-cast yields null when the object is not a DbProviderFactory.
		/// </summary>
		private DbProviderFactory GetDbProviderFactory(string aDbProviderFactoryTypename, string aAssemblyName)
		{
			object Factory = ReflectionUtils.GetStaticProperty(aDbProviderFactoryTypename, "Instance");
			if (Factory == null)
			{
				// *** Try to explicitly load the assembly
				System.Reflection.Assembly lLoadedAssembly = ReflectionUtils.LoadAssembly(aAssemblyName);
				if (lLoadedAssembly != null)
					Factory = ReflectionUtils.GetStaticProperty(aDbProviderFactoryTypename, "Instance");
			}

			if (Factory == null)
				throw new InvalidOperationException(string.Format(Westwind.Utilities.Properties.Resources.UnableToRetrieveDbProviderFactoryForm, aDbProviderFactoryTypename)); 

			return Factory as DbProviderFactory;
		}
		#endregion

	}
}
