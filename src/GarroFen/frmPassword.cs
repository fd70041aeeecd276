namespace GarroFen
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using App.Text;
    using GarroFen.Resoucres;

    internal class frmPassword : Form
    {
        private IContainer components = null;

        private Boolean authorized;
        private Panel panel1;
        private Button btn_close;
        private Label lblTitle;
        private TextBox txt_pwd;
        private Button OK_Button;
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public Boolean Unlock
        {
            get { return this.authorized; }
            set { this.authorized = value; }
        }

        public frmPassword()
        {
            try
            {
                this.InitializeComponent();
                this.SetupForm();
                this.ResizeForm();
                this.authorized = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CloseButton_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetupForm()
        {
            this.Text = StringTable.GetString1();
            this.ControlBox = false;
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void ResizeForm()
        {
            this.Height = (this.RectangleToScreen(this.ClientRectangle).Top - this.Top) + (this.OK_Button.Location.Y + this.OK_Button.Height) + 10;
            this.Width = (this.OK_Button.Location.X + this.OK_Button.Width) + 12;
        }

        private void OkButton_Click(Object sender, EventArgs e)
        {
            try
            {
                if (AppResources.EncryptRSA(AppResources.EncryptMD5(this.txt_pwd.Text)) == AppResources.SettingsMgr.Password)
                {
                    this.authorized = true;
                    this.Close();
                }
                else
                {
                    MessageBox.Show(StringTable.GetText736(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void DragForm(Object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void Panel1_MouseDown(Object sender, MouseEventArgs e)
        {
            this.DragForm(sender, e);
        }

        private void Form_MouseDown(Object sender, MouseEventArgs e)
        {
            this.DragForm(sender, e);
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPassword));
            this.panel1 = new Panel();
            this.btn_close = new Button();
            this.lblTitle = new Label();
            this.txt_pwd = new TextBox();
            this.OK_Button = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(9, 97, 131);
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = StringTable.GetString45();
            this.panel1.Size = new Size(289, 60);
            this.panel1.TabIndex = 35;
            this.panel1.MouseDown += new MouseEventHandler(this.Panel1_MouseDown);
            this.btn_close.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatStyle = FlatStyle.Flat;
            this.btn_close.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_close.ForeColor = Color.White;
            this.btn_close.Location = new Point(259, 0);
            this.btn_close.Name = StringTable.GetString43();
            this.btn_close.Size = new Size(30, 30);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = StringTable.GetString44();
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new EventHandler(this.CloseButton_Click);
            this.lblTitle.Anchor = AnchorStyles.None;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(73, 17);
            this.lblTitle.Name = StringTable.GetString46();
            this.lblTitle.Size = new Size(142, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = StringTable.GetText737();
            this.txt_pwd.Anchor = (((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.txt_pwd.Location = new Point(11, 78);
            this.txt_pwd.Margin = new Padding(2);
            this.txt_pwd.Name = StringTable.GetText738();
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Size = new Size(267, 20);
            this.txt_pwd.TabIndex = 32;
            this.OK_Button.BackColor = Color.FromArgb(9, 97, 131);
            this.OK_Button.FlatAppearance.BorderSize = 0;
            this.OK_Button.FlatStyle = FlatStyle.Flat;
            this.OK_Button.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OK_Button.ForeColor = Color.White;
            this.OK_Button.Location = new Point(178, 117);
            this.OK_Button.Margin = new Padding(2);
            this.OK_Button.Name = StringTable.GetText739();
            this.OK_Button.Size = new Size(100, 40);
            this.OK_Button.TabIndex = 33;
            this.OK_Button.Text = StringTable.GetString290();
            this.OK_Button.UseVisualStyleBackColor = false;
            this.OK_Button.Click += new EventHandler(this.OkButton_Click);
            AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(289, 168);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txt_pwd);
            this.Controls.Add(this.OK_Button);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject(StringTable.GetString16())));
            this.Name = StringTable.GetText740();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.GetText740();
            this.MouseDown += new MouseEventHandler(this.Form_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
