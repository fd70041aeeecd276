/*
 * Provides one data accessor that turns a provider type and a Local or Cloud mode into a
 * connection, plus table repositories that run their SQL through the shared session in
 * CommonHelpers.ActiveSession. Every call takes the same path: create an adapter from the factory,
 * open the connection if needed through DataAccessTools, then fill a DataTable or run
 * ExecuteNonQuery. Inserts, updates and deletes do this inside a transaction that is committed or
 * rolled back. Repositories build their commands on ActiveSession.Connection, which binds each
 * command to the same connection that later runs it. StoredProcedureCall builds a procedure
 * command with decrypted inputs and two outputs, runs it through ExecuteCommand, and then reads
 * the outputs back from that same command object.
 */
namespace App.Database.Commands
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;
    using Westwind.Utilities;
    using System.Reflection;
    using App.Text;
    using App.Sales;
    using Dialogs;

    /// <summary>
    /// Wraps one DbConnection and its DbProviderFactory, both fixed at construction, and gives
    /// fill, execute and transactional write helpers that all open the connection through
    /// DataAccessTools before any work.
    /// </summary>
    internal class DatabaseAccessor
    {
        /// <summary>
        /// Both constructors overwrite this default, so the SqlServer value only holds while field
        /// initializers run.
        /// </summary>
        private DataAccessProviderTypes _type = DataAccessProviderTypes.SqlServer;

        /// <summary>
        /// Chosen once from the provider type in the constructor and then used on every call to
        /// create a new data adapter.
        /// </summary>
        private DbProviderFactory _factory;
        /// <summary>
        /// The single connection shared by every method here. DataAccessTools opens it only when
        /// its state is not Open, so once it is opened it is reused across calls.
        /// </summary>
        private DbConnection _cn;
        private ToggleState _dbMode;
        /// <summary>
        /// Repositories call CreateCommand on this connection, so commands they pass back in
        /// already belong to the connection that will run them.
        /// </summary>
        public DbConnection Connection
        {
            get { return _cn; }
            set { _cn = value; }
        }
       
        /// <summary>
        /// The cloud settings start from a string table entry and are read only when a Cloud-mode
        /// MySQL connection string is built. Because that happens in the constructor, setting these
        /// properties afterwards leaves the existing ConnectionString unchanged.
        /// </summary>
        private string _cloudInfo_DbLogin = StringTable.GetString1();
        public string CloudLogin
        {
            get { return _cloudInfo_DbLogin; }
            set { _cloudInfo_DbLogin = value; }
        }
        private string _cloudInfo_DbPassword = StringTable.GetString1();
        public string CloudPassword
        {
            get { return _cloudInfo_DbPassword; }
            set { _cloudInfo_DbPassword = value; }
        }
        private string _cloudInfo_DbIp = StringTable.GetString1();
        public string CloudIp
        {
            get { return _cloudInfo_DbIp; }
            set { _cloudInfo_DbIp = value; }
        }
        private string _cloudInfo_DbName = StringTable.GetString1();
        public string CloudDbName
        {
            get { return _cloudInfo_DbName; }
            set { _cloudInfo_DbName = value; }
        }

        /// <summary>
        /// Local-mode settings come only from the string table and are read only by the Local
        /// branch of GetDbConnectionString.
        /// </summary>
        private string _local_DbLogin = StringTable.GetString1635();
        private string _local_DbPassword = StringTable.GetString1636();
        private string _local_DbIp = StringTable.GetString1634();
        private string _local_DbName = StringTable.GetString1637();
        private string _local_DbOptions = StringTable.GetString1638();

        /// <summary>
        /// Constructor standard
        /// </summary>
        /// <param name="type"></param>
        /// <param name="Mode"></param>
        public DatabaseAccessor(DataAccessProviderTypes type, ToggleState Mode)
        {
            // Type and mode must be stored before the factory lookup and the connection string
            // build that follow. The connection string is built from the local or cloud fields as
            // they stand at this point.
            _type = type;
            _dbMode = Mode;


            // Throws NotSupportedException or InvalidOperationException for a provider that cannot
            // be resolved, so construction fails before any connection exists.
            _factory = GetDbProviderFactory(_type);

            // CreateConnection returns a closed connection, and it stays closed until the first
            // data call reaches DataAccessTools.
            _cn = _factory.CreateConnection();
            _cn.ConnectionString = GetDbConnectionString(_type, Mode);
        }

        /// <summary>
        /// Constructeur pour DB auxiliaire
        /// </summary>
        /// <param name="type"></param>
        /// <param name="conn"></param>
        /// <param name="info"></param>
        public DatabaseAccessor(DataAccessProviderTypes type, ToggleState conn, LicenseInfo info)
        {
            // The four cloud fields are copied from the license info before the connection string
            // is built on the last line. If that order were reversed, Cloud mode would use the
            // initial string-table values instead.
            _type = type;
            _dbMode = conn;
            _cloudInfo_DbLogin = info.CloudInfo_DbLogin;
            _cloudInfo_DbPassword = info.CloudInfo_DbPassword;
            _cloudInfo_DbIp = info.CloudInfo_DbIp;
            _cloudInfo_DbName = info.CloudInfo_DbName;


            _factory = GetDbProviderFactory(_type);

            _cn = _factory.CreateConnection();
            _cn.ConnectionString = GetDbConnectionString(_type, conn);

        }


        /// <summary>
        /// Runs raw SQL text as a SELECT and wraps the resulting DataTable in a new BindingSource.
        /// A query with no rows still yields a table with its columns, so the binding source always
        /// has a data source when no exception is thrown.
        /// </summary>
        public BindingSource FillBindingSource(string sql)
        {
            BindingSource bindingSource = new BindingSource();

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                // Opening the connection first means Fill finds it already open and leaves it
                // open, instead of opening and closing it by itself.
                DataAccessTools();
                // CreateCommand binds the text to _cn, the connection that DataAccessTools just
                // opened.
                adapter.SelectCommand = CreateCommand(sql);
                DataTable table = new DataTable();
                adapter.Fill(table);

                bindingSource.DataSource = table;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }

            return bindingSource;
        }

        /// <summary>
        /// Same path as the string overload of FillBindingSource, but it returns the filled
        /// DataTable directly. An empty result gives a table with zero rows, not null.
        /// </summary>
        public DataTable FillDataTable(string sql)
        {
            DataTable table = new DataTable();
            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();
                adapter.SelectCommand = CreateCommand(sql);

                adapter.Fill(table);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }

            return table;
        }



        /// <summary>
        /// Uses a command built by the caller. That command must have been created on Connection,
        /// because the adapter runs it on the command's own connection, which is the one
        /// DataAccessTools opens.
        /// </summary>
        public BindingSource FillBindingSource(DbCommand command)
        {
            BindingSource bindingSource = new BindingSource();

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();
                adapter.SelectCommand = command;

                DataTable table = new DataTable();
                adapter.Fill(table);

                bindingSource.DataSource = table;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }

            return bindingSource;
        }

        /// <summary>
        /// Runs a non-query command and returns what ExecuteNonQuery reports. The adapter only
        /// holds the command here. Output parameters on the command are filled once it returns,
        /// which StoredProcedureCall relies on.
        /// </summary>
        public int ExecuteCommand(DbCommand command)
        {
            // On failure the exception propagates, so -1 reaches the caller only if
            // ExecuteNonQuery itself returns it.
            int result = -1;

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();
                adapter.SelectCommand = command;

                result = adapter.SelectCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }

            return result;
        }

        /// <summary>
        /// Fills and returns a DataTable from a caller-built command. SubscriptionTable and
        /// PersonContactTable use this overload to run their parameterized queries.
        /// </summary>
        public DataTable FillDataTable(DbCommand command)
        {
            DataTable result = new DataTable();

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();
                adapter.SelectCommand = command;

                adapter.Fill(result);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }

            return result;
        }

        /// <summary>
        /// Runs raw SQL inside a transaction on _cn and returns the affected row count. It commits
        /// on success; on failure it rolls back and rethrows, so nothing is committed when the
        /// statement throws.
        /// </summary>
        public int InsertRecord(string sql)
        {
            int result = -1;

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();

                // BeginTransaction needs an open connection, which is why DataAccessTools must run
                // before this line.
                DbTransaction transaction = _cn.BeginTransaction();

                try
                {
                    adapter.InsertCommand = CreateCommand(sql);
                    result = adapter.InsertCommand.ExecuteNonQuery();
                    transaction.Commit();

                }
                catch (Exception ex)
                {
                    // The rollback happens before the rethrow. The outer catch then rethrows the
                    // same exception and the finally block still runs.
                    transaction.Rollback();
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }

            return result;
        }

        /// <summary>
        /// Same transactional path as the string overload, using a parameterized command from a
        /// repository's CreateInsertCommand.
        /// </summary>
        public int InsertRecord(DbCommand command)
        {
            int result = -1;

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();

                DbTransaction transaction = _cn.BeginTransaction();

                try
                {
                    adapter.InsertCommand = command;

                    result = adapter.InsertCommand.ExecuteNonQuery();
                    transaction.Commit();

                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }

            return result;
        }

        private string DbCmdToString(DbCommand cmd)
        {
            string sqlCmd = cmd.CommandText;
            foreach (DbParameter p in cmd.Parameters)
                sqlCmd = sqlCmd.Replace(p.ParameterName, p.Value.ToString());

            return sqlCmd;
        }

        /// <summary>
        /// Transactional update from raw SQL text. It returns the affected row count, which is 0
        /// when no row matches.
        /// </summary>
        public int UpdateRecord(string sql)
        {
            int result = -1;

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();

                DbTransaction transaction = _cn.BeginTransaction();

                try
                {
                    adapter.UpdateCommand = CreateCommand(sql);
                    result = adapter.UpdateCommand.ExecuteNonQuery();
                    transaction.Commit();

                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }
            return result;
        }

        /// <summary>
        /// Transactional update from a prepared command. Repositories pass the same parameter set
        /// they use for inserts, built against their update SQL.
        /// </summary>
        public int UpdateRecord(DbCommand command)
        {
            int result = -1;

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();

                DbTransaction transaction = _cn.BeginTransaction();

                try
                {
                    adapter.UpdateCommand = command;
                    result = adapter.UpdateCommand.ExecuteNonQuery();
                    transaction.Commit();

                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }
            return result;
        }

        /// <summary>
        /// Transactional delete from raw SQL text, with the same commit, rollback and rethrow order
        /// as the insert and update helpers.
        /// </summary>
        public int DeleteRecord(string sql)
        {
            int result = -1;

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();

                DbTransaction transaction = _cn.BeginTransaction();

                try
                {
                    adapter.DeleteCommand = CreateCommand(sql);
                    result = adapter.DeleteCommand.ExecuteNonQuery();
                    transaction.Commit();

                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }
            return result;
        }

        /// <summary>
        /// Transactional delete from a caller-built command. It returns the affected row count.
        /// </summary>
        public int DeleteRecord(DbCommand command)
        {
            int result = -1;

            try
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                DataAccessTools();

                DbTransaction transaction = _cn.BeginTransaction();

                try
                {
                    adapter.DeleteCommand = command;
                    result = adapter.DeleteCommand.ExecuteNonQuery();
                    transaction.Commit();

                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataAccessTearDown();
            }
            return result;
        }


        /// <summary>
        /// Opens _cn when its state is anything other than Open and logs the state before and
        /// after. MySQL failures with error numbers 0 and 1045 are logged and replaced by new
        /// exceptions carrying string-table messages. For other MySQL error numbers the handler
        /// only logs.
        /// </summary>
        private void DataAccessTools()
        {
            try
            {
                CommonHelpers.LogMessage(ViewKind.Trace, StringTable.GetString1639() + _cn.State);
                // A Closed or Broken state both pass this test, so Open is attempted whenever the
                // connection is not already usable.
                if (_cn.State != System.Data.ConnectionState.Open)
                {
                    CommonHelpers.LogMessage(ViewKind.Trace, StringTable.GetString1640());
                    _cn.Open();
                    CommonHelpers.LogMessage(ViewKind.Trace, StringTable.GetString1641() + _cn.State);
                }
            }
            catch (MySqlException mySqlEx)
            {
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1642() + mySqlEx.Message);

                // The exceptions thrown in these cases come from inside a catch block, so the
                // sibling catch for Exception below does not catch them again.
                switch (mySqlEx.Number)
                {
                    case 0:

                        CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1643());
                        throw new Exception(StringTable.GetString1644());

                    case 1045:

                        CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1645());
                        throw new Exception(StringTable.GetString1646());
                }
            }
            catch (Exception ex)
            {
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1647() + ex.Message);
                throw ex;
            }
        }

        private void DataAccessTearDown()
        {
        }

        /// <summary>
        /// Creates a text command bound to _cn with no parameters and the default CommandType.
        /// </summary>
        private DbCommand CreateCommand(string sqlText)
        {
            DbCommand command = _cn.CreateCommand();
            command.CommandText = sqlText;

            return command;
        }



        /// <summary>
        /// Only the MySql branch builds a real connection string. It joins five string-table
        /// fragments with the host, database name, login and password, in that order. In Cloud mode
        /// these are the four cloud fields; in Local mode they are the four local fields. Any other
        /// mode, SqlServer, SqLite, and unknown providers get the initial string-table value.
        /// PostgreSql gets one fixed table entry.
        /// </summary>
        private string GetDbConnectionString(DataAccessProviderTypes providerType, ToggleState infoMode)
        {
            string connectionString = StringTable.GetString1();

            switch (providerType)
            {
                case DataAccessProviderTypes.SqlServer:
                    connectionString = StringTable.GetString1();
                    break;

                case DataAccessProviderTypes.SqLite:
                    connectionString = StringTable.GetString1();
                    break;

                case DataAccessProviderTypes.MySql:

                    switch (infoMode)
                    {
                        case ToggleState.Local:
                            connectionString = StringTable.GetString1648() + _local_DbIp +
                                                StringTable.GetString1649() + _local_DbName +
                                                StringTable.GetString1650() + _local_DbLogin +
                                                StringTable.GetString1651() + _local_DbPassword +
                                                StringTable.GetString1652();

                            break;

                        case ToggleState.Cloud:
                            connectionString = StringTable.GetString1648() + _cloudInfo_DbIp +
                                                StringTable.GetString1649() + _cloudInfo_DbName +
                                                StringTable.GetString1650() + _cloudInfo_DbLogin +
                                                StringTable.GetString1651() + _cloudInfo_DbPassword +
                                                StringTable.GetString1652();

                            break;

                        default:
                            connectionString = StringTable.GetString1();
                            break;
                    }

                    break;

                case DataAccessProviderTypes.PostgreSql:
                    connectionString = StringTable.GetString1653();
                    break;

                default:
                    // An unknown provider only writes to the console here. GetDbProviderFactory
                    // would already have thrown for it in the constructor.
                    Console.WriteLine(StringTable.GetString1());
                    break;
            }

            return connectionString;
        }

        /// <summary>
        /// SqlServer uses the built-in SqlClientFactory directly. SqLite, MySql and PostgreSql are
        /// resolved by reflection from a class name and an assembly name taken from the string
        /// table. Any other type throws NotSupportedException.
        /// </summary>
        private DbProviderFactory GetDbProviderFactory(DataAccessProviderTypes providerType)
        {
            if (providerType == DataAccessProviderTypes.SqlServer)
                return System.Data.SqlClient.SqlClientFactory.Instance;
            else if (providerType == DataAccessProviderTypes.SqLite)
            {
                return GetProvider(StringTable.GetString1654(), StringTable.GetString1655());
            }
            else if (providerType == DataAccessProviderTypes.MySql)
                return GetProvider(StringTable.GetString1656(), StringTable.GetString1657());
            else if (providerType == DataAccessProviderTypes.PostgreSql)
                return GetProvider(StringTable.GetString1658(), StringTable.GetString1659());
            else
                throw new NotSupportedException(string.Format(Westwind.Utilities.Properties.Resources.UnsupportedProviderFactory, providerType.ToString()));
        }

        /// <summary>
        /// Reads a static property, named by a string-table entry, from the named factory class. If
        /// that returns null, it loads the assembly and tries once more. If the property is still
        /// null it throws InvalidOperationException; otherwise the object is cast to
        /// DbProviderFactory.
        /// </summary>
        private DbProviderFactory GetProvider(string ClassName, string lib)
        {
            object objFactory = ReflectionUtils.GetStaticProperty(ClassName, StringTable.GetString1660());
            if (objFactory == null)
            {
                Assembly asmMySql = ReflectionUtils.LoadAssembly(lib);
                if (asmMySql != null)
                    objFactory = ReflectionUtils.GetStaticProperty(ClassName, StringTable.GetString1660());
            }

            if (objFactory == null)
                throw new InvalidOperationException(string.Format(Westwind.Utilities.Properties.Resources.UnableToRetrieveDbProviderFactoryForm, ClassName));

            // The as cast returns null when the property holds something other than a
            // DbProviderFactory. The constructor's CreateConnection call would then throw a
            // NullReferenceException.
            return objFactory as DbProviderFactory;
        }
    }

    /// <summary>
    /// Lookup-list repository that only passes its configuration to the base repository: table
    /// name, field enum, ordering column, name column and a fixed filter.
    /// </summary>
    internal class SexTable : EntityRepository
    {
        public SexTable()
        {
            TableName(StringTable.GetString2017());

            FieldsType(typeof(DatabaseSchema.TableFields_Sex));
            OrderColumn(DatabaseSchema.TableFields_Sex.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_Sex.Id.ToString());

            FilterColumn(DatabaseSchema.TableFields_Sex.Order.ToString());
            FilterValue(StringTable.GetString1806());
        }
    }

    /// <summary>
    /// Wraps one stored procedure call. It stores three input strings as given, decrypts them when
    /// the command is built, and copies the two output parameters back into fields after
    /// ExecuteProcedure runs.
    /// </summary>
    internal class StoredProcedureCall
    {
        /// <summary>
        /// KeyValue, StartValue and EndValue return the first, second and third constructor
        /// arguments exactly as passed. Decryption happens only in CreateProcedureCommand.
        /// </summary>
        private string _paramUserName;
        public string KeyValue
        {
            get { return _paramUserName; }
            set { _paramUserName = value; }
        }
        private string _paramUserPassword;
        public string StartValue
        {
            get { return _paramUserPassword; }
            set { _paramUserPassword = value; }
        }
        private string _paramEnterpriseGuid;
        public string EndValue
        {
            get { return _paramEnterpriseGuid; }
            set { _paramEnterpriseGuid = value; }
        }
        /// <summary>
        /// Receives the first output parameter after ExecuteProcedure. Before that it is null
        /// unless it has been set.
        /// </summary>
        private string _paramApplicationType;
        public string OutputMessage
        {
            get { return _paramApplicationType; }
            set { _paramApplicationType = value; }
        }
        /// <summary>
        /// Receives the Int32 output parameter after ExecuteProcedure, and stays 0 until then.
        /// </summary>
        private int _outCode;
        public int ResultCode
        {
            get { return _outCode; }
            set { _outCode = value; }
        }

        /// <summary>
        /// Kept as a field so ExecuteProcedure can read the output parameters from the same command
        /// instance that ran. Each call to CreateProcedureCommand replaces it.
        /// </summary>
        private DbCommand _cmd;

        public StoredProcedureCall(string user, string password, string guid)
        {
            _paramUserName = user;
            _paramUserPassword = password;
            _paramEnterpriseGuid = guid;
        }

        /// <summary>
        /// Builds the command on the active session's connection. With CommandType StoredProcedure,
        /// the CommandText is taken as a procedure name. It adds three string inputs and then two
        /// outputs, one string and one Int32.
        /// </summary>
        public DbCommand CreateProcedureCommand()
        {
            try
            {
                _cmd = CommonHelpers.ActiveSession.Connection.CreateCommand();
                _cmd.CommandText = StringTable.GetString1661();
                _cmd.CommandType = System.Data.CommandType.StoredProcedure;

                DbParameter param = _cmd.CreateParameter();
                param.ParameterName = StringTable.GetString1662();
                param.DbType = System.Data.DbType.String;
                param.Direction = System.Data.ParameterDirection.Input;
                // Runs AES decryption first and TripleDES second, so each stored input must hold a
                // TripleDES result that was then AES-encrypted.
                param.Value = CommonHelpers.DecryptTripleDes(CommonHelpers.DecryptAes(_paramUserName));
                _cmd.Parameters.Add(param);

                param = _cmd.CreateParameter();
                param.ParameterName = StringTable.GetString1663();
                param.DbType = System.Data.DbType.String;
                param.Direction = System.Data.ParameterDirection.Input;
                param.Value = CommonHelpers.DecryptTripleDes(CommonHelpers.DecryptAes(_paramUserPassword));
                _cmd.Parameters.Add(param);

                param = _cmd.CreateParameter();
                param.ParameterName = StringTable.GetString1664();
                param.DbType = System.Data.DbType.String;
                param.Direction = System.Data.ParameterDirection.Input;
                param.Value = CommonHelpers.DecryptTripleDes(CommonHelpers.DecryptAes(_paramEnterpriseGuid));
                _cmd.Parameters.Add(param);

                param = _cmd.CreateParameter();
                param.ParameterName = StringTable.GetString1665();
                param.DbType = System.Data.DbType.String;
                param.Direction = System.Data.ParameterDirection.Output;
                // With Output direction, the provider sets the value after execution, so the
                // current field only seeds the parameter.
                param.Value = _paramApplicationType;
                _cmd.Parameters.Add(param);

                param = _cmd.CreateParameter();
                param.ParameterName = StringTable.GetString1666();
                param.DbType = System.Data.DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Output;
                param.Value = _outCode;
                _cmd.Parameters.Add(param);

                return _cmd;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the procedure through ActiveSession.ExecuteCommand, which opens the connection if
        /// needed. It then reads both outputs back by the same string-table names used when they
        /// were added, and returns the ExecuteNonQuery count.
        /// </summary>
        public int ExecuteProcedure()
        {
            int result = -1;

            try
            {
                result = CommonHelpers.ActiveSession.ExecuteCommand(CreateProcedureCommand());
                // The direct casts throw InvalidCastException if the procedure leaves an output as
                // DBNull, or returns the code as a type other than Int32.
                _paramApplicationType = (string)_cmd.Parameters[StringTable.GetString1665()].Value;
                _outCode = (int)_cmd.Parameters[StringTable.GetString1666()].Value;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

    }

    /// <summary>
    /// Subscription repository filtered on its StartDate column. Inserts and updates share one
    /// parameter builder.
    /// </summary>
    internal class SubscriptionTable : EntityRepository
    {
        public SubscriptionTable()
        {
            TableName(StringTable.GetString2018());

            FieldsType(typeof(DatabaseSchema.TableFields_Subscription));

            FilterColumn(DatabaseSchema.TableFields_Subscription.StartDate.ToString());
            FilterValue(StringTable.GetString1797());
        }

        /// <summary>
        /// Casts the entity to Subscription. Any other entity type becomes null, and
        /// CreateInsertCommand then throws a NullReferenceException on its first member call.
        /// </summary>
        public override int InsertSubscription(EntityBase2 member)
        {
            int result = -1;

            string sqlCmd = BuildInsertSql();

            try
            {
                result = CommonHelpers.ActiveSession.InsertRecord(CreateInsertCommand(sqlCmd, member as Subscription));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Binds the same six parameters as the insert, so the SQL from BuildUpdateSql must use the
        /// same parameter names.
        /// </summary>
        public override int UpdateSubscription(EntityBase2 member)
        {
            int result = -1;

            string sqlCmd = BuildUpdateSql();

            try
            {
                result = CommonHelpers.ActiveSession.UpdateRecord(CreateInsertCommand(sqlCmd, member as Subscription));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Binds Id, start date, end date, subscription id, renewal date and period count. Missing
        /// dates and an empty subscription Guid become DBNull. For example, a subscription with no
        /// EndDate and SubscriptionId equal to Guid.Empty sends NULL for both of those columns,
        /// while every other parameter keeps its value.
        /// </summary>
        private DbCommand CreateInsertCommand(string SqlCmd, Subscription info)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.Connection.CreateCommand();
            cmd.CommandText = SqlCmd;

            DbParameter param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1789();
            param.DbType = System.Data.DbType.Guid;
            param.Direction = ParameterDirection.Input;
            info.Id();
            param.Value = info.Id();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1883();
            param.DbType = System.Data.DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            // The cast to object gives both branches of the conditional one type, so DBNull and a
            // DateTime can be assigned to the same Value.
            param.Value = !info.StartDate().HasValue ? (object)DBNull.Value : info.StartDate().Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1884();
            param.DbType = System.Data.DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = !info.EndDate().HasValue ? (object)DBNull.Value : info.EndDate().Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1800();
            param.DbType = System.Data.DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = (info.SubscriptionId() == Guid.Empty) ? (object)DBNull.Value : info.SubscriptionId();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1801();
            param.DbType = System.Data.DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = !info.RenewalDate().HasValue ? (object)DBNull.Value : info.RenewalDate().Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString2019();
            param.DbType = System.Data.DbType.Int32;
            param.Direction = ParameterDirection.Input;
            // PeriodCount is passed as is, with no null or range mapping.
            param.Value = info.PeriodCount();
            cmd.Parameters.Add(param);


            return cmd;
        }

        /// <summary>
        /// Builds a count query from string-table fragments, adds one condition chosen by the
        /// report column, and returns the count as a string. When excludeNoFees is true, one
        /// fragment is added before the condition and one of two others after it. If the query
        /// returns anything but exactly one row, the initial string-table value is returned.
        /// </summary>
        public string QuerySubscriptionValue(ReportColumn search, bool excludeNoFees)
        {
            string countTotalPersons = StringTable.GetString1();
            // This alias is written into the SELECT and also used to read the result column, so
            // both uses must stay the same string.
            string sqlCountId = StringTable.GetString2020();

            string cmd = StringTable.GetString2021() + sqlCountId;
            cmd += StringTable.GetString2022();
            cmd += StringTable.GetString1888();
            cmd += StringTable.GetString1889();
            cmd += StringTable.GetString1952();
            cmd += StringTable.GetString1891();
            cmd += StringTable.GetString1953();

            if (excludeNoFees)            
                cmd += StringTable.GetString2023();
            

            switch (search)
            {
                case ReportColumn.ExpiredAfterFiveYears: // ExpiredAfterFiveYears
                    // Only this case inserts a runtime value into the SQL text: the AES-encrypted
                    // result of LogSettings.GetText, placed between two fragments.
                    cmd = cmd + StringTable.GetString1954() + CommonHelpers.EncryptAes(CommonHelpers.LogSettings.GetText()) + StringTable.GetString1896();
                    break;

                case ReportColumn.ExpiredAfterOneYear: // ExpiredAfterOneYear
                    cmd += StringTable.GetString1955();
                    break;

                case ReportColumn.NotExpired: // NotExpired
                    cmd += StringTable.GetString1956();
                    break;

                case ReportColumn.ActivesAndNotExpired: // ActivesAndNotExpired
                    cmd += StringTable.GetString1957();
                    break;

                case ReportColumn.ActivesAndExpired: // ActivesAndExpired
                    cmd += StringTable.GetString1958();
                    break;

                case ReportColumn.InactivesAndNotExpired: // InactivesAndNotExpired
                    cmd += StringTable.GetString1959();
                    break;

                case ReportColumn.InactivesAndExpired: // InactivesAndExpired
                    cmd += StringTable.GetString1960();
                    break;

                case ReportColumn.Actives:
                    cmd += StringTable.GetString1961();
                    break;

                // An unlisted report column only writes to the console, and the query runs without
                // any case-specific condition.
                default:
                    Console.WriteLine(StringTable.GetString1903());
                    break;
            }

            if (excludeNoFees)
            {
                // Which suffix is added depends on whether the text built so far already contains
                // a marker fragment, so the result depends on the condition appended above.
                if (cmd.Contains(StringTable.GetString1904()))
                    cmd += StringTable.GetString1905();
                else
                    cmd += StringTable.GetString1906();
            }

            try
            {
                DbCommand command = CommonHelpers.ActiveSession.Connection.CreateCommand();
                command.CommandText = cmd;
                DataTable table = CommonHelpers.ActiveSession.FillDataTable(command);

                if (table.Rows.Count == 1)
                {
                    // Field<long> requires the count column to be Int64, which a MySQL COUNT
                    // returns. A DBNull or any other type throws here.
                    countTotalPersons = Convert.ToString(table.Rows[0].Field<long>(sqlCountId));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return countTotalPersons;
        }
    }

    /// <summary>
    /// Weekday lookup repository configured only through the base-class setters, with its ordering,
    /// name column and fixed filter.
    /// </summary>
    internal class WeekdaysTable : EntityRepository
    {
        public WeekdaysTable()
        {
            TableName(StringTable.GetString2024());

            FieldsType(typeof(DatabaseSchema.TableFields_Weekdays));
            OrderColumn(DatabaseSchema.TableFields_Weekdays.DayName.ToString());
            NameColumn(DatabaseSchema.TableFields_Weekdays.Id.ToString());

            FilterColumn(DatabaseSchema.TableFields_Weekdays.Order.ToString());
            FilterValue(StringTable.GetString1806());
        }
    }

    /// <summary>
    /// Contact repository that builds parameterized insert and update commands from a ContactRecord
    /// and loads contacts by one Guid-typed parameter.
    /// </summary>
    internal class PersonContactTable : EntityRepository
    {
        public PersonContactTable()
        {
            TableName(StringTable.GetString2010());

            FieldsType(typeof(DatabaseSchema.TableFields_PersonContact));
        }

        /// <summary>
        /// A member that is not a ContactRecord becomes null through the as cast, and the parameter
        /// builder then throws.
        /// </summary>
        public override int InsertContact(EntityBase2 member)
        {
            int result = -1;

            string sqlCmd = BuildInsertSql();

            try
            {
                result = CommonHelpers.ActiveSession.InsertRecord(CreateInsertCommand(sqlCmd, member as ContactRecord));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Reuses the insert parameter builder against the update SQL, so both statements must name
        /// the same seven parameters.
        /// </summary>
        public override int UpdateContact(EntityBase2 member)
        {
            int result = -1;

            string sqlCmd = BuildUpdateSql();

            try
            {
                result = CommonHelpers.ActiveSession.UpdateRecord(CreateInsertCommand(sqlCmd, member as ContactRecord));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Binds Id, name, phone, email, address and notes as given, plus the contact id. Only the
        /// contact id is mapped: Guid.Empty becomes DBNull, and every other value keeps its own.
        /// </summary>
        private DbCommand CreateInsertCommand(string SqlCmd, ContactRecord info)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.Connection.CreateCommand();
            cmd.CommandText = SqlCmd;

            DbParameter param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1789();
            param.DbType = System.Data.DbType.Guid;
            param.Direction = ParameterDirection.Input;
            info.Id();
            param.Value = info.Id();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1842();
            param.DbType = System.Data.DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = info.ContactName();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1935();
            param.DbType = System.Data.DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = info.Phone();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1939();
            param.DbType = System.Data.DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = info.Email();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1943();
            param.DbType = System.Data.DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = info.Address();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString2011();
            param.DbType = System.Data.DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = info.Notes();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1800();
            param.DbType = System.Data.DbType.Guid;
            param.Direction = ParameterDirection.Input;
            param.Value = (info.ContactId() == Guid.Empty) ? (object)DBNull.Value : info.ContactId();
            cmd.Parameters.Add(param);

            return cmd;
        }


        /// <summary>
        /// Appends a fixed fragment to the base select prefix and binds the search argument as one
        /// parameter typed Guid. When no row matches, the BindingSource is returned with no
        /// DataSource set instead of an empty table.
        /// </summary>
        public BindingSource LoadContactBindingSource(string search)
        {
            BindingSource bindingSource = new BindingSource();

            string selectSql = SelectPrefix();
            selectSql += StringTable.GetString2012();

            try
            {
                DbCommand cmd = CommonHelpers.ActiveSession.Connection.CreateCommand();
                cmd.CommandText = selectSql;

                DbParameter param = cmd.CreateParameter();
                param.ParameterName = StringTable.GetString2013();
                param.DbType = System.Data.DbType.Guid;
                param.Direction = ParameterDirection.Input;
                param.Value = search;
                cmd.Parameters.Add(param);

                DataTable table = CommonHelpers.ActiveSession.FillDataTable(cmd);
                if (table.Rows.Count > 0)
                {
                    bindingSource.DataSource = table;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return bindingSource;
        }
    }

    /// <summary>
    /// Course view repository filtered on its Title column. It only sets base-class configuration.
    /// </summary>
    internal class PersonCourseViewTable : EntityRepository
    {
        public PersonCourseViewTable()
        {
            TableName(StringTable.GetString2014());

            FieldsType(typeof(DatabaseSchema.TableFields_PersonCourseView));
            FilterColumn(DatabaseSchema.TableFields_PersonCourseView.Title.ToString());

            FilterValue(StringTable.GetString1806());
        }
    }

    /// <summary>
    /// Rank view repository filtered on its Name column, using the same filter value as the
    /// subscription repository.
    /// </summary>
    internal class PersonRankViewTable : EntityRepository
    {
        public PersonRankViewTable()
        {
            TableName(StringTable.GetString2015());

            FieldsType(typeof(DatabaseSchema.TableFields_PersonRankView));

            FilterColumn(DatabaseSchema.TableFields_PersonRankView.Name.ToString());
            FilterValue(StringTable.GetString1797());
        }
    }

    /// <summary>
    /// Person type lookup repository with ordering, name column and a fixed filter, configured the
    /// same way as the other lookup lists.
    /// </summary>
    internal class PersonTypeTable : EntityRepository
    {
        public PersonTypeTable()
        {
            TableName(StringTable.GetString2016());

            FieldsType(typeof(DatabaseSchema.TableFields_uPersonType));
            OrderColumn(DatabaseSchema.TableFields_uPersonType.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_uPersonType.Id.ToString());

            FilterColumn(DatabaseSchema.TableFields_uPersonType.Order.ToString());
            FilterValue(StringTable.GetString1806());
        }
    }

    /// <summary>
    /// Rank repository whose insert and update cast the entity to Tax and bind its name, percent
    /// and code along with the Id.
    /// </summary>
    internal class RankTable : EntityRepository
    {
        public RankTable()
        {
            TableName(StringTable.GetString1623());

            FieldsType(typeof(DatabaseSchema.TableFields_Rank));
            OrderColumn(DatabaseSchema.TableFields_Rank.Name.ToString());
            NameColumn(DatabaseSchema.TableFields_Rank.Id.ToString());

            FilterColumn(DatabaseSchema.TableFields_Rank.Order.ToString());
            FilterValue(StringTable.GetString1806());
        }

        /// <summary>
        /// An entity that is not a Tax becomes null through the as cast, and CreateInsertCommand
        /// then throws on info.Id().
        /// </summary>
        public override int InsertRank(EntityBase2 member)
        {
            int result = -1;

            string sqlCmd = BuildInsertSql();

            try
            {
                result = CommonHelpers.ActiveSession.InsertRecord(CreateInsertCommand(sqlCmd, member as Tax));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Shares the insert parameter builder, so the update SQL must use the same four parameter
        /// names.
        /// </summary>
        public override int UpdateRank(EntityBase2 member)
        {
            int result = -1;

            string sqlCmd = BuildUpdateSql();

            try
            {
                result = CommonHelpers.ActiveSession.UpdateRecord(CreateInsertCommand(sqlCmd, member as Tax));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Binds four parameters: Id as Guid, name as String, percent as Int32 and code as String,
        /// all passed without null mapping.
        /// </summary>
        private DbCommand CreateInsertCommand(string SqlCmd, Tax info)
        {
            DbCommand cmd = CommonHelpers.ActiveSession.Connection.CreateCommand();
            cmd.CommandText = SqlCmd;

            DbParameter param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1789();
            param.DbType = System.Data.DbType.Guid;
            param.Direction = ParameterDirection.Input;
            info.Id();
            param.Value = info.Id();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1842();
            param.DbType = System.Data.DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = info.GetName();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1803();
            param.DbType = System.Data.DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = info.GetPercent();
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = StringTable.GetString1804();
            param.DbType = System.Data.DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = info.GetCode();
            cmd.Parameters.Add(param);

            return cmd;
        }
    }
}
