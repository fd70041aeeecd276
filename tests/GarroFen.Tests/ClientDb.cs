// The client database as CheckLicenceAndConnectToClientDB leaves it after a successful licence:
// a fresh test database built from the shipped schema, and the client DB_DataProvider built from a
// LicenceDatas that points at this machine.
using System;
using System.IO;
using GarroFen.Database;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using MySql.Data.MySqlClient;
using Xunit;

namespace GarroFen.Tests
{
    public class ClientDb
    {
        public const string Server = "127.0.0.1", User = "garrofen", Password = "garrofen";
        // GARROFEN_TEST_DB lets several test runs on one machine keep apart.
        public static readonly string Name = Environment.GetEnvironmentVariable("GARROFEN_TEST_DB") ?? "garrofen_test";
        static readonly object Gate = new object();

        // Drops and rebuilds the test database, then connects the program's data layer to it.
        public static void Reset()
        {
            lock (Gate)
            {
                using (var c = new MySqlConnection($"Server={Server};User ID={User};Password={Password};SslMode=None"))
                {
                    c.Open();
                    new MySqlCommand($"DROP DATABASE IF EXISTS {Name}; CREATE DATABASE {Name}; USE {Name};", c).ExecuteNonQuery();
                    string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Schema", "client.sql"));
                    new MySqlScript(c, schema).Execute();
                }
                if (AppResources.SettingsMgr == null) AppResources.SettingsMgr = new SettingsMgr();
                var licence = new LicenceDatas { CloudInfo_DbIp = Server, CloudInfo_DbName = Name, CloudInfo_DbLogin = User, CloudInfo_DbPassword = Password };
                AppResources.gDB_DataProvider = new DB_DataProvider(Westwind.Utilities.DataAccessProviderTypes.MySql, DbConnexion.Client, licence);
            }
        }

        // Reads one value straight from the test database, to check what the program wrote.
        public static object Scalar(string sql)
        {
            using (var c = new MySqlConnection($"Server={Server};Database={Name};User ID={User};Password={Password};SslMode=None"))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }
    }

    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }
}
