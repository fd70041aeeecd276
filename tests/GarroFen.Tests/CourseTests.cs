// Course titles, the timetable, a member's ranks and contact persons, and the settings screen,
// driven as their GarroFen callers drive them: the rows are checked in MariaDB and the settings
// read back from the XML file by a new SettingsMgr.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Xunit;
using static GarroFen.Database._DDLDB;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class CourseTests
    {
        const string Wednesday = "da000000-0000-4000-8000-000000000003", Friday = "da000000-0000-4000-8000-000000000005";

        public CourseTests() { ClientDb.Reset(); }

        static void Choose(ComboBox cb, string column, string text) =>
            cb.SelectedIndex = cb.Items.Cast<DataRowView>().ToList().FindIndex(r => r[column].ToString() == text);

        static string Chosen(ComboBox cb, string column) => ((DataRowView)cb.SelectedItem)[column].ToString();

        static void Select(DataGridView grid, string column, string value)
        {
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value);
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        static Guid Course(string title)
        {
            var c = new BU_Course { Title = title };
            c.insert();
            return c.Id;
        }

        static Guid Rank(string name, int order)
        {
            var r = new BU_Rank { Name = name, Order = order };
            r.insert();
            return r.Id;
        }

        static long Count(string sql) => Convert.ToInt64(ClientDb.Scalar(sql));

        [Fact]
        public void CourseTitleIsAddedEditedAndDeletedFromTheTitleList()
        {
            Ui.Run(() =>
            {
                var aikido = Course("Aïkido");
                var list = new frmCourseTitleListViewer();
                list.Show();
                var grid = Ui.Get<DataGridView>(list, "resultDGW");

                Assert.Empty(Ui.Driving<frmCourseTitle>(d =>
                {
                    Ui.Get<TextBox>(d, "tbTitle").Text = "Judo";
                    Ui.Call(d, "btnSave_Click");
                }, () => Ui.Call(list, "btnAddCourse_Click")));
                var judo = ClientDb.Scalar("select Id from Course where Title = 'Judo'").ToString();
                Assert.Equal(2, grid.RowCount);
                Assert.Equal(judo, grid.CurrentRow.Cells["Id"].Value.ToString());
                Assert.True(list.NeedAnUpdate);

                string shown = null;
                Ui.Driving<frmCourseTitle>(d =>
                {
                    shown = Ui.Get<TextBox>(d, "tbTitle").Text;
                    Ui.Get<TextBox>(d, "tbTitle").Text = "Judo enfants";
                    Ui.Call(d, "btnSave_Click");
                }, () => Ui.Call(list, "btnEditCourse_Click"));
                Assert.Equal("Judo", shown);
                Assert.Equal("Judo enfants", ClientDb.Scalar($"select Title from Course where Id = '{judo}'"));
                Assert.Equal(2L, Count("select count(*) from Course"));

                var member = DataLayerTests.Person("Dupont");
                foreach (var c in new[] { new Guid(judo), aikido })
                {
                    new BU_LCourseWeekdays { CourseId = c, WeekdaysId = new Guid(Wednesday), StartHoure = new DateTime(2020, 1, 1, 18, 0, 0), EndHoure = new DateTime(2020, 1, 1, 19, 0, 0) }.insert();
                    new BU_LPersonCourse { CourseId = c, PersonId = member.Id }.insert();
                }
                Select(grid, "Id", judo);
                Ui.Answering(DialogResult.No, () => Ui.Call(list, "btnDeleteCourse_Click"));
                Assert.Equal(2L, Count("select count(*) from Course"));

                var asked = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDeleteCourse_Click"));
                Assert.Contains("Judo enfants", Assert.Single(asked));
                Assert.Equal(aikido.ToString(), ClientDb.Scalar("select group_concat(Id) from Course"));
                Assert.Equal(aikido.ToString(), ClientDb.Scalar("select group_concat(CourseId) from lCourseWeekdays"));
                Assert.Equal(aikido.ToString(), ClientDb.Scalar("select group_concat(CourseId) from lPersonCourse"));
                Assert.Equal(1, grid.RowCount);
            });
        }

        [Fact]
        public void TimetableSlotIsAddedEditedAndDeleted()
        {
            Ui.Run(() =>
            {
                var judo = Course("Judo");
                Course("Aïkido");
                var list = new frmCourseListViewer();
                list.Show();
                var grid = Ui.Get<DataGridView>(list, "resultDGW");

                Assert.Empty(Ui.Driving<EntryEditorForm>(d =>
                {
                    Choose(Ui.Get<ComboBox>(d, "cbocursus"), "Title", "Judo");
                    Choose(Ui.Get<ComboBox>(d, "cboEvents"), "DayName", "Mercredi");
                    Ui.Get<DateTimePicker>(d, "dtstarttime").Value = new DateTime(2020, 1, 1, 18, 0, 0);
                    Ui.Get<DateTimePicker>(d, "dtendtime").Value = new DateTime(2020, 1, 1, 19, 30, 0);
                    Ui.Call(d, "OkButton_Click");
                }, () => Ui.Call(list, "btnAddCourse_Click")));
                var slot = ClientDb.Scalar("select Id from lCourseWeekdays").ToString();
                Assert.Equal($"{judo}|{Wednesday}|18:00|19:30", ClientDb.Scalar("select concat_ws('|', CourseId, WeekdaysId, date_format(StartHoure, '%H:%i'), date_format(EndHoure, '%H:%i')) from lCourseWeekdays"));
                Assert.Equal(slot, grid.CurrentRow.Cells["lCourseWeekDayId"].Value.ToString());
                Assert.Equal("Mercredi", grid.CurrentRow.Cells["DayName"].Value);

                string shown = null;
                Ui.Driving<EntryEditorForm>(d =>
                {
                    shown = Chosen(Ui.Get<ComboBox>(d, "cbocursus"), "Title") + " " + Chosen(Ui.Get<ComboBox>(d, "cboEvents"), "DayName")
                        + " " + Ui.Get<DateTimePicker>(d, "dtstarttime").Value.ToString("HH:mm") + "-" + Ui.Get<DateTimePicker>(d, "dtendtime").Value.ToString("HH:mm");
                    Choose(Ui.Get<ComboBox>(d, "cboEvents"), "DayName", "Vendredi");
                    Ui.Get<DateTimePicker>(d, "dtendtime").Value = new DateTime(2020, 1, 1, 20, 0, 0);
                    Ui.Call(d, "OkButton_Click");
                }, () => Ui.Call(list, "btnEditCourse_Click"));
                Assert.Equal("Judo Mercredi 18:00-19:30", shown);
                Assert.Equal($"{slot}|{judo}|{Friday}|18:00|20:00", ClientDb.Scalar("select concat_ws('|', Id, CourseId, WeekdaysId, date_format(StartHoure, '%H:%i'), date_format(EndHoure, '%H:%i')) from lCourseWeekdays"));
                Assert.Equal("Vendredi", grid.CurrentRow.Cells["DayName"].Value);

                var asked = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDeleteCourse_Click"));
                Assert.Contains("Judo - Vendredi 18:00 - 20:00", Assert.Single(asked));
                Assert.Equal(0L, Count("select count(*) from lCourseWeekdays"));
                Assert.Equal(2L, Count("select count(*) from Course"));
                Assert.Equal(0, grid.RowCount);
            });
        }

        [Fact]
        public void MemberIsGivenTwoRanksAndOneIsEdited()
        {
            Ui.Run(() =>
            {
                var p = DataLayerTests.Person("Dupont");
                var yellow = Rank("Ceinture jaune", 1);
                var orange = Rank("Ceinture orange", 2);
                Rank("Ceinture verte", 3);

                foreach (var (name, date) in new[] { ("Ceinture jaune", new DateTime(2021, 6, 1)), ("Ceinture orange", new DateTime(2022, 6, 1)) })
                {
                    var f = new frmRankAddToMember("Test Dupont", p.Id);
                    Assert.False(f.ForceClose);
                    f.Show();
                    Choose(Ui.Get<ComboBox>(f, "cbRank"), "Name", name);
                    Ui.Get<DateTimePicker>(f, "dtpObtainedDate").Value = date;
                    Ui.Get<TextBox>(f, "tbMemo").Text = "Stage " + date.Year;
                    Ui.Call(f, "btnSave_Click");
                    Assert.True(f.NeedAnUpdate);
                }
                Assert.Equal($"{yellow}|2021-06-01|Stage 2021,{orange}|2022-06-01|Stage 2022",
                    ClientDb.Scalar($"select group_concat(concat_ws('|', RankId, date(ObtainedDate), Memo) order by ObtainedDate) from lPersonRank where PersonId = '{p.Id}'"));

                var linkId = new Guid(ClientDb.Scalar($"select Id from lPersonRank where RankId = '{yellow}'").ToString());
                var link = new BU_LPersonRank();
                link.select_where(TableFields_lPersonRank.Id.ToString(), linkId, out link);
                var edit = new frmRankAddToMember(link, "Dupont Test", p.Id);
                edit.Show();
                Assert.Equal("Ceinture jaune", Chosen(Ui.Get<ComboBox>(edit, "cbRank"), "Name"));
                Assert.Equal(new DateTime(2021, 6, 1), Ui.Get<DateTimePicker>(edit, "dtpObtainedDate").Value.Date);
                Assert.Equal("Stage 2021", Ui.Get<TextBox>(edit, "tbMemo").Text);
                Ui.Get<DateTimePicker>(edit, "dtpObtainedDate").Value = new DateTime(2021, 9, 15);
                Ui.Get<TextBox>(edit, "tbMemo").Text = "Examen de septembre";
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Call(edit, "btnSave_Click")));
                Assert.True(edit.NeedAnUpdate);
                Assert.Equal(2L, Count("select count(*) from lPersonRank"));
                Assert.Equal($"{yellow}|2021-09-15|Examen de septembre",
                    ClientDb.Scalar($"select concat_ws('|', RankId, date(ObtainedDate), Memo) from lPersonRank where Id = '{linkId}'"));
            });
        }

        [Fact]
        public void RankDialogGivesNoRankTheMemberCannotHave()
        {
            Ui.Run(() =>
            {
                var p = DataLayerTests.Person("Dupont");
                frmRankAddToMember f = null;
                Assert.Single(Ui.Answering(DialogResult.OK, () => f = new frmRankAddToMember("Test Dupont", p.Id)));
                Assert.True(f.ForceClose);

                var yellow = Rank("Ceinture jaune", 1);
                Rank("Ceinture orange", 2);
                var held = new BU_LPersonRank { PersonId = p.Id, RankId = yellow, ObtainedDate = new DateTime(2021, 6, 1) };
                held.insert();
                f = new frmRankAddToMember("Test Dupont", p.Id);
                Assert.False(f.ForceClose);
                f.Show();
                Choose(Ui.Get<ComboBox>(f, "cbRank"), "Name", "Ceinture jaune");
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(f, "btnSave_Click")));
                Assert.False(f.NeedAnUpdate);
                Assert.Equal(1L, Count("select count(*) from lPersonRank"));

                Choose(Ui.Get<ComboBox>(f, "cbRank"), "Name", "Ceinture orange");
                Ui.Call(f, "btnSave_Click");
                Assert.Equal(2L, Count("select count(*) from lPersonRank"));
                Assert.Single(Ui.Answering(DialogResult.OK, () => f = new frmRankAddToMember("Test Dupont", p.Id)));
                Assert.True(f.ForceClose);

                var edit = new frmRankAddToMember(held, "Dupont Test", p.Id);
                edit.Show();
                Choose(Ui.Get<ComboBox>(edit, "cbRank"), "Name", "Ceinture orange");
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(edit, "btnSave_Click")));
                Assert.False(edit.NeedAnUpdate);
                Assert.Equal(yellow.ToString(), ClientDb.Scalar($"select RankId from lPersonRank where Id = '{held.Id}'").ToString());
            });
        }

        [Fact]
        public void ContactPersonIsAddedAndEdited()
        {
            Ui.Run(() =>
            {
                var p = DataLayerTests.Person("Dupont");
                var add = new frmPersonContact(p.Id.ToString());
                add.Show();
                Ui.Get<TextBox>(add, "tbName").Text = "Martin";
                Ui.Get<TextBox>(add, "tbFamillyName").Text = "Claire";
                Ui.Get<TextBox>(add, "tbPhone").Text = "0470 12 34 56";
                Ui.Get<TextBox>(add, "tbEmail").Text = "claire@example.be";
                Ui.Get<TextBox>(add, "tbRelationship").Text = "Mère";
                Assert.Empty(Ui.Answering(DialogResult.OK, () => Ui.Call(add, "btnSave_Click")));
                Assert.True(add.NeedAnUpdate);
                Assert.Equal($"{add.PersonContactIdToSelect}|Martin|Claire|0470 12 34 56|claire@example.be|Mère|{p.Id}",
                    ClientDb.Scalar("select concat_ws('|', Id, Name, FamillyName, Phone, Email, Relationship, PersonId) from uPersonContact"));

                var contact = new BU_PersonContact();
                contact.select_where(TableFields_PersonContact.Id.ToString(), new Guid(add.PersonContactIdToSelect), out contact);
                var edit = new frmPersonContact(contact, p.Id.ToString());
                edit.Show();
                Assert.Equal("Martin|Claire|0470 12 34 56|claire@example.be|Mère",
                    string.Join("|", new[] { "tbName", "tbFamillyName", "tbPhone", "tbEmail", "tbRelationship" }.Select(n => Ui.Get<TextBox>(edit, n).Text)));
                Ui.Get<TextBox>(edit, "tbPhone").Text = "02 123 45 67";
                Ui.Get<TextBox>(edit, "tbRelationship").Text = "Tante";
                Ui.Call(edit, "btnSave_Click");
                Assert.True(edit.NeedAnUpdate);
                Assert.Equal(add.PersonContactIdToSelect, edit.PersonContactIdToSelect);
                Assert.Equal($"{add.PersonContactIdToSelect}|Martin|02 123 45 67|Tante|{p.Id}",
                    ClientDb.Scalar("select concat_ws('|', Id, Name, Phone, Relationship, PersonId) from uPersonContact"));
            });
        }

        [Fact]
        public void EachDialogRefusesAnEmptyRequiredFieldAndWritesNothing()
        {
            Ui.Run(() =>
            {
                var p = DataLayerTests.Person("Dupont");

                var title = new frmCourseTitle();
                title.Show();
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(title, "btnSave_Click")));
                Assert.False(title.NeedAnUpdate);
                Assert.Equal(0L, Count("select count(*) from Course"));

                var slot = new EntryEditorForm();
                slot.Show();
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(slot, "OkButton_Click")));
                Assert.False(slot.Saved);
                Assert.Equal(0L, Count("select count(*) from lCourseWeekdays"));

                Rank("Ceinture jaune", 1);
                var rank = new frmRankAddToMember("Test Dupont", p.Id);
                rank.Show();
                Ui.Get<ComboBox>(rank, "cbRank").SelectedIndex = -1;
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(rank, "btnSave_Click")));
                Assert.False(rank.NeedAnUpdate);
                Assert.Equal(0L, Count("select count(*) from lPersonRank"));

                var contact = new frmPersonContact(p.Id.ToString());
                contact.Show();
                Ui.Get<TextBox>(contact, "tbPhone").Text = "0470 12 34 56";
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(contact, "btnSave_Click")));
                Assert.False(contact.NeedAnUpdate);
                Assert.Equal(0L, Count("select count(*) from uPersonContact"));
            });
        }

        // Runs the action with a fresh AppResources.SettingsMgr and no settings file, then puts the
        // shared instance and the file back as they were, for the other tests.
        static void WithOwnSettings(Action action)
        {
            var kept = AppResources.SettingsMgr;
            var file = Path.Combine(AppResources.gAppSettingsPath, "Settings");
            var before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                if (before != null) File.Delete(file);
                AppResources.SettingsMgr = new SettingsMgr();
                action();
            }
            finally
            {
                AppResources.SettingsMgr = kept;
                if (before != null) File.WriteAllBytes(file, before); else File.Delete(file);
            }
        }

        static SettingsMgr Reread()
        {
            var s = new SettingsMgr();
            Assert.True(s.loadFromXml());
            return s;
        }

        [Fact]
        public void SettingsScreenWritesEachChangeToTheSettingsFile()
        {
            WithOwnSettings(() => Ui.Run(() =>
            {
                var f = new frmSettings();
                f.Show();
                Assert.False(AppResources.SettingsMgr.SettingsFileNewExist());

                Ui.Get<CheckBox>(f, "cbEnableDebugingMode").Checked = true;
                Ui.Get<CheckBox>(f, "cbEnableLogs").Checked = true;
                Assert.False(f.NeedUpdateSubInsCount);
                Ui.Get<RadioButton>(f, "rbExpLess3m").Checked = true;
                Assert.True(f.NeedUpdateSubInsCount);
                Ui.Get<CheckBox>(f, "cbIsLongAbsence").Checked = !AppResources.SettingsMgr.HideLongTermAbsentees;
                Ui.Get<ComboBox>(f, "cbScanPriority").SelectedIndex = 1;
                Ui.Get<CheckBox>(f, "cbEnableEidCardReader").Checked = true;
                Ui.Get<ComboBox>(f, "cbIdCardReaderCompatibility").SelectedIndex = 0;
                Ui.Get<CheckBox>(f, "cbEnableBarreCodeReader").Checked = true;
                var dymo = Ui.Get<CheckBox>(f, "cbEnableDymoPrinter");
                var printers = Ui.Get<ComboBox>(f, "cbDymoPrinter");
                Assert.Empty(Ui.Answering(DialogResult.OK, () => dymo.Checked = true));
                Assert.True(printers.Enabled);
                printers.SelectedIndex = printers.FindStringExact("DYMO LabelWriter 450");

                var s = Reread();
                Assert.Equal("True True 3 False 1 True Windows 10 True True DYMO LabelWriter 450",
                    $"{s.EnableDebug} {s.EnableLogs} {s.ExpLessXm} {s.HideLongTermAbsentees} {s.ScanPriority} {s.UseEIDReader} {s.EIDReaderCompatibility} {s.UseScanner} {s.UseDymo} {s.DymoPrinterName}");

                Ui.Get<RadioButton>(f, "rbExpLess2m").Checked = true;
                Ui.Get<CheckBox>(f, "cbEnableLogs").Checked = false;
                dymo.Checked = false;
                Assert.False(printers.Enabled);
                s = Reread();
                Assert.Equal("2 False False", $"{s.ExpLessXm} {s.EnableLogs} {s.UseDymo}");
                dymo.Checked = true;
                Assert.Equal(new[] { "DYMO LabelWriter 450" }, printers.Items.Cast<string>());
            }));
        }

        [Fact]
        public void SettingsScreenShowsTheStoredValuesWithoutRewritingThemAndResetsTheLogin()
        {
            WithOwnSettings(() => Ui.Run(() =>
            {
                var m = AppResources.SettingsMgr;
                m.Login = "club"; m.Password = "secret"; m.Licence = "KEY-1";
                m.EnableDebug = true; m.ExpLessXm = 2; m.HideLongTermAbsentees = false; m.ScanPriority = "1";
                m.UseEIDReader = true; m.EIDReaderCompatibility = "Windows 10";
                m.saveToXml();
                var file = Path.Combine(AppResources.gAppSettingsPath, "Settings");
                File.SetLastWriteTimeUtc(file, new DateTime(2020, 1, 1));

                var f = new frmSettings();
                f.Show();
                Assert.True(Ui.Get<CheckBox>(f, "cbEnableDebugingMode").Checked);
                Assert.True(Ui.Get<RadioButton>(f, "rbExpLess2m").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "cbIsLongAbsence").Checked);
                Assert.Equal(1, Ui.Get<ComboBox>(f, "cbScanPriority").SelectedIndex);
                Assert.Equal("Windows 10", Ui.Get<ComboBox>(f, "cbIdCardReaderCompatibility").SelectedItem);
                Assert.False(f.NeedUpdateSubInsCount);
                Assert.Equal(new DateTime(2020, 1, 1), File.GetLastWriteTimeUtc(file));

                GarroFen.Properties.Settings.Default.IsLocked = "Tak";
                Ui.Answering(DialogResult.No, () => Ui.Call(f, "btnResetLoginDatas_Click"));
                Assert.Equal("club", Reread().Login);
                var boxes = Ui.Answering(DialogResult.Yes, () => Ui.Call(f, "btnResetLoginDatas_Click"));
                Assert.Equal(2, boxes.Count);
                var s = Reread();
                Assert.Equal("||", $"{s.Login}|{s.Password}|{s.Licence}");
                Assert.Equal("True 2", $"{s.EnableDebug} {s.ExpLessXm}");
                Assert.Equal("Nie", GarroFen.Properties.Settings.Default.IsLocked);
            }));
        }

        [Fact]
        public void SettingsButtonsOpenTheCourseAndRankLists()
        {
            Ui.Run(() =>
            {
                var f = new frmSettings();
                f.Show();
                var opened = new List<Type>();
                foreach (var button in new[] { "btnCoursesTitleManager", "btnCoursesManager", "btnRanksManager" })
                    Ui.Driving<Form>(d => opened.Add(d.GetType()), () => Ui.Get<Button>(f, button).PerformClick());
                Assert.Equal(new[] { typeof(frmCourseTitleListViewer), typeof(frmCourseListViewer), typeof(frmRankListViewer) }, opened);
            });
        }
    }
}
