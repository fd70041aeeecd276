// The licence check runs against the central database stand-in, which always refuses.
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Xunit;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class CentralLoginTests
    {
        [Fact]
        public void CentralStandInRefusesTheLogin()
        {
            if (AppResources.SettingsMgr == null) AppResources.SettingsMgr = new SettingsMgr();
            string Enc(string s) => AppResources.EncryptRSA(AppResources.EncryptMD5(s));
            var saved = AppResources.gDB_DataProvider;
            AppResources.gDB_DataProvider = new DB_DataProvider(Westwind.Utilities.DataAccessProviderTypes.MySql, DbConnexion.Central);
            try
            {
                var login = new BU_Login_Me(Enc("club"), Enc("secret"), Enc("ABCD-1234"));
                login.LogMeIn();
                Assert.NotEqual(0, login.ReturnCode);
                Assert.Equal("", login.OutData);
            }
            finally { AppResources.gDB_DataProvider = saved; }
        }
    }
}
