using App.Text;

namespace Dialogs
{
    internal class SearchCriteria
    {
        private ExportFormat kind;
        private ReportColumn subtype;
        private string name;
        private string suffix;

        public ExportFormat Kind { get => kind; set => kind = value; }
        public ReportColumn Subtype { get => subtype; set => subtype = value; }
        public string Name { get => name; set => name = value; }
        public string Suffix { get => suffix; set => suffix = value; }

        public SearchCriteria()
        {
            kind = default(ExportFormat);
            subtype = default(ReportColumn);
            name = StringTable.GetString1();
            suffix = StringTable.GetString1();
        }

        public string BuildSearchText()
        {
            string result = StringTable.GetString1();
            string kindText = StringTable.GetString1();
            if (kind != default(ExportFormat))
            {
                switch (kind)
                {
                    case ExportFormat.Excel:
                        kindText = StringTable.GetString393();
                        break;
                    case ExportFormat.Csv:
                        kindText = StringTable.GetString391();
                        break;
                    case ExportFormat.Pdf:
                        kindText = StringTable.GetText513();
                        break;
                    case ExportFormat.Word:
                        kindText = StringTable.LookupString1262() + suffix;
                        break;
                    case ExportFormat.Html:
                        kindText = StringTable.LookupString1263() + suffix;
                        break;
                    case ExportFormat.Text:
                        kindText = StringTable.GetString372();
                        break;
                    default:
                        kindText = StringTable.GetString1();
                        break;
                }
            }
            string subtypeText = StringTable.GetString1();
            if (subtype != default(ReportColumn))
            {
                switch (subtype)
                {
                    case ReportColumn.Id:
                        subtypeText = StringTable.LookupString1264();
                        break;
                    case ReportColumn.Date:
                        subtypeText = StringTable.LookupString1265();
                        break;
                    case ReportColumn.Amount:
                        subtypeText = StringTable.LookupString1266();
                        break;
                    case ReportColumn.Status:
                        subtypeText = StringTable.LookupString1267();
                        break;
                    case ReportColumn.Category:
                        subtypeText = StringTable.LookupString1268();
                        break;
                    case ReportColumn.Name:
                        subtypeText = StringTable.LookupString1269();
                        break;
                    case ReportColumn.City:
                        subtypeText = StringTable.LookupString1270();
                        break;
                    case ReportColumn.Country:
                        subtypeText = StringTable.LookupString1271();
                        break;
                    case ReportColumn.Phone:
                        subtypeText = StringTable.LookupString1272();
                        break;
                    case ReportColumn.Email:
                        subtypeText = StringTable.LookupString1273();
                        break;
                    case ReportColumn.Address:
                        subtypeText = StringTable.LookupString1274();
                        break;
                    case ReportColumn.Notes:
                        subtypeText = StringTable.LookupString1275();
                        break;
                    case ReportColumn.Custom:
                        subtypeText = suffix;
                        break;
                    default:
                        subtypeText = StringTable.GetString1();
                        break;
                }
            }
            if (kindText != StringTable.GetString1() && subtypeText != StringTable.GetString1())
            {
                result = kindText + StringTable.GetString409() + subtypeText;
            }
            else if (kindText != StringTable.GetString1())
            {
                result = kindText;
            }
            return result;
        }
    }
}
