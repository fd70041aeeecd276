/*
 * Shows a borderless dialog that creates or edits one insurance record for a person. The
 * constructor chosen sets the mode, Add or Edit, and in Edit mode fills both date pickers from the
 * given record. The month buttons all route through IncDateEnd, which sets the end date from the
 * start date. Saving writes the record, then sets NeedAnUpdate and InsuranceIdToSelect before
 * closing, so the caller should read those two properties once the dialog has closed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres; // Pour l'énumération Mode

namespace GarroFen {
    internal class frmInsurance : Form {
        /// <summary>
        /// Set only by the constructors; btnSave_Click uses it to choose between insert() and
        /// update().
        /// </summary>
        Mode m_OpenMode;
        /// <summary>
        /// Assigned only in Edit mode, and save changes this same object that the caller passed in.
        /// </summary>
        Business.BU_Insurance m_InsuranceUpdate;
        /// <summary>
        /// Stays false unless a save completes, so closing with Cancel or X tells the caller
        /// nothing changed.
        /// </summary>
        private bool m_needAnUpdate;
        private string m_InsuranceIdToSelect;
        private string m_PersonId;

        private Label lblEndDate;
        private Label lblStartDate;
        private DateTimePicker dtpEndDate;
        private DateTimePicker dtpStartDate;
        private Button btnCancel;
        private Button btnSave;
        private Button btnClose;
        private Panel panelTitleBar;
        private Label lblTitleBar;
        private GroupBox gbAutoInc;
        private Button btn6m;
        private Button btn3m;
        private Button btn12m;
        private Button btn9m;
        private Button btn1m;
        private ToolTip toolTip;
        private Button btn5m;
        private Button btn11m;

        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region Constructeur
        /// <summary>
        /// Any failure during setup is shown in a message box rather than thrown, so the form is
        /// still created and can still be shown.
        /// </summary>
        public frmInsurance(string aPersonId) {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_PersonId = aPersonId;
                m_OpenMode = Mode.Add;
                deleteBordersForm();
                setFrmSize();
                // Runs after setFrmSize because the docked title panel takes the new width; at
                // design sizes (225 - 115) / 2 = 55.
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public frmInsurance(BU_Insurance aBU_Insurance, string aPersonId) {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_PersonId = aPersonId;
                m_OpenMode = Mode.Edit;
                m_InsuranceUpdate = aBU_Insurance;
                deleteBordersForm();
                setFrmSize();
                // Loads the dates after sizing; the title is centred last, as in the Add
                // constructor.
                loadInsuranceDatasToUi(aBU_Insurance);
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void deleteBordersForm() {
            this.Text = "";
            ControlBox = false;
            // Reading Handle creates the window if it does not exist yet, so the screen can be
            // found before the form is shown.
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void setFrmSize() {
            // Adds the gap between the window top and the client area top to the bottom of btnSave
            // plus 10; at design sizes that is 262 + 40 + 10 = 312 plus that gap.
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.btnSave.Location.Y + this.btnSave.Height + 10);
            // At design sizes this gives 114 + 100 + 12 = 226.
            this.Width = this.btnSave.Location.X + this.btnSave.Width + 12;
        }
        #endregion

        #region Propriétés
        public bool NeedAnUpdate {
            get { return this.m_needAnUpdate; }
            set { this.m_needAnUpdate = value; }
        }

        public string InsuranceIdToSelect {
            get { return this.m_InsuranceIdToSelect; }
            set { this.m_InsuranceIdToSelect = value; }
        }
        #endregion

        #region Evènements déclencheurs
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// A missing date is shown as a blank picker by a one-space custom format; the picker's
        /// Value is left as it was.
        /// </summary>
        private void loadInsuranceDatasToUi(BU_Insurance aBU_Insurance) {
            if (!aBU_Insurance.StartDate.HasValue) {
                dtpStartDate.Format = DateTimePickerFormat.Custom;
                dtpStartDate.CustomFormat = " ";
            } else {
                dtpStartDate.Format = DateTimePickerFormat.Short;
                dtpStartDate.Value = Convert.ToDateTime(aBU_Insurance.StartDate);
            }

            if (!aBU_Insurance.EndDate.HasValue) {
                dtpEndDate.Format = DateTimePickerFormat.Custom;
                dtpEndDate.CustomFormat = " ";
            } else {
                dtpEndDate.Format = DateTimePickerFormat.Short;
                dtpEndDate.Value = Convert.ToDateTime(aBU_Insurance.EndDate);
            }
        }
        #endregion

        #region Evènements
        private void btnSave_Click(object sender, EventArgs e) {
            try {
                if (m_OpenMode == Mode.Add) {
                    BU_Insurance lNewInsurance = new BU_Insurance();
                    lNewInsurance.StartDate = dtpStartDate.Value;
                    lNewInsurance.EndDate = dtpEndDate.Value;
                    lNewInsurance.CreationDate = DateTime.Now;
                    // new Guid throws FormatException when m_PersonId is not in GUID form; the
                    // catch below shows it and the dialog stays open.
                    lNewInsurance.PersonId = new Guid(m_PersonId);
                    lNewInsurance.insert();
                    // Id is read only after insert() has run.
                    this.m_InsuranceIdToSelect = lNewInsurance.Id.ToString();
                } else if (m_OpenMode == Mode.Edit) {
                    m_InsuranceUpdate.StartDate = dtpStartDate.Format == DateTimePickerFormat.Custom ? m_InsuranceUpdate.StartDate : dtpStartDate.Value;
                    m_InsuranceUpdate.EndDate = dtpEndDate.Format == DateTimePickerFormat.Custom ? m_InsuranceUpdate.EndDate : dtpEndDate.Value;
                    m_InsuranceUpdate.PersonId = new Guid(m_PersonId);
                    m_InsuranceUpdate.update();
                    this.m_InsuranceIdToSelect = m_InsuranceUpdate.Id.ToString();
                }

                // Set only after insert() or update() returned without throwing.
                this.m_needAnUpdate = true;
                // Calling the handler directly only closes the form; it is not a button click.
                btnCancel_Click(sender, e);
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e) {
            ((DateTimePicker)sender).Format = DateTimePickerFormat.Short;
        }

        /// <summary>
        /// All three MouseDown handlers make the same two calls, so pressing the title panel, its
        /// label or the form body acts the same way.
        /// </summary>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void frmInsurance_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void lblTitleBar_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        /// <summary>
        /// Adds months to the start date, not to the current end date: 31 January plus 1 month
        /// gives 28 or 29 February, because AddMonths clamps to the last day of the month. 12 uses
        /// AddYears(1). A count above 12 matches neither branch and leaves the end date as it is.
        /// </summary>
        private void IncDateEnd(int pNbMonth) {
            DateTime lEndDate = dtpStartDate.Value;
            if (pNbMonth < 12) {
                dtpEndDate.Value = lEndDate.AddMonths(pNbMonth);
            } else if (pNbMonth == 12) {
                dtpEndDate.Value = lEndDate.AddYears(1);
            }
        }

        private void btn1m_Click(object sender, EventArgs e) {
            IncDateEnd(1);
        }

        private void btn3m_Click(object sender, EventArgs e) {
            IncDateEnd(3);
        }

        private void btn6m_Click(object sender, EventArgs e) {
            IncDateEnd(6);
        }

        private void btn9m_Click(object sender, EventArgs e) {
            IncDateEnd(9);
        }

        private void btn12m_Click(object sender, EventArgs e) {
            IncDateEnd(12);
        }

        private void btn5m_Click(object sender, EventArgs e)
        {
            IncDateEnd(5);
        }

        private void btn11m_Click(object sender, EventArgs e)
        {
            IncDateEnd(11);
        }
        #endregion Evènements

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// components holds the ToolTip, so disposing the form also frees it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because btnCancel is also the form's CancelButton, pressing Escape triggers the same
        /// handler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInsurance));
            this.lblEndDate = new Label();
            this.lblStartDate = new Label();
            this.dtpEndDate = new DateTimePicker();
            this.dtpStartDate = new DateTimePicker();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.panelTitleBar = new Panel();
            this.lblTitleBar = new Label();
            this.gbAutoInc = new GroupBox();
            this.btn5m = new Button();
            this.btn6m = new Button();
            this.btn3m = new Button();
            this.btn12m = new Button();
            this.btn11m = new Button();
            this.btn9m = new Button();
            this.btn1m = new Button();
            this.toolTip = new ToolTip(this.components);
            this.panelTitleBar.SuspendLayout();
            this.gbAutoInc.SuspendLayout();
            this.SuspendLayout();
            //
            // lblEndDate
            //
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new Point(10, 231);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new Size(65, 13);
            this.lblEndDate.TabIndex = 20;
            this.lblEndDate.Text = "Date de fin :";
            //
            // lblStartDate
            //
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new Point(10, 72);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new Size(81, 13);
            this.lblStartDate.TabIndex = 21;
            this.lblStartDate.Text = "Date de début :";
            //
            // dtpEndDate
            //
            this.dtpEndDate.Format = DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new Point(97, 225);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new Size(116, 20);
            this.dtpEndDate.TabIndex = 1;
            this.dtpEndDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
            //
            // dtpStartDate
            //
            this.dtpStartDate.Format = DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new Point(97, 66);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new Size(116, 20);
            this.dtpStartDate.TabIndex = 0;
            this.dtpStartDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(9, 97, 131);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(10, 262);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnSave
            //
            this.btnSave.BackColor = Color.FromArgb(9, 97, 131);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(114, 262);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 40);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Sauvegarder";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // btnClose
            //
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(195, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // panelTitleBar
            //
            this.panelTitleBar.BackColor = Color.FromArgb(9, 97, 131);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(225, 60);
            this.panelTitleBar.TabIndex = 23;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            //
            // lblTitleBar
            //
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(56, 16);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(115, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Assurance";
            this.lblTitleBar.MouseDown += new MouseEventHandler(this.lblTitleBar_MouseDown);
            //
            // gbAutoInc
            //
            this.gbAutoInc.Controls.Add(this.btn5m);
            this.gbAutoInc.Controls.Add(this.btn6m);
            this.gbAutoInc.Controls.Add(this.btn3m);
            this.gbAutoInc.Controls.Add(this.btn12m);
            this.gbAutoInc.Controls.Add(this.btn11m);
            this.gbAutoInc.Controls.Add(this.btn9m);
            this.gbAutoInc.Controls.Add(this.btn1m);
            this.gbAutoInc.Location = new Point(13, 92);
            this.gbAutoInc.Name = "gbAutoInc";
            this.gbAutoInc.Size = new Size(200, 127);
            this.gbAutoInc.TabIndex = 25;
            this.gbAutoInc.TabStop = false;
            //
            // btn5m
            //
            this.btn5m.Location = new Point(6, 39);
            this.btn5m.Name = "btn5m";
            this.btn5m.Size = new Size(91, 23);
            this.btn5m.TabIndex = 0;
            this.btn5m.Text = "+5 mois";
            this.btn5m.UseVisualStyleBackColor = true;
            this.btn5m.Click += new EventHandler(this.btn5m_Click);
            //
            // btn6m
            //
            this.btn6m.Location = new Point(103, 39);
            this.btn6m.Name = "btn6m";
            this.btn6m.Size = new Size(91, 23);
            this.btn6m.TabIndex = 0;
            this.btn6m.Text = "+6 mois";
            this.toolTip.SetToolTip(this.btn6m, "Ajoute 6 mois à la date de fin");
            this.btn6m.UseVisualStyleBackColor = true;
            this.btn6m.Click += new EventHandler(this.btn6m_Click);
            //
            // btn3m
            //
            this.btn3m.Location = new Point(103, 10);
            this.btn3m.Name = "btn3m";
            this.btn3m.Size = new Size(91, 23);
            this.btn3m.TabIndex = 0;
            this.btn3m.Text = "+3 mois";
            this.toolTip.SetToolTip(this.btn3m, "Ajoute 3 mois à la date de fin");
            this.btn3m.UseVisualStyleBackColor = true;
            this.btn3m.Click += new EventHandler(this.btn3m_Click);
            //
            // btn12m
            //
            this.btn12m.Location = new Point(6, 98);
            this.btn12m.Name = "btn12m";
            this.btn12m.Size = new Size(188, 23);
            this.btn12m.TabIndex = 0;
            this.btn12m.Text = "+12 mois (1 an)";
            this.toolTip.SetToolTip(this.btn12m, "Ajoute 1 an à la date de fin");
            this.btn12m.UseVisualStyleBackColor = true;
            this.btn12m.Click += new EventHandler(this.btn12m_Click);
            //
            // btn11m
            //
            this.btn11m.Location = new Point(103, 69);
            this.btn11m.Name = "btn11m";
            this.btn11m.Size = new Size(91, 23);
            this.btn11m.TabIndex = 0;
            this.btn11m.Text = "+11 mois";
            this.btn11m.UseVisualStyleBackColor = true;
            this.btn11m.Click += new EventHandler(this.btn11m_Click);
            //
            // btn9m
            //
            this.btn9m.Location = new Point(6, 68);
            this.btn9m.Name = "btn9m";
            this.btn9m.Size = new Size(91, 23);
            this.btn9m.TabIndex = 0;
            this.btn9m.Text = "+9 mois";
            this.toolTip.SetToolTip(this.btn9m, "Ajoute 9 mois à la date de fin");
            this.btn9m.UseVisualStyleBackColor = true;
            this.btn9m.Click += new EventHandler(this.btn9m_Click);
            //
            // btn1m
            //
            this.btn1m.Location = new Point(6, 10);
            this.btn1m.Name = "btn1m";
            this.btn1m.Size = new Size(91, 23);
            this.btn1m.TabIndex = 0;
            this.btn1m.Text = "+1 mois";
            this.toolTip.SetToolTip(this.btn1m, "Ajoute 1 mois à la date de fin");
            this.btn1m.UseVisualStyleBackColor = true;
            this.btn1m.Click += new EventHandler(this.btn1m_Click);
            //
            // frmInsurance
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(225, 313);
            this.ControlBox = false;
            this.Controls.Add(this.gbAutoInc);
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.dtpEndDate);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInsurance";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Assurance";
            this.MouseDown += new MouseEventHandler(this.frmInsurance_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.gbAutoInc.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
