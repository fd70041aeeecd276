/*
 * Lets the user create or edit one BU_Product record in a modal dialog. Both constructors build
 * the controls and fill the type, duration and VAT-code combos through BU_ProductType,
 * BU_ProductDuration and BU_VatCode. The editing constructor then copies the given BU_Product into
 * the controls, so the lists must be loaded before LoadProduct runs. Toggle handlers keep the stock,
 * unit and featured-warning controls in step with their switches, and the type and VAT-code add
 * buttons open a child list and reload theirs when the child reports changes. btnSave_Click checks
 * the name, writes every control back into BU_Product, inserts or updates, sets NeedAnUpdate and
 * ProductIdToSelect for the caller, then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using App.Text;
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;

namespace GarroFen.Forms
{
    internal partial class frmProductTitle : Form
    {
        #region #USINGDLL

        /// <summary>
        /// Win32 imports used only by the two MouseDown handlers, which call ReleaseCapture and
        /// then SendMessage on the form's own handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        #endregion

        #region #VAR

        /// <summary>
        /// Chooses insert or update in btnSave_Click; set to Add or Edit by whichever constructor
        /// ran and not changed afterwards.
        /// </summary>
        Mode mode;
        private bool saved;

        /// <summary>
        /// True only after Insert or Update returned without throwing; cancel, close and failed
        /// saves leave it false, so callers read it after ShowDialog returns.
        /// </summary>
        public bool NeedAnUpdate
        {
            get => saved;
            set => saved = value;
        }

        /// <summary>
        /// Record passed to the editing constructor; btnSave_Click mutates and updates this same
        /// object rather than a new one.
        /// </summary>
        private BU_Product product;
        private string savedId;

        /// <summary>
        /// Id of the inserted or updated record as text, filled by btnSave_Click just before NeedAnUpdate
        /// becomes true; it stays null otherwise.
        /// </summary>
        public string ProductIdToSelect
        {
            get => savedId;
            set => savedId = value;
        }

        private int quantity;

        public int Count
        {
            get => quantity;
            set => quantity = value;
        }

        private BU_ProductType payment;
        /// <summary>
        /// Kept after LoadTypes so cmbType_SelectedIndexChanged can look up the full row of the
        /// selected type; replaced on every reload.
        /// </summary>
        private DataTable paymentTable;

        private BU_ProductDuration category;
        private DataTable categoryTable;

        /// <summary>
        /// Source for the VAT-code combo; its DisplayFieldName and ValueFieldName give the display and
        /// value column names.
        /// </summary>
        private BU_VatCode productList;

        #endregion

        #region #VARCONTROL

        private Label lblTitle;
        private Panel pnlHeader;
        private Button btnClose;
        private RichTextBox txtDescription;
        private Label lblName;
        private Label lblDescription;
        private TextBox txtName;
        private Button btnCancel;
        private Button btnSave;
        private Label lblType;
        private ComboBox cmbType;
        private Button btnAddType;
        private Label lblVatCode;
        private ComboBox cmbVatCode;
        private Button btnAddVatCode;
        private Button btnPriceDown;
        private Button btnPriceUp;
        private NumericUpDown numPrice;
        private Label lblPrice;
        private Button btnStockDown;
        private Button btnStockUp;
        private NumericUpDown numStock;
        private Label lblStock;
        private Label lblFeatured;
        private Syncfusion.Windows.Forms.Tools.ToggleButton tglFeatured;
        private Label lblFeaturedWarning;
        private GroupBox grpStock;
        private Syncfusion.Windows.Forms.Tools.ToggleButton tglUnlimitedStock;
        private Label lblUnlimitedStock;
        private Button btnAddDuration;
        private Label lblDuration;
        private ComboBox cmbDuration;
        private Label lblUnlimitedStockHint;
        private GroupBox grpUnit;
        private Syncfusion.Windows.Forms.Tools.ToggleButton tglUnit;
        private Label lblUnitToggle;
        private NumericUpDown numUnit;
        private Label lblUnit;
        private Button btnUnitUp;
        private Button btnUnitDown;

        #endregion

        #region #VARCONTROL2

        /// <summary>
        /// True while LoadTypes rebinds cmbType, so the SelectedIndexChanged raised by the binding
        /// itself skips the duration-enabling logic.
        /// </summary>
        private bool loadingTypes = false;
        /// <summary>
        /// Last nonzero unit count stored when the unit switch is turned off, so turning it back on
        /// restores it; 0 means nothing is stored.
        /// </summary>
        private int lastUnitValue = 0;

        #endregion

        #region #CONSTRUCTORES

        /// <summary>
        /// New mode with empty fields; any failure while building or loading lists is shown in a
        /// message box and the form is still returned to the caller.
        /// </summary>
        public frmProductTitle()
        {
            try
            {
                // #INICIOCODIGOCOMPONETSVARIABLE
                InitializeComponent();
                // #FINCODIGOCOMPONENTS

                // #INIT
                this.InitializeForm();
                // The unit switch starts off, so the unit box is zeroed (and 1 kept for when it is
                // turned on) before anything is saved.
                this.UpdateUnitControls();
                // #FIN

                // #ASIGNACION
                this.mode = Mode.Add;
                // #FIN
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edit mode: InitializeForm must run before LoadProduct, because LoadProduct selects combo
        /// entries by searching the items the lists have just bound.
        /// </summary>
        public frmProductTitle(BU_Product dto)
        {
            try
            {
                // #INICIOCODIGOCOMPONETSVARIABLE
                InitializeComponent();
                // #FINCODIGOCOMPONENTS

                // #INIT
                this.InitializeForm();
                // #FIN

                // #ASIGNACION
                this.mode = Mode.Edit;
                product = dto;
                this.LoadProduct(product);
                // #FIN
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region #PROCINIT

        /// <summary>
        /// Resets NeedAnUpdate, creates the three list providers, sizes the form and binds the three
        /// combos; the providers must exist first because the Load methods read their column names.
        /// </summary>
        private void InitializeForm()
        {
            saved = false;

            //Create persistence layer's objects
            payment = new BU_ProductType();
            category = new BU_ProductDuration();
            productList = new BU_VatCode();

            //Initialize controls
            this.SetupForm();
            this.ResizeForm();
            this.LoadTypes();
            this.LoadDurations();
            this.LoadVatCodes();
        }

        /// <summary>
        /// Binds cmbType to the ProductType table, showing the DisplayFieldName column and returning the
        /// ValueFieldName column as SelectedValue; if select_all reports failure, the combo is
        /// disabled instead.
        /// </summary>
        private void LoadTypes()
        {
            loadingTypes = true;

            try
            {
                // Get list of items and populate list
                if (payment.select_all(out paymentTable))
                {
                    cmbType.DisplayMember = payment.DisplayFieldName();
                    cmbType.ValueMember = payment.ValueFieldName();
                    // Binding a non-empty table selects a row and raises SelectedIndexChanged,
                    // which the loadingTypes flag makes the handler ignore.
                    cmbType.DataSource = paymentTable;
                    // OwnerDrawFixed hands the painting of each entry to cmbType_DrawItem.
                    cmbType.DrawMode = DrawMode.OwnerDrawFixed;
                    cmbType.DrawItem += new DrawItemEventHandler(cmbType_DrawItem);
                }
                else
                {
                    cmbType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleared in finally so a failed load cannot leave later selection changes ignored
                // for good.
                loadingTypes = false;
            }
            // The duration controls are then set once for the row that the binding selected.
            cmbType_SelectedIndexChanged(cmbType, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern as LoadTypes for the duration combo and the ProductDuration table, without a
        /// loading flag since cmbDuration has no selection handler.
        /// </summary>
        private void LoadDurations()
        {
            try
            {
                // Get list of items and populate list
                if (category.select_all(out categoryTable))
                {
                    cmbDuration.DisplayMember = category.DisplayFieldName();
                    cmbDuration.ValueMember = category.ValueFieldName();
                    cmbDuration.DataSource = categoryTable;
                    cmbDuration.DrawMode = DrawMode.OwnerDrawFixed;
                    cmbDuration.DrawItem += new DrawItemEventHandler(cmbDuration_DrawItem);
                }
                else
                {
                    cmbDuration.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern for the VAT-code combo, but with no try/catch: an exception here reaches
        /// the caller's handler, either the constructor's or btnAddVatCode_Click's.
        /// </summary>
        private void LoadVatCodes()
        {
            // Get list of items and populate list
            if (productList.select_all(out DataTable dt))
            {
                cmbVatCode.DisplayMember = productList.DisplayFieldName();
                cmbVatCode.ValueMember = productList.ValueFieldName();
                cmbVatCode.DataSource = dt;
                cmbVatCode.DrawMode = DrawMode.OwnerDrawFixed;
                cmbVatCode.DrawItem += new DrawItemEventHandler(cmbVatCode_DrawItem);
            }
            else
            {
                cmbVatCode.Enabled = false;
            }
        }

        /// <summary>
        /// Paints one type entry: background first so the selection highlight shows, then the
        /// display-column text of that row. Index is -1 when there is no item to draw, and then
        /// only the background is painted.
        /// </summary>
        private void cmbType_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            DataRowView v = cmbType.Items[e.Index] as DataRowView;
            string s = v[payment.DisplayFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(s, e.Font, brush, e.Bounds);
        }

        /// <summary>
        /// Same painting as cmbType_DrawItem, using BU_ProductDuration's display column.
        /// </summary>
        private void cmbDuration_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            DataRowView v = cmbDuration.Items[e.Index] as DataRowView;
            string s = v[category.DisplayFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(s, e.Font, brush, e.Bounds);
        }

        /// <summary>
        /// Same painting as cmbType_DrawItem, using the DisplayFieldName column of BU_VatCode.
        /// </summary>
        private void cmbVatCode_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            DataRowView v = cmbVatCode.Items[e.Index] as DataRowView;
            string s = v[productList.DisplayFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(s, e.Font, brush, e.Bounds);
        }

        /// <summary>
        /// Clears the caption and hides the control box, so only the header button and Cancel close
        /// the dialog; MaximizedBounds is limited to the working area of the screen showing the
        /// form.
        /// </summary>
        private void SetupForm()
        {
            // #METINICIO
            Text = StringTable.GetString1();
            ControlBox = false;
            // #METFIN

            // #DISEÑO
            MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
            // #DISEÑOFIN
        }

        /// <summary>
        /// Fits the window around btnSave. Height adds the gap between the window top and the
        /// client top to Save's bottom edge plus 10, at design size 574 + 40 + 10 = 624 client
        /// pixels; width is 408 + 100 + 12 = 520. The title then centres in the header: (520 - 81)
        /// / 2 = 219.
        /// </summary>
        private void ResizeForm()
        {
            // #METINICIO
            Height = RectangleToScreen(ClientRectangle).Top - Top + (btnSave.Location.Y + btnSave.Height + 10);
            Width = btnSave.Location.X + btnSave.Width + 12;
            // #METFIN

            // #DISEÑO
            lblTitle.Left = (pnlHeader.Size.Width - lblTitle.Size.Width) / 2;
            // #DISEÑOFIN
        }

        #endregion

        #region #EVENTOCONTROLES

        /// <summary>
        /// Closes without touching NeedAnUpdate; btnSave_Click also calls this to close after a successful
        /// save.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // #METINICIO
            Close();
            // #METFIN
        }

        /// <summary>
        /// Closes the same way as the header button and leaves NeedAnUpdate false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // #METINICIO
            Close();
            // #METFIN
        }

        /// <summary>
        /// Releases the mouse capture, then sends the form's own handle the fixed message; the
        /// form-level handler below does the same, so clicks on the header and on the background
        /// behave alike.
        /// </summary>
        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            // #METINICIO
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
            // #METFIN
        }

        /// <summary>
        /// Same sequence as pnlHeader_MouseDown for clicks on the form's bare background.
        /// </summary>
        private void EntryEditorForm_MouseDown(object sender, MouseEventArgs e)
        {
            // #METINICIO
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
            // #METFIN
        }

        #endregion

        #region #METHANDLE

        /// <summary>
        /// Copies a BU_Product into the controls. Each combo is matched by comparing the text of a
        /// row's value column with the model's id, e.g. the row whose value equals ProductTypeId
        /// becomes the selected type; if no row matches, that combo keeps its current selection.
        /// </summary>
        private void LoadProduct(BU_Product model)
        {
            try
            {
                // #CARGADA TODOS LOS CONTROLES
                txtName.Text = model.Name;
                int index = 0;
                foreach (DataRowView item in cmbType.Items)
                {
                    // Both sides are compared as text, so the column value and the id need not
                    // share a type.
                    if (item.Row[payment.ValueFieldName()].ToString() == model.ProductTypeId.ToString())
                    {
                        // When this changes the index, cmbType_SelectedIndexChanged runs with
                        // loadingTypes false and sets the duration controls for this type.
                        cmbType.SelectedIndex = index;
                        break;
                    }
                    index++;
                }

                index = 0;
                foreach (DataRowView item in cmbDuration.Items)
                {
                    // The duration row is matched against the model's ProductDurationId.
                    if (item.Row[category.ValueFieldName()].ToString() == model.ProductDurationId.ToString())
                    {
                        cmbDuration.SelectedIndex = index;
                        break;
                    }
                    index++;
                }

                index = 0;
                foreach (DataRowView item in cmbVatCode.Items)
                {
                    // The VAT-code row is matched against the model's VatCodeId.
                    if (item.Row[productList.ValueFieldName()].ToString() == model.VatCodeId.ToString())
                    {
                        cmbVatCode.SelectedIndex = index;
                        break;
                    }
                    index++;
                }

                // NumericUpDown rejects values outside Minimum..Maximum, so an out-of-range price
                // throws and ends loading in the catch below.
                numPrice.Value = model.PriceExcludVat;
                // The description box receives Memo, and btnSave_Click writes it back
                // to Memo.
                txtDescription.Text = model.Memo;
                // IsUnlimitedStock drives the unlimited-stock switch; true turns it on, false leaves it
                // in its initial state.
                if (model.IsUnlimitedStock == true)
                {
                    tglUnlimitedStock.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                }
                // Called directly so the stock controls match the switch; the stock value is still
                // loaded into the box when it is disabled.
                this.UpdateStockControls();
                numStock.Value = model.Quantity;

                if (model.IsArchived == true)
                {
                    tglFeatured.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                }

                // A MaxQuantityPerSale greater than zero turns the unit switch on; 0 leaves it off, and
                // UpdateUnitControls then keeps the box at 0.
                numUnit.Value = Convert.ToInt32(model.MaxQuantityPerSale);
                if (numUnit.Value > 0)
                {
                    tglUnit.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                }
                // With unit 4 the switch is on, Minimum becomes 1 and the value stays 4, since
                // lastUnitValue is still 0.
                this.UpdateUnitControls();

                // #FIN DE CARGA
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region #EVENTOCONTROLESPRINCIPAL

        // #METEVENTIN
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the name is required; an empty or whitespace-only name shows a warning and
                // nothing is saved.
                if (string.IsNullOrWhiteSpace(txtName.Text))
                {
                    MessageBox.Show(StringTable.LookupString977(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Add mode builds a fresh BU_Product, and Edit mode writes the same fields onto the
                // loaded one; only the insert path sets CreatedAt, to the current local time.
                if (mode == Mode.Add)
                {
                    BU_Product dto = new BU_Product();
                    dto.Name = txtName.Text;
                    // new Guid parses the text of the combo's SelectedValue; a type or VAT-code
                    // combo with no selection throws, and the catch shows the error without marking
                    // the dialog as saved. No duration selected gives Guid.Empty (stored as NULL).
                    dto.ProductTypeId = new Guid(cmbType.SelectedValue.ToString());
                    dto.ProductDurationId = cmbDuration.SelectedValue == null ? Guid.Empty : new Guid(cmbDuration.SelectedValue.ToString());
                    dto.VatCodeId = new Guid(cmbVatCode.SelectedValue.ToString());
                    dto.PriceExcludVat = numPrice.Value;
                    dto.IsDefault = false;
                    dto.Memo = txtDescription.Text;
                    // Stock is cast to int and saved even while the unlimited switch has disabled
                    // the box.
                    dto.Quantity = (int)numStock.Value;
                    // MaxQuantityPerSale is stored as the decimal's text; it is 0 whenever the unit switch is
                    // off, because UpdateUnitControls zeroes the box.
                    dto.MaxQuantityPerSale = numUnit.Value.ToString();
                    // IsUnlimitedStock takes the unlimited-stock switch state, mirroring how LoadProduct
                    // reads it.
                    dto.IsUnlimitedStock = tglUnlimitedStock.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                    dto.CreatedAt = DateTime.Now;
                    dto.IsArchived = tglFeatured.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                    dto.insert();
                    // Id is read after Insert so the caller gets the identifier of the new record.
                    savedId = dto.Id.ToString();
                }
                else if (mode == Mode.Edit)
                {
                    product.Name = txtName.Text;
                    product.ProductTypeId = new Guid(cmbType.SelectedValue.ToString());
                    product.ProductDurationId = cmbDuration.SelectedValue == null ? Guid.Empty : new Guid(cmbDuration.SelectedValue.ToString());
                    product.VatCodeId = new Guid(cmbVatCode.SelectedValue.ToString());
                    product.PriceExcludVat = numPrice.Value;
                    product.IsDefault = false;
                    product.Memo = txtDescription.Text;
                    product.Quantity = (int)numStock.Value;
                    product.MaxQuantityPerSale = numUnit.Value.ToString();
                    product.IsUnlimitedStock = tglUnlimitedStock.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                    product.IsArchived = tglFeatured.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                    product.update();
                    savedId = product.Id.ToString();
                }

                // Reached only after insert or update returned without throwing.
                saved = true;
                // Reuses the close handler, so the form closes with NeedAnUpdate already true.
                this.btnClose_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Save errors show only the exception text, without the GetString19 prefix the
                // other handlers add.
                MessageBox.Show(ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // #METFIN
        }

        /// <summary>
        /// Dims the form to AppResources.gMySemiOpacity while frmProductTypeListViewer is shown modally, and
        /// reloads the types only when the child reports NeedAnUpdate; finally restores full opacity
        /// even if the child throws.
        /// </summary>
        private void btnAddType_Click(object sender, EventArgs e)
        {
            try
            {
                Opacity = AppResources.gMySemiOpacity;
                frmProductTypeListViewer f = new frmProductTypeListViewer();
                f.ShowDialog();
                if (f.NeedAnUpdate)
                {
                    this.LoadTypes();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Opacity = 1;
            }
        }

        /// <summary>
        /// Same pattern with VatCodeForm, reloading the VAT codes when it reports HasChanges.
        /// </summary>
        private void btnAddVatCode_Click(object sender, EventArgs e)
        {
            try
            {
                Opacity = AppResources.gMySemiOpacity;
                VatCodeForm f = new VatCodeForm();
                f.ShowDialog();
                if (f.HasChanges)
                {
                    this.LoadVatCodes();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Opacity = 1;
            }
        }

        /// <summary>
        /// Price moves in whole steps whatever its two decimals are, so 12.50 becomes 13.50; the
        /// step is taken only while the value is below Maximum, and stops there.
        /// </summary>
        private void btnPriceUp_Click(object sender, EventArgs e)
        {
            if (numPrice.Value < numPrice.Maximum)
            {
                numPrice.Value = Math.Min(numPrice.Value + 1, numPrice.Maximum);
            }
            // #METFIN
        }

        // #METEVENTIN
        private void btnPriceDown_Click(object sender, EventArgs e)
        {
            // Steps down by 1, e.g. 12.50 to 11.50, only while above Minimum, which the designer
            // leaves at its default of 0; 0.50 stops at 0.
            if (numPrice.Value > numPrice.Minimum)
            {
                numPrice.Value = Math.Max(numPrice.Value - 1, numPrice.Minimum);
            }
            // #METFIN
        }

        /// <summary>
        /// Adds one unit of stock while below Maximum.
        /// </summary>
        private void btnStockUp_Click(object sender, EventArgs e)
        {
            if (numStock.Value < numStock.Maximum)
            {
                numStock.Value = numStock.Value + 1;
            }
        }

        /// <summary>
        /// Removes one unit of stock while above Minimum.
        /// </summary>
        private void btnStockDown_Click(object sender, EventArgs e)
        {
            if (numStock.Value > numStock.Minimum)
            {
                numStock.Value = numStock.Value - 1;
            }
        }

        /// <summary>
        /// Hides the first child of each NumericUpDown, its built-in spin buttons, so the form's
        /// own arrow buttons are the only step controls; typing still works.
        /// </summary>
        private void EntryEditorForm_Load(object sender, EventArgs e)
        {
            // #INICIOCODIFGODENTRO
            numPrice.Controls[0].Visible = false;
            numStock.Controls[0].Visible = false;
            numUnit.Controls[0].Visible = false;
            // #FIN
        }

        /// <summary>
        /// Shows the red warning label exactly while the featured switch is on.
        /// </summary>
        private void tglFeatured_ToggleStateChanged(object sender, Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventArgs e)
        {
            // #METINICIO
            if (tglFeatured.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
            {
                lblFeaturedWarning.Visible = true;
            }
            else
            {
                lblFeaturedWarning.Visible = false;
            }
            // #METFIN
        }

        private void tglUnlimitedStock_ToggleStateChanged(object sender, Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventArgs e)
        {
            this.UpdateStockControls();
        }

        /// <summary>
        /// Unlimited stock on disables and greys the stock box, its arrows and its label; off
        /// enables them again. The stock value itself is left unchanged either way.
        /// </summary>
        private void UpdateStockControls()
        {
            // #METINICIO
            if (tglUnlimitedStock.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
            {
                numStock.Enabled = false;
                numStock.ForeColor = Color.LightGray;
                btnStockUp.Enabled = false;
                btnStockDown.Enabled = false;
                lblStock.Enabled = false;
            }
            else
            {
                numStock.Enabled = true;
                numStock.ForeColor = Color.Black;
                btnStockUp.Enabled = true;
                btnStockDown.Enabled = true;
                lblStock.Enabled = true;
            }
            // #METFIN
        }

        private void tglUnit_ToggleStateChanged(object sender, Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventArgs e)
        {
            this.UpdateUnitControls();
        }

        /// <summary>
        /// Unit switch on enables the unit box with a minimum of 1; off disables it, remembers the
        /// count and forces 0.
        /// </summary>
        private void UpdateUnitControls()
        {
            // #METINICIO
            if (tglUnit.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
            {
                numUnit.Enabled = true;
                numUnit.ForeColor = Color.Black;
                numUnit.Minimum = 1;
                // Example: the user enters 5 and turns the switch off, so 5 is stored and 0 shown;
                // turned on again, 5 comes back. With nothing stored and the box at 0, it becomes
                // 1.
                if (lastUnitValue != 0)
                {
                    numUnit.Value = lastUnitValue;
                }
                else if (numUnit.Value == 0)
                {
                    numUnit.Value = 1;
                }
                btnUnitUp.Enabled = true;
                btnUnitDown.Enabled = true;
                lblUnit.Enabled = true;
            }
            else
            {
                numUnit.Enabled = false;
                numUnit.ForeColor = Color.LightGray;
                // Minimum is lowered before 0 is written, since NumericUpDown refuses a Value
                // below Minimum.
                numUnit.Minimum = 0;
                if (numUnit.Value != 0)
                {
                    // Only nonzero values are stored, so a second off pass cannot overwrite a
                    // stored count with 0.
                    lastUnitValue = Convert.ToInt32(numUnit.Value);
                }
                numUnit.Value = 0;
                btnUnitUp.Enabled = false;
                btnUnitDown.Enabled = false;
                lblUnit.Enabled = false;
            }
            // #METFIN
        }

        /// <summary>
        /// Enables the duration combo, its add button and its label only when the selected type's
        /// row has the IsTemporal column present, not null and true; any other row disables
        /// them. Ignored while LoadTypes is binding.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // #CAMBIOS
                if (loadingTypes) return;

                DataRowView vr = cmbType.SelectedItem as DataRowView;
                if (vr != null)
                {
                    Guid aid = new Guid(vr[payment.ValueFieldName()].ToString());
                    // Finds the selected row again in paymentTable by its id, using a filter built
                    // from the value column name; only the first match is used,
                    // and no match leaves the duration controls as they were.
                    DataRow[] row = paymentTable.Select(string.Format("{0} = '{1}'", payment.ValueFieldName(), aid));
                    if (row.Length > 0)
                    {
                        DataRow dr = row[0];
                        if (dr.Table.Columns.Contains(_DDLDB.TableFields_ProductType.IsTemporal.ToString()) && dr[_DDLDB.TableFields_ProductType.IsTemporal.ToString()] != DBNull.Value && Convert.ToBoolean(dr[_DDLDB.TableFields_ProductType.IsTemporal.ToString()]))
                        {
                            cmbDuration.ForeColor = Color.Black;
                            cmbDuration.Enabled = true;
                            btnAddDuration.Enabled = true;
                            lblDuration.Enabled = true;
                        }
                        else
                        {
                            cmbDuration.ForeColor = Color.LightGray;
                            cmbDuration.Enabled = false;
                            btnAddDuration.Enabled = false;
                            lblDuration.Enabled = false;
                        }
                    }
                }
                // #FIN
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // #METFIN
        }

        /// <summary>
        /// Same pattern as btnAddType_Click with ProductDurationForm, reloading the durations when
        /// it reports HasChanges.
        /// </summary>
        private void btnAddDuration_Click(object sender, EventArgs e)
        {
            try
            {
                Opacity = AppResources.gMySemiOpacity;
                ProductDurationForm f = new ProductDurationForm();
                f.ShowDialog();
                if (f.HasChanges)
                {
                    this.LoadDurations();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Opacity = 1;
            }
        }

        /// <summary>
        /// Unit steps by 1 within its range; the arrows are disabled while the switch is off, and
        /// when it is on, down stops at 1 because Minimum is then 1.
        /// </summary>
        private void btnUnitUp_Click(object sender, EventArgs e)
        {
            if (numUnit.Value < numUnit.Maximum)
            {
                numUnit.Value = numUnit.Value + 1;
            }
        }

        private void btnUnitDown_Click(object sender, EventArgs e)
        {
            if (numUnit.Value > numUnit.Minimum)
            {
                numUnit.Value = numUnit.Value - 1;
            }
        }

        #endregion
    }
}
