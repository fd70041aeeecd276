// The member form frmMember as frmMembersDetails opens it (add, edit), the eID card read into it
// through both reader modes and the comparison editor, the member's photo in the storage stand-in,
// and the member card printed to the DYMO stand-in; rows checked in MariaDB.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Forms;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Google.Apis.Auth.OAuth2;
using QRCoder;
using Xunit;
using static GarroFen.Database._DDLDB;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class MemberTests : IDisposable
    {
        const string Bucket = "garrofen-club", PhotoDir = "photos/";
        readonly string eidDir = Path.Combine(TestSetup.Home, "eid-" + Guid.NewGuid().ToString("N"));

        public MemberTests()
        {
            ClientDb.Reset();
            Directory.CreateDirectory(AppResources.gNewLocalSubDirectoryPhotoPath);
            string key = Path.Combine(TestSetup.Home, "js.json");
            File.WriteAllBytes(key, Properties.Resources.client_prime_phalanx_291208_e2a91e7480bf);
            AppResources.gGoogleCloudBucket = new GoogleCloudBucket(GoogleCredential.FromFile(key));
            AppResources.gGoogleCloudStorageBucketName = Bucket;
            AppResources.gGoogleCloudStorageBucketPhotoSubDirectory = PhotoDir;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GARROFEN_EID_DIR", null);
            AppResources.SettingsMgr.UseEIDReader = false;
            if (invokeControl != null) InvokeControl.SetValue(null, invokeControl);
        }

        void Card(string nationalNumber, bool photo = false)
        {
            Directory.CreateDirectory(eidDir);
            void W(string name, string value) => File.WriteAllText(Path.Combine(eidDir, name), value);
            W("surname", "Peeters"); W("firstnames", "Anna"); W("nationality", "Belge"); W("national_number", nationalNumber);
            W("gender", "F"); W("date_of_birth", "15 MARS 1980");
            W("address_street_and_number", "Wetstraat 16"); W("address_zip", "1040"); W("address_municipality", "Etterbeek");
            if (photo) using (var b = new Bitmap(30, 40)) b.Save(Path.Combine(eidDir, "PHOTO_FILE"), ImageFormat.Jpeg);
            Environment.SetEnvironmentVariable("GARROFEN_EID_DIR", eidDir);
        }

        // Mono's WindowsFormsSynchronizationContext posts through one static control, made on the
        // first thread that used it (gone after the first Ui.Run); the card worker's completion is
        // brought back to this form's thread, as to the program's one UI thread, until Dispose.
        static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
        object invokeControl;

        void ReadCard(frmMember f, string mode)
        {
            invokeControl = invokeControl ?? InvokeControl.GetValue(null);
            InvokeControl.SetValue(null, f);
            AppResources.SettingsMgr.UseEIDReader = true;
            AppResources.SettingsMgr.EIDReaderCompatibility = mode;
            Ui.Call(f, "btnReadCard_Click");
            Ui.PumpUntil(() => Ui.Get<Button>(f, "btnOk").Enabled);
        }

        // Handles the modal forms opened during action in turn, each with the next handler (the
        // last one repeats); returns how many were handled.
        static int Handling(Action action, params Action<Form>[] handlers)
        {
            var done = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && done.Add(f))
                        handlers[Math.Min(done.Count, handlers.Length) - 1](f);
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return done.Count;
        }

        // A box that the card worker opens belongs to the worker's thread and is closed there.
        static Action<Form> Press(DialogResult r) => f => f.BeginInvoke((MethodInvoker)(() => { f.DialogResult = r; f.Close(); }));

        static void Fill(Form f, params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2) Ui.Get<Control>(f, nameValues[i]).Text = nameValues[i + 1];
        }

        static BU_Person Member(string nom, string prenom)
        {
            var p = DataLayerTests.Person(nom);
            var a = new BU_Address { Street = "Rue Haute", Number = "5", PostalCode = "1000", City = "Bruxelles" };
            a.insert();
            var c = new BU_MemberCard { Number = "7" };
            c.insert();
            p.Prenom = prenom; p.SexId = new Guid("5e000000-0000-4000-8000-000000000001"); p.AddressId = a.Id; p.MemberCardId = c.Id; p.Memo = "Ceinture à commander";
            p.update();
            return p;
        }

        // g_Person, g_Address and g_MemberCard as frmMembersDetails loads them for the selected member.
        static (BU_Person, BU_MemberCard, BU_Address) Selected(Guid id)
        {
            new BU_Person().select_where(TableFields_Person.Id.ToString(), id, out BU_Person p);
            new BU_Address().select_where(TableFields_Address.Id.ToString(), p.AddressId, out BU_Address a);
            new BU_MemberCard().select_where(TableFields_MemberCard.Id.ToString(), p.MemberCardId, out BU_MemberCard c);
            return (p, c, a);
        }

        static string Row(string id) => (string)ClientDb.Scalar(
            "select concat_ws('|', p.Name, p.FamillyName, p.NationalNumber, p.Nationality, a.Street, a.Number, a.PostalCode, a.City, c.number) " +
            "from uPerson p left join uAddress a on a.Id = p.AddressId left join MemberCard c on c.Id = p.MemberCardId where p.Id = '" + id + "'");

        [Fact]
        public void NewMemberIsSavedWithItsAddressAndTheNextCardNumber()
        {
            new BU_MemberCard { Number = "41" }.insert();
            Ui.Run(() =>
            {
                var f = new frmMember(null, null);
                f.Show();
                Fill(f, "txtLastName", "Dupont", "txtFirstName", "Jean", "txtStreet", "Rue Haute", "txtNumber", "5", "txtPostalCode", "1000",
                    "txtProfession", "02 123 45 67", "txtReference", "0470 12 34 56", "txtDescription", "jean@example.be");
                Assert.Equal(1, Handling(() => Ui.Call(f, "btnOk_Click"), Press(DialogResult.OK)));
                Assert.False(f.NeedAnUpdate);
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from uPerson"));

                Fill(f, "txtCity", "Bruxelles");
                Ui.Get<ComboBox>(f, "cboGroup").SelectedIndex = 1;
                Ui.Get<ComboBox>(f, "cboCivility").SelectedIndex = 2;
                Ui.Get<DateTimePicker>(f, "dtpBirthDate").Value = new DateTime(1985, 6, 1);
                Ui.Call(f, "btnOk_Click");
                Assert.True(f.NeedAnUpdate);
                Assert.Equal("Dupont|Jean|||Rue Haute|5|1000|Bruxelles|42", Row(f.PersonIdToSelect));
                Assert.Equal("02 123 45 67|0470 12 34 56|jean@example.be|Moniteur|Homme|1985-06-01", ClientDb.Scalar(
                    "select concat_ws('|', p.Phone, p.Gsm, p.Email, t.Name, s.Name, date(p.BirthDate)) from uPerson p " +
                    "join uPersonType t on t.Id = p.PersonTypeId join sSex s on s.Id = p.SexId"));
            });
        }

        [Fact]
        public void EditedMemberKeepsItsAddressAndCardRows()
        {
            var p = Member("Dupont", "Jean");
            Ui.Run(() =>
            {
                var (person, card, address) = Selected(p.Id);
                var f = new frmMember(person, card, address);
                f.Show();
                Assert.Equal("Dupont|Jean|Rue Haute|7", string.Join("|", new[] { "txtLastName", "txtFirstName", "txtStreet", "txtAccount" }.Select(n => Ui.Get<Control>(f, n).Text)));
                Fill(f, "txtFirstName", "Jeanne", "txtCity", "Ixelles");
                Ui.Get<CheckBox>(f, "chkVisited").Checked = true;
                Ui.Call(f, "btnOk_Click");
                Assert.True(f.NeedAnUpdate);
                Assert.Equal(p.Id.ToString(), f.PersonIdToSelect);
                Assert.Equal("Dupont|Jeanne|||Rue Haute|5|1000|Ixelles|7", Row(p.Id.ToString()));
                Assert.Equal("1|1|1|1", ClientDb.Scalar($"select concat_ws('|', IsLongAbsence, date(IsLongAbsenceDateStart) = curdate(), (select count(*) from uAddress), (select count(*) from MemberCard)) from uPerson where Id = '{p.Id}'"));
            });
        }

        [Fact]
        public void ANationalNumberAlreadyKnownIsRefusedOrListed()
        {
            var known = DataLayerTests.Person("Janssens");
            known.NationalNumber = "80031512345";
            known.update();
            Card("80031512345");
            Ui.Run(() =>
            {
                var f = new frmMember(null, null);
                f.Show();
                ReadCard(f, "Windows 10 & 11");
                Assert.Equal(2, Handling(() => Ui.Call(f, "btnOk_Click"), Press(DialogResult.No), Press(DialogResult.No)));
                Assert.True(f.NeedAnUpdate);
                Assert.Null(f.PersonIdToSelect);
                Assert.Null(f.PersonsToShow);

                f = new frmMember(null, null);
                f.Show();
                ReadCard(f, "Windows 10 & 11");
                Assert.Equal(2, Handling(() => Ui.Call(f, "btnOk_Click"), Press(DialogResult.No), Press(DialogResult.Yes)));
                Assert.Equal("", f.PersonIdToSelect);
                Assert.Equal(FilterType.NatNumber, f.Filter.FilterType);
                Assert.Single(f.PersonsToShow.Cast<object>());
                Assert.Equal("1|0|0", ClientDb.Scalar("select concat_ws('|', (select count(*) from uPerson), (select count(*) from uAddress), (select count(*) from MemberCard))"));
            });
        }

        [Theory]
        [InlineData("Windows 10")]
        [InlineData("Windows 10 & 11")]
        public void CardReadFillsANewMember(string mode)
        {
            Ui.Run(() =>
            {
                var f = new frmMember(null, null);
                f.Show();
                Assert.Equal(1, Handling(() => ReadCard(f, mode), Press(DialogResult.OK)));
                Assert.Equal("", Ui.Get<TextBox>(f, "txtLastName").Text);

                Card("80031512345");
                ReadCard(f, mode);
                Assert.Equal("Peeters|Anna|Wetstraat|16|1040|Etterbeek", string.Join("|",
                    new[] { "txtLastName", "txtFirstName", "txtStreet", "txtNumber", "txtPostalCode", "txtCity" }.Select(n => Ui.Get<Control>(f, n).Text)));
                Ui.Call(f, "btnOk_Click");
                Assert.Equal("Peeters|Anna|80031512345|Belge|Wetstraat|16|1040|Etterbeek|1", Row(f.PersonIdToSelect));
            });
        }

        [Fact]
        public void CardReadIntoAnExistingMemberGoesThroughTheComparisonEditor()
        {
            var p = Member("Peeters", "Anna");
            p.IsLongAbsence = true; p.IsLongAbsenceDateStart = new DateTime(2024, 9, 1);
            p.update();
            Card("80031512345");
            Ui.Run(() =>
            {
                var (person, card, address) = Selected(p.Id);
                var f = new frmMember(person, card, address);
                f.Show();
                Assert.Equal(1, Handling(() => ReadCard(f, "Windows 10"), Press(DialogResult.No)));
                Assert.Equal("Rue Haute", Ui.Get<TextBox>(f, "txtStreet").Text);

                Assert.Equal(2, Handling(() => ReadCard(f, "Windows 10 & 11"), Press(DialogResult.Yes), e => Ui.Call(e, "btnSave_Click")));
                Assert.Equal("Peeters|Anna|Wetstraat|16|1040|Etterbeek", string.Join("|",
                    new[] { "txtLastName", "txtFirstName", "txtStreet", "txtNumber", "txtPostalCode", "txtCity" }.Select(n => Ui.Get<Control>(f, n).Text)));
                Ui.Call(f, "btnOk_Click");
                Assert.Equal("Peeters|Anna|80031512345|Belge|Wetstraat|16|1040|Etterbeek|7", Row(p.Id.ToString()));
                Assert.Equal("1|1|1980-03-15|Ceinture à commander|1|2024-09-01", ClientDb.Scalar(
                    "select concat_ws('|', (select count(*) from uAddress), (select count(*) from MemberCard), date(BirthDate), Memo, IsLongAbsence, date(IsLongAbsenceDateStart)) from uPerson"));
            });
        }

        [Fact]
        public void PhotoIsUploadedReadBackAndDeletedWithTheMember()
        {
            Card("80031512345", photo: true);
            Ui.Run(() =>
            {
                var f = new frmMember(null, null);
                f.Show();
                ReadCard(f, "Windows 10");
                Ui.Call(f, "btnOk_Click");
                string id = f.PersonIdToSelect;
                string name = (string)ClientDb.Scalar($"select FotoPath from uPerson where Id = '{id}'");
                string stored = Path.Combine(Environment.GetEnvironmentVariable("GARROFEN_STORAGE_DIR"), Bucket, "photos", name);
                Assert.True(File.Exists(stored));
                File.Delete(Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, name));

                var (person, card, address) = Selected(new Guid(id));
                f = new frmMember(person, card, address);
                f.Show();
                string shown = Ui.Get<PictureBox>(f, "picPhoto").ImageLocation;
                Assert.Equal(Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, name), shown);
                Assert.Equal(File.ReadAllBytes(stored), File.ReadAllBytes(shown));
                Ui.Call(f, "btnOk_Click");
                Assert.Equal(name, ClientDb.Scalar($"select FotoPath from uPerson where Id = '{id}'"));
                Assert.Single(Directory.GetFiles(Path.GetDirectoryName(stored)));

                // A new photo that cannot be uploaded leaves the stored one.
                person.PhotoToDelete = name;
                person.PhotoName = Path.Combine(TestSetup.Home, "retiree.jpg");
                Assert.ThrowsAny<IOException>(() => person.update());
                Assert.True(File.Exists(stored));

                new MemberPhotoManager().DeleteFromCloud(Path.GetFileName(shown));
                person.delete();
                Assert.False(File.Exists(stored));
                Assert.False(File.Exists(shown));
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from uPerson"));
            });
        }

        [Fact]
        public void MemberCardIsPrintedToTheLabelWriter()
        {
            var p = Member("Dupont", "Jean");
            string dymo = Environment.GetEnvironmentVariable("GARROFEN_DYMO_DIR");
            var before = Directory.GetFiles(dymo);
            string savedPrinter = AppResources.SettingsMgr.DymoPrinterName;
            AppResources.SettingsMgr.DymoPrinterName = "DYMO LabelWriter 450";
            try
            {
                Ui.Run(() =>
                {
                    var (person, card, address) = Selected(p.Id);
                    var photo = new MemoryStream();
                    new Bitmap(Properties.Resources.BlankProfileFoto).Save(photo, ImageFormat.Png);
                    var preview = new frmMemberCardPreview(card, person.Prenom, person.Nom, photo);
                    preview.Show();
                    AppResources.SettingsMgr.DymoPrinterName = "QL-700";
                    Assert.Contains("Printer not found", Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(preview, "printButton_Click"))));
                    Assert.False(preview.IsPrinted);
                    AppResources.SettingsMgr.DymoPrinterName = "DYMO LabelWriter 450";
                    Ui.Call(preview, "printButton_Click");
                    Assert.True(preview.IsPrinted);
                    Assert.Equal("1|1", ClientDb.Scalar($"select concat_ws('|', IsPrinted, DtPrinted is not null) from MemberCard where Id = '{card.Id}'"));

                    var qr = new MemoryStream();
                    new QRCode(new QRCodeGenerator().CreateQrCode(card.NumberGuid, QRCodeGenerator.ECCLevel.L)).GetGraphic(5).Save(qr, ImageFormat.Png);
                    string label = File.ReadAllText(Directory.GetFiles(dymo).Except(before).Single());
                    Assert.Contains("Prenom=Jean", label);
                    Assert.Contains("Nom=Dupont", label);
                    Assert.Contains($"NumberGuid=[image {qr.Length} bytes]", label);
                });
            }
            finally { AppResources.SettingsMgr.DymoPrinterName = savedPrinter; }
        }
    }
}
