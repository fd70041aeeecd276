// The main window (frmMain) behind the licence check and the member screen (frmMembersDetails) it
// opens, driven under Xvfb as a user drives them, with the rows checked in MariaDB.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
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
            catch (TimeoutException) { throw new TimeoutException($"member screen still loading ({Ui.Get<BackgroundWorker>(f, "bgwLoadMembers").IsBusy} {Ui.Get<BackgroundWorker>(f, "bgwLoadSelectedMembersData").IsBusy} {Ui.Get<bool>(f, "DataBindingComplete")} {Ui.Get<DataGridView>(f, "resultDGW").RowCount}); open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name + " " + x.Text))); }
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

        // Runs open, during which the modal dialog T must appear; fill then drives it (fills and
        // saves it) from the dialog's own message loop.
        static void Dialog<T>(Action<T> fill, Action open) where T : Form
        {
            var seen = false;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var d = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && x.Modal);
                if (d == null || seen) return;
                seen = true;
                timer.Stop();
                fill(d);
            };
            timer.Start();
            try { open(); }
            finally { timer.Dispose(); }
            Assert.True(seen, typeof(T).Name + " did not open");
        }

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
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = ann.Id }.insert();
            new BU_LPersonCourse { CourseId = judo.Id, PersonId = bob.Id }.insert();
            var black = new BU_Rank { Name = "Noire", Order = 2 }; black.insert();
            new BU_LPersonRank { PersonId = bob.Id, RankId = black.Id, ObtainedDate = DateTime.Today, CreationDate = DateTime.Today }.insert();
            Subscription(ann, 30); Subscription(bob, -100);
            Ui.Run(() =>
            {
                var m = Main();
                List<string> Opened(string button)
                {
                    Ui.Get<Button>(m, button).PerformClick();
                    var names = Listed(Members(m));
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

                Ui.Get<Button>(m, "bntClearCompoFilterCourse").PerformClick();
                Ui.Get<Button>(m, "bntClearCompoFilterAbo").PerformClick();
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
    }
}
