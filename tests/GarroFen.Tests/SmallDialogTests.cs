// The small dialogs that the member screen and the main window open, driven as their GarroFen
// callers drive them, with the rows checked in MariaDB.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class SmallDialogTests
    {
        public SmallDialogTests() { ClientDb.Reset(); }

        static string Row(string sql) => ClientDb.Scalar(sql)?.ToString();

        [Fact]
        public void AddressIsSavedAndAnEmptyStreetIsRefused()
        {
            Ui.Run(() =>
            {
                var f = new frmAddress();
                f.Show();
                Ui.Get<TextBox>(f, "titleTextBox").Text = "12";
                Ui.Get<TextBox>(f, "locationTextBox").Text = "1000";
                Ui.Get<TextBox>(f, "instructorTextBox").Text = "Bruxelles";
                var boxes = Ui.Answering(DialogResult.OK, () => Ui.Call(f, "saveButton_Click"));
                Assert.Single(boxes);
                Assert.False(f.NeedAnUpdate);
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from uAddress"));

                Ui.Get<TextBox>(f, "codeTextBox").Text = "Rue de la Loi";
                Ui.Call(f, "saveButton_Click");
                Assert.True(f.NeedAnUpdate);
                Assert.Equal("Rue de la Loi|12|1000|Bruxelles", ClientDb.Scalar("select concat_ws('|', Street, Number, PostalCode, City) from uAddress"));
            });
        }

        [Fact]
        public void MemoIsAddedThenEditedAndAnEmptyNoteIsRefused()
        {
            var p = DataLayerTests.Person("Memo");
            Ui.Run(() =>
            {
                var add = new frmMemo(p.Id.ToString());
                add.Show();
                var boxes = Ui.Answering(DialogResult.OK, () => Ui.Call(add, "SaveButton_Click"));
                Assert.Single(boxes);
                Assert.False(add.NeedAnUpdate);
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from uMemo"));

                Ui.Get<RichTextBox>(add, "noteTextBox").Text = "Cotisation en retard";
                Ui.Get<RadioButton>(add, "highRadioButton").Checked = true;
                Ui.Get<ToggleButton>(add, "privateToggleButton").ToggleState = ToggleButtonState.Active;
                Ui.Call(add, "SaveButton_Click");
                Assert.True(add.NeedAnUpdate);
                Assert.Equal(Row("select Id from uMemo"), add.MemoIdToSelect);
                Assert.Equal($"Cotisation en retard|{p.Id}|High|1", Row("select concat_ws('|', Memo, PersonId, ImportanceLevel, IsPopup) from uMemo"));

                new BU_Memo().select_where("Id", new Guid(add.MemoIdToSelect), out BU_Memo memo);
                var edit = new frmMemo(memo, p.Id.ToString());
                edit.Show();
                Assert.True(Ui.Get<RadioButton>(edit, "highRadioButton").Checked);
                Assert.Equal(ToggleButtonState.Active, Ui.Get<ToggleButton>(edit, "privateToggleButton").ToggleState);
                Ui.Get<RichTextBox>(edit, "noteTextBox").Text = "Cotisation payée";
                Ui.Get<RadioButton>(edit, "mediumRadioButton").Checked = true;
                Ui.Get<ToggleButton>(edit, "privateToggleButton").ToggleState = ToggleButtonState.Inactive;
                Ui.Call(edit, "SaveButton_Click");
                Assert.True(edit.NeedAnUpdate);
                Assert.Equal(add.MemoIdToSelect, edit.MemoIdToSelect);
                Assert.Equal($"Cotisation payée|{p.Id}|Medium|0", Row("select group_concat(concat_ws('|', Memo, PersonId, ImportanceLevel, IsPopup)) from uMemo"));
            });
        }

        [Fact]
        public void UnlockNeedsThePasswordSavedAtLogin()
        {
            Ui.Run(() =>
            {
                var login = new frmLoginUser();
                login.Show();
                Ui.Get<TextBox>(login, "tbLogin").Text = "club";
                Ui.Get<TextBox>(login, "tbPassword").Text = "Tatami-2024";
                Ui.Get<TextBox>(login, "tbLicence").Text = "LIC-1";
                Ui.Call(login, "btnOK_Click");

                var f = new frmPassword();
                f.Show();
                Ui.Get<TextBox>(f, "txt_pwd").Text = "tatami-2024";
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(f, "OkButton_Click")));
                Assert.False(f.Unlock);
                Assert.True(f.Visible);

                Ui.Get<TextBox>(f, "txt_pwd").Text = "Tatami-2024";
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Call(f, "OkButton_Click")));
                Assert.True(f.Unlock);
            });
        }

        [Fact]
        public void FilterChoiceReturnsTheChosenCourseOrRankAndNothingOnCancel()
        {
            // With no rank yet the list draws its empty edit area without an error.
            var errors = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler onError = (o, e) => errors.Add(e.Exception);
            Ui.Run(() =>
            {
                Application.ThreadException += onError;
                try { new frmFilterChoice(FilterElement.Rank).Show(); Ui.Pump(); }
                finally { Application.ThreadException -= onError; }
            });
            Assert.Empty(errors);
            var judo = new BU_Course { Title = "Judo" };
            judo.insert();
            new BU_Course { Title = "Aïkido" }.insert();
            var brown = new BU_Rank { Name = "Marron", Order = 0 };
            brown.insert();
            new BU_Rank { Name = "Noire", Order = 1 }.insert();
            Ui.Run(() =>
            {
                var course = new frmFilterChoice(FilterElement.Course);
                course.Show();
                var combo = Ui.Get<ComboBox>(course, "valueComboBox");
                combo.SelectedIndex = combo.FindStringExact("Judo");
                Ui.Call(course, "okBtn_Click");
                Assert.Equal(judo.Id.ToString(), course.FilterId);
                Assert.Equal("Judo", course.FilterName);

                var rank = new frmFilterChoice(FilterElement.Rank);
                rank.Show();
                combo = Ui.Get<ComboBox>(rank, "valueComboBox");
                combo.SelectedIndex = combo.FindStringExact("Marron");
                Ui.Call(rank, "okBtn_Click");
                Assert.Equal(brown.Id.ToString(), rank.FilterId);
                Assert.Equal("Marron", rank.FilterName);

                var cancelled = new frmFilterChoice(FilterElement.Course);
                cancelled.Show();
                Ui.Call(cancelled, "cancelBtn_Click");
                Assert.Equal("", cancelled.FilterId);
            });
        }

        [Fact]
        public void CourseDialogClosesItselfWithoutCoursesAndRefusesACourseTheMemberHas()
        {
            var p = DataLayerTests.Person("Cours");
            Ui.Run(() =>
            {
                frmCourseAddToMember none = null;
                Assert.Single(Ui.Answering(DialogResult.OK, () => none = new frmCourseAddToMember("Test Cours", p.Id)));
                Assert.True(none.ForceClose);

                var judo = new BU_Course { Title = "Judo" };
                judo.insert();
                new BU_LPersonCourse { PersonId = p.Id, CourseId = judo.Id }.insert();
                var again = new frmCourseAddToMember("Test Cours", p.Id);
                Assert.False(again.ForceClose);
                again.Show();
                var combo = Ui.Get<ComboBox>(again, "itemComboBox");
                combo.SelectedIndex = combo.FindStringExact("Judo");
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(again, "addButton_Click")));
                Assert.False(again.NeedAnUpdate);
                Assert.Equal(1L, ClientDb.Scalar("select count(*) from lPersonCourse"));
            });
        }

        [Fact]
        public void CourseAddedFromTheMemberScreenIsSavedAndSelected()
        {
            var address = new BU_Address { Street = "Rue Haute", City = "Bruxelles" };
            address.insert();
            var p = new BU_Person { Nom = "Cours", Prenom = "Test", PersonTypeId = new Guid("7e000000-0000-4000-8000-000000000000"), BirthDate = new DateTime(1990, 1, 1),
                SexId = new Guid(Row("select Id from sSex limit 1")), AddressId = address.Id };
            p.insert();
            var aikido = new BU_Course { Title = "Aïkido" };
            aikido.insert();
            new BU_LPersonCourse { PersonId = p.Id, CourseId = aikido.Id }.insert();
            var judo = new BU_Course { Title = "Judo" };
            judo.insert();
            Ui.Run(() =>
            {
                var m = new frmMembersDetails { Filter = new Filter { FilterElement = FilterElement.Members, FilterType = FilterType.All }, ParentLabel = new Label(), ParentTitlePanelSize = 800 };
                Assert.Empty(Ui.Answering(DialogResult.OK, () =>
                {
                    m.Show();
                    Ui.PumpUntil(() => Ui.Get<BU_Person>(m, "g_Person")?.Id == p.Id && Ui.Get<DataGridView>(m, "dgvCourses").RowCount == 1);
                }));
                Assert.Empty(Ui.Driving<frmCourseAddToMember>(d =>
                {
                    var combo = Ui.Get<ComboBox>(d, "itemComboBox");
                    combo.SelectedIndex = combo.FindStringExact("Judo");
                    Ui.Call(d, "addButton_Click");
                }, () => Ui.Call(m, "tsmiCourseAdd_Click")));
                var courses = Ui.Get<DataGridView>(m, "dgvCourses");
                Assert.Equal(2, courses.RowCount);
                Assert.Equal(1L, ClientDb.Scalar($"select count(*) from lPersonCourse where PersonId = '{p.Id}' and CourseId = '{judo.Id}'"));
                Assert.Equal("Judo", courses.CurrentRow?.Cells["Title"].Value);
                Assert.True(courses.CurrentRow.Selected);
                m.Close();
            });
        }

        [Fact]
        public void PlaceCardIsAddedThenEdited()
        {
            var p = DataLayerTests.Person("Carte");
            Ui.Run(() =>
            {
                var add = new frmCardXAccess(p.Id.ToString());
                add.Show();
                Assert.Equal(DateTime.Today.AddMonths(12), Ui.Get<DateTimePicker>(add, "endDatePicker").Value.Date);
                Ui.Get<NumericUpDown>(add, "capacityUpDown").Value = 3;
                Ui.Get<RichTextBox>(add, "roomTextBox").Text = "Dojo 2";
                Ui.Call(add, "saveButton_Click");
                Assert.True(add.NeedAnUpdate);
                Assert.Equal(Row("select Id from CardXAccess"), add.CardXAccessIdToSelect);
                Assert.Equal($"10|3|{p.Id}|{DateTime.Today.AddMonths(12):yyyy-MM-dd}|Dojo 2",
                    Row("select concat_ws('|', NbAccessMax, NbAccessUsed, PersonId, date(ExpirationDate), Memo) from CardXAccess"));

                new BU_CardXAccess().select_where("Id", new Guid(add.CardXAccessIdToSelect), out BU_CardXAccess card);
                var edit = new frmCardXAccess(card, p.Id.ToString());
                edit.Show();
                Assert.Equal(3m, Ui.Get<NumericUpDown>(edit, "capacityUpDown").Value);
                Ui.Get<NumericUpDown>(edit, "capacityUpDown").Value = 4;
                Ui.Get<DateTimePicker>(edit, "endDatePicker").Value = new DateTime(2031, 6, 30);
                Ui.Call(edit, "saveButton_Click");
                Assert.True(edit.NeedAnUpdate);
                Assert.Equal(add.CardXAccessIdToSelect, edit.CardXAccessIdToSelect);
                Assert.Equal("10|4|2031-06-30|Dojo 2", Row("select group_concat(concat_ws('|', NbAccessMax, NbAccessUsed, date(ExpirationDate), Memo)) from CardXAccess"));
            });
        }

        [Fact]
        public void SubscriptionMonthButtonsSetTheEndDateAndTheSubscriptionIsAddedThenEdited()
        {
            var p = DataLayerTests.Person("Abo");
            Ui.Run(() =>
            {
                var add = new frmSubscription(p.Id.ToString());
                add.Show();
                var start = Ui.Get<DateTimePicker>(add, "startDatePicker");
                var end = Ui.Get<DateTimePicker>(add, "endDatePicker");
                start.Value = new DateTime(2024, 1, 31);
                var ends = new[] { "OneMonthButton_Click", "ThreeMonthsButton_Click", "FiveMonthsButton_Click", "SixMonthsButton_Click", "NineMonthsButton_Click", "ElevenMonthsButton_Click", "TwelveMonthsButton_Click" }
                    .Select(h => { Ui.Call(add, h); return end.Value.ToString("MM-dd"); });
                Assert.Equal("02-29 04-30 06-30 07-31 10-31 12-31 01-31", string.Join(" ", ends));
                Assert.Equal(new DateTime(2025, 1, 31), end.Value.Date);
                Ui.Get<NumericUpDown>(add, "periodCountUpDown").Value = 10;
                Ui.Call(add, "OkButton_Click");
                Assert.True(add.NeedAnUpdate);
                Assert.Equal(Row("select Id from uSubscription"), add.SubscriptionIdToSelect);
                Assert.Equal($"2024-01-31|2025-01-31|{p.Id}|10", Row("select concat_ws('|', date(StartDate), date(EndDate), PersonId, NbParticipations) from uSubscription"));

                new BU_Subscription().select_where("Id", new Guid(add.SubscriptionIdToSelect), out BU_Subscription sub);
                var edit = new frmSubscription(sub, p.Id.ToString());
                edit.Show();
                Assert.Equal(new DateTime(2024, 1, 31), Ui.Get<DateTimePicker>(edit, "startDatePicker").Value.Date);
                Ui.Call(edit, "SixMonthsButton_Click");
                Ui.Call(edit, "DecreaseButton_Click");
                Ui.Call(edit, "OkButton_Click");
                Assert.True(edit.NeedAnUpdate);
                Assert.Equal(add.SubscriptionIdToSelect, edit.SubscriptionIdToSelect);
                Assert.Equal("2024-01-31|2024-07-31|9", Row("select group_concat(concat_ws('|', date(StartDate), date(EndDate), NbParticipations)) from uSubscription"));
            });
        }

        [Fact]
        public void RanksAreAddedEditedMovedAndDeletedFromTheRankList()
        {
            new BU_Rank { Name = "Blanche", Order = 0 }.insert();
            new BU_Rank { Name = "Jaune", Order = 1 }.insert();
            string Ranks() => Row("select group_concat(concat(Name, ':', `Order`) order by `Order`, Name separator ' ') from `Rank`");
            Ui.Run(() =>
            {
                var f = new frmRankListViewer();
                f.Show();
                var grid = Ui.Get<DataGridView>(f, "dgv_Ranks");
                void Pick(string name) => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Name"].Value.ToString() == name).Cells["Name"];

                Assert.Empty(Ui.Driving<frmRankTitle>(t => { Ui.Get<TextBox>(t, "txtName").Text = "Verte"; Ui.Call(t, "btnSave_Click"); }, () => Ui.Call(f, "mButtonAdd_Click")));
                Assert.True(f.NeedAnUpdate);
                Assert.Equal("Blanche:0 Jaune:1 Verte:2", Ranks());
                Assert.Equal("Verte", grid.CurrentRow.Cells["Name"].Value);
                Assert.True(Ui.Get<Button>(f, "btn_Up").Enabled);
                Assert.False(Ui.Get<Button>(f, "btn_Down").Enabled);

                Ui.Call(f, "mBtn_UpClick");
                Assert.Equal("Blanche:0 Verte:1 Jaune:2", Ranks());
                Pick("Blanche");
                Ui.Call(f, "mBtn_DownClick");
                Assert.Equal("Verte:0 Blanche:1 Jaune:2", Ranks());

                Pick("Jaune");
                string shown = null;
                Assert.Empty(Ui.Driving<frmRankTitle>(t =>
                {
                    shown = Ui.Get<TextBox>(t, "txtName").Text;
                    Ui.Get<TextBox>(t, "txtName").Text = "Orange";
                    Ui.Get<TextBox>(t, "txtMemo").Text = "5e kyu";
                    Ui.Call(t, "btnSave_Click");
                }, () => Ui.Call(f, "mButtonEdit_Click")));
                Assert.Equal("Jaune", shown);
                Assert.Equal("Orange|2|5e kyu", Row("select concat_ws('|', Name, `Order`, Memo) from `Rank` where Name = 'Orange'"));

                Pick("Blanche");
                Assert.Single(Ui.Answering(DialogResult.No, () => Ui.Call(f, "mButtonRemove_Click")));
                Assert.Equal(3L, ClientDb.Scalar("select count(*) from `Rank`"));
                Assert.Single(Ui.Answering(DialogResult.Yes, () => Ui.Call(f, "mButtonRemove_Click")));
                Assert.Equal("Verte:0 Orange:1", Ranks());
                Pick("Orange");
                Assert.False(Ui.Get<Button>(f, "btn_Down").Enabled);
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Call(f, "mBtn_UpClick")));
                Assert.Equal("Orange:0 Verte:1", Ranks());
            });
        }

        [Fact]
        public void AboutAndHelpPagesShowInsideTheMainWindow()
        {
            var colors = (ThemeColor.PrimaryColor, ThemeColor.SecondaryColor);
            ThemeColor.PrimaryColor = Color.Navy;
            ThemeColor.SecondaryColor = Color.Teal;
            try
            {
                Ui.Run(() =>
                {
                    var host = new Form();
                    host.Show();
                    var about = new frmAbout();
                    var help = new frmHelp();
                    var boxes = Ui.Answering(DialogResult.OK, () =>
                    {
                        foreach (var child in new Form[] { about, help })
                        {
                            child.TopLevel = false;
                            child.FormBorderStyle = FormBorderStyle.None;
                            child.Dock = DockStyle.Fill;
                            host.Controls.Add(child);
                            child.BringToFront();
                            child.Show();
                            Ui.Pump(100);
                        }
                    });
                    Assert.Empty(boxes);
                    Assert.Equal(Color.Teal, Ui.Get<Label>(about, "titleLabel").ForeColor);
                    Assert.Equal(Color.Navy, Ui.Get<Button>(about, "updateButton").BackColor);
                    Assert.Equal(Color.Teal, Ui.Get<Label>(help, "messageLabel").ForeColor);
                    var version = FileVersionInfo.GetVersionInfo(typeof(frmAbout).Assembly.Location).FileVersion;
                    Assert.False(string.IsNullOrEmpty(version));
                    Assert.EndsWith(version, Ui.Get<Label>(about, "versionLabel").Text);
                });
            }
            finally { (ThemeColor.PrimaryColor, ThemeColor.SecondaryColor) = colors; }
        }

        [Fact]
        public void AboutUpdateButtonReadsTheReleasesOfTheUpdateFolder()
        {
            // The running version and program folder as the stand-in finds them: under xunit there is no
            // entry assembly, so they are those of its own (shadow-copied) assembly.
            var app = Assembly.GetEntryAssembly() ?? typeof(Squirrel.UpdateManager).Assembly;
            var version = app.GetName().Version;
            var newer = $"GarroFen-{version.Major + 1}.0.0-full.nupkg";
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garrofen-update-" + ClientDb.Name)).FullName;
            var package = Path.Combine(Path.GetDirectoryName(app.Location), "packages", newer);
            File.WriteAllText(Path.Combine(dir, newer), "package");
            Environment.SetEnvironmentVariable("GARROFEN_UPDATE_DIR", dir);
            try
            {
                Ui.Run(() =>
                {
                    var about = new frmAbout();
                    about.Show();
                    string Check(string release)
                    {
                        File.WriteAllText(Path.Combine(dir, "RELEASES"), $"0123456789abcdef {release} 7");
                        string text = null;
                        Ui.Driving<Form>(box => { text = Ui.Get<string>(box, "msgbox_text"); box.DialogResult = DialogResult.No; },
                            () => { Ui.Call(about, "updateButton_Click"); Ui.PumpUntil(() => text != null); });
                        return text;
                    }
                    Assert.Equal("Votre application est à jour.", Check($"GarroFen-{version}-full.nupkg"));
                    Assert.StartsWith("Une nouvelle version est disponible.", Check(newer));
                    Assert.Equal("package", File.ReadAllText(package));
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("GARROFEN_UPDATE_DIR", null);
                Directory.Delete(dir, true);
                if (File.Exists(package)) File.Delete(package);
            }
        }
    }
}
