/*
 * Builds the start screen: the constructor lays out the controls, then fills the version label
 * with a StringTable prefix plus the running assembly's file version, and the client label from
 * AppResources.LicenceInformations. On load, ApplyColors restyles the buttons and title from ThemeColor,
 * replacing the designer colors. The update button starts a check through a new VersionManager on
 * each click.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using App.Text;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;

namespace GarroFen
{
    internal class frmAbout : Form
    {
        public frmAbout()
        {
            this.InitializeComponent();
            string fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            this.versionLabel.Text = StringTable.GetString5() + fileVersion;
            this.clientLabel.Text = AppResources.LicenceInformations;
        }

        /// <summary>
        /// Only direct children whose type is exactly Button are recolored; buttons nested in
        /// containers, or subclasses of Button, keep their designer colors.
        /// </summary>
        private void ApplyColors()
        {
            foreach (object obj in base.Controls)
            {
                if (((Control)obj).GetType() == typeof(Button))
                {
                    Button button = (Button)obj;
                    button.BackColor = ThemeColor.PrimaryColor;
                    button.ForeColor = Color.White;
                    button.FlatAppearance.BorderColor = ThemeColor.SecondaryColor;
                }
            }
            this.titleLabel.ForeColor = ThemeColor.SecondaryColor;
        }
        private void WelcomeForm_Load(object sender, EventArgs e)
        {
            ApplyColors();
        }
        private void updateButton_Click(object sender, EventArgs e)
        {
            VersionManager updateChecker = new VersionManager();
            updateChecker.CheckForUpdatesWithOkMsg();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.versionLabel = new Label();
            this.logoPictureBox = new PictureBox();
            this.clientLabel = new Label();
            this.updateButton = new Button();
            ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
            base.SuspendLayout();
            this.titleLabel.Anchor = AnchorStyles.None;
            this.titleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.titleLabel.Location = new System.Drawing.Point(262, 25);
            this.titleLabel.Name = StringTable.GetString7();
            this.titleLabel.Size = new System.Drawing.Size(230, 30);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringTable.GetString8();
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.versionLabel.Anchor = AnchorStyles.None;
            this.versionLabel.AutoSize = true;
            this.versionLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.versionLabel.Location = new System.Drawing.Point(333, 55);
            this.versionLabel.Name = StringTable.GetString9();
            this.versionLabel.Size = new System.Drawing.Size(88, 17);
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = StringTable.GetString10();
            this.logoPictureBox.Anchor = AnchorStyles.None;
            this.logoPictureBox.BackgroundImage = Properties.Resources.PrivitroLogoMainNoContact_775x400;
            this.logoPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.logoPictureBox.Location = new System.Drawing.Point(126, 187);
            this.logoPictureBox.Name = StringTable.GetString11();
            this.logoPictureBox.Size = new System.Drawing.Size(473, 244);
            this.logoPictureBox.TabIndex = 1;
            this.logoPictureBox.TabStop = false;
            this.clientLabel.Anchor = AnchorStyles.None;
            this.clientLabel.AutoSize = true;
            this.clientLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.clientLabel.Location = new System.Drawing.Point(225, 136);
            this.clientLabel.Name = StringTable.GetString12();
            this.clientLabel.Size = new System.Drawing.Size(290, 17);
            this.clientLabel.TabIndex = 0;
            this.clientLabel.Text = StringTable.GetString13();
            this.updateButton.Anchor = AnchorStyles.None;
            this.updateButton.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.updateButton.FlatAppearance.BorderSize = 0;
            this.updateButton.FlatStyle = FlatStyle.Flat;
            this.updateButton.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.updateButton.ForeColor = Color.White;
            this.updateButton.Location = new System.Drawing.Point(259, 84);
            this.updateButton.Margin = new Padding(2);
            this.updateButton.Name = StringTable.GetString14();
            this.updateButton.Size = new System.Drawing.Size(234, 40);
            this.updateButton.TabIndex = 3;
            this.updateButton.Text = StringTable.GetString15();
            this.updateButton.UseVisualStyleBackColor = false;
            this.updateButton.Click += new EventHandler(this.updateButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(725, 530);
            base.Controls.Add(this.updateButton);
            base.Controls.Add(this.logoPictureBox);
            base.Controls.Add(this.clientLabel);
            base.Controls.Add(this.versionLabel);
            base.Controls.Add(this.titleLabel);
            base.Icon = (Icon)new System.ComponentModel.ComponentResourceManager(typeof(frmAbout)).GetObject(StringTable.GetString16());
            base.Name = "frmAbout";
            this.Text = StringTable.GetString18();
            this.Load += new EventHandler(this.WelcomeForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stays null because InitializeComponent adds no components, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label titleLabel;
        private Label versionLabel;
        private PictureBox logoPictureBox;
        private Label clientLabel;
        private Button updateButton;

#endregion
    }
}
