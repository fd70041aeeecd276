/*
 * Lists products in a read-only grid and lets staff add, edit and delete them or add the selected
 * one to a sale. LoadData fetches the products and swaps each row's type and VAT IDs for readable
 * text. It also adds a computed price-with-VAT column and binds the table; DataBindingComplete
 * then orders, titles and sizes the columns and shades archived rows. Add and edit open an editor
 * dialog and, after a save, reload the grid and reselect the saved row by its ID. The form keeps a
 * change flag for its caller and one Sale, created on first use, that every later sale entry from
 * this window joins.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Sales;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    internal class ProductListForm : Form
    {
        /// <summary>
        /// Starts false and turns true after any successful add, edit or delete, so the caller can
        /// tell whether to refresh its own data.
        /// </summary>
        private bool changesMade;
        /// <summary>
        /// Owner of any sale started here; putt_Click reads its Id when it creates the sale.
        /// </summary>
        private ProfileRecord currentUser;
        /// <summary>
        /// Created lazily on the first sale entry and never reset in this class, so all entries
        /// made while the form is open share one sale ID.
        /// </summary>
        private Sale currentSale;

        private Panel panelHeader;
        private Button buttonCloseModule;
        private Label labelTitle;
        private Button buttonMinimize;
        private Label labelTitleSeparator;
        private DataGridView dataGrid;
        private Button buttonDelete;
        private Button buttonEdit;
        private Button buttonAdd;
        private Panel panelAddEditDelete;
        private Panel panelPrintAndFilter;
        private Button butPutt;
        private Button butChrono;

        /// <summary>
        /// Getter and setter are two overloads of one name; the setter lets the caller clear the
        /// flag after it has acted on it.
        /// </summary>
        public bool HasChanges() => changesMade;
        public void HasChanges(bool value) => changesMade = value;

        /// <summary>
        /// Used with SendMessage by MoveForm, which runs on mouse-down over the header or the form
        /// body.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Both arguments are optional; the owner window's type picks the layout and the user is
        /// stored for sale entries.
        /// </summary>
        public ProductListForm(IWin32Window win = null, ProfileRecord user = null)
        {
            // Must run first, because the layout helpers below move and hide controls that this
            // call creates.
            InitializeComponent();

            if (win != null)
            {
                // Only these two owner types change the layout; any other window, or none, keeps
                // the full layout with header and buttons.
                if (win is MainForm3)
                    HideHeader();
                else if (win is CardAccessForm)
                    SetCardAccessMode();
            }

            // Initializing variables  
            changesMade = false;
            // Without a user, creating a sale in putt_Click has no Id to read.
            currentUser = user;
            // Center Label  
            labelTitle.Left = (panelHeader.Size.Width - labelTitle.Size.Width) / 2;
            // The title is centred before SetText runs, using the label's designer-time width.
            SetText();
            InitializeLabel();
            LoadData();
        }
        /// <summary>
        /// Used when the list is embedded in the main form: the 60-pixel header and the close and
        /// minimise buttons go away, and the space is handed to the grid.
        /// </summary>
        private void HideHeader()
        {
            panelHeader.Visible = false;
            buttonMinimize.Visible = false;
            buttonCloseModule.Visible = false;
            panelPrintAndFilter.Visible = false;
            // Each control moves up by the header height; with the designer sizes the button panel
            // goes from 66 to 6 and the grid top from 131 to 71.
            panelAddEditDelete.Top = panelAddEditDelete.Top - panelHeader.Height;
            labelTitleSeparator.Top = labelTitleSeparator.Top - panelHeader.Height;
            dataGrid.Top = dataGrid.Top - panelHeader.Height;
            // The grid also takes the 30-pixel button height, so its 340-pixel height becomes 340
            // + 60 + 30 = 430.
            dataGrid.Height = dataGrid.Height + panelHeader.Height + buttonCloseModule.Height;
        }
        /// <summary>
        /// A read-only mode: the add, edit and delete panel is hidden and the sale panel takes its
        /// place at the same location.
        /// </summary>
        private void SetCardAccessMode()
        {
            labelTitle.Text = StringTable.GetText521();
            panelAddEditDelete.Visible = false;
            panelPrintAndFilter.Location = panelAddEditDelete.Location;
        }
        private void SetText()
        {
            Text = StringTable.GetString1();
            ControlBox = false;
            // Reading Handle creates the window handle if needed; maximising is then limited to
            // the working area of the screen the form is on.
            MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
        }
        /// <summary>
        /// Releases the mouse capture, then sends the window a fixed system message so the
        /// mouse-down that triggered it drives the window.
        /// </summary>
        private void MoveForm()
        {
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
        }
        /// <summary>
        /// Rebuilds the grid from the database; it is called on open and after every add, edit and
        /// delete.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Unbinding first drops the previous columns and rows, so a failed or empty load
                // leaves the grid blank rather than stale.
                dataGrid.DataSource = null;
                dataGrid.Refresh();

                //Get product table
                Product data = new Product();

                BindingSource source = new BindingSource();
                data.ListAll(out source);

                // With no products the grid stays unbound and the column setup below is skipped.
                if (source.Count > 0)
                {
                    //Table with product type
                    Payment productType = new Payment();

                    DataTable dtProductType;
                    productType.GetTable(out dtProductType);

                    //Table with VAT codes
                    Product2 vatCodes = new Product2();

                    DataTable dtVatCodes;
                    vatCodes.GetTable(out dtVatCodes);

                    //Add column to table of products
                    if (!((DataTable)source.DataSource).Columns.Contains(StringTable.GetString1519()))
                    {
                        ((DataTable)source.DataSource).Columns.Add(StringTable.GetString1519(), typeof(string));
                    }

                    // The row values are rewritten in place, so the bound ID columns end up
                    // showing text instead of GUIDs.
                    foreach (DataRow r in ((DataTable)source.DataSource).Rows)
                    {
                        //Get description from Product Type
                        Guid idProductType = Guid.Parse(r[DatabaseSchema.TableFields_Product.ProductTypeId.ToString()].ToString());
                        DataRow[] rProductTypeArr = dtProductType.Select(string.Format(StringTable.GetString1520(), idProductType));
                        // If no type row matches, the cell keeps the GUID text.
                        if (rProductTypeArr.Length > 0)
                        {
                            r[DatabaseSchema.TableFields_Product.ProductTypeId.ToString()] = rProductTypeArr[0][StringTable.GetText923()].ToString();
                        }

                        //Get value VAT and VAT code
                        Guid idVatCodes = Guid.Parse(r[DatabaseSchema.TableFields_Product.VatCodeId.ToString()].ToString());
                        DataRow[] rVatCodesArr = dtVatCodes.Select(string.Format(StringTable.GetString1520(), idVatCodes));
                        if (rVatCodesArr.Length > 0)
                        {
                            // Price plus price times rate over 100: a price of 10 at rate 21 gives
                            // 10 + 210/100 = 12.10.
                            decimal priceExcludVat = Convert.ToDecimal(r[DatabaseSchema.TableFields_Product.PriceExcludVat.ToString()]);
                            // Convert.ToDecimal on a string uses the current culture's decimal
                            // separator.
                            decimal valueVatCode = Convert.ToDecimal(rVatCodesArr[0][StringTable.GetString1521()].ToString());
                            decimal valueVat = priceExcludVat + (priceExcludVat * valueVatCode) / 100;
                            // AwayFromZero settles half-cent ties upwards in size: 1.15 at rate 10
                            // is 1.265, which becomes 1.27, not the 1.26 that banker's rounding
                            // would give.
                            valueVat = Math.Round(valueVat, 2, MidpointRounding.AwayFromZero);

                            string valueWithVat = valueVat.ToString(StringTable.GetString1522());
                            // When the formatted text ends with this suffix, its last three
                            // characters are cut off.
                            if (valueWithVat.EndsWith(StringTable.GetString1523()))
                            {
                                r[StringTable.GetString1519()] = valueWithVat.Substring(0, valueWithVat.Length - 3);
                            }
                            else
                            {
                                r[StringTable.GetString1519()] = valueWithVat;
                            }

                            // The rate text loses trailing zeros and then a trailing comma before
                            // the suffix is added: "21,00" becomes "21" and "5,50" becomes "5,5".
                            r[DatabaseSchema.TableFields_Product.VatCodeId.ToString()] = rVatCodesArr[0][StringTable.GetString1521()].ToString().TrimEnd('0').TrimEnd(',') + StringTable.GetString1524();
                        }
                        else
                        {
                            // With no VAT match, the price-with-VAT cell gets this fixed text and
                            // the VAT cell keeps the GUID text.
                            r[StringTable.GetString1519()] = StringTable.GetString1();
                        }

                        //Change value with unlimited to an empty
                        if (r[DatabaseSchema.TableFields_Product.MaxQuantityPerSale.ToString()].ToString() == StringTable.GetString198())
                        {
                            r[DatabaseSchema.TableFields_Product.MaxQuantityPerSale.ToString()] = StringTable.GetString1();
                        }
                    }
                    // Binding raises DataBindingComplete, which sets the display order, headers
                    // and sizing.
                    dataGrid.DataSource = source;

                    // The ID and flag columns stay bound but hidden; SelectRow and the button
                    // handlers still read the ID from the hidden cell.
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.Id.ToString()].Visible = false;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.Name.ToString()].Visible = true;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.ProductTypeId.ToString()].Visible = true;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.VatCodeId.ToString()].Visible = true;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.PriceExcludVat.ToString()].Visible = true;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.IsDefault.ToString()].Visible = false;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.Memo.ToString()].Visible = true;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.Quantity.ToString()].Visible = true;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.MaxQuantityPerSale.ToString()].Visible = true;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.IsUnlimitedStock.ToString()].Visible = false;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.CreatedAt.ToString()].Visible = false;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.isArchived.ToString()].Visible = false;
                    dataGrid.Columns[DatabaseSchema.TableFields_Product.ProductDurationId.ToString()].Visible = false;
                    dataGrid.Columns[StringTable.GetString1519()].Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Load errors are shown to the user, not rethrown, so the form still opens with an
                // empty grid.
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Closes the form, the same as the close button.
        /// </summary>
        private void buttonMinimize_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void buttonCloseModule_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void InitializeLabel()
        {
            // Initializing Label  
            labelTitleSeparator.Text = StringTable.GetString1();
            labelTitleSeparator.AutoSize = false;
            labelTitleSeparator.Height = 1;
            labelTitleSeparator.Width = Width - 25;
            // Line border  
            labelTitleSeparator.BorderStyle = BorderStyle.None;
            labelTitleSeparator.FlatStyle = FlatStyle.Flat; ;
            labelTitleSeparator.BackColor = Color.Gray;
        }
        /// <summary>
        /// Runs after every bind, so it must tolerate being called on each reload; all the columns
        /// it names are looked up by name.
        /// </summary>
        private void dataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // CreatedAt and isArchived get an order and headers here but were hidden in LoadData,
            // so these settings matter only if they are shown.
            dataGrid.Columns[DatabaseSchema.TableFields_Product.Name.ToString()].DisplayIndex = 0;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.ProductTypeId.ToString()].DisplayIndex = 1;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.VatCodeId.ToString()].DisplayIndex = 2;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.PriceExcludVat.ToString()].DisplayIndex = 3;
            dataGrid.Columns[StringTable.GetString1519()].DisplayIndex = 4;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.MaxQuantityPerSale.ToString()].DisplayIndex = 5;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.Quantity.ToString()].DisplayIndex = 6;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.Memo.ToString()].DisplayIndex = 7;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.CreatedAt.ToString()].DisplayIndex = 8;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.isArchived.ToString()].DisplayIndex = 9;

            dataGrid.Columns[DatabaseSchema.TableFields_Product.Name.ToString()].HeaderText = StringTable.GetString88();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.ProductTypeId.ToString()].HeaderText = StringTable.GetString1525();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.VatCodeId.ToString()].HeaderText = StringTable.LookupString978();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.PriceExcludVat.ToString()].HeaderText = StringTable.GetString1526();
            dataGrid.Columns[StringTable.GetString1519()].HeaderText = StringTable.GetString1527();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.Memo.ToString()].HeaderText = StringTable.GetString418();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.MaxQuantityPerSale.ToString()].HeaderText = StringTable.GetString1528();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.Quantity.ToString()].HeaderText = StringTable.GetString1529();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.CreatedAt.ToString()].HeaderText = StringTable.GetString1530();
            dataGrid.Columns[DatabaseSchema.TableFields_Product.isArchived.ToString()].HeaderText = StringTable.GetString1531();

            dataGrid.Columns[DatabaseSchema.TableFields_Product.Name.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.ProductTypeId.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.VatCodeId.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.PriceExcludVat.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[StringTable.GetString1519()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.MaxQuantityPerSale.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.Quantity.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.CreatedAt.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGrid.Columns[DatabaseSchema.TableFields_Product.isArchived.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // Memo is the only Fill column, so it takes whatever width the auto-sized columns
            // leave.
            dataGrid.Columns[DatabaseSchema.TableFields_Product.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            foreach (DataGridViewRow r in dataGrid.Rows)
            {
                // Archived products stay in the list and are only shaded light gray.
                if (Convert.ToBoolean(r.Cells[DatabaseSchema.TableFields_Product.isArchived.ToString()].Value))
                    r.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }
        }

        /// <summary>
        /// Dims the form while the editor is open and reloads only when the editor reports a save.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores full opacity even if the dialog throws.
                Opacity = CommonHelpers.ScaleFactor;

                using (EntryEditorForm frmAdd = new EntryEditorForm())
                {
                    // The editor receives the current number of grid rows.
                    frmAdd.Quantity(dataGrid.Rows.Count);  //set the number of product
                    frmAdd.ShowDialog();
                    if (frmAdd.Saved())
                    {
                        // The reload must come before SelectRow, which searches the rebuilt rows for
                        // the saved ID.
                        LoadData();
                        SelectRow(frmAdd.SavedId());
                        changesMade = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Opacity = 1;
            }
        }
        /// <summary>
        /// Linear scan comparing each row's ID text with the value; the first match is selected and
        /// nothing changes if none matches.
        /// </summary>
        private void SelectRow(string value)
        {
            // set focus
            for (int i = 0; i < dataGrid.RowCount; i++)
            {
                if (dataGrid.Rows[i].Cells[DatabaseSchema.TableFields_Product.Id.ToString()].Value.ToString() == value)
                {
                    dataGrid.Rows[i].Selected = true;
                    // The current cell is placed on the visible Name column, because a hidden cell
                    // such as the ID can't become current; setting it also scrolls the row into
                    // view.
                    dataGrid.CurrentCell = dataGrid.Rows[i].Cells[DatabaseSchema.TableFields_Product.Name.ToString()];
                    break;
                }
            }
        }
        /// <summary>
        /// Reloads the selected product from the database by its ID, not from the grid, because the
        /// grid cells hold display text instead of type and VAT IDs.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGrid.CurrentCell == null)
                {
                    // Something is wrong. Try to restart the app.  
                    MessageBox.Show(StringTable.GetString1532(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //Get index row
                    Product data = new Product();
                    // The product ID is read from the hidden ID column of the row holding the
                    // current cell.
                    data.TryLoad(DatabaseSchema.TableFields_Product.Id.ToString(), new Guid(dataGrid.Rows[dataGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Product.Id.ToString()].Value.ToString()), out data);

                    // Dimming starts only after the load, and the finally block restores opacity
                    // either way.
                    Opacity = CommonHelpers.ScaleFactor;

                    using (EntryEditorForm frmEdit = new EntryEditorForm(data))
                    {
                        frmEdit.ShowDialog();
                        if (frmEdit.Saved())
                        {
                            LoadData();
                            SelectRow(frmEdit.SavedId());
                            changesMade = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Opacity = 1;
            }
        }
        /// <summary>
        /// Asks for confirmation with the product's name, then deletes by ID and reloads.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGrid.CurrentCell == null)
            {
                // Something is wrong. Try to restart the app.  
                MessageBox.Show(StringTable.GetString1532(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                //First message
                string message = StringTable.GetString1533() + Environment.NewLine + Environment.NewLine + dataGrid.Rows[dataGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Product.Name.ToString()].Value.ToString() + Environment.NewLine + Environment.NewLine + StringTable.GetString1534();

                // Any answer other than Yes leaves the data untouched.
                DialogResult result = MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    //Set cursor as hourglass  
                    Cursor = Cursors.WaitCursor;

                    //Delete process
                    Product data = new Product();
                    try
                    {
                        // Only the ID is set on a fresh Product before Delete.
                        data.Id(new Guid(dataGrid.Rows[dataGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Product.Id.ToString()].Value.ToString()));
                        data.Delete();
                        LoadData();
                        changesMade = true;
                    }
                    catch (MySql.Data.MySqlClient.MySqlException ex)
                    {
                        // A product still referenced by other rows can't be deleted; it gets a
                        // warning text and stays in the grid.
                        if (ex.Number == 1451)
                        {
                            //1451: Cannot delete or update a parent row: a foreign key constraint fails
                            string message2 = StringTable.GetString1535();
                            MessageBox.Show(message2, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            // Other database errors and other failures show the raw message
                            // without the prefix used by the other handlers.
                            MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // The wait cursor is reset whether the delete succeeded or failed.
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm();
        }

        private void ProductListForm_MouseDown(object sender, MouseEventArgs e)
        {
            MoveForm();
        }

        /// <summary>
        /// Adds the selected product to the shared sale through VatCodeDialog, and shows a timer
        /// message when that dialog reports a save.
        /// </summary>
        private void putt_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGrid.CurrentCell == null)
                {
                    // Something is wrong. Try to restart the app.  
                    MessageBox.Show(StringTable.GetString1532(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The sale is created once and bound to the current user; later clicks add
                    // items to the same sale.
                    if (currentSale == null)
                    {
                        currentSale = new Sale();
                        currentSale.SetPersonId(currentUser.Id());
                    }

                    // The item links the product ID from the selected row to the sale's ID before
                    // the dialog sees it.
                    SaleItem tmpData = new SaleItem();
                    tmpData.SetProductId(new Guid(dataGrid.Rows[dataGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Product.Id.ToString()].Value.ToString()));
                    tmpData.SetSaleId(currentSale.Id());

                    //Get information of the product
                    Product dtaProduct = new Product();
                    // Full product data is loaded by ID so the dialog gets the real record, not
                    // the rewritten grid text.
                    dtaProduct.TryLoad(DatabaseSchema.TableFields_Product.Id.ToString(), new Guid(dataGrid.Rows[dataGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Product.Id.ToString()].Value.ToString()), out dtaProduct);

                    using (VatCodeDialog frmProduct = new VatCodeDialog(currentSale, dtaProduct, tmpData))
                    {
                        Opacity = CommonHelpers.ScaleFactor;

                        frmProduct.ShowDialog();

                        // The timer message is shown only after a saved item.
                        if (frmProduct.GetSavedState())
                        {
                            //Timer board
                            string message = StringTable.GetString1536();
                            using (MessageDialog frmMessage = new MessageDialog(StringTable.GetString1370(), message, ProcessStage.SecondChrono, ListMode.RedChrono))
                            {
                                frmMessage.ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Opacity = 1;
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// Designer container for components; it stays null unless components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout for an 831 by 526 client area with DPI scaling; it also wires the click,
        /// mouse-down and binding handlers that the rest of the class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            panelHeader = new Panel();
            buttonCloseModule = new Button();
            labelTitle = new Label();
            buttonMinimize = new Button();
            labelTitleSeparator = new Label();
            dataGrid = new DataGridView();
            buttonDelete = new Button();
            buttonEdit = new Button();
            buttonAdd = new Button();
            panelAddEditDelete = new Panel();
            panelPrintAndFilter = new Panel();
            butPutt = new Button();
            butChrono = new Button();
            panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            panelAddEditDelete.SuspendLayout();
            panelPrintAndFilter.SuspendLayout();
            SuspendLayout();

            panelHeader.BackColor = Color.FromArgb(9, 97, 131);
            panelHeader.Controls.Add(buttonCloseModule);
            panelHeader.Controls.Add(labelTitle);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = StringTable.GetString45();
            panelHeader.Size = new Size(831, 60);
            panelHeader.TabIndex = 87;
            panelHeader.MouseDown += panelHeader_MouseDown;

            buttonCloseModule.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCloseModule.FlatAppearance.BorderSize = 0;
            buttonCloseModule.FlatStyle = FlatStyle.Flat;
            buttonCloseModule.Font = new Font(StringTable.GetString6(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonCloseModule.ForeColor = Color.White;
            buttonCloseModule.Location = new Point(801, 0);
            buttonCloseModule.Name = StringTable.GetString43();
            buttonCloseModule.Size = new Size(30, 30);
            buttonCloseModule.TabIndex = 5;
            buttonCloseModule.Text = StringTable.GetString44();
            buttonCloseModule.UseVisualStyleBackColor = true;
            buttonCloseModule.Click += buttonCloseModule_Click;

            labelTitle.Anchor = AnchorStyles.None;
            labelTitle.AutoSize = true;
            labelTitle.Font = new Font(StringTable.GetString6(), 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelTitle.ForeColor = Color.White;
            labelTitle.Location = new Point(329, 17);
            labelTitle.Name = StringTable.GetString46();
            labelTitle.Size = new Size(92, 26);
            labelTitle.TabIndex = 0;
            labelTitle.Text = StringTable.GetString1537();

            buttonMinimize.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonMinimize.BackColor = Color.FromArgb(9, 97, 131);
            buttonMinimize.FlatAppearance.BorderSize = 0;
            buttonMinimize.FlatStyle = FlatStyle.Flat;
            buttonMinimize.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            buttonMinimize.ForeColor = Color.White;
            buttonMinimize.Location = new Point(720, 475);
            buttonMinimize.Margin = new Padding(2);
            buttonMinimize.Name = StringTable.GetString99();
            buttonMinimize.Size = new Size(100, 40);
            buttonMinimize.TabIndex = 86;
            buttonMinimize.Text = StringTable.GetString100();
            buttonMinimize.UseVisualStyleBackColor = false;
            buttonMinimize.Click += buttonMinimize_Click;

            labelTitleSeparator.Anchor =  AnchorStyles.Top |  AnchorStyles.Left |  AnchorStyles.Right;
            labelTitleSeparator.AutoSize = true;
            labelTitleSeparator.Location = new Point(12, 116);
            labelTitleSeparator.Name =  StringTable.GetString107();
            labelTitleSeparator.Size = new Size(38, 17);
            labelTitleSeparator.TabIndex = 92;
            labelTitleSeparator.Text = StringTable.GetString108();

            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AllowUserToResizeColumns = false;
            dataGrid.AllowUserToResizeRows = false;
            dataGrid.Anchor =  AnchorStyles.Top |  AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.BackgroundColor = SystemColors.Control;
            dataGrid.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGrid.Location = new Point(11, 131);
            dataGrid.Margin = new Padding(2);
            dataGrid.MultiSelect = false;
            dataGrid.Name = StringTable.GetString101();
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.RowHeadersWidth = 72;
            dataGrid.RowTemplate.Height = 31;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.Size = new Size(809, 340);
            dataGrid.TabIndex = 91;
            dataGrid.DataBindingComplete += dataGrid_DataBindingComplete;

            buttonDelete.BackgroundImage = ButtonImages.GetDeleteImage();
            buttonDelete.BackgroundImageLayout = ImageLayout.Center;
            buttonDelete.FlatAppearance.BorderSize = 0;
            buttonDelete.FlatStyle = FlatStyle.Flat;
            buttonDelete.Location = new Point(92, 0);
            buttonDelete.Name = StringTable.GetText761();
            buttonDelete.Size = new Size(40, 40);
            buttonDelete.TabIndex = 90;
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += buttonDelete_Click;

            buttonEdit.BackgroundImage = ButtonImages.GetEditImage();
            buttonEdit.BackgroundImageLayout = ImageLayout.Center;
            buttonEdit.FlatAppearance.BorderSize = 0;
            buttonEdit.FlatStyle = FlatStyle.Flat;
            buttonEdit.Location = new Point(46, 0);
            buttonEdit.Name = StringTable.GetText762();
            buttonEdit.Size = new Size(40, 40);
            buttonEdit.TabIndex = 89;
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += buttonEdit_Click;

            buttonAdd.BackgroundImage = ButtonImages.GetAddImage();
            buttonAdd.BackgroundImageLayout = ImageLayout.Center;
            buttonAdd.FlatAppearance.BorderSize = 0;
            buttonAdd.FlatStyle = FlatStyle.Flat;
            buttonAdd.Location = new Point(0, 0);
            buttonAdd.Name = StringTable.GetString75();
            buttonAdd.Size = new Size(40, 40);
            buttonAdd.TabIndex = 88;
            buttonAdd.UseVisualStyleBackColor = false;
            buttonAdd.Click += buttonAdd_Click;

            panelAddEditDelete.Controls.Add(buttonAdd);
            panelAddEditDelete.Controls.Add(buttonEdit);
            panelAddEditDelete.Controls.Add(buttonDelete);
            panelAddEditDelete.Location = new Point(12, 66);
            panelAddEditDelete.Name = StringTable.GetString1538();
            panelAddEditDelete.Size = new Size(159, 40);
            panelAddEditDelete.TabIndex = 93;

            panelPrintAndFilter.Controls.Add(butPutt);
            panelPrintAndFilter.Controls.Add(butChrono);
            panelPrintAndFilter.Location = new Point(219, 66);
            panelPrintAndFilter.Name = StringTable.GetString1539();
            panelPrintAndFilter.Size = new Size(119, 40);
            panelPrintAndFilter.TabIndex = 94;

            butPutt.BackgroundImage = ButtonImages.GetPuttImage();
            butPutt.BackgroundImageLayout = ImageLayout.Center;
            butPutt.FlatAppearance.BorderSize = 0;
            butPutt.FlatStyle = FlatStyle.Flat;
            butPutt.Location = new Point(0, 0);
            butPutt.Name = StringTable.GetString1371();
            butPutt.Size = new Size(40, 40);
            butPutt.TabIndex = 88;
            butPutt.UseVisualStyleBackColor = false;
            butPutt.Click += putt_Click;

            butChrono.BackgroundImage = ButtonImages.GetChronoImage();
            butChrono.BackgroundImageLayout = ImageLayout.Center;
            butChrono.FlatAppearance.BorderSize = 0;
            butChrono.FlatStyle = FlatStyle.Flat;
            butChrono.Location = new Point(46, 0);
            butChrono.Name = StringTable.GetString1540();
            butChrono.Size = new Size(40, 40);
            butChrono.TabIndex = 89;
            butChrono.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(831, 526);
            Controls.Add(panelPrintAndFilter);
            Controls.Add(panelAddEditDelete);
            Controls.Add(labelTitleSeparator);
            Controls.Add(dataGrid);
            Controls.Add(panelHeader);
            Controls.Add(buttonMinimize);
            Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            Name = StringTable.GetString1541();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.GetString1537();
            MouseDown += ProductListForm_MouseDown;
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            panelAddEditDelete.ResumeLayout(false);
            panelPrintAndFilter.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
