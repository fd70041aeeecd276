using App.Text;

namespace Dialogs
{
    internal class ConnectionSettings
    {
        private string firstSetting;
        private string secondSetting;
        private string fifthSetting;
        private string thirdSetting;
        private string fourthSetting;

        public ConnectionSettings()
        {
            firstSetting = StringTable.LookupString1276();
            secondSetting = StringTable.LookupString1277();
            fifthSetting = StringTable.LookupString1278();
            thirdSetting = StringTable.LookupString1279();
            fourthSetting = StringTable.LookupString1280();
        }

        public string FirstSetting { get => firstSetting; set => firstSetting = value; }
        public string SecondSetting { get => secondSetting; set => secondSetting = value; }
        public string ThirdSetting { get => thirdSetting; set => thirdSetting = value; }
        public string FourthSetting { get => fourthSetting; set => fourthSetting = value; }
        public string FifthSetting { get => fifthSetting; set => fifthSetting = value; }
    }
}
