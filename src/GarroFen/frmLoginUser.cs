/*
 * A login dialog collects a user name, password and licence key, and reports through StartFrmMain
 * whether the caller should go on. On OK, all three fields must be non-empty. Each value goes
 * through AppResources.EncryptMD5 and then EncryptRSA, and the results are put into a new
 * SettingsMgr that replaces AppResources.SettingsMgr. That SettingsMgr is written to XML only when
 * the checkbox is ticked. The form clears its caption and control box, fits its size to the OK
 * button, and can be dragged by pressing on its background or title panel.
 */
namespace GarroFen
{
    using GarroFen.Resources.Classes;
    using GarroFen.Resoucres;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal class frmLoginUser : Form
    {
        /// <summary>
        /// Stays false unless OK succeeds or the property sets it; Annuler forces it false, while
        /// the X button leaves it unchanged.
        /// </summary>
        private bool m_StartFrmMain;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the two following calls read the controls
        /// and the window handle. Any failure is shown in a message box and the form is still
        /// constructed.
        /// </summary>
        public frmLoginUser()
        {
            try
            {
                this.InitializeComponent();
                this.deleteBordersForm();
                this.setFrmSize();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void brnCancel_Click(object sender, EventArgs e)
        {
            this.m_StartFrmMain = false;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The checks compare against "" exactly, so whitespace-only input passes.
        /// AppResources.SettingsMgr is replaced even when nothing is saved. If saveToXml throws,
        /// the new settings object is already in place but the form stays open and m_StartFrmMain
        /// is not set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (((this.tbLogin.Text == "") || (this.tbPassword.Text == "")) || (this.tbLicence.Text == ""))
                {
                    MessageBox.Show("Entrez toute les données svp.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    AppResources.SettingsMgr = new SettingsMgr();
                    AppResources.SettingsMgr.Login = AppResources.EncryptRSA(AppResources.EncryptMD5(this.tbLogin.Text));
                    AppResources.SettingsMgr.Password = AppResources.EncryptRSA(AppResources.EncryptMD5(this.tbPassword.Text));
                    AppResources.SettingsMgr.Licence = AppResources.EncryptRSA(AppResources.EncryptMD5(this.tbLicence.Text));
                    if (this.cbSaveCredential.Checked)
                    {
                        AppResources.SettingsMgr.saveToXml();
                    }
                    this.m_StartFrmMain = true;
                    this.Close();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Une erreur s'est produite lors de l'enregistrement de vos données.\r\n Erreur : " + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the eye button unmasks the password with '\0', and releasing it restores
            // the designer's '*'.
            this.tbPassword.PasswordChar = '\0';
        }

        private void btnShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            this.tbPassword.PasswordChar = '*';
        }

        private void deleteBordersForm()
        {
            this.Text = "";
            this.ControlBox = false;
            // Reading Handle here creates the window if needed, so the screen the form is on can
            // be found and its working area used.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        [DllImport("user32.DLL")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses the same call pair as panelTitleBar_MouseDown, so pressing on the form body behaves
        /// like pressing on the title panel.
        /// </summary>
        private void frmLoginUser_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xF012, 0);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmLoginUser));
            this.lblLogin = new Label();
            this.lblPassword = new Label();
            this.lblLicence = new Label();
            this.tbLogin = new TextBox();
            this.tbPassword = new TextBox();
            this.tbLicence = new TextBox();
            this.btnOK = new Button();
            this.brnCancel = new Button();
            this.cbSaveCredential = new CheckBox();
            this.btnShowPassword = new Button();
            this.btnClose = new Button();
            this.panelTitleBar = new Panel();
            this.lblTitleBar = new Label();
            this.panelTitleBar.SuspendLayout();
            base.SuspendLayout();
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new Point(12, 0x45);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new Size(90, 13);
            this.lblLogin.TabIndex = 0;
            this.lblLogin.Text = "Nom d'utilisateur :";
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(12, 0x5f);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(0x4d, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Mot de passe :";
            this.lblLicence.AutoSize = true;
            this.lblLicence.Location = new Point(12, 0x79);
            this.lblLicence.Name = "lblLicence";
            this.lblLicence.Size = new Size(0x5b, 13);
            this.lblLicence.TabIndex = 0;
            this.lblLicence.Text = "Clé de la licence :";
            this.tbLogin.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.tbLogin.Location = new Point(0x71, 0x42);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new Size(170, 20);
            this.tbLogin.TabIndex = 0;
            this.tbPassword.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.tbPassword.Location = new Point(0x71, 0x5c);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(0x89, 20);
            this.tbPassword.TabIndex = 1;
            this.tbLicence.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.tbLicence.Location = new Point(0x71, 0x76);
            this.tbLicence.Name = "tbLicence";
            this.tbLicence.Size = new Size(170, 20);
            this.tbLicence.TabIndex = 3;
            this.btnOK.BackColor = Color.FromArgb(9, 0x61, 0x83);
            this.btnOK.Font = new Font("Microsoft Sans Serif", 10f);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(0xb7, 0xb1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 40);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.brnCancel.BackColor = Color.FromArgb(9, 0x61, 0x83);
            this.brnCancel.Font = new Font("Microsoft Sans Serif", 10f);
            this.brnCancel.ForeColor = Color.White;
            this.brnCancel.Location = new Point(0x4d, 0xb1);
            this.brnCancel.Name = "brnCancel";
            this.brnCancel.Size = new Size(100, 40);
            this.brnCancel.TabIndex = 6;
            this.brnCancel.Text = "Annuler";
            this.brnCancel.UseVisualStyleBackColor = false;
            this.brnCancel.Click += new EventHandler(this.brnCancel_Click);
            this.cbSaveCredential.AutoSize = true;
            this.cbSaveCredential.Location = new Point(12, 0x90);
            this.cbSaveCredential.Name = "cbSaveCredential";
            this.cbSaveCredential.Size = new Size(0x116, 0x11);
            this.cbSaveCredential.TabIndex = 4;
            this.cbSaveCredential.Text = "Enregistrer mes donnée pour les futures connexions ?";
            this.cbSaveCredential.UseVisualStyleBackColor = true;
            this.btnShowPassword.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnShowPassword.BackColor = Color.Transparent;
            this.btnShowPassword.BackgroundImage = Properties.Resources.eye;
            this.btnShowPassword.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnShowPassword.Location = new Point(0x100, 0x59);
            this.btnShowPassword.Name = "btnShowPassword";
            this.btnShowPassword.Size = new Size(0x1b, 0x17);
            this.btnShowPassword.TabIndex = 2;
            this.btnShowPassword.UseVisualStyleBackColor = false;
            this.btnShowPassword.MouseDown += new MouseEventHandler(this.btnShowPassword_MouseDown);
            this.btnShowPassword.MouseUp += new MouseEventHandler(this.btnShowPassword_MouseUp);
            this.btnClose.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(0x109, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.panelTitleBar.BackColor = Color.FromArgb(9, 0x61, 0x83);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(0x127, 60);
            this.panelTitleBar.TabIndex = 0x18;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(0x3e, 0x12);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(0xc4, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "GarroFen Connexion";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(0x127, 0xe5);
            this.ControlBox = false;
            base.Controls.Add(this.panelTitleBar);
            base.Controls.Add(this.btnShowPassword);
            base.Controls.Add(this.cbSaveCredential);
            base.Controls.Add(this.brnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.tbLicence);
            base.Controls.Add(this.tbPassword);
            base.Controls.Add(this.tbLogin);
            base.Controls.Add(this.lblLicence);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.lblLogin);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.Name = "frmLoginUser";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Connexion";
            base.MouseDown += new MouseEventHandler(this.frmLoginUser_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 0x112, 0xF012, 0);
        }

        private void setFrmSize()
        {
            // Adds the caption/border offset (client top minus window top) to the OK button's
            // bottom edge plus 10. With OK at Y 177 and height 40, that gives 227 plus the offset.
            this.Height = (this.RectangleToScreen(this.ClientRectangle).Top - this.Top) + (this.btnOK.Location.Y + this.btnOK.Height + 10);
            // With OK at X 183 and width 100, this gives 183 + 100 + 12 = 295.
            this.Width = this.btnOK.Location.X + this.btnOK.Width + 12;
        }

        private Button btnClose;
        private Button btnOK;
        private Button btnShowPassword;
        private Button brnCancel;
        private CheckBox cbSaveCredential;
        private Label lblLicence;
        private Label lblLogin;
        private Label lblPassword;
        private Label lblTitleBar;
        private Panel panelTitleBar;
        private TextBox tbLicence;
        private TextBox tbLogin;
        private TextBox tbPassword;

        /// <summary>
        /// The caller reads this after the dialog closes to decide whether to continue.
        /// </summary>
        public bool StartFrmMain
        {
            get
            {
                return this.m_StartFrmMain;
            }
            set
            {
                this.m_StartFrmMain = value;
            }
        }
    }
}
