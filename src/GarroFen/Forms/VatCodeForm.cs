/*
 * Shows the VAT codes in a read-only grid and turns each button into database writes through
 * BU_VatCode, then reloads the grid from the database. The constructor builds the controls, sizes
 * the form, and loads the data. Add, edit, delete and move all follow the same path: write the
 * records, call LoadData, then call SelectRow to put the cursor back on the affected row. Row
 * order lives in the Order field, which BU_VatCode carries as Order. Delete and the move buttons
 * renumber that field so the orders stay consecutive from 0. The Id and Order columns are hidden
 * but are still read from the grid cells, and every write depends on them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using MySql.Data.MySqlClient;
using GarroFen.Business;
using GarroFen.Resoucres;
using DatabaseSchema = GarroFen.Database._DDLDB;
using App.Text;

namespace GarroFen.Forms
{
    public class VatCodeForm : Form
    {
        #region //////// API //////////////

        /// <summary>
        /// Native calls used only by the three MouseDown handlers, which release mouse capture and
        /// then send one fixed message to this window.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int msg, int wParam, int lParam);

        #endregion

        #region //////// PRIVATE VARIABLES ////////

        /// <summary>
        /// Holds designer components such as the tooltip, so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        //////// PUBLIC PROPERTIES ////////
        bool hasChanges;
        /// <summary>
        /// Starts false and becomes true only after an add, edit or delete has succeeded.
        /// </summary>
        public bool HasChanges
        {
            get { return hasChanges; }
            set { hasChanges = value; }
        }

        #region //////// CONTROLS ////////

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.Button buttonMoveUp;

        #endregion

        #region //////// FORM CONSTRUCTOR ////////

        /// <summary>
        /// The order of these steps matters. SetFormSize needs the button positions that
        /// InitializeComponent creates. SetSeparator reads the width that SetFormSize has just set.
        /// LoadData fills the grid last. Any failure is shown in a message box, so the form is
        /// still built but may be empty or only partly laid out.
        /// </summary>
        public VatCodeForm()
        {
            try
            {
                InitializeComponent();
                hasChanges = false;
                SetFormProperties();
                SetFormSize();
                // Centres the title label horizontally in the title panel using their current
                // widths.
                labelTitle.Left = (panelTitle.Size.Width - labelTitle.Size.Width) / 2;
                SetSeparator();
                LoadData();
            }
            catch (Exception ee)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ee.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        #endregion

        #region //////// FORM DESIGN ////////

        void SetFormProperties()
        {
            this.Text = StringTable.GetString1();
            this.ControlBox = false;
            // Reading Handle forces the window handle to exist, so the screen that holds the form
            // can be found and maximising stays inside its working area.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        void SetFormSize()
        {
            // The height is the title-bar offset plus the bottom edge of the cancel button plus
            // 10. For example, a 30 px offset with the button at Y 480 and height 60 gives 30 +
            // 540 + 10 = 580.
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (buttonCancel.Location.Y + buttonCancel.Height + 10);
            // With the designer values this is 320 + 150 + 12 = 482, so the right edge follows the
            // cancel button.
            this.Width = buttonCancel.Location.X + buttonCancel.Width + 12;
        }

        void SetSeparator()
        {
            // Turns the label into a 1-pixel gray line, 25 pixels narrower than the form.
            labelSeparator.Text = StringTable.GetString1();
            labelSeparator.AutoSize = false;
            labelSeparator.Height = 1;
            labelSeparator.Width = this.Width - 25;
            labelSeparator.BorderStyle = BorderStyle.None;
            labelSeparator.FlatStyle = FlatStyle.Flat;
            labelSeparator.BackColor = Color.Gray;
        }

        #endregion

        #region //////// FORM LOAD ////////

        void LoadData()
        {
            try
            {
                // Clearing the binding first means that when select_all returns nothing, the grid is
                // left empty instead of showing stale rows.
                this.dataGridView.DataSource = null;
                this.dataGridView.Refresh();

                BU_VatCode codeclass = new BU_VatCode();
                BindingSource bs = new BindingSource();

                codeclass.select_all(out bs);

                if (bs.Count > 0)
                {
                    this.dataGridView.DataSource = bs;

                    // The columns are looked up by their field names. Id and Order stay in the
                    // grid but are hidden, and SelectRow, delete and the move logic still read
                    // them.
                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Id.ToString()].Visible = false;
                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Name.ToString()].Visible = true;
                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Percent.ToString()].Visible = true;
                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Order.ToString()].Visible = false;

                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Name.ToString()].HeaderText = StringTable.GetString88();
                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Percent.ToString()].HeaderText = StringTable.GetString1602();
                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.dataGridView.Columns[DatabaseSchema.TableFields_VatCode.Percent.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;


                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ee.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion


        #region //////// FUNCTIONS ////////

        /// <summary>
        /// Uses the stored Order value of the current row, not its grid position, to decide which
        /// move buttons are enabled. With 4 rows, order 0 disables up, order 3 disables down, and 1
        /// or 2 enable both. The caller must make sure CurrentCell is not null when rows exist.
        /// </summary>
        void UpdateMoveButtons()
        {
            if (dataGridView.Rows.Count > 0)
            {
                int order = System.Convert.ToInt32(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Order.ToString()].Value);

                //First
                if (order == 0)
                {
                    buttonMoveUp.Enabled = false;
                    buttonMoveDown.Enabled = true;
                }
                else if (order == dataGridView.Rows.Count - 1)
                {
                    buttonMoveUp.Enabled = true;
                    buttonMoveDown.Enabled = false;
                }
                else
                {
                    buttonMoveUp.Enabled = true;
                    buttonMoveDown.Enabled = true;
                }
            }
            else
            {
                buttonMoveUp.Enabled = false;
                buttonMoveDown.Enabled = false;
            }


        }

        /// <summary>
        /// Finds the row by comparing the Id cell's text with the given id. The first match is
        /// selected and becomes current, and the move buttons are updated. If nothing matches, the
        /// selection is left unchanged.
        /// </summary>
        void SelectRow(string id)
        {
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                if (dataGridView.Rows[i].Cells[DatabaseSchema.TableFields_VatCode.Id.ToString()].Value.ToString() == id)
                {
                    dataGridView.Rows[i].Selected = true;
                    // The current cell is placed in the visible Name column because the grid does
                    // not allow a hidden cell such as Id to be current.
                    dataGridView.CurrentCell = dataGridView.Rows[i].Cells[DatabaseSchema.TableFields_VatCode.Name.ToString()];
                    UpdateMoveButtons();
                    break;
                }
            }
        }

        #endregion

        #region //////// EVENT HANDLERS ////////

        //Add//
        void ButtonNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Dims this form while the modal dialog is open. The finally block always sets it
                // back to fully opaque.
                this.Opacity = AppResources.gMySemiOpacity;

                EntryDialog code = new EntryDialog();
                // Gives the new entry the order after the last row. With 3 rows using orders 0 to
                // 2, the new one gets 3.
                code.Sequence = this.dataGridView.Rows.Count;

                code.ShowDialog();

                if (code.Confirmed == true)
                {
                    LoadData();
                    // The dialog's Result is the id of the saved row. It is used to reselect that
                    // row after the reload.
                    SelectRow(code.Result);
                    this.hasChanges = true;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ee.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Opacity = 1;
            }
        }

        //Edit//
        void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGridView.CurrentCell == null)
                {
                    MessageBox.Show(StringTable.GetString1603(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.Opacity = AppResources.gMySemiOpacity;

                    BU_VatCode data = new BU_VatCode();
                    // Loads the full record by its Id from the database, not from the grid cells.
                    // The out argument replaces the instance created on the line above.
                    data.select_where(DatabaseSchema.TableFields_VatCode.Id.ToString(), new Guid(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Id.ToString()].Value.ToString()), out data);

                    EntryDialog code = new EntryDialog(data);
                    code.ShowDialog();

                    if (code.Confirmed == true)
                    {
                        LoadData();
                        SelectRow(code.Result);
                        this.hasChanges = true;
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ee.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Opacity = 1;
            }
        }

        //Delete//
        private void ButtonDelete_Click(object sender, EventArgs e)
        {

            if (this.dataGridView.CurrentCell == null)
            {
                MessageBox.Show(StringTable.GetString1603(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                String msg;
                // The confirmation text puts the selected code's name between two fixed strings,
                // separated by blank lines.
                msg = StringTable.GetString1604() + System.Environment.NewLine + System.Environment.NewLine + dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Name.ToString()].Value.ToString();
                msg += System.Environment.NewLine + System.Environment.NewLine + StringTable.GetString1605();

                DialogResult result = MessageBox.Show(msg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        BU_VatCode data = new BU_VatCode();
                        data.Id = new Guid(this.dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Id.ToString()].Value.ToString());

                        // Id and Order are read from the grid before the delete, because the row's
                        // Order is needed afterwards to renumber the rows below it.
                        int currentOrder = System.Convert.ToInt32(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Order.ToString()].Value);

                        data.delete();

                        // Renumbering must run after the delete and before the reload, so that the
                        // grid shows the closed gap. If Delete throws, neither step runs and the
                        // orders are left as they were.
                        ShiftOrder(currentOrder);
                        LoadData();

                        hasChanges = true;
                    }
                    catch (MySqlException es)
                    {                        
                        // Error number 1451 gets a warning built from two strings. Every other
                        // MySQL error shows the server's own message.
                        if (es.Number == 1451)
                        {
                            string x = StringTable.GetString1606();
                            x += StringTable.GetString1607();
                            MessageBox.Show(x, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            MessageBox.Show(es.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show(ee.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally 
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
        }


        //Shift Index//
        void ShiftOrder(int removedOrder)
        {
            try
            {
                BU_VatCode allCategory = new BU_VatCode();
                BindingSource bs = new BindingSource();

                allCategory.select_all(out bs);

                foreach (DataRowView row in bs)
                {
                    int currentOrder = System.Convert.ToInt32(row[DatabaseSchema.TableFields_VatCode.Order.ToString()]);

                    if (currentOrder > removedOrder)
                    {
                        BU_VatCode data = new BU_VatCode();
                        data.select_where(DatabaseSchema.TableFields_VatCode.Id.ToString(), new System.Guid(row[DatabaseSchema.TableFields_VatCode.Id.ToString()].ToString()), out data);

                        // A record that fails to load is skipped and keeps its old order.
                        if (data != null)
                        {
                            data.Order = data.Order - 1;
                            data.update();
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(StringTable.GetString1503() + System.Environment.NewLine + ee.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //Change Index//
        void ChangeOrder(bool moveUp)
        {
            try
            {
                int maxIndex = this.dataGridView.Rows.Count;

                if (maxIndex > 1)
                {
                    bool changeIndex = false;
                    BU_VatCode UpdateData = new BU_VatCode();
                    BU_VatCode updateData2 = new BU_VatCode();
                    // The starting value is only a placeholder. It is replaced by the moved row's
                    // id whenever a swap happens, and SelectRow runs only in that case.
                    String currentValue = StringTable.GetString1();

                    if (moveUp == true)
                    {
                        UpdateData.Id = new System.Guid(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Id.ToString()].Value.ToString());
                        UpdateData.Name = this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Name.ToString()].Value.ToString();
                        // Percent and Order are copied from the grid, so update writes the
                        // values the grid shows, except for the changed order.
                        UpdateData.Percent = System.Convert.ToDecimal(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Percent.ToString()].Value);
                        UpdateData.Order = System.Convert.ToInt32(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Order.ToString()].Value);

                        // Order 0 cannot move up. For order 2, the current row becomes 1 and the
                        // row above, which had order 1, becomes 2.
                        if (UpdateData.Order > 0 && this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex - 1] != null)
                        {
                            updateData2.Id = new System.Guid(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_VatCode.Id.ToString()].Value.ToString());
                            updateData2.Name = this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_VatCode.Name.ToString()].Value.ToString();
                            updateData2.Percent = System.Convert.ToDecimal(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_VatCode.Percent.ToString()].Value);
                            updateData2.Order = System.Convert.ToInt32(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_VatCode.Order.ToString()].Value);

                            int currentValue2 = UpdateData.Order;
                            UpdateData.Order = currentValue2 - 1;

                            int currentValue3 = updateData2.Order;
                            updateData2.Order = currentValue3 + 1;

                            UpdateData.update();
                            updateData2.update();

                            changeIndex = true;
                            currentValue = UpdateData.Id.ToString();
                        }
                    }
                    else
                    {
                        updateData2.Id = new System.Guid(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Id.ToString()].Value.ToString());
                        updateData2.Name = this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Name.ToString()].Value.ToString();
                        updateData2.Percent = System.Convert.ToDecimal(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Percent.ToString()].Value);
                        updateData2.Order = System.Convert.ToInt32(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_VatCode.Order.ToString()].Value);

                        // Moving down mirrors moving up. The current row gains one and the row
                        // below loses one, so orders 2 and 3 become 3 and 2.
                        if (updateData2.Order < maxIndex && this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex + 1] != null)
                        {
                            UpdateData.Id = new System.Guid(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_VatCode.Id.ToString()].Value.ToString());
                            UpdateData.Name = this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_VatCode.Name.ToString()].Value.ToString();
                            UpdateData.Percent = System.Convert.ToDecimal(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_VatCode.Percent.ToString()].Value);
                            UpdateData.Order = Convert.ToInt32(this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_VatCode.Order.ToString()].Value);

                            int currentValue2 = UpdateData.Order;
                            UpdateData.Order = currentValue2 - 1;

                            int currentValue3 = updateData2.Order;
                            updateData2.Order = currentValue3 + 1;

                            UpdateData.update();
                            updateData2.update();

                            changeIndex = true;
                            // The selection follows the moved row in both directions, because the
                            // id kept is always the current row's.
                            currentValue = updateData2.Id.ToString();
                        }
                    }

                    if (changeIndex == true)
                    {
                        LoadData();
                        SelectRow(currentValue);
                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ee.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //Change Index UP//
        private void ButtonMoveUp_Click(object sender, EventArgs e)
        {
            ChangeOrder(true);
        }

        //Change INdex Down//
        private void ButtonMoveDown_Click(object sender, EventArgs e)
        {
            ChangeOrder(false);
        }

        //DataGrid Selection Change//
        void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentCell is null while the grid is being cleared or has no rows, and
            // UpdateMoveButtons would fail on it.
            if (this.dataGridView.CurrentCell != null)
                UpdateMoveButtons();
        }

        //Close//
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Click//
        private void PanelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // All three MouseDown handlers run the same two calls for the title panel, the title
            // label and the form's own background.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        //Click//
        private void LabelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        //Click//
        void Form_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        private void VatCodeForm_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region //////// FORM DESIGNER METHODS ///////

        /// <summary>
        /// Releases the designer components, including the tooltip, before the base form disposes
        /// its controls.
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
        /// Creates and lays out every control and wires the events. The grid is read-only, with
        /// single full-row selection and no user add or delete, so every change goes through the
        /// buttons. The close and cancel buttons share one handler. The client size set here is
        /// later replaced by SetFormSize in the constructor.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(components);
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // panelTitle
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.panelTitle.Controls.Add(this.buttonClose);
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(4);
            this.panelTitle.Name = StringTable.GetString45();
            this.panelTitle.Size = new System.Drawing.Size(483, 90);
            this.panelTitle.TabIndex = 71;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelTitle_MouseDown);
            // buttonClose
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(438, 0);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = StringTable.GetString43();
            this.buttonClose.Size = new System.Drawing.Size(45, 45);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = StringTable.GetString44();
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // labelTitle
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font(StringTable.GetString6(), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(163, 26);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTitle.Name = StringTable.GetString46();
            this.labelTitle.Size = new System.Drawing.Size(161, 37);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = StringTable.LookupString978();
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelTitle_MouseDown);
            // labelSeparator
            this.labelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Location = new System.Drawing.Point(18, 186);
            this.labelSeparator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSeparator.Name = StringTable.GetString107();
            this.labelSeparator.Size = new System.Drawing.Size(54, 25);
            this.labelSeparator.TabIndex = 72;
            this.labelSeparator.Text = StringTable.GetString108();
            // dataGridView
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(16, 208);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = StringTable.GetString101();
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 72;
            this.dataGridView.RowTemplate.Height = 31;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(454, 258);
            this.dataGridView.TabIndex = 69;
            this.dataGridView.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            // buttonCancel
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(320, 480);
            this.buttonCancel.Name = StringTable.GetString99();
            this.buttonCancel.Size = new System.Drawing.Size(150, 60);
            this.buttonCancel.TabIndex = 70;
            this.buttonCancel.Text = StringTable.GetString100();
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonClose_Click);
            // buttonDelete
            this.buttonDelete.BackgroundImage = Properties.Resources.minus35;
            this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Location = new System.Drawing.Point(156, 111);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDelete.Name = StringTable.GetText761();
            this.buttonDelete.Size = new System.Drawing.Size(60, 60);
            this.buttonDelete.TabIndex = 68;
            this.toolTip.SetToolTip(this.buttonDelete, StringTable.GetString106());
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // buttonEdit
            this.buttonEdit.BackgroundImage = Properties.Resources.pencil35;
            this.buttonEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonEdit.FlatAppearance.BorderSize = 0;
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEdit.Location = new System.Drawing.Point(87, 111);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.buttonEdit.Name = StringTable.GetText762();
            this.buttonEdit.Size = new System.Drawing.Size(60, 60);
            this.buttonEdit.TabIndex = 65;
            this.toolTip.SetToolTip(this.buttonEdit, StringTable.GetString104());
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // buttonNew
            this.buttonNew.BackgroundImage = Properties.Resources.plus35;
            this.buttonNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonNew.FlatAppearance.BorderSize = 0;
            this.buttonNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNew.Location = new System.Drawing.Point(18, 111);
            this.buttonNew.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNew.Name = StringTable.GetString75();
            this.buttonNew.Size = new System.Drawing.Size(60, 60);
            this.buttonNew.TabIndex = 64;
            this.toolTip.SetToolTip(this.buttonNew, StringTable.GetString76());
            this.buttonNew.UseVisualStyleBackColor = false;
            this.buttonNew.Click += new System.EventHandler(this.ButtonNew_Click);
            // buttonMoveDown
            this.buttonMoveDown.BackgroundImage = Properties.Resources._044_down_chevron;
            this.buttonMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonMoveDown.FlatAppearance.BorderSize = 0;
            this.buttonMoveDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMoveDown.Location = new System.Drawing.Point(413, 111);
            this.buttonMoveDown.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMoveDown.Name = StringTable.GetString1505();
            this.buttonMoveDown.Size = new System.Drawing.Size(60, 60);
            this.buttonMoveDown.TabIndex = 66;
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.ButtonMoveDown_Click);
            // buttonMoveUp
            this.buttonMoveUp.BackgroundImage = Properties.Resources._045_up_chevron;
            this.buttonMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonMoveUp.FlatAppearance.BorderSize = 0;
            this.buttonMoveUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMoveUp.Location = new System.Drawing.Point(342, 111);
            this.buttonMoveUp.Margin = new System.Windows.Forms.Padding(4);
            this.buttonMoveUp.Name = StringTable.GetText764();
            this.buttonMoveUp.Size = new System.Drawing.Size(60, 60);
            this.buttonMoveUp.TabIndex = 67;
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.ButtonMoveUp_Click);
            // VatCodeForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(483, 546);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonNew);
            this.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(254)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = StringTable.GetString1608();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.GetString1608();
            this.Load += new System.EventHandler(this.VatCodeForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 
    }
}
