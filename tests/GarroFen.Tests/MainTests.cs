// The main window (frmMain) behind the licence check and the member screen (frmMembersDetails) it
// opens, driven under Xvfb as a user drives them, with the rows checked in MariaDB.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;
using Xunit;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class MainTests
    {
        public MainTests()
        {
            ClientDb.Reset();
            AppResources.SettingsMgr.HideLongTermAbsentees = true;
            AppResources.SettingsMgr.ExpLessXm = 1;
            AppResources.SettingsMgr.UseScanner = false;
            AppResources.gServerDate = DateTime.Today;
        }

        static readonly Guid MemberType = new Guid("7e000000-0000-4000-8000-000000000000"), Man = new Guid("5e000000-0000-4000-8000-000000000002");
        static int cards;

        // A member as frmMember saves one: with his address and his member card.
        static BU_Person Member(string name, bool absent = false)
        {
            var a = new BU_Address { Street = "Rue " + name, Number = "1", PostalCode = "1000", City = "Bruxelles", Country = "Belgique" };
            a.insert();
            var c = new BU_MemberCard { Number = (++cards).ToString() };
            c.insert();
            var p = new BU_Person { Nom = name, Prenom = "Test", PersonTypeId = MemberType, SexId = Man, BirthDate = new DateTime(1990, 1, 1), IsLongAbsence = absent, AddressId = a.Id, MemberCardId = c.Id };
            p.insert();
            return p;
        }

        static void Subscription(BU_Person p, int endInDays) =>
            new BU_Subscription { PersonId = p.Id, StartDate = DateTime.Today.AddDays(endInDays - 365), EndDate = DateTime.Today.AddDays(endInDays), CreationDate = DateTime.Today }.insert();

        static void Insurance(BU_Person p, int endInDays) =>
            new BU_Insurance { PersonId = p.Id, StartDate = DateTime.Today.AddDays(endInDays - 365), EndDate = DateTime.Today.AddDays(endInDays), CreationDate = DateTime.Today }.insert();

        // The main window as bgwLoadPrerequisites_DoWork leaves it after a successful licence. It is
        // built locked, so that its constructor skips the proxy and the central database; the steps
        // that follow CheckLicenceAndConnectToClientDB then run on a worker thread, as there, and the
        // worker's completion handler closes the start-up.
        static frmMain Main()
        {
            Properties.Settings.Default.IsLocked = "Tak";
            var m = new frmMain();
            m.Show();
            Properties.Settings.Default.IsLocked = "Nie";
            Ui.Call(m, "startLoader");
            Exception error = null;
            var worker = new Thread(() =>
            {
                try
                {
                    foreach (var step in new[] { "CountSubscriptions", "CountInsurances", "CountMembersLongAbsence", "initCourses", "initRanks", "initCbAboFilterCompo", "initCbAssuFilterCompo", "initQrScanner", "EnableUiComponents" })
                        Ui.Call(m, step);
                }
                catch (Exception e) { error = e; }
            });
            worker.Start();
            Ui.PumpUntil(() => !worker.IsAlive);
            if (error != null) throw error;
            Ui.PumpUntil(() => !Ui.Get<Label>(m, "lblLongTermAbs").Text.EndsWith("...") && Ui.Get<ComboBox>(m, "cbAssuFiltreCompo").Items.Count > 0);
            Ui.Call(m, "bgwLoadPrerequisites_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, null, false));
            return m;
        }

        // The member screen that the main window shows, once its list and first member are loaded.
        static frmMembersDetails Members(frmMain m)
        {
            var f = Ui.Get<Form>(m, "activeForm") as frmMembersDetails;
            Assert.NotNull(f);
            Settle(f);
            return f;
        }

        // The whole member list, opened from the menu button.
        static frmMembersDetails AllMembers(out frmMain m)
        {
            m = Main();
            Ui.Get<Button>(m, "btnMembersDetails").PerformClick();
            return Members(m);
        }

        static void Settle(frmMembersDetails f)
        {
            bool Idle() => !Ui.Get<BackgroundWorker>(f, "bgwLoadMembers").IsBusy && !Ui.Get<BackgroundWorker>(f, "bgwLoadSelectedMembersData").IsBusy && Ui.Get<bool>(f, "DataBindingComplete");
            try { do { Ui.PumpUntil(Idle); Ui.Pump(200); } while (!Idle()); }
            catch (TimeoutException) { throw new TimeoutException("member screen still loading; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name))); }
        }

        static List<string> Listed(frmMembersDetails f) =>
            Ui.Get<DataGridView>(f, "resultDGW").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value.ToString()).OrderBy(n => n).ToList();

        static List<string> Items(ComboBox c) => Enumerable.Range(0, c.Items.Count).Select(i => c.GetItemText(c.Items[i])).ToList();

        static string Text(object f, string control) => Ui.Get<Control>(f, control).Text;

        static DataGridView Grid(frmMembersDetails f, string name) => Ui.Get<DataGridView>(f, name);

        static List<string> Column(frmMembersDetails f, string grid, string column) =>
            Grid(f, grid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();

        static string Current(frmMembersDetails f, string grid, string column) => Convert.ToString(Grid(f, grid).CurrentRow?.Cells[column].Value);

        static void Menu(object f, string item) => Ui.Get<ToolStripItem>(f, item).PerformClick();

        static long Count(string sql) => Convert.ToInt64(ClientDb.Scalar(sql));

        static void Select(frmMembersDetails f, string grid, string column, string value)
        {
            var g = Grid(f, grid);
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Cells[column];
        }

        [Fact]
        public void CountsAndFilterListsAreFilledFromTheDatabase()
        {
            Subscription(Member("Valid"), 60);
            Subscription(Member("Soon"), 3);
            Subscription(Member("Recent"), -10);
            Subscription(Member("Old"), -200);
            Subscription(Member("Away", absent: true), 50);
            Insurance(Member("Insured"), 40);
            new BU_Course { Title = "Judo" }.insert();
            new BU_Course { Title = "Aïkido" }.insert();
            new BU_Rank { Name = "Blanche", Order = 1 }.insert();
            Ui.Run(() =>
            {
                var m = Main();
                Assert.Equal("Valides : 2", Text(m, "lblValidSubscriptions"));
                Assert.Equal("Expirants (J-7) : 1", Text(m, "lblSoonExpiredSubscriptions"));
                Assert.Equal("Expirés récemment (M+1) : 1", Text(m, "lblExpiredRecentSubscriptions"));
                Assert.Equal("Expirés : 1", Text(m, "lblExpiredSubscriptions"));
                Assert.Equal("Valides : 1", Text(m, "lblValidInsurance"));
                Assert.Equal("Expirants (J-7) : 0", Text(m, "lblSoonExpiredInsurance"));
                Assert.Equal("Absents de longue durée : 1", Text(m, "lblLongTermAbs"));
                Assert.Equal(new[] { "Aïkido", "Judo" }, Items(Ui.Get<ComboBox>(m, "cbCourse")).OrderBy(t => t));
                Assert.Equal(Items(Ui.Get<ComboBox>(m, "cbCourse")), Items(Ui.Get<ComboBox>(m, "cbCourseFiltreCompo")));
                Assert.Equal(new[] { "Blanche" }, Items(Ui.Get<ComboBox>(m, "cbRank")));
                Assert.Equal(new[] { "Valides", "Expirants (J-7)", "Expirés récemment (M+1)", "Expirés" }, Items(Ui.Get<ComboBox>(m, "cbAboFiltreCompo")));
                Assert.Equal(-1, Ui.Get<ComboBox>(m, "cbRankFiltresCompo").SelectedIndex);
                Assert.True(Ui.Get<Button>(m, "btnMembersDetails").Enabled && Ui.Get<Panel>(m, "pnlQuickFilters").Enabled && Ui.Get<Panel>(m, "pnlCompoFilters").Enabled);
                Assert.False(Ui.Get<PictureBox>(m, "picLoader").Visible);
                m.Close();
            });
        }

        [Fact]
        public void ARefusedLicenceLeavesTheMemberScreensClosed()
        {
            string Enc(string v) => AppResources.EncryptRSA(AppResources.EncryptMD5(v));
            AppResources.SettingsMgr.Login = Enc("club");
            AppResources.SettingsMgr.Password = Enc("secret");
            AppResources.SettingsMgr.Licence = Enc("ABCD-1234");
            Ui.Run(() =>
            {
                Properties.Settings.Default.IsLocked = "Tak";
                var m = new frmMain();
                m.Show();
                // The start first replays the stored log; one left empty by a broken write is skipped.
                var log = Path.Combine(AppResources.gAppLogsPath, "InfosMessages.json");
                Directory.CreateDirectory(AppResources.gAppLogsPath);
                File.WriteAllText(log, "");
                try { Ui.Get<Utils.InfoLogMessageList>(m, "logMessagesList").LoadLogs(); }
                finally { File.Delete(log); }
                var checkedOk = true;
                var boxes = Ui.Answering(DialogResult.No, () => checkedOk = (bool)Ui.Call(m, "CheckLicenceAndConnectToClientDB"));
                Assert.False(checkedOk);
                Assert.StartsWith("GarroFen - Licence expiré -|Une erreur inconnue s'est produite.", Assert.Single(boxes));
                Assert.Null(AppResources.gDB_DataProvider);
                Assert.False(Ui.Get<Button>(m, "btnMembersDetails").Enabled || Ui.Get<Panel>(m, "pnlQuickFilters").Enabled);
                m.Close();
            });
        }

        [Fact]
        public void EachCountLabelOpensTheMembersItCounts()
        {
            Subscription(Member("Valid"), 60);
            Subscription(Member("Soon"), 3);
            Subscription(Member("Recent"), -10);
            Subscription(Member("Old"), -200);
            Insurance(Member("Insured"), 40);
            Insurance(Member("Lapsing"), 5);
            Insurance(Member("Lapsed"), -15);
            Insurance(Member("Gone"), -100);
            Member("Away", absent: true);
            var expected = new Dictionary<string, string>
            {
                ["lblValidSubscriptions"] = "Soon Valid", ["lblSoonExpiredSubscriptions"] = "Soon", ["lblExpiredRecentSubscriptions"] = "Recent",
                ["lblExpiredSubscriptions"] = "Old", ["lblValidInsurance"] = "Insured Lapsing", ["lblSoonExpiredInsurance"] = "Lapsing",
                ["lblExpiredRecentInsurance"] = "Lapsed", ["lblExpiredInsurance"] = "Gone", ["lblLongTermAbs"] = "Away",
            };
            Ui.Run(() =>
            {
                var m = Main();
                foreach (var label in expected)
                {
                    frmMembersDetails f = null;
                    var boxes = Ui.Answering(DialogResult.OK, () =>
                    {
                        Ui.Call(m, label.Key + "_Click", Ui.Get<Label>(m, label.Key), EventArgs.Empty);
                        f = Members(m);
                    });
                    Assert.Empty(boxes);
                    Assert.Equal(label.Value, string.Join(" ", Listed(f)));
                    Assert.EndsWith(" = " + label.Value.Split(' ').Length + " >", Text(m, "lblSubTitle"));
                    Assert.False(Ui.Get<PictureBox>(m, "picLoader").Visible);
                    Ui.Get<Button>(m, "btnCloseChildForm").PerformClick();
                    Assert.Null(Ui.Get<Form>(m, "activeForm"));
                    Assert.Equal("Accueil", Text(m, "lblTitle"));
                }
                m.Close();
            });
        }

        [Fact]
        public void QuickAndComposedFiltersOpenTheMembersTheySelect()
        {
            var ann = Member("Ann"); var bob = Member("Bob"); Member("Cid");
            var judo = new BU_Course { Title = "Judo" }; judo.insert();
            new BU_Course { Title = "Karaté" }.insert();
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = ann.Id }.insert();
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = bob.Id }.insert();
            var black = new BU_Rank { Name = "Noire", Order = 2 }; black.insert();
            new BU_Rank { Name = "Rouge", Order = 3 }.insert();
            new BU_LPersonRank { PersonId = bob.Id, RankId = black.Id, ObtainedDate = DateTime.Today, CreationDate = DateTime.Today }.insert();
            Subscription(ann, 30); Subscription(bob, -100);
            Ui.Run(() =>
            {
                var m = Main();
                List<string> Opened(string button)
                {
                    Ui.Get<Button>(m, button).PerformClick();
                    var f = Members(m);
                    var names = Listed(f);
                    Assert.Equal(new[] { "Nom", "Prénom" }, Grid(f, "resultDGW").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                    Ui.Get<Button>(m, "btnCloseChildForm").PerformClick();
                    return names;
                }
                Ui.Get<ComboBox>(m, "cbCourse").SelectedIndex = 0;
                Assert.Equal(new[] { "Ann", "Bob" }, Opened("btnExecQuickFilter"));
                Ui.Get<ComboBox>(m, "cbRank").SelectedIndex = 0;
                Assert.Equal(new[] { "Bob" }, Opened("btnExecRankQuickFilter"));
                Ui.Get<ComboBox>(m, "cbCourseFiltreCompo").SelectedIndex = 0;
                Ui.Get<ComboBox>(m, "cbAboFiltreCompo").SelectedIndex = 0;
                Assert.Equal(new[] { "Ann" }, Opened("btnExecFilterCompo"));
                Ui.Get<ComboBox>(m, "cbAboFiltreCompo").SelectedIndex = 3;
                Assert.Equal(new[] { "Bob" }, Opened("btnExecFilterCompo"));

                Ui.Get<ComboBox>(m, "cbCourseFiltreCompo").SelectedIndex = 1;
                Ui.Get<ComboBox>(m, "cbRankFiltresCompo").SelectedIndex = 1;
                foreach (var clear in new[] { "Course", "Rank", "Abo" })
                    Ui.Get<Button>(m, "bntClearCompoFilter" + clear).PerformClick();
                Assert.Equal("-1||-1|", $"{Ui.Get<ComboBox>(m, "cbCourseFiltreCompo").SelectedIndex}|{Text(m, "cbCourseFiltreCompo")}|{Ui.Get<ComboBox>(m, "cbRankFiltresCompo").SelectedIndex}|{Text(m, "cbRankFiltresCompo")}");
                Ui.Get<ComboBox>(m, "cbCourse").SelectedIndex = -1;
                var boxes = Ui.Answering(DialogResult.OK, () =>
                {
                    Ui.Get<Button>(m, "btnExecFilterCompo").PerformClick();
                    Ui.Get<Button>(m, "btnExecQuickFilter").PerformClick();
                });
                Assert.Equal(new[] { "GarroFen|Auncun filtre n'est sélectionné.", "GarroFen|Auncun cours n'est sélectionné." }, boxes);
                Assert.Null(Ui.Get<Form>(m, "activeForm"));
                m.Close();
            });
        }

        [Fact]
        public void SelectingAMemberShowsHisDetailsAndGrids()
        {
            Member("Ann");
            var bob = Member("Bob");
            Subscription(bob, 3); Insurance(bob, 100);
            new BU_CardXAccess { PersonId = bob.Id, NbAccessMax = 10, NbAccessUsed = 4, CreationDate = DateTime.Today, ExpirationDate = DateTime.Today.AddMonths(6), Memo = "Dix séances" }.insert();
            new BU_Memo { PersonId = bob.Id, Memo = "Genou fragile", CreationDate = DateTime.Now, ImportanceLevel = "High", IsPopup = true }.insert();
            new BU_PersonContact { PersonId = bob.Id, Name = "Lambert", FamillyName = "Marie", Phone = "0470", Email = "m@x.be", Relationship = "Mère" }.insert();
            var black = new BU_Rank { Name = "Noire", Order = 2 }; black.insert();
            new BU_LPersonRank { PersonId = bob.Id, RankId = black.Id, ObtainedDate = DateTime.Today, CreationDate = DateTime.Today }.insert();
            var judo = new BU_Course { Title = "Judo" }; judo.insert();
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = bob.Id }.insert();
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Assert.Equal(new[] { "Ann", "Bob" }, Listed(f));
                Assert.EndsWith(" = 2 >", Text(m, "lblSubTitle"));
                Select(f, "resultDGW", "Name", "Bob");
                Settle(f);
                Assert.Equal($"Bob|Test|{new DateTime(1990, 1, 1):dd/MM/yyyy}|Homme|Membre|Rue Bob|1000|Bruxelles",
                    string.Join("|", new[] { "tbNom", "tbPrenom", "tbBirthDate", "tbSexe", "tbPersonType", "tbStreet", "tbPostalCode", "tbCity" }.Select(c => Text(f, c))));
                Assert.Equal("Membre n° " + ClientDb.Scalar($"select number from MemberCard where Id = '{bob.MemberCardId}'"), Text(f, "lblMembre"));
                Assert.Equal(System.Drawing.Color.FromArgb(241, 112, 48), Grid(f, "dgvSubscription").Rows[0].DefaultCellStyle.BackColor);
                Assert.Single(Column(f, "dgvInsurance", "EndDate"));
                Assert.Equal(new[] { "4" }, Column(f, "dgvPlaceCards", "NbAccessUsed"));
                Assert.Equal(new[] { "Genou fragile" }, Column(f, "dgvMemo", "Memo"));
                Assert.Equal(new[] { "Mère" }, Column(f, "dgvPersonContact", "Relationship"));
                Assert.Equal(new[] { "Noire" }, Column(f, "dgvRank", "Name"));
                Assert.Equal(new[] { "Judo" }, Column(f, "dgvCourses", "Title"));

                Select(f, "resultDGW", "Name", "Ann");
                Settle(f);
                Assert.Equal("Ann", Text(f, "tbNom"));
                Assert.Equal(0, new[] { "dgvSubscription", "dgvInsurance", "dgvPlaceCards", "dgvMemo", "dgvPersonContact", "dgvRank", "dgvCourses" }.Sum(g => Grid(f, g).RowCount));
                m.Close();
            });
        }

        [Fact]
        public void TheSearchBoxAndTheFilterMenuNarrowTheList()
        {
            Subscription(Member("Dupont"), 30);
            new BU_Course { Title = "Judo" }.insert();
            new BU_Course { Title = "Karaté" }.insert();
            Member("Durand");
            Member("Martin");
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                var search = Ui.Get<ComboBox>(f, "cbMembersName");
                search.Focus();
                search.Text = "du";
                Ui.Call(f, "cbMembersName_TextUpdate");
                Assert.Equal(new[] { "", "Dupont Test", "Durand Test" }, Items(search));
                search.SelectedIndex = 2;
                Settle(f);
                Assert.Equal("Durand", Text(f, "tbNom"));

                Menu(f, "validesToolStripMenuItem");
                Settle(f);
                Assert.Equal(new[] { "Dupont" }, Listed(f));
                Assert.Equal("Dupont", Text(f, "tbNom"));
                Menu(f, "annulerLeFiltreToolStripMenuItem");
                Settle(f);
                Assert.Equal(new[] { "Dupont", "Durand", "Martin" }, Listed(f));

                AppResources.SettingsMgr.HideLongTermAbsentees = false;
                var boxes = Ui.Answering(DialogResult.OK, () => Ui.Driving<frmFilterComposer>(d =>
                {
                    Ui.Get<ComboBox>(d, "cbCourseFiltreCompo").SelectedIndex = 1;
                    Ui.Get<Button>(d, "bntClearCompoFilterCourse").PerformClick();
                    Assert.Equal(-1, Ui.Get<ComboBox>(d, "cbCourseFiltreCompo").SelectedIndex);
                    Ui.Get<ComboBox>(d, "cbAboFiltreCompo").SelectedIndex = 0;
                    Ui.Call(d, "btnApply_Click");
                }, () => { Menu(f, "filtresComposésToolStripMenuItem"); Settle(f); }), typeof(frmFilterComposer));
                Assert.Empty(boxes);
                Assert.Equal(new[] { "Dupont" }, Listed(f));
                Assert.Equal("Nom", Grid(f, "resultDGW").Columns["Name"].HeaderText);
                Assert.EndsWith(" = 1 >", Text(m, "lblSubTitle"));
                m.Close();
            });
        }

        [Fact]
        public void SubscriptionsAreAddedEditedAndDeletedFromTheirMenu()
        {
            var ann = Member("Ann");
            Subscription(ann, -10);
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Assert.Equal("Valides : 0", Text(m, "lblValidSubscriptions"));
                var old = Column(f, "dgvSubscription", "Id").Single();
                Ui.Driving<frmSubscription>(d =>
                {
                    Ui.Get<DateTimePicker>(d, "startDatePicker").Value = DateTime.Today;
                    Ui.Get<DateTimePicker>(d, "endDatePicker").Value = DateTime.Today.AddYears(1);
                    Ui.Get<NumericUpDown>(d, "periodCountUpDown").Value = 2;
                    Ui.Call(d, "OkButton_Click");
                }, () => Menu(f, "tsmiAddSubscription"));
                var added = Current(f, "dgvSubscription", "Id");
                Assert.Equal(2, Grid(f, "dgvSubscription").RowCount);
                Assert.Equal(2L, Count($"select count(*) from uSubscription where PersonId = '{ann.Id}'"));

                Ui.Driving<frmSubscription>(d =>
                {
                    Ui.Get<NumericUpDown>(d, "periodCountUpDown").Value = 5;
                    Ui.Call(d, "OkButton_Click");
                }, () => Menu(f, "tsmiEditSubscription"));
                Assert.Equal(5L, Count($"select NbParticipations from uSubscription where Id = '{added}'"));
                Assert.Equal(added, Current(f, "dgvSubscription", "Id"));

                Select(f, "dgvSubscription", "Id", old);
                var boxes = Ui.Answering(DialogResult.Yes, () => Menu(f, "tsmiDelSubscription"));
                Assert.Contains("supprimer l'abonnement", Assert.Single(boxes));
                Assert.Equal(new[] { added }, Column(f, "dgvSubscription", "Id"));
                Assert.Equal(0L, Count($"select count(*) from uSubscription where Id = '{old}'"));

                Ui.Get<Button>(m, "btnCloseChildForm").PerformClick();
                Ui.PumpUntil(() => Text(m, "lblValidSubscriptions") == "Valides : 1" && Text(m, "lblExpiredRecentSubscriptions") == "Expirés récemment (M+1) : 0");
                m.Close();
            });
        }

        [Fact]
        public void InsurancesAreAddedEditedAndDeletedFromTheirMenu()
        {
            var ann = Member("Ann");
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Ui.Driving<frmInsurance>(d =>
                {
                    Ui.Get<DateTimePicker>(d, "dtpStartDate").Value = DateTime.Today;
                    Ui.Get<DateTimePicker>(d, "dtpEndDate").Value = DateTime.Today.AddDays(5);
                    Ui.Call(d, "btnSave_Click");
                }, () => Menu(f, "tsmiAddInsurence"));
                var id = Column(f, "dgvInsurance", "Id").Single();
                Assert.Equal(System.Drawing.Color.FromArgb(241, 112, 48), Grid(f, "dgvInsurance").Rows[0].DefaultCellStyle.BackColor);

                Ui.Driving<frmInsurance>(d =>
                {
                    Ui.Get<DateTimePicker>(d, "dtpEndDate").Value = DateTime.Today.AddYears(1);
                    Ui.Call(d, "btnSave_Click");
                }, () => Menu(f, "tsmiEditInsurence"));
                Assert.Equal(DateTime.Today.AddYears(1), Convert.ToDateTime(ClientDb.Scalar($"select EndDate from uInsurance where Id = '{id}'")).Date);
                Assert.Equal(System.Drawing.Color.White, Grid(f, "dgvInsurance").Rows[0].DefaultCellStyle.BackColor);
                Assert.True(f.NeedUpdateInsuranceCount);

                var boxes = Ui.Answering(DialogResult.Yes, () => Menu(f, "tsmiDelInsurence"));
                Assert.Contains("supprimer l'assurance", Assert.Single(boxes));
                Assert.Equal(0, Grid(f, "dgvInsurance").RowCount);
                Assert.Equal(0L, Count($"select count(*) from uInsurance where PersonId = '{ann.Id}'"));
                m.Close();
            });
        }

        [Fact]
        public void PlaceCardsAreAddedEditedAndDeletedFromTheirMenu()
        {
            var ann = Member("Ann");
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Ui.Driving<frmCardXAccess>(d =>
                {
                    Ui.Get<NumericUpDown>(d, "enrolledUpDown").Value = 10;
                    Ui.Get<RichTextBox>(d, "roomTextBox").Text = "Dix séances";
                    Ui.Call(d, "saveButton_Click");
                }, () => Menu(f, "tsmiAddPlacesCards"));
                var id = Current(f, "dgvPlaceCards", "Id");
                Assert.Equal("0/10/Dix séances", ClientDb.Scalar($"select concat_ws('/', NbAccessUsed, NbAccessMax, Memo) from CardXAccess where PersonId = '{ann.Id}'"));

                Ui.Driving<frmCardXAccess>(d =>
                {
                    Ui.Get<NumericUpDown>(d, "enrolledUpDown").Value = 12;
                    Ui.Call(d, "saveButton_Click");
                }, () => Menu(f, "tsmiEditPlacesCards"));
                Assert.Equal(new[] { "12" }, Column(f, "dgvPlaceCards", "NbAccessMax"));
                Assert.Equal(id, Current(f, "dgvPlaceCards", "Id"));

                var boxes = Ui.Answering(DialogResult.Yes, () => Menu(f, "tsmiDelPlacesCards"));
                Assert.Contains("supprimer la carte", Assert.Single(boxes));
                Assert.Equal(0, Grid(f, "dgvPlaceCards").RowCount);
                Assert.Equal(0L, Count($"select count(*) from CardXAccess"));
                m.Close();
            });
        }

        [Fact]
        public void APlaceOfACardIsUsedAndGivenBack()
        {
            var ann = Member("Ann");
            var card = new BU_CardXAccess { PersonId = ann.Id, NbAccessMax = 2, NbAccessUsed = 1, CreationDate = DateTime.Today, ExpirationDate = DateTime.Today.AddMonths(6), Memo = "" };
            card.insert();
            string Used() => Convert.ToString(ClientDb.Scalar($"select NbAccessUsed from CardXAccess where Id = '{card.Id}'"));
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                var boxes = Ui.Answering(DialogResult.Yes, () => Menu(f, "ajouterUnePlaceToolStripMenuItem"));
                Assert.Equal(2, boxes.Count);
                Assert.Equal("2", Used());
                Assert.Equal(new[] { "2" }, Column(f, "dgvPlaceCards", "NbAccessUsed"));
                Assert.Equal("Càp utilisées : 2 /2", ClientDb.Scalar($"select Memo from Presence where PersonId = '{ann.Id}' and PresenceValidator = 2"));
                Assert.Contains("- Présence ajoutée", Text(m, "rtbLogs"));

                boxes = Ui.Answering(DialogResult.Yes, () => Menu(f, "ajouterUnePlaceToolStripMenuItem"));
                Assert.Equal(new[] { "GarroFen|La carte sélectionnée est plaine, toutes les places ont été utilisées." }, boxes);
                Assert.Equal("2", Used());

                for (var i = 0; i < 2; i++)
                    Assert.Contains("supprimer une présence", Assert.Single(Ui.Answering(DialogResult.Yes, () => Menu(f, "supprimerUnePlaceToolStripMenuItem"))));
                Assert.Equal("0", Used());
                Assert.Equal(new[] { "0" }, Column(f, "dgvPlaceCards", "NbAccessUsed"));
                boxes = Ui.Answering(DialogResult.Yes, () => Menu(f, "supprimerUnePlaceToolStripMenuItem"));
                Assert.Equal(new[] { "GarroFen|La carte sélectionnée est vide, aucune place n'a été utilisée." }, boxes);
                Assert.Equal("0", Used());
                m.Close();
            });
        }

        [Fact]
        public void MemosAreAddedEditedAndDeletedFromTheirMenu()
        {
            var ann = Member("Ann");
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Ui.Driving<frmMemo>(d =>
                {
                    Ui.Get<RichTextBox>(d, "noteTextBox").Text = "Genou fragile";
                    Ui.Get<RadioButton>(d, "highRadioButton").Checked = true;
                    Ui.Call(d, "SaveButton_Click");
                }, () => Menu(f, "tsmiAddMemo"));
                var id = Current(f, "dgvMemo", "Id");
                Assert.Equal("Genou fragile|High", ClientDb.Scalar($"select concat_ws('|', Memo, ImportanceLevel) from uMemo where PersonId = '{ann.Id}'"));
                Assert.Equal(System.Drawing.Color.FromArgb(185, 10, 0), Grid(f, "dgvMemo").Rows[0].DefaultCellStyle.BackColor);

                Ui.Driving<frmMemo>(d =>
                {
                    Ui.Get<RichTextBox>(d, "noteTextBox").Text = "Genou guéri";
                    Ui.Get<RadioButton>(d, "noneRadioButton").Checked = true;
                    Ui.Call(d, "SaveButton_Click");
                }, () => Menu(f, "tsmiEditMemo"));
                Assert.Equal(new[] { "Genou guéri" }, Column(f, "dgvMemo", "Memo"));
                Assert.Equal("Not", ClientDb.Scalar($"select ImportanceLevel from uMemo where Id = '{id}'"));

                Assert.Contains("supprimer le mémo : " + Environment.NewLine + Environment.NewLine + "Genou guéri", Assert.Single(Ui.Answering(DialogResult.Yes, () => Menu(f, "tsmiDelMemo"))));
                Assert.Equal(0, Grid(f, "dgvMemo").RowCount);
                Assert.Equal(0L, Count("select count(*) from uMemo"));
                m.Close();
            });
        }

        [Fact]
        public void ContactsAreAddedEditedAndDeletedFromTheirMenu()
        {
            var ann = Member("Ann");
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Ui.Driving<frmPersonContact>(d =>
                {
                    Ui.Get<TextBox>(d, "tbName").Text = "Lambert";
                    Ui.Get<TextBox>(d, "tbFamillyName").Text = "Marie";
                    Ui.Get<TextBox>(d, "tbPhone").Text = "0470 11 22 33";
                    Ui.Get<TextBox>(d, "tbRelationship").Text = "Mère";
                    Ui.Call(d, "btnSave_Click");
                }, () => Menu(f, "tsmiAddPersonContact"));
                Assert.Equal("Lambert", Current(f, "dgvPersonContact", "Name"));
                Assert.Equal("Marie|Mère", ClientDb.Scalar($"select concat_ws('|', FamillyName, Relationship) from uPersonContact where PersonId = '{ann.Id}'"));

                Ui.Driving<frmPersonContact>(d =>
                {
                    Ui.Get<TextBox>(d, "tbRelationship").Text = "Tante";
                    Ui.Call(d, "btnSave_Click");
                }, () => Menu(f, "tsmiEditPersonContact"));
                Assert.Equal(new[] { "Tante" }, Column(f, "dgvPersonContact", "Relationship"));
                Assert.Equal(1L, Count("select count(*) from uPersonContact where Relationship = 'Tante'"));

                Assert.Contains("Lambert Marie (Tante)", Assert.Single(Ui.Answering(DialogResult.Yes, () => Ui.Get<ContextMenuStrip>(f, "cmsPersonContact").Items[2].PerformClick())));
                Assert.Equal(0, Grid(f, "dgvPersonContact").RowCount);
                Assert.Equal(0L, Count("select count(*) from uPersonContact"));
                m.Close();
            });
        }

        [Fact]
        public void RanksAreGivenEditedAndTakenFromTheirMenu()
        {
            var ann = Member("Ann");
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                var boxes = Ui.Answering(DialogResult.OK, () => Menu(f, "tsmiRankAdd"));
                Assert.Equal(new[] { "GarroFen|Aucun grade n'existe.\nVeuillez d'abord créer un grade." }, boxes.Select(b => b.Replace("\r", "")));
                new BU_Rank { Name = "Blanche", Order = 1 }.insert();

                Ui.Driving<frmRankAddToMember>(d =>
                {
                    Ui.Get<ComboBox>(d, "cbRank").SelectedIndex = 0;
                    Ui.Get<DateTimePicker>(d, "dtpObtainedDate").Value = new DateTime(2024, 6, 1);
                    Ui.Call(d, "btnSave_Click");
                }, () => Menu(f, "tsmiRankAdd"));
                Assert.Equal(new[] { "Blanche" }, Column(f, "dgvRank", "Name"));
                Assert.Equal(new DateTime(2024, 6, 1), Convert.ToDateTime(ClientDb.Scalar($"select ObtainedDate from lPersonRank where PersonId = '{ann.Id}'")).Date);

                Ui.Driving<frmRankAddToMember>(d =>
                {
                    Ui.Get<TextBox>(d, "tbMemo").Text = "Passé avec mention";
                    Ui.Call(d, "btnSave_Click");
                }, () => Menu(f, "tsmiRankEdit"));
                Assert.Equal(new[] { "Passé avec mention" }, Column(f, "dgvRank", "lPersonRankMemo"));

                boxes = Ui.Answering(DialogResult.OK, () => Menu(f, "tsmiRankAdd"));
                Assert.Equal(new[] { "GarroFen|Ce membre possède déjà tous les grades." }, boxes);

                Assert.Contains("supprimer le grade : Blanche", Assert.Single(Ui.Answering(DialogResult.Yes, () => Menu(f, "tsmiRankDelete"))));
                Assert.Equal(0, Grid(f, "dgvRank").RowCount);
                Assert.Equal(0L, Count("select count(*) from lPersonRank"));
                m.Close();
            });
        }

        [Fact]
        public void CoursesAreAddedAndRemovedFromTheirMenu()
        {
            var ann = Member("Ann");
            var aikido = new BU_Course { Title = "Aïkido" }; aikido.insert();
            new BU_Course { Title = "Judo" }.insert();
            new BU_LPersonCourse { CourseId = aikido.Id, PersonId = ann.Id }.insert();
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Ui.Driving<frmCourseAddToMember>(d =>
                {
                    var items = Ui.Get<ComboBox>(d, "itemComboBox");
                    items.SelectedIndex = Items(items).IndexOf("Judo");
                    Ui.Call(d, "addButton_Click");
                }, () => Menu(f, "tsmiCourseAdd"));
                Assert.Equal(new[] { "Aïkido", "Judo" }, Column(f, "dgvCourses", "Title"));
                Assert.Equal("Judo", Current(f, "dgvCourses", "Title"));

                Assert.Contains("supprimer le cours : Judo", Assert.Single(Ui.Answering(DialogResult.Yes, () => Menu(f, "tsmiCourseDelete"))));
                Assert.Equal(new[] { "Aïkido" }, Column(f, "dgvCourses", "Title"));
                Assert.Equal(aikido.Id.ToString(), Convert.ToString(ClientDb.Scalar($"select CourseId from lPersonCourse where PersonId = '{ann.Id}'")));
                m.Close();
            });
        }

        [Fact]
        public void DeletingAMemberRemovesHimAndHisLinkedRows()
        {
            var ann = Member("Ann");
            Subscription(ann, 30);
            var cid = Member("Cid");
            cid.MemberCardId = Guid.Empty;
            cid.update();
            var bob = Member("Bob");
            Subscription(bob, 30); Insurance(bob, 30);
            new BU_CardXAccess { PersonId = bob.Id, NbAccessMax = 10, CreationDate = DateTime.Today, ExpirationDate = DateTime.Today.AddMonths(6), Memo = "" }.insert();
            new BU_Memo { PersonId = bob.Id, Memo = "Note", CreationDate = DateTime.Now, ImportanceLevel = "Not" }.insert();
            new BU_PersonContact { PersonId = bob.Id, Name = "Lambert", FamillyName = "Marie", Relationship = "Mère" }.insert();
            var rank = new BU_Rank { Name = "Blanche", Order = 1 }; rank.insert();
            new BU_LPersonRank { PersonId = bob.Id, RankId = rank.Id, ObtainedDate = DateTime.Today, CreationDate = DateTime.Today }.insert();
            var judo = new BU_Course { Title = "Judo" }; judo.insert();
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = bob.Id }.insert();
            new BU_Presence { PersonId = bob.Id, PresenceDateTime = DateTime.Now }.insert();
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Select(f, "resultDGW", "Name", "Bob");
                Settle(f);
                var boxes = Ui.Answering(DialogResult.Yes, () => { Menu(f, "supprimerToolStripMenuItem1"); Settle(f); });
                Assert.Contains("Test Bob", Assert.Single(boxes));
                Assert.Equal(new[] { "Ann", "Cid" }, Listed(f));
                Assert.Equal("Ann", Text(f, "tbNom"));
                // A member without a card, shown after Ann, takes nothing of Ann's card with him.
                Select(f, "resultDGW", "Name", "Cid");
                Settle(f);
                Assert.False(Ui.Get<ToolStripItem>(f, "ajouterUnePrésenceRapideToolStripMenuItem").Enabled);
                Ui.Answering(DialogResult.Yes, () => { Menu(f, "supprimerToolStripMenuItem1"); Settle(f); });
                Assert.Equal(new[] { "Ann" }, Listed(f));
                Assert.Equal(1L, Count($"select count(*) from MemberCard where Id = '{ann.MemberCardId}'"));
                Assert.True(f.NeedUpdateSubscriptionCount);
                Assert.Equal("Valides : 1", Text(m, "lblValidInsurance"));
                Ui.Get<Button>(m, "btnCloseChildForm").PerformClick();
                Ui.PumpUntil(() => Text(m, "lblValidInsurance") == "Valides : 0");
                foreach (var table in new[] { "uSubscription", "uInsurance", "CardXAccess", "uMemo", "uPersonContact", "lPersonRank", "lPersonCourse", "Presence" })
                    Assert.Equal(0L, Count($"select count(*) from {table} where PersonId = '{bob.Id}'"));
                Assert.Equal(0L, Count($"select count(*) from uPerson where Id = '{bob.Id}'"));
                Assert.Equal(0L, Count($"select count(*) from uAddress where Id = '{bob.AddressId}'") + Count($"select count(*) from MemberCard where Id = '{bob.MemberCardId}'"));
                Assert.Equal(1L, Count($"select count(*) from uSubscription where PersonId = '{ann.Id}'"));
                Assert.Equal(1L, Count($"select count(*) from uAddress where Id = '{ann.AddressId}'"));
                m.Close();
            });
        }

        [Fact]
        public void LongTermAbsenceIsMarkedAndUnmarked()
        {
            AppResources.SettingsMgr.HideLongTermAbsentees = false;
            var ann = Member("Ann");
            Member("Bob");
            string Absence() => Convert.ToString(ClientDb.Scalar($"select concat(IsLongAbsence, '|', IsLongAbsenceDateStart is not null) from uPerson where Id = '{ann.Id}'"));
            Ui.Run(() =>
            {
                var f = AllMembers(out var m);
                Assert.Equal("Ann", Text(f, "tbNom"));
                Menu(f, "absentsDeLongueDuréeToolStripMenuItem");
                Settle(f);
                Assert.Equal("1|1", Absence());
                Assert.Equal("Ann", Text(f, "tbNom"));
                Assert.True(Ui.Get<PictureBox>(f, "pbAbsent").Visible);
                Assert.Equal(System.Drawing.Color.FromArgb(224, 224, 224), Grid(f, "resultDGW").Rows.Cast<DataGridViewRow>().First(r => r.Cells["Name"].Value.ToString() == "Ann").DefaultCellStyle.BackColor);
                Assert.Equal("De retour d'une absents longue durée.", Ui.Get<ToolStripItem>(f, "absentsDeLongueDuréeToolStripMenuItem").Text);

                Menu(f, "absentsDeLongueDuréeToolStripMenuItem");
                Settle(f);
                Assert.Equal("0|0", Absence());
                Assert.False(Ui.Get<PictureBox>(f, "pbAbsent").Visible);
                m.Close();
            });
        }

        [Fact]
        public void LockingNeedsNoPasswordAndUnlockingNeedsTheUsersOne()
        {
            AppResources.SettingsMgr.Password = AppResources.EncryptRSA(AppResources.EncryptMD5("secret"));
            Ui.Run(() =>
            {
                var m = Main();
                var gated = new[] { "btnMembersDetails", "pnlQuickInfoAboAssu", "pnlQuickFilters", "pnlCompoFilters" };
                string LastLog() => Text(m, "rtbLogs").TrimEnd().Split('\n').Last();
                Ui.Call(m, "pbLock_Click");
                Assert.Equal("L'application est verrouillée.", LastLog());
                Properties.Settings.Default.Reload();
                Assert.Equal("Tak", Properties.Settings.Default.IsLocked);
                Assert.All(gated, c => Assert.False(Ui.Get<Control>(m, c).Enabled));

                var boxes = Ui.Driving<frmPassword>(d =>
                {
                    Ui.Get<TextBox>(d, "txt_pwd").Text = "wrong";
                    Ui.Call(d, "OkButton_Click");
                    Ui.Call(d, "CloseButton_Click");
                }, () => Ui.Call(m, "pbLock_Click"));
                Assert.Single(boxes);
                Assert.Equal("Tak", Properties.Settings.Default.IsLocked);
                Assert.False(Ui.Get<Control>(m, "pnlQuickFilters").Enabled);

                Ui.Driving<frmPassword>(d =>
                {
                    Ui.Get<TextBox>(d, "txt_pwd").Text = "secret";
                    Ui.Call(d, "OkButton_Click");
                }, () => Ui.Call(m, "pbLock_Click"));
                Assert.Equal("L'application est déverrouillée.", LastLog());
                Properties.Settings.Default.Reload();
                Assert.Equal("Nie", Properties.Settings.Default.IsLocked);
                Assert.All(gated, c => Assert.True(Ui.Get<Control>(m, c).Enabled));
                m.Close();
            });
        }

        [Fact]
        public void SettingsOpenFromTheMenuAndTheirChangeRefreshesTheCounts()
        {
            Subscription(Member("Away", absent: true), 60);
            Ui.Run(() =>
            {
                var m = Main();
                Assert.Equal("Valides : 0", Text(m, "lblValidSubscriptions"));
                Ui.Get<Button>(m, "btnSettings").PerformClick();
                var settings = Assert.IsType<frmSettings>(Ui.Get<Form>(m, "activeForm"));
                Assert.Equal(settings.Text, Text(m, "lblTitle"));
                var hide = Ui.Get<CheckBox>(settings, "cbIsLongAbsence");
                Assert.True(hide.Checked);
                hide.Checked = false;
                Assert.False(AppResources.SettingsMgr.HideLongTermAbsentees);
                Ui.Get<Button>(m, "btnCloseChildForm").PerformClick();
                Assert.Equal("Accueil", Text(m, "lblTitle"));
                Ui.PumpUntil(() => Text(m, "lblValidSubscriptions") == "Valides : 1");
                m.Close();
            });
        }

        [Fact]
        public void TheProgramStartsAtTheLoginForm()
        {
            var output = AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "GarroFen.Tests"), Path.Combine("src", "GarroFen"));
            var root = Path.Combine(Path.GetTempPath(), "garrofen-start-" + Guid.NewGuid().ToString("N"));
            var copy = Path.Combine(root, "app");
            foreach (var file in Directory.GetFiles(output, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(copy, file.Substring(output.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            var start = new ProcessStartInfo("mono", "GarroFen.exe") { WorkingDirectory = copy, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(root, "home", "config");
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(root, "home", "data");
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            try
            {
                using (var program = Process.Start(start))
                {
                    var printed = Task.WhenAll(program.StandardOutput.ReadToEndAsync(), program.StandardError.ReadToEndAsync());
                    var seen = false;
                    try
                    {
                        for (var end = DateTime.Now.AddSeconds(60); !seen && !program.HasExited && DateTime.Now < end; Thread.Sleep(500))
                            seen = Windows("^Mot de passe :$").Any();
                        Thread.Sleep(2000);
                        Assert.True(seen, "the login form did not appear " + (program.HasExited ? string.Concat(printed.Result) : ""));
                        Assert.False(program.HasExited);
                    }
                    finally
                    {
                        if (!program.HasExited) program.Kill();
                        program.WaitForExit();
                    }
                    Assert.DoesNotContain("Exception", string.Concat(printed.Result));
                }
            }
            finally { Directory.Delete(root, true); }
        }

        // The X windows on this display whose name matches the pattern; Mono gives each control of a
        // shown form its own window, named after the control's text.
        static List<string> Windows(string name)
        {
            var search = new ProcessStartInfo("xdotool", $"search --onlyvisible --name \"{name}\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(search))
            {
                var ids = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return ids.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
        }
    }
}
