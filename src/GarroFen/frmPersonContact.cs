/*
 * Shows a borderless dialog that creates or edits one contact person of a member (name, first
 * name, phone, email and relationship). The constructor chosen sets the mode, Add or Edit, and in
 * Edit mode fills the text boxes from the given contact. Saving refuses an empty name, writes the
 * contact for the member given by id, then sets NeedAnUpdate and PersonContactIdToSelect before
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
    internal class frmPersonContact : Form {
        Mode m_OpenMode;
        /// <summary>
        /// Assigned only in Edit mode, and save changes this same object that the caller passed in.
        /// </summary>
        BU_PersonContact m_PersonContactUpdate;
        private bool m_needAnUpdate;
        private string m_PersonContactIdToSelect;
        private string m_PersonId;

        private Label lblName;
        private Label lblFamillyName;
        private Label lblPhone;
        private Label lblEmail;
        private Label lblRelationship;
        private TextBox tbName;
        private TextBox tbFamillyName;
        private TextBox tbPhone;
        private TextBox tbEmail;
        private TextBox tbRelationship;
        private Button btnCancel;
        private Button btnSave;
        private Button btnClose;
        private Panel panelTitleBar;
        private Label lblTitleBar;

        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region Constructeur
        public frmPersonContact(string aPersonId) {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_PersonId = aPersonId;
                m_OpenMode = Mode.Add;
                deleteBordersForm();
                setFrmSize();
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public frmPersonContact(BU_PersonContact aBU_PersonContact, string aPersonId) {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_PersonId = aPersonId;
                m_OpenMode = Mode.Edit;
                m_PersonContactUpdate = aBU_PersonContact;
                deleteBordersForm();
                setFrmSize();
                loadPersonContactDatasToUi(aBU_PersonContact);
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void deleteBordersForm() {
            this.Text = "";
            ControlBox = false;
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void setFrmSize() {
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.btnSave.Location.Y + this.btnSave.Height + 10);
            this.Width = this.btnSave.Location.X + this.btnSave.Width + 12;
        }
        #endregion

        #region Propriétés
        public bool NeedAnUpdate {
            get { return this.m_needAnUpdate; }
            set { this.m_needAnUpdate = value; }
        }

        public string PersonContactIdToSelect {
            get { return this.m_PersonContactIdToSelect; }
            set { this.m_PersonContactIdToSelect = value; }
        }
        #endregion

        #region Méthodes
        private void loadPersonContactDatasToUi(BU_PersonContact aBU_PersonContact) {
            tbName.Text = aBU_PersonContact.Name;
            tbFamillyName.Text = aBU_PersonContact.FamillyName;
            tbPhone.Text = aBU_PersonContact.Phone;
            tbEmail.Text = aBU_PersonContact.Email;
            tbRelationship.Text = aBU_PersonContact.Relationship;
        }

        private void loadUiToPersonContact(BU_PersonContact aBU_PersonContact) {
            aBU_PersonContact.Name = tbName.Text;
            aBU_PersonContact.FamillyName = tbFamillyName.Text;
            aBU_PersonContact.Phone = tbPhone.Text;
            aBU_PersonContact.Email = tbEmail.Text;
            aBU_PersonContact.Relationship = tbRelationship.Text;
            aBU_PersonContact.PersonId = new Guid(m_PersonId);
        }
        #endregion

        #region Evènements
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                if (tbName.Text == "") {
                    MessageBox.Show("Veuillez entrer le nom de la personne de contact.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (m_OpenMode == Mode.Add) {
                    BU_PersonContact lNewPersonContact = new BU_PersonContact();
                    loadUiToPersonContact(lNewPersonContact);
                    lNewPersonContact.insert();
                    this.m_PersonContactIdToSelect = lNewPersonContact.Id.ToString();
                } else if (m_OpenMode == Mode.Edit) {
                    loadUiToPersonContact(m_PersonContactUpdate);
                    m_PersonContactUpdate.update();
                    this.m_PersonContactIdToSelect = m_PersonContactUpdate.Id.ToString();
                }

                this.m_needAnUpdate = true;
                btnCancel_Click(sender, e);
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void frmPersonContact_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void lblTitleBar_MouseDown(object sender, MouseEventArgs e) {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }
        #endregion Evènements

        #region Code généré par le Concepteur Windows Form
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblName = new Label();
            this.lblFamillyName = new Label();
            this.lblPhone = new Label();
            this.lblEmail = new Label();
            this.lblRelationship = new Label();
            this.tbName = new TextBox();
            this.tbFamillyName = new TextBox();
            this.tbPhone = new TextBox();
            this.tbEmail = new TextBox();
            this.tbRelationship = new TextBox();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.panelTitleBar = new Panel();
            this.lblTitleBar = new Label();
            this.panelTitleBar.SuspendLayout();
            this.SuspendLayout();
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(10, 75);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(50, 13);
            this.lblName.TabIndex = 20;
            this.lblName.Text = "Nom :";
            //
            // tbName
            //
            this.tbName.Location = new Point(80, 72);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(208, 20);
            this.tbName.TabIndex = 0;
            //
            // lblFamillyName
            //
            this.lblFamillyName.AutoSize = true;
            this.lblFamillyName.Location = new Point(10, 101);
            this.lblFamillyName.Name = "lblFamillyName";
            this.lblFamillyName.Size = new Size(50, 13);
            this.lblFamillyName.TabIndex = 21;
            this.lblFamillyName.Text = "Prénom :";
            //
            // tbFamillyName
            //
            this.tbFamillyName.Location = new Point(80, 98);
            this.tbFamillyName.Name = "tbFamillyName";
            this.tbFamillyName.Size = new Size(208, 20);
            this.tbFamillyName.TabIndex = 1;
            //
            // lblPhone
            //
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new Point(10, 127);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(50, 13);
            this.lblPhone.TabIndex = 22;
            this.lblPhone.Text = "Tél. :";
            //
            // tbPhone
            //
            this.tbPhone.Location = new Point(80, 124);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new Size(208, 20);
            this.tbPhone.TabIndex = 2;
            //
            // lblEmail
            //
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(10, 153);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(50, 13);
            this.lblEmail.TabIndex = 23;
            this.lblEmail.Text = "Email :";
            //
            // tbEmail
            //
            this.tbEmail.Location = new Point(80, 150);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new Size(208, 20);
            this.tbEmail.TabIndex = 3;
            //
            // lblRelationship
            //
            this.lblRelationship.AutoSize = true;
            this.lblRelationship.Location = new Point(10, 179);
            this.lblRelationship.Name = "lblRelationship";
            this.lblRelationship.Size = new Size(50, 13);
            this.lblRelationship.TabIndex = 24;
            this.lblRelationship.Text = "Parenté :";
            //
            // tbRelationship
            //
            this.tbRelationship.Location = new Point(80, 176);
            this.tbRelationship.Name = "tbRelationship";
            this.tbRelationship.Size = new Size(208, 20);
            this.tbRelationship.TabIndex = 4;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(9, 97, 131);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(84, 210);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.TabIndex = 6;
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
            this.btnSave.Location = new Point(188, 210);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 40);
            this.btnSave.TabIndex = 5;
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
            this.btnClose.Location = new Point(270, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 7;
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
            this.panelTitleBar.Size = new Size(300, 60);
            this.panelTitleBar.TabIndex = 30;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            //
            // lblTitleBar
            //
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(41, 16);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(218, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Personne de contact";
            this.lblTitleBar.MouseDown += new MouseEventHandler(this.lblTitleBar_MouseDown);
            //
            // frmPersonContact
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 261);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblFamillyName);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblRelationship);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbFamillyName);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbRelationship);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmPersonContact";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Personne de contact";
            this.MouseDown += new MouseEventHandler(this.frmPersonContact_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
