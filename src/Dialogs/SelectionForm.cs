/*
 * Shows a fixed-size dialog with four drop-down lists whose picks become SearchCriteria entries.
 * The constructor fills each list, two from DataTables supplied by Subject and Tax and two from a
 * fixed set of four texts, then preselects entries that match any criteria passed in. Confirming
 * rebuilds the list from the current selections and stores it in the shared field that Criteria
 * exposes. The close and cancel handlers clear the flag that Confirmed exposes. The same kind
 * codes and subtype-to-index mapping are used in both directions, so saved criteria reopen at the
 * same positions.
 */
using App.Database.Commands;
using App.Sales;
using App.Text;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dialogs
{
    /// <summary>
    /// Диалог за избор на критерии за търсене на клиенти.
    ///     Избраните критерии се връщат като списък.
    /// </summary>
    internal class SelectionForm : Form
    {
        /// <summary>
        /// Designer-created controls. From top to bottom, the four combo boxes (clients, discount,
        /// currency, gender) each pair with a label and a clear button.
        /// </summary>
        private System.Windows.Forms.Label lbl_SearchFormForm;
        private System.Windows.Forms.Button _bt_cancel;
        private System.Windows.Forms.Button _bt_search;
        private System.Windows.Forms.Button _bt_close;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button _bt_clearGender;
        private System.Windows.Forms.Button _bt_clearCurrency;
        private System.Windows.Forms.Button _bt_clearDiscount;
        private System.Windows.Forms.Button _bt_clearClients;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxGender;
        private System.Windows.Forms.ComboBox comboBoxCurrency;
        private System.Windows.Forms.ComboBox comboBoxDiscount;
        private System.Windows.Forms.ComboBox comboBoxClients;

        /// <summary>
        /// Native calls used together by the two mouse-down handlers below, acting on this window
        /// through its own handle.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Holds the criteria passed in before loading and, after a successful confirm, the newly
        /// built list. It stays null if none was passed and nothing was confirmed.
        /// </summary>
        internal List<SearchCriteria> Criteria
        {
            get { return _characteristicList; }
            set { _characteristicList = value; }
        }
        /// <summary>
        /// Starts true and is cleared only by the cancel and header close handlers, so callers
        /// should read it together with Criteria after the dialog closes.
        /// </summary>
        public bool Confirmed
        {
            get { return _back; }
            set { _back = value; }
        }

        /// <summary>
        /// Shared state: the load methods read it for preselection and buttonSelect_Click replaces
        /// it on confirm.
        /// </summary>
        private List<SearchCriteria> _characteristicList = null;
        /// <summary>
        /// Backing flag for Confirmed; nothing sets it back to true once it is cleared.
        /// </summary>
        private bool _back = true;
        private IContainer components = null;

        /// <summary>
        /// Order matters: the controls must exist before initForm touches the handle, and the size
        /// is fitted before the title is centred. Any exception in this block is shown in a message
        /// box and the form is still returned, possibly with its lists only partly filled.
        /// </summary>
        internal SelectionForm(List<SearchCriteria> characteristicList = null)
        {
            InitializeComponent();
            try
            {
                initForm();
                fitSize();
                // Centres the title in the header; at design size this is (337 - 155) / 2 = 91.
                lbl_SearchFormForm.Left = (panelHeader.Width - lbl_SearchFormForm.Width) / 2;
                // Assigned before the load calls because each of them reads this field to
                // preselect its list.
                if (characteristicList != null) _characteristicList = characteristicList;
                loadClients();
                loadDiscounts();
                loadCurrencies();
                loadGenders();
            }
            catch (Exception g)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + g.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void initForm()
        {
            // Reading Handle forces the window handle to be created, so MaximizedBounds can use
            // the working area of the screen the form is on.
            this.Text = StringTable.GetString1();
            this.ControlBox = false;
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }
        private void fitSize()
        {
            // Height is the caption-and-border offset (client top on screen minus the form's top)
            // plus the bottom edge of the search button and a 10 pixel margin. At design values
            // that is 251 + 40 + 10 = 301 client pixels.
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (_bt_search.Location.Y + _bt_search.Height + 10);
            // Width follows the search button's right edge plus 12; at design values 226 + 100 +
            // 12 = 338.
            this.Width = _bt_search.Location.X + _bt_search.Width + 12;
        }
        private void closeForm()
        {
            this.Close();
        }
        /// <summary>
        /// Wired to the cancel button, whose DialogResult is Cancel; clearing the flag marks the
        /// dialog as not confirmed before closing.
        /// </summary>
        private void closeButton_Clik(object sender, EventArgs e)
        {
            _back = false;
            closeForm();
        }
        /// <summary>
        /// Wired to the small close button in the header, with the same effect as cancel.
        /// </summary>
        private void closeFindButton_Click(object sender, EventArgs e)
        {
            _back = false;
            closeForm();
        }
        /// <summary>
        /// Wired to MouseDown on the form body. It releases mouse capture, then sends a fixed
        /// system message to this window, the same pair the header handler uses.
        /// </summary>
        private void body_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }
        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }
        /// <summary>
        /// Fills the client list, then looks for the first criterion of kind countryName whose Name
        /// equals a row's value column. If a criterion of that kind matches no row, the loop keeps
        /// checking later criteria of the same kind; the first match wins and stops both loops.
        /// Matching reads Items, so it finds rows only after fillClients has run, which the direct
        /// call path ensures.
        /// </summary>
        private void loadClients()
        {
            Subject subject = new Subject();
            if (comboBoxClients.InvokeRequired)
            {
                comboBoxClients.BeginInvoke(new MethodInvoker(() => fillClients(subject)));
            }
            else
            {
                fillClients(subject);
            }
            if (_characteristicList != null)
            {
                bool found = false;
                foreach (SearchCriteria ch in _characteristicList)
                {
                    if (ch.Kind() == ExportFormat.countryName)
                    {
                        int i = 0;
                        foreach (DataRowView drv in comboBoxClients.Items)
                        {
                            // Compares as text. Name is written by buttonSelect_Click from
                            // Guid.ToString(), so the column's text must use the same format to
                            // match.
                            if (drv.Row[subject.GetCountQuery()].ToString() == ch.Name().ToString())
                            {
                                comboBoxClients.SelectedIndex = i;
                                found = true;
                                break;
                            }
                            i++;
                        }
                        if (found) break;
                    }
                }
            }
        }
        /// <summary>
        /// When GetTable returns false, the box is disabled and left empty, so preselection and
        /// confirmation both skip it.
        /// </summary>
        private void fillClients(Subject subject)
        {
            DataTable table;
            if (subject.GetTable(out table))
            {
                comboBoxClients.DisplayMember = subject.GetListQuery();
                comboBoxClients.ValueMember = subject.GetCountQuery();
                // Display and value members are set before DataSource so that binding uses them
                // from the start.
                comboBoxClients.DataSource = table;
                comboBoxClients.DrawMode = DrawMode.OwnerDrawFixed;
                comboBoxClients.DrawItem += new DrawItemEventHandler(comboBoxClients_DrawItem);
                // Binding a DataSource selects the first row, so the index is reset to -1 to start
                // with no client chosen.
                comboBoxClients.SelectedIndex = -1;
            }
            else
            {
                comboBoxClients.Enabled = false;
            }
        }
        /// <summary>
        /// Follows the same flow as loadClients for the tax list. It matches criteria of kind
        /// parentCategory against the Tax secondary-text column, which is also the value member.
        /// </summary>
        private void loadDiscounts()
        {
            Tax tax = new Tax();
            if (comboBoxDiscount.InvokeRequired)
            {
                comboBoxDiscount.BeginInvoke(new MethodInvoker(() => fillDiscounts(tax)));
            }
            else
            {
                fillDiscounts(tax);
            }
            if (_characteristicList != null)
            {
                bool found = false;
                foreach (SearchCriteria ch in _characteristicList)
                {
                    if (ch.Kind() == ExportFormat.parentCategory)
                    {
                        int i = 0;
                        foreach (DataRowView drv in comboBoxDiscount.Items)
                        {
                            if (drv.Row[tax.GetSecondaryText()].ToString() == ch.Name().ToString())
                            {
                                comboBoxDiscount.SelectedIndex = i;
                                found = true;
                                break;
                            }
                            i++;
                        }
                        if (found) break;
                    }
                }
            }
        }
        private void fillDiscounts(Tax tax)
        {
            DataTable table;
            if (tax.GetTable(out table))
            {
                comboBoxDiscount.DisplayMember = tax.GetPrimaryText();
                comboBoxDiscount.ValueMember = tax.GetSecondaryText();
                comboBoxDiscount.DataSource = table;
                comboBoxDiscount.DrawMode = DrawMode.OwnerDrawFixed;
                comboBoxDiscount.DrawItem += new DrawItemEventHandler(comboBoxDiscount_DrawItem);
                comboBoxDiscount.SelectedIndex = -1;
            }
            else
            {
                comboBoxDiscount.Enabled = false;
            }
        }
        /// <summary>
        /// Selects at most one entry: the first criterion of kind walutaTyp decides, and the break
        /// after the switch ignores any later one. BGN, EURO and USD all map to index 2, the entry
        /// whose text is built from the configured currency. An unknown subtype clears the
        /// selection.
        /// </summary>
        private void loadCurrencies()
        {
            if (comboBoxCurrency.InvokeRequired)
            {
                comboBoxCurrency.BeginInvoke(new MethodInvoker(fillCurrencies));
            }
            else
            {
                fillCurrencies();
            }
            if (_characteristicList != null)
            {
                foreach (SearchCriteria ch in _characteristicList)
                {
                    if (ch.Kind() == ExportFormat.walutaTyp)
                    {
                        switch (ch.Subtype())
                        {
                            case ReportColumn.Standard:
                                comboBoxCurrency.SelectedIndex = 0;
                                break;
                            case ReportColumn.Alternative:
                                comboBoxCurrency.SelectedIndex = 1;
                                break;
                            case ReportColumn.BGN:
                            case ReportColumn.EURO:
                            case ReportColumn.USD:
                                comboBoxCurrency.SelectedIndex = 2;
                                break;
                            case ReportColumn.Other:
                                comboBoxCurrency.SelectedIndex = 3;
                                break;
                            default:
                                comboBoxCurrency.SelectedIndex = -1;
                                break;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Adds four fixed entries in the order the index mapping relies on. Inserting or
        /// reordering entries shifts every subtype mapping here, in loadCurrencies and in
        /// buttonSelect_Click.
        /// </summary>
        private void fillCurrencies()
        {
            this.comboBoxCurrency.Items.Add(StringTable.GetString127());
            this.comboBoxCurrency.Items.Add(StringTable.GetString128());
            // The third entry's text places the label for the LogSettings currency between two
            // table strings.
            this.comboBoxCurrency.Items.Add(StringTable.GetString129() + CommonHelpers.GetSeverityLabel(CommonHelpers.LogSettings.GetCurrency()) + StringTable.GetString130());
            this.comboBoxCurrency.Items.Add(StringTable.GetString131());
            comboBoxCurrency.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxCurrency.DrawItem += new DrawItemEventHandler(this.comboBoxCurrency_DrawItem);
            comboBoxCurrency.SelectedIndex = -1;
        }
        /// <summary>
        /// Uses the same single-criterion, first-match rule as loadCurrencies, keyed on kind polTyp
        /// with the same subtype-to-index mapping.
        /// </summary>
        private void loadGenders()
        {
            if (comboBoxGender.InvokeRequired)
            {
                comboBoxGender.BeginInvoke(new MethodInvoker(fillGenders));
            }
            else
            {
                fillGenders();
            }
            if (_characteristicList != null)
            {
                foreach (SearchCriteria ch in _characteristicList)
                {
                    if (ch.Kind() == ExportFormat.polTyp)
                    {
                        switch (ch.Subtype())
                        {
                            case ReportColumn.Standard:
                                comboBoxGender.SelectedIndex = 0;
                                break;
                            case ReportColumn.Alternative:
                                comboBoxGender.SelectedIndex = 1;
                                break;
                            case ReportColumn.BGN:
                            case ReportColumn.EURO:
                            case ReportColumn.USD:
                                comboBoxGender.SelectedIndex = 2;
                                break;
                            case ReportColumn.Other:
                                comboBoxGender.SelectedIndex = 3;
                                break;
                            default:
                                comboBoxGender.SelectedIndex = -1;
                                break;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Holds the same four texts, in the same order, as the currency list, so its indexes map
        /// to subtypes the same way.
        /// </summary>
        private void fillGenders()
        {
            this.comboBoxGender.Items.Add(StringTable.GetString127());
            this.comboBoxGender.Items.Add(StringTable.GetString128());
            this.comboBoxGender.Items.Add(StringTable.GetString129() + CommonHelpers.GetSeverityLabel(CommonHelpers.LogSettings.GetCurrency()) + StringTable.GetString130());
            this.comboBoxGender.Items.Add(StringTable.GetString131());
            comboBoxGender.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxGender.DrawItem += new DrawItemEventHandler(this.comboBoxGender_DrawItem);
            comboBoxGender.SelectedIndex = -1;
        }
        /// <summary>
        /// Owner-draw handler for the client list. Index is -1 when the closed box has nothing
        /// selected, and then nothing is drawn.
        /// </summary>
        private void comboBoxClients_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                // take the definaion of the display member
                Subject subject = new Subject();
                e.DrawBackground();
                DataRowView drv = comboBoxClients.Items[e.Index] as DataRowView;
                // opend a text item in witch we put the relevant data from drv as taken drom the definition of displaymember
                string textItem = drv[subject.GetListQuery()].ToString();
                // The text is drawn in the item's own ForeColor, which follows the selection
                // state, so highlighted rows stay readable.
                using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(textItem, e.Font, brush, e.Bounds);
            }
        }
        /// <summary>
        /// Draws the same way as the client list, reading the Tax primary-text column, which is
        /// also the display member.
        /// </summary>
        private void comboBoxDiscount_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                // take the definaion of the display member
                Tax tax = new Tax();
                e.DrawBackground();
                DataRowView drv = comboBoxDiscount.Items[e.Index] as DataRowView;
                // opend a text item in witch we put the relevant data from drv as taken drom the definition of displaymember
                string textItem = drv[tax.GetPrimaryText()].ToString();
                using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(textItem, e.Font, brush, e.Bounds);
            }
        }
        /// <summary>
        /// Draws the item's text in black over the standard background and adds the focus
        /// rectangle; inside the guard, singItem always equals e.Index.
        /// </summary>
        private void comboBoxCurrency_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                int singItem = e.Index >= 0 ? e.Index : 0;
                Brush itemText = System.Drawing.Brushes.Black;
                e.DrawBackground();
                e.Graphics.DrawString(comboBoxCurrency.Items[singItem].ToString(), e.Font, itemText, e.Bounds, StringFormat.GenericDefault);
                e.DrawFocusRectangle();
            }
        }
        /// <summary>
        /// Draws the same way as the currency list.
        /// </summary>
        private void comboBoxGender_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                int singItem = e.Index >= 0 ? e.Index : 0;
                Brush itemText = System.Drawing.Brushes.Black;
                e.DrawBackground();
                e.Graphics.DrawString(comboBoxGender.Items[singItem].ToString(), e.Font, itemText, e.Bounds, StringFormat.GenericDefault);
                e.DrawFocusRectangle();
            }

        }

        /// <summary>
        /// Builds a fresh list in a fixed order (client, tax, currency, gender), adding one
        /// criterion for each box that has a selection. The dialog closes and the shared field is
        /// replaced only if at least one box is set. Otherwise a message is shown, the dialog stays
        /// open and the earlier criteria are kept. A failure while building, such as a value column
        /// that is not Guid text, is shown and nothing is stored.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                List<SearchCriteria> characteristicBaseList = new List<SearchCriteria>();
                if (comboBoxClients.SelectedIndex != -1)
                {

                    Subject subject = new Subject();
                    DataRowView drvClient = comboBoxClients.SelectedItem as DataRowView;
                    // new Guid throws FormatException for text that is not a Guid, which the catch
                    // below reports. Formatting back through ToString gives the stored Name a
                    // single canonical form.
                    Guid guidClient = new Guid(drvClient.Row[subject.GetCountQuery()].ToString());
                    SearchCriteria characteristicBase = new SearchCriteria();
                    characteristicBase.Kind(ExportFormat.countryName);
                    characteristicBase.Subtype(ReportColumn.None);
                    characteristicBase.Name(guidClient.ToString());
                    // Stores the shown text of the selected row alongside the key.
                    characteristicBase.DisplayText(comboBoxClients.Text);
                    characteristicBaseList.Add(characteristicBase);
                }
                if (comboBoxDiscount.SelectedIndex != -1)
                {

                    Tax tax = new Tax();
                    DataRowView drvDiscount = comboBoxDiscount.SelectedItem as DataRowView;
                    Guid guidDiscount = new Guid(drvDiscount.Row[tax.GetSecondaryText()].ToString());
                    SearchCriteria characteristicBase = new SearchCriteria();
                    characteristicBase.Kind(ExportFormat.parentCategory);
                    characteristicBase.Subtype(ReportColumn.None);
                    characteristicBase.Name(guidDiscount.ToString());
                    characteristicBase.DisplayText(comboBoxDiscount.Text);
                    characteristicBaseList.Add(characteristicBase);
                }
                // The index mapping is the reverse of the one in loadCurrencies.
                if (comboBoxCurrency.SelectedIndex != -1)
                {
                    SearchCriteria characteristicBase = new SearchCriteria();
                    characteristicBase.Kind(ExportFormat.walutaTyp);
                    switch (comboBoxCurrency.SelectedIndex)
                    {
                        case 0:
                            characteristicBase.Subtype(ReportColumn.Standard);
                            break;
                        case 1:
                            characteristicBase.Subtype(ReportColumn.Alternative);
                            break;
                        case 2:
                            // Index 2 stands for the configured currency: code 1 gives BGN, 2
                            // gives EURO, 3 gives USD, and anything else falls back to BGN. For
                            // example, with code 2 the subtype is EURO, which loadCurrencies later
                            // maps back to index 2.
                            switch (CommonHelpers.LogSettings.GetCurrency())
                            {
                                case 1:
                                    characteristicBase.Subtype(ReportColumn.BGN);
                                    break;
                                case 2:
                                    characteristicBase.Subtype(ReportColumn.EURO);
                                    break;
                                case 3:
                                    characteristicBase.Subtype(ReportColumn.USD);
                                    break;
                                default:
                                    characteristicBase.Subtype(ReportColumn.BGN);
                                    break;
                            }
                            break;
                        case 3:
                            characteristicBase.Subtype(ReportColumn.Other);
                            break;
                    }
                    characteristicBaseList.Add(characteristicBase);
                }
                // Mirrors the currency block for kind polTyp, including the BGN fallback.
                if (comboBoxGender.SelectedIndex != -1)
                {
                    SearchCriteria characteristicBase = new SearchCriteria();
                    characteristicBase.Kind(ExportFormat.polTyp);
                    switch (comboBoxGender.SelectedIndex)
                    {
                        case 0:
                            characteristicBase.Subtype(ReportColumn.Standard);
                            break;
                        case 1:
                            characteristicBase.Subtype(ReportColumn.Alternative);
                            break;
                        case 2:
                            switch (CommonHelpers.LogSettings.GetCurrency())
                            {
                                case 1:
                                    characteristicBase.Subtype(ReportColumn.BGN);
                                    break;
                                case 2:
                                    characteristicBase.Subtype(ReportColumn.EURO);
                                    break;
                                case 3:
                                    characteristicBase.Subtype(ReportColumn.USD);
                                    break;
                                default:
                                    characteristicBase.Subtype(ReportColumn.BGN);
                                    break;
                            }
                            break;
                        case 3:
                            characteristicBase.Subtype(ReportColumn.Other);
                            break;
                    }
                    characteristicBaseList.Add(characteristicBase);
                }

                // An empty list is never stored, so Criteria keeps its earlier value when nothing
                // was chosen.
                if (characteristicBaseList.Count > 0)
                {
                    this._characteristicList = characteristicBaseList;
                    closeForm();
                }
                else
                {
                    MessageBox.Show(StringTable.GetString132(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception g)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + g.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each clear button resets its list to -1, which drops that criterion from the next
        /// confirm.
        /// </summary>
        private void clearClients_Click(object sender, EventArgs e)
        {
            comboBoxClients.SelectedIndex = -1;
        }
        private void clearDiscount_Click(object sender, EventArgs e)
        {
            comboBoxDiscount.SelectedIndex = -1;
        }
        private void clearCurrency_Click(object sender, EventArgs e)
        {
            comboBoxCurrency.SelectedIndex = -1;
        }
        private void clearGender_Click(object sender, EventArgs e)
        {
            comboBoxGender.SelectedIndex = -1;
        }

        #region дизайнер
        /// <summary>
        /// Disposes the designer container when disposing; the base class disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Control names, texts and the font family come from StringTable. The
        /// buttons and mouse-down events are bound here to the handlers above, and both the header
        /// close and cancel buttons lead to closeForm.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionForm));
            this.lbl_SearchFormForm = new System.Windows.Forms.Label();
            this._bt_cancel = new System.Windows.Forms.Button();
            this._bt_search = new System.Windows.Forms.Button();
            this._bt_close = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this._bt_clearGender = new System.Windows.Forms.Button();
            this._bt_clearCurrency = new System.Windows.Forms.Button();
            this._bt_clearDiscount = new System.Windows.Forms.Button();
            this._bt_clearClients = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxGender = new System.Windows.Forms.ComboBox();
            this.comboBoxCurrency = new System.Windows.Forms.ComboBox();
            this.comboBoxDiscount = new System.Windows.Forms.ComboBox();
            this.comboBoxClients = new System.Windows.Forms.ComboBox();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_SearchFormForm
            // 
            this.lbl_SearchFormForm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_SearchFormForm.AutoSize = true;
            this.lbl_SearchFormForm.Font = new System.Drawing.Font(StringTable.GetString6(), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SearchFormForm.ForeColor = System.Drawing.Color.White;
            this.lbl_SearchFormForm.Location = new System.Drawing.Point(104, 18);
            this.lbl_SearchFormForm.Name = StringTable.GetString46();
            this.lbl_SearchFormForm.Size = new System.Drawing.Size(155, 26);
            this.lbl_SearchFormForm.TabIndex = 0;
            this.lbl_SearchFormForm.Text = StringTable.GetString133();
            // 
            // _bt_cancel
            // 
            this._bt_cancel.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this._bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._bt_cancel.FlatAppearance.BorderSize = 0;
            this._bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bt_cancel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._bt_cancel.ForeColor = System.Drawing.Color.White;
            this._bt_cancel.Location = new System.Drawing.Point(122, 251);
            this._bt_cancel.Margin = new System.Windows.Forms.Padding(2);
            this._bt_cancel.Name = StringTable.GetString39();
            this._bt_cancel.Size = new System.Drawing.Size(100, 40);
            this._bt_cancel.TabIndex = 49;
            this._bt_cancel.Text = StringTable.GetString40();
            this._bt_cancel.UseVisualStyleBackColor = false;
            this._bt_cancel.Click += new System.EventHandler(this.closeButton_Clik);
            // 
            // _bt_search
            // 
            this._bt_search.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this._bt_search.FlatAppearance.BorderSize = 0;
            this._bt_search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bt_search.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._bt_search.ForeColor = System.Drawing.Color.White;
            this._bt_search.Location = new System.Drawing.Point(226, 251);
            this._bt_search.Margin = new System.Windows.Forms.Padding(2);
            this._bt_search.Name = StringTable.GetString123();
            this._bt_search.Size = new System.Drawing.Size(100, 40);
            this._bt_search.TabIndex = 48;
            this._bt_search.Text = StringTable.GetString124();
            this._bt_search.UseVisualStyleBackColor = false;
            this._bt_search.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // _bt_close
            // 
            this._bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._bt_close.FlatAppearance.BorderSize = 0;
            this._bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bt_close.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._bt_close.ForeColor = System.Drawing.Color.White;
            this._bt_close.Location = new System.Drawing.Point(307, 0);
            this._bt_close.Name = StringTable.GetString43();
            this._bt_close.Size = new System.Drawing.Size(30, 30);
            this._bt_close.TabIndex = 3;
            this._bt_close.Text = StringTable.GetString44();
            this._bt_close.UseVisualStyleBackColor = true;
            this._bt_close.Click += new System.EventHandler(this.closeFindButton_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.panelHeader.Controls.Add(this._bt_close);
            this.panelHeader.Controls.Add(this.lbl_SearchFormForm);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = StringTable.GetString45();
            this.panelHeader.Size = new System.Drawing.Size(337, 60);
            this.panelHeader.TabIndex = 50;
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHeader_MouseDown);
            // 
            // _bt_clearGender
            // 
            this._bt_clearGender.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this._bt_clearGender.BackgroundImage = ButtonImages.GetClearImage();
            this._bt_clearGender.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._bt_clearGender.FlatAppearance.BorderSize = 0;
            this._bt_clearGender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bt_clearGender.ForeColor = System.Drawing.Color.White;
            this._bt_clearGender.Location = new System.Drawing.Point(286, 200);
            this._bt_clearGender.Name = StringTable.GetString134();
            this._bt_clearGender.Size = new System.Drawing.Size(40, 28);
            this._bt_clearGender.TabIndex = 60;
            this._bt_clearGender.UseVisualStyleBackColor = false;
            this._bt_clearGender.Click += new System.EventHandler(this.clearGender_Click);
            // 
            // _bt_clearCurrency
            // 
            this._bt_clearCurrency.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this._bt_clearCurrency.BackgroundImage = ButtonImages.GetClearImage();
            this._bt_clearCurrency.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._bt_clearCurrency.FlatAppearance.BorderSize = 0;
            this._bt_clearCurrency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bt_clearCurrency.ForeColor = System.Drawing.Color.White;
            this._bt_clearCurrency.Location = new System.Drawing.Point(286, 156);
            this._bt_clearCurrency.Name = StringTable.GetString135();
            this._bt_clearCurrency.Size = new System.Drawing.Size(40, 28);
            this._bt_clearCurrency.TabIndex = 61;
            this._bt_clearCurrency.UseVisualStyleBackColor = false;
            this._bt_clearCurrency.Click += new System.EventHandler(this.clearCurrency_Click);
            // 
            // _bt_clearDiscount
            // 
            this._bt_clearDiscount.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this._bt_clearDiscount.BackgroundImage = ButtonImages.GetClearImage();
            this._bt_clearDiscount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._bt_clearDiscount.FlatAppearance.BorderSize = 0;
            this._bt_clearDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bt_clearDiscount.ForeColor = System.Drawing.Color.White;
            this._bt_clearDiscount.Location = new System.Drawing.Point(286, 116);
            this._bt_clearDiscount.Name = StringTable.GetString136();
            this._bt_clearDiscount.Size = new System.Drawing.Size(40, 28);
            this._bt_clearDiscount.TabIndex = 62;
            this._bt_clearDiscount.UseVisualStyleBackColor = false;
            this._bt_clearDiscount.Click += new System.EventHandler(this.clearDiscount_Click);
            // 
            // _bt_clearClients
            // 
            this._bt_clearClients.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this._bt_clearClients.BackgroundImage = ButtonImages.GetClearImage();
            this._bt_clearClients.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._bt_clearClients.FlatAppearance.BorderSize = 0;
            this._bt_clearClients.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._bt_clearClients.ForeColor = System.Drawing.Color.White;
            this._bt_clearClients.Location = new System.Drawing.Point(286, 77);
            this._bt_clearClients.Name = StringTable.GetString137();
            this._bt_clearClients.Size = new System.Drawing.Size(40, 28);
            this._bt_clearClients.TabIndex = 63;
            this._bt_clearClients.UseVisualStyleBackColor = false;
            this._bt_clearClients.Click += new System.EventHandler(this.clearClients_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(13, 203);
            this.label6.Name = StringTable.GetString138();
            this.label6.Size = new System.Drawing.Size(53, 20);
            this.label6.TabIndex = 56;
            this.label6.Text = StringTable.GetString139();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(13, 159);
            this.label7.Name = StringTable.GetString140();
            this.label7.Size = new System.Drawing.Size(46, 20);
            this.label7.TabIndex = 57;
            this.label7.Text = StringTable.GetString141();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(13, 119);
            this.label5.Name = StringTable.GetString142();
            this.label5.Size = new System.Drawing.Size(62, 20);
            this.label5.TabIndex = 58;
            this.label5.Text = StringTable.GetString143();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(13, 80);
            this.label4.Name = StringTable.GetString144();
            this.label4.Size = new System.Drawing.Size(59, 20);
            this.label4.TabIndex = 59;
            this.label4.Text = StringTable.GetString145();
            // 
            // comboBoxGender
            // 
            this.comboBoxGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGender.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxGender.FormattingEnabled = true;
            this.comboBoxGender.Location = new System.Drawing.Point(77, 200);
            this.comboBoxGender.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxGender.Name = StringTable.GetString146();
            this.comboBoxGender.Size = new System.Drawing.Size(204, 28);
            this.comboBoxGender.TabIndex = 52;
            // 
            // comboBoxCurrency
            // 
            this.comboBoxCurrency.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrency.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCurrency.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxCurrency.FormattingEnabled = true;
            this.comboBoxCurrency.Location = new System.Drawing.Point(77, 156);
            this.comboBoxCurrency.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxCurrency.Name = StringTable.GetString147();
            this.comboBoxCurrency.Size = new System.Drawing.Size(204, 28);
            this.comboBoxCurrency.TabIndex = 53;
            // 
            // comboBoxDiscount
            // 
            this.comboBoxDiscount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiscount.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDiscount.FormattingEnabled = true;
            this.comboBoxDiscount.Location = new System.Drawing.Point(77, 116);
            this.comboBoxDiscount.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxDiscount.Name = StringTable.GetString148();
            this.comboBoxDiscount.Size = new System.Drawing.Size(204, 28);
            this.comboBoxDiscount.TabIndex = 54;
            // 
            // comboBoxClients
            // 
            this.comboBoxClients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClients.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxClients.FormattingEnabled = true;
            this.comboBoxClients.Location = new System.Drawing.Point(77, 77);
            this.comboBoxClients.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxClients.Name = StringTable.GetString149();
            this.comboBoxClients.Size = new System.Drawing.Size(204, 28);
            this.comboBoxClients.TabIndex = 55;
            // 
            // SelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(337, 296);
            this.ControlBox = false;
            this.Controls.Add(this._bt_clearGender);
            this.Controls.Add(this._bt_clearCurrency);
            this.Controls.Add(this._bt_clearDiscount);
            this.Controls.Add(this._bt_clearClients);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxGender);
            this.Controls.Add(this.comboBoxCurrency);
            this.Controls.Add(this.comboBoxDiscount);
            this.Controls.Add(this.comboBoxClients);
            this.Controls.Add(this._bt_cancel);
            this.Controls.Add(this._bt_search);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString16())));
            this.Name = StringTable.GetString150();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.GetString150();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.body_MouseDown);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
