// Presences: the card codes that the serial scanner reads (a socat pseudo-terminal pair stands in
// for the device; the main window is built as the program builds it when it starts locked, so its
// network start is skipped), and the presences recorded, corrected, listed and deleted by hand.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Forms;
using GarroFen.Interfaces;
using GarroFen.Resoucres;
using GarroFen.Utils;
using Xunit;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class PresenceTests : IDisposable
    {
        static readonly Guid MemberType = new Guid("7e000000-0000-4000-8000-000000000000");
        static readonly Guid Sex = new Guid("5e000000-0000-4000-8000-000000000000");
        static readonly DateTime NoBirthday = DateTime.Today.AddMonths(6).AddYears(-30);

        // Mono 6.8 opens a serial port by setting DTR and RTS through MonoPosixHelper's set_signal,
        // which forgives EINVAL but not the ENOTTY that current kernels give for a pseudo-terminal,
        // so Open fails there; the terminal has no modem lines, so set_signal becomes isatty (1).
        [DllImport("__Internal")]
        static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        // Mono's SerialPort never raises DataReceived; the scanner's port raises it here once the
        // bytes have arrived, on a pool thread as .NET does.
        static readonly MethodInfo OnDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);

        static PresenceTests() { mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", "set_signal", "libMonoPosixHelper.so", "isatty"); }

        readonly string scanPriority = AppResources.SettingsMgr?.ScanPriority;

        public PresenceTests()
        {
            ClientDb.Reset();
            AppResources.gServerDate = DateTime.Now;
            AppResources.SettingsMgr.ScanPriority = "0";
        }

        public void Dispose()
        {
            AppResources.FrmMain = null;
            AppResources.QrScanner = null;
            AppResources.SettingsMgr.UseScanner = false;
            AppResources.SettingsMgr.QrScannerPortCom = "";
            AppResources.SettingsMgr.ScanPriority = scanPriority;
        }

        int cards;

        (BU_Person person, string code) Member(string name, DateTime birth, int? subscriptionEndInDays = null, int perWeek = 0)
        {
            var card = new BU_MemberCard { Number = (++cards).ToString() };
            card.insert();
            var address = new BU_Address { Street = "Rue du Dojo", Number = "1", PostalCode = "1000", City = "Bruxelles" };
            address.insert();
            var p = new BU_Person { Nom = name, Prenom = "Test", PersonTypeId = MemberType, SexId = Sex, BirthDate = birth, AddressId = address.Id, MemberCardId = card.Id };
            p.insert();
            if (subscriptionEndInDays is int end)
                new BU_Subscription { PersonId = p.Id, StartDate = DateTime.Today.AddDays(end - 365), EndDate = DateTime.Today.AddDays(end), CreationDate = DateTime.Today, NbParticipations = perWeek }.insert();
            return (p, card.NumberGuid);
        }

        static void Presence(BU_Person p, DateTime at, int count) =>
            new BU_Presence { PersonId = p.Id, PresenceDateTime = at, IsSubscriptionValid = true, NbParticipationsCount = count, PresenceValidator = (int)PresenceValidatorEnum.Abo }.insert();

        static object Column(string column, DateTime at) =>
            ClientDb.Scalar($"select {column} from Presence where PresenceDateTime = '{at:yyyy-MM-dd HH:mm:ss}'");

        #region Scanner

        sealed class Done : IObservateur
        {
            public int Count;
            public void Update(ISujet subject) => Interlocked.Increment(ref Count);
        }

        // The main window as the program builds it, with its scanner started by initQrScanner on
        // one end of the pseudo-terminal pair; scan writes a card code to the other end as the
        // scanner does, then waits until the scanner's worker has notified its observers.
        static void WithScanner(Action<frmMain, Action<string>> body) => WithScanner((main, scan, part) => body(main, scan));

        // part writes text without a line end, as a scanner's first chunk, and raises DataReceived
        // for it without waiting for the observers.
        static void WithScanner(Action<frmMain, Action<string>, Action<string>> body)
        {
            var dir = Path.Combine(TestSetup.Home, "scanner-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string device = Path.Combine(dir, "scanner"), port = Path.Combine(dir, "port");
            using (var socat = Process.Start(new ProcessStartInfo("socat", $"-d -d pty,raw,echo=0,link={device} pty,raw,echo=0,link={port}") { UseShellExecute = false, RedirectStandardError = true }))
            {
                socat.BeginErrorReadLine();
                try
                {
                    for (int i = 0; i < 100 && !(File.Exists(device) && File.Exists(port)); i++) Thread.Sleep(50);
                    AppResources.SettingsMgr.UseScanner = true;
                    AppResources.SettingsMgr.QrScannerPortCom = port;
                    Ui.Run(() =>
                    {
                        // The program runs from its folder, where CheckDepends finds Net.Pkcs11.dll.
                        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                        // Saved, since the constructor's first settings upgrade reloads them.
                        Properties.Settings.Default.IsLocked = "Tak";
                        Properties.Settings.Default.Save();
                        frmMain main = null;
                        try { Assert.Empty(Ui.Answering(DialogResult.OK, () => main = new frmMain())); }
                        finally { Properties.Settings.Default.IsLocked = "Nie"; Properties.Settings.Default.Save(); }
                        Assert.Contains("L'application est verrouillée.", Logs(main));
                        main.Show();
                        Ui.Call(main, "initQrScanner");
                        Assert.Contains("Scanner de code barre/QR initialisé.", Logs(main));
                        var done = new Done();
                        AppResources.QrScanner.EnregistreObservateur(done);
                        var serial = Ui.Get<SerialPort>(AppResources.QrScanner, "m_SerialPort");
                        void Send(string text)
                        {
                            var bytes = Encoding.ASCII.GetBytes(text);
                            using (var s = new FileStream(device, FileMode.Open, FileAccess.Write)) s.Write(bytes, 0, bytes.Length);
                            Ui.PumpUntil(() => serial.BytesToRead >= bytes.Length);
                            var args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);
                            ThreadPool.QueueUserWorkItem(_ => OnDataReceived.Invoke(serial, new[] { args }));
                        }
                        try
                        {
                            body(main, code =>
                            {
                                int before = done.Count;
                                Send(code + "\r\n");
                                Ui.PumpUntil(() => done.Count > before);
                                Ui.Pump(200);
                            }, text => { Send(text); Ui.Pump(500); });
                        }
                        finally { main.Close(); }
                    });
                }
                finally { socat.Kill(); socat.WaitForExit(); }
            }
        }

        static string Logs(frmMain main) => Ui.Get<RichTextBox>(main, "rtbLogs").Text;

        static string ColorOf(frmMain main, string line) =>
            Ui.Get<InfoLogMessageList>(main, "logMessagesList").Last(m => m.Text.Contains(line)).TextColor;

        static string[] ScanChecks(frmMain main) =>
            Ui.Get<DataGridView>(main, "dgwScanCheck").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value).ToArray();

        [Fact]
        public void ScannedCardsAreCheckedAgainstTheSubscriptionFirst()
        {
            var valid = Member("Valide", NoBirthday, 60);
            var expired = Member("Expire", NoBirthday, -10);
            WithScanner((main, scan, part) =>
            {
                // The code comes in two chunks; only the whole code is checked in.
                part(valid.code.Substring(0, 8));
                scan(valid.code.Substring(8));
                Assert.Equal(1L, ClientDb.Scalar($"select count(*) from Presence where PersonId = '{valid.person.Id}' and PresenceValidator = 1 and IsSubscriptionValid = 1 and NbParticipationsCount = 1"));
                Assert.Equal(ColorTranslator.ToHtml(Color.DarkGreen), ColorOf(main, "- Abonnement : Valide (Fin : " + DateTime.Today.AddDays(60).ToString("dd/MM/yyyy") + ")"));
                Assert.Contains("Membre n° 1 : Valide Test", Logs(main));
                Assert.Contains("- Présence ajoutée : ", Logs(main));
                Assert.Empty(ScanChecks(main));

                scan(expired.code);
                Assert.Equal(ColorTranslator.ToHtml(Color.DarkRed), ColorOf(main, "- ⚠ Pas d'abonnement ni de carte à places valide."));
                Assert.Contains("-► Veuillez vérifier la souscription de ce membre.", Logs(main));
                Assert.Equal(1L, ClientDb.Scalar($"select count(*) from Presence where PersonId = '{expired.person.Id}' and PresenceValidator = 0 and IsSubscriptionValid = 0"));
                Assert.Equal(new[] { "Expire Test|- Aucune souscription valide" }, ScanChecks(main));

                var unknown = Guid.NewGuid().ToString();
                scan(unknown);
                Assert.Equal(ColorTranslator.ToHtml(Color.DarkRed), ColorOf(main, "- La carte n° " + unknown + " n'a pas été enregistrée dans le système !"));
                Assert.Equal(2L, ClientDb.Scalar("select count(*) from Presence"));
                Assert.Single(ScanChecks(main));
            });
        }

        [Fact]
        public void PlaceCardsFirstTakeAPlaceEvenFromAMemberWithASubscription()
        {
            AppResources.SettingsMgr.ScanPriority = "1";
            var m = Member("Carte", NoBirthday, 60);
            var card = new BU_CardXAccess { PersonId = m.person.Id, NbAccessUsed = 9, NbAccessMax = 10, CreationDate = DateTime.Today, ExpirationDate = DateTime.Today.AddMonths(3) };
            card.insert();
            WithScanner((main, scan) =>
            {
                scan(m.code);
                Assert.Equal(10, ClientDb.Scalar($"select NbAccessUsed from CardXAccess where Id = '{card.Id}'"));
                Assert.Equal("Càp utilisées : 10 /10|2", ClientDb.Scalar("select concat(Memo, '|', PresenceValidator) from Presence"));
                Assert.Contains("- Carte à place cochée. Places utilisées : 10 /10", Logs(main));
                Assert.Equal(new[] { "Carte Test|- Carte à places usée : 10/10" }, ScanChecks(main));
            });
        }

        [Fact]
        public void ABirthdayIsListedAndAPopupMemoIsShownOnScan()
        {
            var m = Member("Anniv", DateTime.Today.AddYears(-20), 60);
            new BU_Memo { PersonId = m.person.Id, Memo = "Certificat médical à rentrer", CreationDate = DateTime.Today, ImportanceLevel = "High", IsPopup = true }.insert();
            WithScanner((main, scan) =>
            {
                scan(m.code);
                var birthday = Ui.Get<DataGridView>(main, "dgwBirthdays").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal("Test Anniv|20", birthday.Cells[1].Value + "|" + birthday.Cells[3].Value);
                Assert.Equal(Color.Orange, birthday.DefaultCellStyle.BackColor);
                var memo = Application.OpenForms.OfType<frmMyMessageBox>().Single();
                Assert.Equal("Mémo(s) : Anniv Test", Ui.Get<Label>(memo, "lblTitleBar").Text);
                Assert.Contains("Certificat médical à rentrer", Ui.Get<RichTextBox>(memo, "rtbMessage").Text);
                memo.Close();
            });
        }

        #endregion

        #region By hand

        static void ClickRow(frmPresences list, int row) =>
            Ui.Call(list, "resultDGW_CellMouseDown", null, new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

        [Fact]
        public void APresenceRecordedByHandIsAddedAndItsWeekRenumbered()
        {
            var m = Member("Manuel", NoBirthday, 60, perWeek: 2);
            var last = Member("Dernier", NoBirthday, 0);
            DateTime evening = DateTime.Today.AddHours(20), earlier = DateTime.Today.AddHours(18);
            Presence(m.person, evening, 1);
            Ui.Run(() =>
            {
                // A subscription stored as ending at midnight today is still valid during the day.
                var onLastDay = new frmPresence(last.person.Id.ToString());
                onLastDay.Show();
                Assert.Equal(Validity.Valid, Ui.Get<Validity>(onLastDay, "m_SubValidity"));
                Ui.Get<DateTimePicker>(onLastDay, "dtpPresenceDate").Value = DateTime.Today.AddDays(1);
                Assert.Equal(Validity.Expired, Ui.Get<Validity>(onLastDay, "m_SubValidity"));
                onLastDay.Close();
                var f = new frmPresence(m.person.Id.ToString());
                f.Show();
                Ui.Get<DateTimePicker>(f, "dtpPresenceDate").Value = earlier;
                Assert.Equal("2", Ui.Get<Label>(f, "lblNbParticipationsCount").Text);
                Ui.Get<RichTextBox>(f, "rtbMemo").Text = "Cours de rattrapage";
                var boxes = Ui.Answering(DialogResult.OK, () => Ui.Call(f, "btnSave_Click"));
                Assert.Contains("La présence suivante à bien été ajoutée", Assert.Single(boxes));
                Assert.True(f.NeedAnUpdate);
            });
            Assert.Equal("Cours de rattrapage|1|1|2|1", Column("concat_ws('|', Memo, PresenceValidator, IsSubscriptionValid, NbParticipationsMax, NbParticipationsCount)", earlier));
            Assert.Equal(2, Column("NbParticipationsCount", evening));
        }

        [Fact]
        public void APresenceCorrectedFromTheListMovesToItsNewWeek()
        {
            var m = Member("Correction", NoBirthday, 60);
            DateTime first = DateTime.Today.AddHours(9), second = DateTime.Today.AddHours(10), lastWeek = DateTime.Today.AddDays(-7).AddHours(9);
            Presence(m.person, first, 1);
            Presence(m.person, second, 2);
            Ui.Run(() =>
            {
                var list = new frmPresences(m.person.Id.ToString(), "Test Correction", 0, 0);
                list.Show();
                ClickRow(list, 1);
                Ui.Driving<frmPresence>(f =>
                {
                    Ui.Get<DateTimePicker>(f, "dtpPresenceDate").Value = lastWeek;
                    Ui.Get<RichTextBox>(f, "rtbMemo").Text = "Date corrigée";
                    Ui.Call(f, "btnSave_Click");
                }, () => Ui.Call(list, "btnEdit_Click"));
                list.Close();
            });
            Assert.Equal("Date corrigée|1", Column("concat_ws('|', Memo, NbParticipationsCount)", lastWeek));
            Assert.Equal(1, Column("NbParticipationsCount", second));
            Assert.Null(Column("Id", first));
        }

        [Fact]
        public void AMembersPresencesAreListedForTheMonthAndOneIsDeleted()
        {
            var m = Member("Liste", NoBirthday, 60);
            DateTime first = DateTime.Today.AddHours(9), second = DateTime.Today.AddHours(10);
            Presence(m.person, first, 1);
            Presence(m.person, second, 2);
            Presence(m.person, DateTime.Today.AddMonths(-2), 1);
            Ui.Run(() =>
            {
                var list = new frmPresences(m.person.Id.ToString(), "Test Liste", 0, 0);
                list.Show();
                Assert.Equal("Présences de Test Liste", Ui.Get<Label>(list, "lblTitleBar").Text);
                Assert.Equal("Nb. de présences : 2", Ui.Get<Label>(list, "lblPresencesCount").Text);

                var refused = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDelete_Click"));
                Assert.Contains("Aucune présence sélectionné.", Assert.Single(refused));
                Assert.Equal(3L, ClientDb.Scalar("select count(*) from Presence"));

                ClickRow(list, 0);
                var asked = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDelete_Click"));
                Assert.Contains("Êtes-vous sûr de vouloir supprimer la présence du : " + second.ToString("dd/MM/yyyy HH:mm:ss tt"), Assert.Single(asked));
                Assert.Equal("Nb. de présences : 1", Ui.Get<Label>(list, "lblPresencesCount").Text);
                list.Close();
            });
            Assert.Null(Column("Id", second));
            Assert.Equal(1, Column("NbParticipationsCount", first));
            Assert.Equal(2L, ClientDb.Scalar("select count(*) from Presence"));
        }

        #endregion
    }
}
