/*
 * Collects three connection values in a borderless dialog and records whether the user confirmed
 * them. The constructor builds the controls, sets window options, then sizes the form around the
 * OK button. On OK, empty fields are refused; otherwise each value is encrypted twice and stored
 * on a new shared SettingsManager, which is written out only when the save box is ticked. Callers
 * read GetSucceeded after the dialog closes. Mouse presses on the header or the bare form start a
 * window drag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using App.Text;

namespace Dialogs
{
    class LoginForm : Form
    {
        private bool succeeded = false;
        private IContainer components = null;
        private Label serverLabel;
        private Label keyLabel;
        private Label userLabel;
        private TextBox serverTextBox;
        private TextBox keyTextBox;
        private TextBox userTextBox;
        private Button okButton;
        private Button cancelButton;
        private CheckBox saveCheckBox;
        private Button showKeyButton;
        private Button closeButton;
        private Panel headerPanel;
        private Label titleLabel;

        #region -=[ MOVE FORM ]=-
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        #endregion

        #region -=[ CONSTRUCTOR ]=-
        /// <summary>
        /// Any setup exception is shown in a message box rather than thrown, so the form still
        /// exists even if setup failed partway.
        /// </summary>
        public LoginForm()
        {
            try
            {
                InitializeComponent();
                ApplyWindowSettings();
                AdjustSize();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region -=[ INITIALIZE ]=-
        private void ApplyWindowSettings()
        {
            Text = StringTable.GetString1();
            ControlBox = false;
            // Reading Handle forces the window handle to be created, so the screen can be found
            // before the form is shown.
            MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
        }

        /// <summary>
        /// Must run after InitializeComponent because it reads okButton's position. Width example:
        /// 183 + 100 + 12 = 295. Height adds the caption and border offset, measured from the form
        /// top to the client top on screen, to the button bottom: 177 + 40 + 10.
        /// </summary>
        private void AdjustSize()
        {
            Height = RectangleToScreen(ClientRectangle).Top - Top + (okButton.Location.Y + okButton.Height + 10);
            Width = okButton.Location.X + okButton.Width + 12;
        }
        #endregion
        #endregion

        #region -=[ PROPERTIES ]=-
        public bool GetSucceeded()
        {
            return succeeded;
        }

        /// <summary>
        /// Lets a caller override the result that the handlers set.
        /// </summary>
        public void SetSucceeded(bool value)
        {
            succeeded = value;
        }
        #endregion

        #region -=[ EVENTS ]=-
        private void cancelButton_Click(object sender, EventArgs e)
        {
            succeeded = false;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each field is compared with the same table string that ApplyWindowSettings uses
                // as the window text. If any field matches, a notice is shown and nothing is
                // stored.
                if (serverTextBox.Text == StringTable.GetString1() || keyTextBox.Text == StringTable.GetString1() || userTextBox.Text == StringTable.GetString1())
                {
                    MessageBox.Show(StringTable.GetText905(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Replaces any earlier shared settings object. Each value goes through
                // EncryptTripleDes first, and that result then goes through EncryptAes.
                CommonHelpers.LogSettings = new SettingsManager();
                CommonHelpers.LogSettings.DatabaseServer(CommonHelpers.EncryptAes(CommonHelpers.EncryptTripleDes(serverTextBox.Text)));
                CommonHelpers.LogSettings.DatabaseName(CommonHelpers.EncryptAes(CommonHelpers.EncryptTripleDes(keyTextBox.Text)));
                CommonHelpers.LogSettings.UserName(CommonHelpers.EncryptAes(CommonHelpers.EncryptTripleDes(userTextBox.Text)));
                // When the box is not ticked, the values live only in the shared object for this
                // run.
                if (saveCheckBox.Checked)
                {
                    CommonHelpers.LogSettings.SaveSettings();
                }
                // Set only after all three values are stored, so a failure above leaves succeeded
                // unchanged and keeps the dialog open.
                succeeded = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetText906() + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void showKeyButton_MouseDown(object sender, MouseEventArgs e)
        {
            // '\0' shows the text plainly only while the button is held. MouseUp restores the
            // mask.
            keyTextBox.PasswordChar = '\0';
        }

        private void showKeyButton_MouseUp(object sender, MouseEventArgs e)
        {
            keyTextBox.PasswordChar = '*';
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void headerPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture first lets the message sent next take over the press as
            // a window move.
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xF012, 0);
        }

        private void LoginForm_MouseDown(object sender, MouseEventArgs e)
        {
            // These are the same calls as the header handler, so pressing on an empty part of the
            // form also drags it.
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xF012, 0);
        }
        #endregion

        #region -=[ DISPOSE ]=-
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region -=[ LAYOUT HANDLER ]=-
        /// <summary>
        /// Handlers are wired here, and the text boxes are anchored right so they widen with the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            serverLabel = new Label();
            keyLabel = new Label();
            userLabel = new Label();
            serverTextBox = new TextBox();
            keyTextBox = new TextBox();
            userTextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();
            saveCheckBox = new CheckBox();
            showKeyButton = new Button();
            closeButton = new Button();
            headerPanel = new Panel();
            titleLabel = new Label();
            headerPanel.SuspendLayout();
            SuspendLayout();
            serverLabel.AutoSize = true;
            serverLabel.Location = new Point(12, 69);
            serverLabel.Name = StringTable.GetText907();
            serverLabel.Size = new Size(90, 13);
            serverLabel.TabIndex = 0;
            serverLabel.Text = StringTable.GetText908();
            keyLabel.AutoSize = true;
            keyLabel.Location = new Point(12, 95);
            keyLabel.Name = StringTable.GetText909();
            keyLabel.Size = new Size(77, 13);
            keyLabel.TabIndex = 0;
            keyLabel.Text = StringTable.GetText910();
            userLabel.AutoSize = true;
            userLabel.Location = new Point(12, 121);
            userLabel.Name = StringTable.GetString12();
            userLabel.Size = new Size(91, 13);
            userLabel.TabIndex = 0;
            userLabel.Text = StringTable.GetText911();
            serverTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            serverTextBox.Location = new Point(113, 66);
            serverTextBox.Name = StringTable.GetText912();
            serverTextBox.Size = new Size(170, 20);
            serverTextBox.TabIndex = 0;
            keyTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            keyTextBox.Location = new Point(113, 92);
            keyTextBox.Name = StringTable.GetText738();
            keyTextBox.PasswordChar = '*';
            keyTextBox.Size = new Size(137, 20);
            keyTextBox.TabIndex = 1;
            userTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            userTextBox.Location = new Point(113, 118);
            userTextBox.Name = StringTable.GetText913();
            userTextBox.Size = new Size(170, 20);
            userTextBox.TabIndex = 3;
            okButton.BackColor = Color.FromArgb(9, 97, 131);
            okButton.Font = new Font(StringTable.GetString6(), 10F);
            okButton.ForeColor = Color.White;
            okButton.Location = new Point(183, 177);
            okButton.Name = StringTable.GetText739();
            okButton.Size = new Size(100, 40);
            okButton.TabIndex = 5;
            okButton.Text = StringTable.GetText914();
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.BackColor = Color.FromArgb(9, 97, 131);
            cancelButton.Font = new Font(StringTable.GetString6(), 10F);
            cancelButton.ForeColor = Color.White;
            cancelButton.Location = new Point(77, 177);
            cancelButton.Name = StringTable.GetText915();
            cancelButton.Size = new Size(100, 40);
            cancelButton.TabIndex = 6;
            cancelButton.Text = StringTable.GetString40();
            cancelButton.UseVisualStyleBackColor = false;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            saveCheckBox.AutoSize = true;
            saveCheckBox.Location = new Point(12, 144);
            saveCheckBox.Name = StringTable.GetText916();
            saveCheckBox.Size = new Size(278, 17);
            saveCheckBox.TabIndex = 4;
            saveCheckBox.Text = StringTable.GetText917();
            saveCheckBox.UseVisualStyleBackColor = true;
            showKeyButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            showKeyButton.BackColor = Color.Transparent;
            showKeyButton.BackgroundImage = (Image)ButtonImages.GetShowKeyImage();
            showKeyButton.BackgroundImageLayout = ImageLayout.Stretch;
            showKeyButton.Location = new Point(256, 89);
            showKeyButton.Name = StringTable.GetText918();
            showKeyButton.Size = new Size(27, 23);
            showKeyButton.TabIndex = 2;
            showKeyButton.UseVisualStyleBackColor = false;
            showKeyButton.MouseDown += new MouseEventHandler(showKeyButton_MouseDown);
            showKeyButton.MouseUp += new MouseEventHandler(showKeyButton_MouseUp);
            closeButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            closeButton.FlatAppearance.BorderSize = 0;
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Font = new Font(StringTable.GetString6(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            closeButton.ForeColor = Color.White;
            closeButton.Location = new Point(265, 0);
            closeButton.Name = StringTable.GetString43();
            closeButton.Size = new Size(30, 30);
            closeButton.TabIndex = 7;
            closeButton.Text = StringTable.GetString44();
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(closeButton_Click);
            headerPanel.BackColor = Color.FromArgb(9, 97, 131);
            headerPanel.Controls.Add(closeButton);
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new Point(0, 0);
            headerPanel.Name = StringTable.GetString45();
            headerPanel.Size = new Size(295, 60);
            headerPanel.TabIndex = 24;
            headerPanel.MouseDown += new MouseEventHandler(headerPanel_MouseDown);
            titleLabel.Anchor = AnchorStyles.None;
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font(StringTable.GetString6(), 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            titleLabel.ForeColor = Color.White;
            titleLabel.Location = new Point(62, 18);
            titleLabel.Name = StringTable.GetString46();
            titleLabel.Size = new Size(196, 26);
            titleLabel.TabIndex = 0;
            titleLabel.Text = StringTable.GetText919();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(295, 229);
            ControlBox = false;
            Controls.Add(headerPanel);
            Controls.Add(showKeyButton);
            Controls.Add(saveCheckBox);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(userTextBox);
            Controls.Add(keyTextBox);
            Controls.Add(serverTextBox);
            Controls.Add(userLabel);
            Controls.Add(keyLabel);
            Controls.Add(serverLabel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject(StringTable.GetString16())));
            Name = StringTable.GetText920();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.GetText863();
            MouseDown += new MouseEventHandler(LoginForm_MouseDown);
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
