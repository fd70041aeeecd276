/*
 * Shows a borderless dialog that creates or edits one product type: its name, the temporal and
 * default flags and a memo. The constructor chosen sets the mode, Add or Edit, and in Edit mode
 * fills the controls from the given record. In Add mode the caller sets Count before showing the
 * dialog, and it becomes the Order of the new type. Saving writes the record, then sets
 * NeedAnUpdate before closing, so the caller should read it once the dialog has closed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres; // Pour l'énumération Mode

namespace GarroFen.Forms
{
    internal class frmProductTypeTitle : Form
    {
        /// <summary>
        /// Set only by the constructors; btnSave_Click uses it to choose between insert() and
        /// update().
        /// </summary>
        Mode m_OpenMode;
        /// <summary>
        /// Assigned only in Edit mode, and save changes this same object that the caller passed in.
        /// </summary>
        BU_ProductType m_ProductTypeUpdate;
        /// <summary>
        /// Stays false unless a save completes, so closing with Cancel or X tells the caller
        /// nothing changed.
        /// </summary>
        private bool m_needAnUpdate;
        /// <summary>
        /// Order given to a new type; the list passes its row count, which is the next free order.
        /// </summary>
        private int m_Count;

        private Panel panelTitleBar;
        private Label lblTitleBar;
        private Button btnClose;
        private Label lblName;
        private TextBox txtName;
        private CheckBox chkIsTemporal;
        private CheckBox chkIsDefault;
        private Label lblMemo;
        private RichTextBox rtbMemo;
        private Button btnCancel;
        private Button btnSave;

        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region Constructeur
        public frmProductTypeTitle()
        {
            try
            {
                InitializeComponent();
                m_needAnUpdate = false;
                m_OpenMode = Mode.Add;
                deleteBordersForm();
                setFrmSize();
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public frmProductTypeTitle(BU_ProductType aBU_ProductType)
        {
            try
            {
                InitializeComponent();
                m_needAnUpdate = false;
                m_OpenMode = Mode.Edit;
                m_ProductTypeUpdate = aBU_ProductType;
                deleteBordersForm();
                setFrmSize();
                loadProductTypeDatasToUi(aBU_ProductType);
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void deleteBordersForm()
        {
            this.Text = "";
            ControlBox = false;
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void setFrmSize()
        {
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.btnSave.Location.Y + this.btnSave.Height + 10);
            this.Width = this.btnSave.Location.X + this.btnSave.Width + 12;
        }
        #endregion

        #region Propriétés
        public bool NeedAnUpdate
        {
            get { return this.m_needAnUpdate; }
            set { this.m_needAnUpdate = value; }
        }

        public int Count
        {
            get { return this.m_Count; }
            set { this.m_Count = value; }
        }
        #endregion

        #region Méthodes
        private void loadProductTypeDatasToUi(BU_ProductType aBU_ProductType)
        {
            txtName.Text = aBU_ProductType.Name;
            chkIsTemporal.Checked = aBU_ProductType.IsTemporal;
            chkIsDefault.Checked = aBU_ProductType.IsDefault;
            rtbMemo.Text = aBU_ProductType.Memo;
        }
        #endregion

        #region Evènements
        /// <summary>
        /// The name is required; Order and CreatedAt are set only for a new type, so an edit keeps
        /// the position in the list and the creation date.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtName.Text))
                {
                    MessageBox.Show("Veuillez indiquer l'intitulé du type de produit.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (m_OpenMode == Mode.Add)
                {
                    BU_ProductType lNewProductType = new BU_ProductType();
                    lNewProductType.Name = txtName.Text;
                    lNewProductType.Order = m_Count;
                    lNewProductType.IsTemporal = chkIsTemporal.Checked;
                    lNewProductType.IsDefault = chkIsDefault.Checked;
                    lNewProductType.Memo = rtbMemo.Text;
                    lNewProductType.CreatedAt = DateTime.Now;
                    lNewProductType.insert();
                }
                else if (m_OpenMode == Mode.Edit)
                {
                    m_ProductTypeUpdate.Name = txtName.Text;
                    m_ProductTypeUpdate.IsTemporal = chkIsTemporal.Checked;
                    m_ProductTypeUpdate.IsDefault = chkIsDefault.Checked;
                    m_ProductTypeUpdate.Memo = rtbMemo.Text;
                    m_ProductTypeUpdate.update();
                }

                // Set only after insert() or update() returned without throwing.
                this.m_needAnUpdate = true;
                btnCancel_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void frmProductTypeTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void lblTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }
        #endregion

        #region Code généré par le Concepteur Windows Form
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelTitleBar = new Panel();
            this.lblTitleBar = new Label();
            this.btnClose = new Button();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.chkIsTemporal = new CheckBox();
            this.chkIsDefault = new CheckBox();
            this.lblMemo = new Label();
            this.rtbMemo = new RichTextBox();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.panelTitleBar.SuspendLayout();
            this.SuspendLayout();
            //
            // panelTitleBar
            //
            this.panelTitleBar.BackColor = Color.FromArgb(9, 97, 131);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(356, 60);
            this.panelTitleBar.TabIndex = 20;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            //
            // lblTitleBar
            //
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(90, 16);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(176, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Type de produit";
            this.lblTitleBar.MouseDown += new MouseEventHandler(this.lblTitleBar_MouseDown);
            //
            // btnClose
            //
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(326, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(10, 75);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(52, 17);
            this.lblName.TabIndex = 21;
            this.lblName.Text = "Intitulé :";
            //
            // txtName
            //
            this.txtName.Location = new Point(110, 72);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(235, 23);
            this.txtName.TabIndex = 0;
            //
            // chkIsTemporal
            //
            this.chkIsTemporal.AutoSize = true;
            this.chkIsTemporal.Location = new Point(110, 104);
            this.chkIsTemporal.Name = "chkIsTemporal";
            this.chkIsTemporal.Size = new Size(215, 21);
            this.chkIsTemporal.TabIndex = 1;
            this.chkIsTemporal.Text = "Produit temporel (avec durée)";
            this.chkIsTemporal.UseVisualStyleBackColor = true;
            //
            // chkIsDefault
            //
            this.chkIsDefault.AutoSize = true;
            this.chkIsDefault.Location = new Point(110, 130);
            this.chkIsDefault.Name = "chkIsDefault";
            this.chkIsDefault.Size = new Size(125, 21);
            this.chkIsDefault.TabIndex = 2;
            this.chkIsDefault.Text = "Type par défaut";
            this.chkIsDefault.UseVisualStyleBackColor = true;
            //
            // lblMemo
            //
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new Point(10, 160);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new Size(49, 17);
            this.lblMemo.TabIndex = 22;
            this.lblMemo.Text = "Mémo :";
            //
            // rtbMemo
            //
            this.rtbMemo.Location = new Point(110, 157);
            this.rtbMemo.Name = "rtbMemo";
            this.rtbMemo.Size = new Size(235, 80);
            this.rtbMemo.TabIndex = 3;
            this.rtbMemo.Text = "";
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(9, 97, 131);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(140, 250);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.TabIndex = 5;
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
            this.btnSave.Location = new Point(244, 250);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 40);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Sauvegarder";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            //
            // frmProductTypeTitle
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(356, 300);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkIsTemporal);
            this.Controls.Add(this.chkIsDefault);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.rtbMemo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmProductTypeTitle";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Type de produit";
            this.MouseDown += new MouseEventHandler(this.frmProductTypeTitle_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
