// The shop: products, product types and VAT codes kept from their list screens, and the cart that
// the member screen opens, driven as their GarroFen callers drive them, with the rows checked in
// MariaDB.
using System;
using System.Linq;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace GarroFen.Tests
{
    [Collection("db")]
    public class ProductTests
    {
        public ProductTests() { ClientDb.Reset(); }

        static void Select(DataGridView grid, string name) =>
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Name"].Value.ToString() == name).Cells["Name"];

        static BU_ProductType Type(string name)
        {
            var t = new BU_ProductType { Name = name, Order = 0, CreatedAt = DateTime.Now };
            t.insert();
            return t;
        }

        static BU_VatCode Vat(decimal percent, int order = 0)
        {
            var v = new BU_VatCode { Name = "TVA " + percent, Percent = percent, Order = order };
            v.insert();
            return v;
        }

        static BU_Product Product(string name, decimal price, BU_ProductType type, BU_VatCode vat)
        {
            var p = new BU_Product { Name = name, PriceExcludVat = price, ProductTypeId = type.Id, VatCodeId = vat.Id, MaxQuantityPerSale = "0", CreatedAt = DateTime.Now };
            p.insert();
            return p;
        }

        [Fact]
        public void ProductTypeIsAddedEditedAndDeletedFromItsList()
        {
            Ui.Run(() =>
            {
                var empty = new frmProductTypeTitle();
                empty.Show();
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(empty, "btnSave_Click")));
                Assert.False(empty.NeedAnUpdate);
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from ProductType"));
                empty.Close();

                var list = new frmProductTypeListViewer();
                list.Show();
                Ui.Driving<frmProductTypeTitle>(f => { Ui.Get<TextBox>(f, "txtName").Text = "Boissons"; Ui.Call(f, "btnSave_Click"); }, () => Ui.Call(list, "btnAdd_Click"));
                Ui.Driving<frmProductTypeTitle>(f =>
                {
                    Ui.Get<TextBox>(f, "txtName").Text = "Stages";
                    Ui.Get<CheckBox>(f, "chkIsTemporal").Checked = true;
                    Ui.Get<RichTextBox>(f, "rtbMemo").Text = "été";
                    Ui.Call(f, "btnSave_Click");
                }, () => Ui.Call(list, "btnAdd_Click"));
                Assert.True(list.NeedAnUpdate);
                Assert.Equal("Boissons|0|0,Stages|1|1|été", ClientDb.Scalar("select group_concat(concat_ws('|', Name, `Order`, IsTemporal, Memo) order by `Order`) from ProductType"));

                var grid = Ui.Get<DataGridView>(list, "resultDGW");
                Select(grid, "Boissons");
                // The arrows follow the row picked after the add selected the last one.
                Assert.True(Ui.Get<Control>(list, "btnDown").Enabled && !Ui.Get<Control>(list, "btnUp").Enabled);
                Ui.Driving<frmProductTypeTitle>(f =>
                {
                    Assert.Equal("Boissons", Ui.Get<TextBox>(f, "txtName").Text);
                    Ui.Get<TextBox>(f, "txtName").Text = "Buvette";
                    Ui.Call(f, "btnSave_Click");
                }, () => Ui.Call(list, "btnEdit_Click"));
                Assert.Equal("Buvette|0", ClientDb.Scalar("select concat_ws('|', Name, `Order`) from ProductType where IsTemporal = 0"));

                Select(grid, "Buvette");
                var boxes = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDelete_Click"));
                Assert.Single(boxes);
                Assert.Contains("Buvette", boxes[0]);
                Assert.Equal("Stages|0", ClientDb.Scalar("select group_concat(concat_ws('|', Name, `Order`)) from ProductType"));
                Assert.Equal(1, grid.Rows.Count);
            });
        }

        [Fact]
        public void ProductTypeStillUsedByAProductIsNotDeleted()
        {
            var type = Type("Vêtements");
            Product("T-shirt", 10, type, Vat(21));
            Ui.Run(() =>
            {
                var list = new frmProductTypeListViewer();
                list.Show();
                Select(Ui.Get<DataGridView>(list, "resultDGW"), "Vêtements");
                var boxes = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDelete_Click"));
                Assert.Equal(2, boxes.Count);
                Assert.Contains("il existe des produits qui y sont liés", boxes[1]);
                Assert.False(list.NeedAnUpdate);
                Assert.Equal(1L, ClientDb.Scalar("select count(*) from ProductType"));
            });
        }

        [Fact]
        public void ProductIsAddedEditedAndDeletedFromTheStockList()
        {
            var type = Type("Vêtements");
            var vat = Vat(21);
            Ui.Run(() =>
            {
                var empty = new frmProductTitle();
                empty.Show();
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(empty, "btnSave_Click")));
                Assert.False(empty.NeedAnUpdate);
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from Product"));
                empty.Close();

                var list = new frmProductListViewer(null, null);
                list.Show();
                Ui.Driving<frmProductTitle>(f =>
                {
                    Ui.Get<TextBox>(f, "txtName").Text = "T-shirt";
                    Ui.Get<NumericUpDown>(f, "numPrice").Value = 0.50m;
                    Ui.Call(f, "btnPriceDown_Click");
                    Assert.Equal(0, Ui.Get<NumericUpDown>(f, "numPrice").Value);
                    Ui.Get<NumericUpDown>(f, "numPrice").Value = 10;
                    Ui.Get<RichTextBox>(f, "txtDescription").Text = "coton";
                    Ui.Get<NumericUpDown>(f, "numStock").Value = 5;
                    Ui.Get<ToggleButton>(f, "tglUnit").ToggleState = ToggleButtonState.Active;
                    Ui.Get<NumericUpDown>(f, "numUnit").Value = 2;
                    Ui.Call(f, "btnSave_Click");
                }, () => Ui.Call(list, "btnAdd_Click"));
                Assert.True(list.NeedAnUpdate);
                Assert.Equal($"T-shirt|{type.Id}|{vat.Id}|10.00|coton|5|2|0|0",
                    ClientDb.Scalar("select concat_ws('|', Name, ProductTypeId, VatCodeId, PriceExcludVat, Memo, Quantity, MaxQuantityPerSale, IsUnlimitedStock, isArchived) from Product"));

                var grid = Ui.Get<DataGridView>(list, "resultDGW");
                var row = grid.Rows[grid.CurrentCell.RowIndex];
                Assert.Equal("T-shirt|Vêtements|21%|12,10", string.Join("|", new[] { "Name", "ProductTypeId", "VatCodeId", "PriceIncludVat" }.Select(c => row.Cells[c].Value)));

                Ui.Driving<frmProductTitle>(f =>
                {
                    Assert.Equal("T-shirt", Ui.Get<TextBox>(f, "txtName").Text);
                    Assert.Equal(2, Ui.Get<NumericUpDown>(f, "numUnit").Value);
                    Ui.Get<NumericUpDown>(f, "numPrice").Value = 20;
                    Ui.Get<ToggleButton>(f, "tglUnlimitedStock").ToggleState = ToggleButtonState.Active;
                    Ui.Call(f, "btnSave_Click");
                }, () => Ui.Call(list, "btnEdit_Click"));
                Assert.Equal("20.00|5|2|1", ClientDb.Scalar("select concat_ws('|', PriceExcludVat, Quantity, MaxQuantityPerSale, IsUnlimitedStock) from Product"));
                Assert.Equal("24,20", grid.Rows[grid.CurrentCell.RowIndex].Cells["PriceIncludVat"].Value);

                var boxes = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDelete_Click"));
                Assert.Single(boxes);
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from Product"));
            });
        }

        static BU_ProductDuration Duration(string name, int order)
        {
            var d = new BU_ProductDuration { Name = name, DurationValue = 1, DurationUnit = "Month", Order = order, CreatedAt = DateTime.Now };
            d.insert();
            return d;
        }

        static string Durations() => (string)ClientDb.Scalar("select group_concat(concat_ws('|', Name, DurationValue, DurationUnit, `Order`) order by `Order`) from ProductDuration");

        [Fact]
        public void DurationsAreMadeFromTheProductEditorAndGivenToATemporalProduct()
        {
            Type("Boissons");
            var temporal = new BU_ProductType { Name = "Stages", Order = 1, IsTemporal = true, CreatedAt = DateTime.Now };
            temporal.insert();
            Vat(21);
            Ui.Run(() =>
            {
                var list = new frmProductListViewer(null, null);
                list.Show();
                Ui.Driving<frmProductTitle>(f =>
                {
                    var durations = Ui.Get<ComboBox>(f, "cmbDuration");
                    Assert.False(durations.Enabled);
                    Ui.Get<ComboBox>(f, "cmbType").SelectedValue = temporal.Id;
                    Assert.True(durations.Enabled);
                    Ui.Driving<ProductDurationForm>(d =>
                    {
                        Ui.Driving<EntryEditForm>(e => { Ui.Call(e, "saveButton_Click"); Assert.False(e.IsSaved()); }, () => Ui.Call(d, "btnAdd_Click"));
                        foreach (var (name, value, unit) in new[] { ("Un mois", 1, 2), ("Une année", 1, 3) })
                            Ui.Driving<EntryEditForm>(e =>
                            {
                                Ui.Get<TextBox>(e, "nameTextBox").Text = name;
                                Ui.Get<NumericUpDown>(e, "sortOrderUpDown").Value = value;
                                Ui.Get<ComboBox>(e, "kindComboBox").SelectedIndex = unit;
                                Ui.Call(e, "saveButton_Click");
                            }, () => Ui.Call(d, "btnAdd_Click"));
                        Assert.True(d.HasChanges);
                    }, () => Ui.Get<Button>(f, "btnAddDuration").PerformClick());
                    Assert.Equal(new[] { "Un mois", "Une année" }, durations.Items.Cast<System.Data.DataRowView>().Select(r => r["Name"].ToString()));

                    Ui.Get<TextBox>(f, "txtName").Text = "Stage d'été";
                    durations.SelectedIndex = 1;
                    Ui.Call(f, "btnSave_Click");
                }, () => Ui.Call(list, "btnAdd_Click"));
            });
            Assert.Equal("Un mois|1|Month|0,Une année|1|Year|1", Durations());
            Assert.Equal(ClientDb.Scalar("select Id from ProductDuration where Name = 'Une année'"), ClientDb.Scalar("select ProductDurationId from Product where Name = 'Stage d''été'"));
        }

        [Fact]
        public void DurationListEditsMovesAndDeletesKeepingOrdersConsecutive()
        {
            Duration("Mois", 0);
            Duration("Année", 1);
            var used = Duration("Semaine", 2);
            new BU_Product { Name = "Stage", PriceExcludVat = 50, ProductTypeId = Type("Stages").Id, VatCodeId = Vat(21).Id, MaxQuantityPerSale = "0", ProductDurationId = used.Id }.insert();
            Ui.Run(() =>
            {
                var list = new ProductDurationForm();
                list.Show();
                var grid = Ui.Get<DataGridView>(list, "resultDGW");
                Assert.InRange(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width), grid.ClientSize.Width - 4, grid.ClientSize.Width);
                Select(grid, "Mois");
                Ui.Driving<EntryEditForm>(e =>
                {
                    Assert.Equal("Mois", Ui.Get<TextBox>(e, "nameTextBox").Text);
                    Ui.Get<TextBox>(e, "nameTextBox").Text = "Trimestre";
                    Ui.Get<NumericUpDown>(e, "sortOrderUpDown").Value = 3;
                    Ui.Call(e, "saveButton_Click");
                }, () => Ui.Call(list, "btnEdit_Click"));
                Assert.True(list.HasChanges);

                Ui.Call(list, "btnDown_Click");
                Assert.Equal("Année|1|Month|0,Trimestre|3|Month|1,Semaine|1|Month|2", Durations());
                Ui.Call(list, "btnDown_Click");
                Ui.Call(list, "btnDown_Click");
                Assert.Equal("Année|1|Month|0,Semaine|1|Month|1,Trimestre|3|Month|2", Durations());

                Select(grid, "Semaine");
                var boxes = Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDelete_Click"));
                Assert.Equal(2, boxes.Count);
                Assert.Contains("il existe des produits qui y sont liés", boxes[1]);

                Select(grid, "Année");
                Assert.Single(Ui.Answering(DialogResult.Yes, () => Ui.Call(list, "btnDelete_Click")));
                Assert.Equal("Semaine|1|Month|0,Trimestre|3|Month|1", Durations());
                Assert.Equal("Mois", grid.Rows[1].Cells["DurationUnit"].FormattedValue);
            });
        }

        [Fact]
        public void VatCodeIsAddedAndEdited()
        {
            Ui.Run(() =>
            {
                var empty = new EntryDialog();
                empty.Show();
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(empty, "SaveButton_Click")));
                Assert.False(empty.Confirmed);
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from VatCode"));
                empty.Close();

                var list = new VatCodeForm();
                list.Show();
                foreach (var (name, percent) in new[] { ("Normal", 21m), ("Réduit", 6m) })
                    Ui.Driving<EntryDialog>(f =>
                    {
                        Ui.Get<TextBox>(f, "nameTextBox").Text = name;
                        Ui.Get<NumericUpDown>(f, "priceUpDown").Value = percent;
                        Ui.Call(f, "SaveButton_Click");
                    }, () => Ui.Call(list, "ButtonNew_Click"));
                Assert.True(list.HasChanges);
                Assert.Equal("Normal|21.00|0,Réduit|6.00|1", ClientDb.Scalar("select group_concat(concat_ws('|', Name, `Percent`, `Order`) order by `Order`) from VatCode"));

                Ui.Driving<EntryDialog>(f =>
                {
                    Assert.Equal("Réduit", Ui.Get<TextBox>(f, "nameTextBox").Text);
                    var box = Ui.Get<NumericUpDown>(f, "priceUpDown");
                    box.Value = 99.5m;
                    Ui.Call(f, "PlusButton_Click");
                    Assert.Equal(100, box.Value);
                    box.Value = 0.5m;
                    Ui.Call(f, "MinusButton_Click");
                    Assert.Equal(0, box.Value);
                    box.Value = 12;
                    Ui.Call(f, "SaveButton_Click");
                }, () => Ui.Call(list, "ButtonEdit_Click"));
                Assert.Equal("Normal|21.00|0,Réduit|12.00|1", ClientDb.Scalar("select group_concat(concat_ws('|', Name, `Percent`, `Order`) order by `Order`) from VatCode"));
            });
        }

        [Fact]
        public void CartAddsTwoLinesToOneSaleOfTheMember()
        {
            var member = DataLayerTests.Person("Dupont");
            Ui.Run(() =>
            {
                var owner = new frmMembersDetails();
                var noStock = new frmProductListViewer(owner, member);
                noStock.Show();
                Assert.Single(Ui.Answering(DialogResult.OK, () => Ui.Call(noStock, "btnAddToCart_Click")));
                Assert.Equal(0L, ClientDb.Scalar("select count(*) from Sale"));
                noStock.Close();

                var type = Type("Divers");
                Product("Cotisation", 100, type, Vat(21));
                Product("Boisson", 2.5m, type, Vat(6, 1));
                var shop = new frmProductListViewer(owner, member);
                shop.Show();
                var grid = Ui.Get<DataGridView>(shop, "resultDGW");
                foreach (var (name, quantity) in new[] { ("Cotisation", 2), ("Boisson", 3) })
                {
                    Select(grid, name);
                    var boxes = Ui.Answering(DialogResult.OK, () => Ui.Driving<frmAddToCart>(f =>
                    {
                        Ui.Get<NumericUpDown>(f, "nudQuantity").Value = quantity;
                        Ui.Call(f, "btnAddToCart_Click");
                    }, () => Ui.Call(shop, "btnAddToCart_Click")), typeof(frmAddToCart));
                    Assert.Single(boxes);
                }

                Assert.Equal($"{member.Id}|249.95", ClientDb.Scalar("select concat_ws('|', PersonId, TotalAmount) from Sale"));
                Assert.Equal("Boisson|3|2.50|6.00,Cotisation|2|100.00|21.00", ClientDb.Scalar(
                    "select group_concat(concat_ws('|', p.Name, sp.Quantity, sp.SellingPrice, sp.SellingVatPercent) order by p.Name) from SaleProduct sp join Product p on p.Id = sp.ProductId join Sale s on s.Id = sp.SaleId"));
            });
        }
    }
}
