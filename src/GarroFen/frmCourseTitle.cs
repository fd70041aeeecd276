/*
 * Shows a borderless dialog that creates or edits one course title. The constructor chosen sets the
 * mode, Add or Edit, and in Edit mode fills the text box from the given course. Saving refuses an
 * empty title, writes the course, then sets NeedAnUpdate and CourseIdToSelect before closing, so
 * the caller should read those two properties once the dialog has closed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres; // Pour l'énumération Mode

namespace GarroFen {
    internal class frmCourseTitle : Form {
        Mode m_OpenMode;
        /// <summary>
        /// Assigned only in Edit mode, and save changes this same object that the caller passed in.
        /// </summary>
        BU_Course m_CourseUpdate;
        private bool m_needAnUpdate;
        private string m_CourseIdToSelect;

        private Label lblTitle;
        private TextBox tbTitle;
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
        public frmCourseTitle() {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_OpenMode = Mode.Add;
                deleteBordersForm();
                setFrmSize();
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public frmCourseTitle(BU_Course aBU_Course) {
            try {
                InitializeComponent();
                m_needAnUpdate = false;
                m_OpenMode = Mode.Edit;
                m_CourseUpdate = aBU_Course;
                deleteBordersForm();
                setFrmSize();
                tbTitle.Text = aBU_Course.Title;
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

        public string CourseIdToSelect {
            get { return this.m_CourseIdToSelect; }
            set { this.m_CourseIdToSelect = value; }
        }
        #endregion

        #region Evènements
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                if (tbTitle.Text == "") {
                    MessageBox.Show("Veuillez entrer l'intitulé du cours.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (m_OpenMode == Mode.Add) {
                    BU_Course lNewCourse = new BU_Course();
                    lNewCourse.Title = tbTitle.Text;
                    lNewCourse.insert();
                    this.m_CourseIdToSelect = lNewCourse.Id.ToString();
                } else if (m_OpenMode == Mode.Edit) {
                    m_CourseUpdate.Title = tbTitle.Text;
                    m_CourseUpdate.update();
                    this.m_CourseIdToSelect = m_CourseUpdate.Id.ToString();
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

        private void frmCourseTitle_MouseDown(object sender, MouseEventArgs e) {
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
            this.lblTitle = new Label();
            this.tbTitle = new TextBox();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.panelTitleBar = new Panel();
            this.lblTitleBar = new Label();
            this.panelTitleBar.SuspendLayout();
            this.SuspendLayout();
            //
            // lblTitle
            //
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(10, 75);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(50, 13);
            this.lblTitle.TabIndex = 20;
            this.lblTitle.Text = "Intitulé :";
            //
            // tbTitle
            //
            this.tbTitle.Location = new Point(66, 72);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new Size(222, 20);
            this.tbTitle.TabIndex = 0;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(9, 97, 131);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(84, 106);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.TabIndex = 2;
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
            this.btnSave.Location = new Point(188, 106);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 40);
            this.btnSave.TabIndex = 1;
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
            this.btnClose.TabIndex = 3;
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
            this.lblTitleBar.Size = new Size(187, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Intitulé de cours";
            this.lblTitleBar.MouseDown += new MouseEventHandler(this.lblTitleBar_MouseDown);
            //
            // frmCourseTitle
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 157);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmCourseTitle";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Intitulé de cours";
            this.MouseDown += new MouseEventHandler(this.frmCourseTitle_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
