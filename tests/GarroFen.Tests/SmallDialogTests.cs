// The small dialogs that the member screen and the main window open, driven as their GarroFen
// callers drive them, with the rows checked in MariaDB.
using System.Linq;
using System.Windows.Forms;
using GarroFen.Business;
using Xunit;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class SmallDialogTests
    {
        public SmallDialogTests() { ClientDb.Reset(); }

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
    }
}
