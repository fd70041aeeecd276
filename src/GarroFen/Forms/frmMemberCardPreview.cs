/*
 * Shows a visitor's badge preview and lets desk staff print it or change the account's activation
 * date. The constructor fills a DYMO label template with the name, the company, a QR image of the
 * account token and the visitor photo, then renders that label as the preview. It keeps the label
 * for printing. Print, Save and Close all write IsPrinted and DtPrinted back through
 * account.update, then set IsPrinted for the caller to read. The loading flag stops the date picker's
 * change handler from enabling Save while the constructor sets the initial value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Text;
using GarroFen.Business;
using GarroFen.Resoucres;
using QRCoder;

namespace GarroFen.Forms
{
    internal class frmMemberCardPreview : Form
    {
        /// <summary>
        /// Any failure here is shown in a message box and the dialog still opens, possibly without
        /// a preview. Loading is reset either way. With a 352-wide header and the 182-wide title,
        /// the title's Left becomes (352 - 182) / 2 = 85.
        /// </summary>
        public frmMemberCardPreview(BU_MemberCard account, string name, string company, MemoryStream visitorStream)
        {
            try
            {
                this.InitializeComponent();
                this.SetupForm();
                this.AdjustSize();
                this.loading = true;
                this.saved = false;
                this.titleLabel.Left = (this.headerPanel.Size.Width - this.titleLabel.Size.Width) / 2;
                this.previewPictureBox.Left = (this.Size.Width - this.previewPictureBox.Size.Width) / 2;
                this.account = account;
                // InitialDate is only taken from a printed card, so an unprinted one leaves it
                // null, and Close will then always ask whether to save.
                if (account.IsPrinted)
                {
                    this.initialDate = account.DtPrinted;
                    bool flag = !account.DtPrinted.HasValue;
                    if (flag)
                    {
                        this.datePicker.CustomFormat = StringTable.GetString49();
                    }
                    else
                    {
                        this.datePicker.CustomFormat = "dd/MM/yyyy HH:mm:ss";
                        this.datePicker.Value = Convert.ToDateTime(account.DtPrinted);
                    }
                }
                else
                {
                    this.datePicker.CustomFormat = StringTable.GetString49();
                }
                // Error correction level L with 5 pixels per module. The PNG bytes go into a
                // stream that the label reads as image data.
                QRCodeGenerator qrcodeGenerator = new QRCodeGenerator();
                QRCodeData qrcodeData = qrcodeGenerator.CreateQrCode(account.NumberGuid, QRCodeGenerator.ECCLevel.L, false, false, QRCodeGenerator.EciMode.Default, -1);
                QRCode qrcode = new QRCode(qrcodeData);
                MemoryStream memoryStream = new MemoryStream();
                qrcode.GetGraphic(5).Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                // The template ships with the program: Files\MemberCard.label in the program folder.
                this.badgeLabel = DYMO.Label.Framework.Label.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppResources.gFilesPath, "MemberCard.label")) as DYMO.Label.Framework.Label;
                this.badgeLabel.SetObjectText("Prenom", name);
                this.badgeLabel.SetObjectText("Nom", company);
                this.badgeLabel.SetImagePngData("NumberGuid", memoryStream);
                this.badgeLabel.SetImagePngData("Photo", visitorStream);
                // The preview is the label's own PNG render, so it matches what Print sends.
                byte[] data = this.badgeLabel.RenderAsPng(null, null);
                MemoryStream memoryStream2 = new MemoryStream(data);
                Image image = Image.FromStream(memoryStream2);
                this.previewPictureBox.BackgroundImage = image;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.loading = false;
        }

        /// <summary>
        /// The caller reads this after the dialog closes. Print sets it to true, and Save and Close
        /// set it to the card's IsPrinted.
        /// </summary>
        public bool IsPrinted
        {
            get
            {
                return this.saved;
            }
            set
            {
                this.saved = value;
            }
        }

        private void SetupForm()
        {
            this.Text = StringTable.GetString1();
            base.ControlBox = false;
            // Reading Handle creates the window handle so the form's screen can be found.
            base.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void AdjustSize()
        {
            // The gap between the client area's top on screen and the window's top adds the
            // caption and border height. The save button's bottom edge (330 + 40) plus 10 then
            // gives the client height. Width is 239 + 100 + 12 = 351.
            base.Height = base.RectangleToScreen(base.ClientRectangle).Top - base.Top + (this.saveButton.Location.Y + this.saveButton.Height + 10);
            base.Width = this.saveButton.Location.X + this.saveButton.Width + 12;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            DateTime? dateTime = this.initialDate;
            DateTime value = this.datePicker.Value;
            // Asks only when the picker differs from the date loaded at open, or when no date was
            // loaded.
            bool flag = !dateTime.HasValue || dateTime.GetValueOrDefault() != value;
            if (flag)
            {
                string text = "Voulez-vous enregistrer la date d'impression de la carte ?";
                DialogResult dialogResult = MessageBox.Show(text, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                bool flag2 = dialogResult == DialogResult.Yes;
                if (flag2)
                {
                    try
                    {
                        // The picker holds a marker date meaning "cleared". It is the same
                        // date (1 January 1900) that clearButton writes. Matching it clears DtPrinted
                        // and marks the card not printed. Any other value marks it printed on
                        // that date.
                        bool flag3 = this.datePicker.Value == Convert.ToDateTime("01/01/1900");
                        if (flag3)
                        {
                            this.account.DtPrinted = null;
                            this.account.IsPrinted = false;
                        }
                        else
                        {
                            this.account.DtPrinted = new DateTime?(this.datePicker.Value);
                            this.account.IsPrinted = true;
                        }
                        this.account.update();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            // This runs even after a failed update, so IsPrinted reflects the in-memory card.
            this.saved = this.account.IsPrinted;
            base.Close();
        }

        /// <summary>
        /// The header's exit button behaves exactly like Close, including the save prompt.
        /// </summary>
        private void exitButton_Click(object sender, EventArgs e)
        {
            this.closeButton_Click(sender, e);
        }

        /// <summary>
        /// ReleaseCapture and then SendMessage go to this form's own handle. The same pair sits in
        /// all four MouseDown handlers, so keep them in step.
        /// </summary>
        private void headerPanel_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void titleLabel_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void QrLabelDialog_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void previewPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        /// <summary>
        /// If printing throws, the card is left unchanged and the dialog stays open. If update
        /// throws after a print, the card has printed but IsPrinted stays unset and the dialog
        /// remains open.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            try
            {
                Utils.Print labelPrinter = new Utils.Print();
                labelPrinter.PrintMemberCard(this.badgeLabel);
                this.account.IsPrinted = true;
                this.account.DtPrinted = new DateTime?(DateTime.Now);
                this.account.update();
                this.saved = true;
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same rule as Close's Yes branch. Unlike Print, this always closes, even when Update
        /// fails.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag = this.datePicker.Value == Convert.ToDateTime("01/01/1900");
                if (flag)
                {
                    this.account.DtPrinted = null;
                    this.account.IsPrinted = false;
                }
                else
                {
                    this.account.DtPrinted = new DateTime?(this.datePicker.Value);
                    this.account.IsPrinted = true;
                }
                this.account.update();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.saved = this.account.IsPrinted;
            base.Close();
        }

        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            // Any change switches the picker to the dated display format, replacing the
            // blank-looking one used for no date.
            this.datePicker.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.datePicker.Value = this.datePicker.Value;
            // Values set by the constructor while loading do not enable Save. Only later changes
            // do.
            bool flag2 = !this.loading;
            if (flag2)
            {
                this.saveButton.Enabled = true;
            }
        }

        private void nowButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.datePicker.CustomFormat = "dd/MM/yyyy HH:mm:ss";
                this.datePicker.Value = DateTime.Now;
                this.saveButton.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The order matters. Setting Value fires ValueChanged, which switches to the dated
                // format, and the format set next overrides it. Save later recognises this marker
                // value as "cleared".
                this.datePicker.Value = Convert.ToDateTime("01/01/1900");
                this.datePicker.CustomFormat = StringTable.GetString49();
                this.saveButton.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The saveButton starts disabled. DPI auto-scaling can change these pixel sizes at run
        /// time, which is why the constructor recentres controls from their actual sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.previewPictureBox = new PictureBox();
            this.headerPanel = new Panel();
            this.exitButton = new Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.closeButton = new Button();
            this.printButton = new Button();
            this.dateLabel = new System.Windows.Forms.Label();
            this.saveButton = new Button();
            this.datePicker = new DateTimePicker();
            this.clearButton = new Button();
            this.nowButton = new Button();
            ((ISupportInitialize)this.previewPictureBox).BeginInit();
            this.headerPanel.SuspendLayout();
            base.SuspendLayout();
            this.previewPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            this.previewPictureBox.Location = new Point(41, 66);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new Size(267, 210);
            this.previewPictureBox.TabIndex = 0;
            this.previewPictureBox.TabStop = false;
            this.previewPictureBox.MouseDown += this.previewPictureBox_MouseDown;
            this.headerPanel.BackColor = Color.FromArgb(89, 120, 187);
            this.headerPanel.Controls.Add(this.exitButton);
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = StringTable.GetString45();
            this.headerPanel.Size = new Size(352, 60);
            this.headerPanel.TabIndex = 26;
            this.headerPanel.MouseDown += this.headerPanel_MouseDown;
            this.exitButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatStyle = FlatStyle.Flat;
            this.exitButton.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.exitButton.ForeColor = Color.White;
            this.exitButton.Location = new Point(322, 0);
            this.exitButton.Name = StringTable.GetString43();
            this.exitButton.Size = new Size(30, 30);
            this.exitButton.TabIndex = 3;
            this.exitButton.Text = StringTable.GetString44();
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += this.exitButton_Click;
            this.titleLabel.Anchor = AnchorStyles.None;
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Location = new Point(89, 17);
            this.titleLabel.Name = StringTable.GetString46();
            this.titleLabel.Size = new Size(182, 26);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringTable.GetText540();
            this.titleLabel.MouseDown += this.titleLabel_MouseDown;
            this.closeButton.BackColor = Color.FromArgb(89, 120, 187);
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.closeButton.ForeColor = Color.White;
            this.closeButton.Location = new Point(135, 330);
            this.closeButton.Margin = new Padding(2);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(100, 40);
            this.closeButton.TabIndex = 25;
            this.closeButton.Text = StringTable.GetString100();
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += this.closeButton_Click;
            this.printButton.BackColor = Color.FromArgb(89, 120, 187);
            this.printButton.FlatAppearance.BorderSize = 0;
            this.printButton.FlatStyle = FlatStyle.Flat;
            this.printButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.printButton.ForeColor = Color.White;
            this.printButton.Location = new Point(15, 330);
            this.printButton.Margin = new Padding(2);
            this.printButton.Name = "printButton";
            this.printButton.Size = new Size(100, 40);
            this.printButton.TabIndex = 24;
            this.printButton.Text = "Imprimer";
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.Click += this.printButton_Click;
            this.dateLabel.AutoSize = true;
            this.dateLabel.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dateLabel.Location = new Point(12, 292);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new Size(88, 17);
            this.dateLabel.TabIndex = 28;
            this.dateLabel.Text = "Imprimée le :";
            this.saveButton.BackColor = Color.FromArgb(89, 120, 187);
            this.saveButton.Enabled = false;
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = FlatStyle.Flat;
            this.saveButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.saveButton.ForeColor = Color.White;
            this.saveButton.Location = new Point(239, 330);
            this.saveButton.Margin = new Padding(2);
            this.saveButton.Name = StringTable.GetString41();
            this.saveButton.Size = new Size(100, 40);
            this.saveButton.TabIndex = 29;
            this.saveButton.Text = StringTable.GetString42();
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += this.saveButton_Click;
            this.datePicker.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.datePicker.Format = DateTimePickerFormat.Custom;
            this.datePicker.Location = new Point(106, 290);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new Size(173, 23);
            this.datePicker.TabIndex = 30;
            this.datePicker.ValueChanged += this.datePicker_ValueChanged;
            this.clearButton.BackgroundImage = Properties.Resources.eraserGom;
            this.clearButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.clearButton.FlatAppearance.BorderSize = 0;
            this.clearButton.FlatStyle = FlatStyle.Flat;
            this.clearButton.Location = new Point(316, 289);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new Size(23, 23);
            this.clearButton.TabIndex = 73;
            this.clearButton.UseVisualStyleBackColor = false;
            this.clearButton.Click += this.clearButton_Click;
            this.nowButton.BackgroundImage = Properties.Resources.now;
            this.nowButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.nowButton.FlatAppearance.BorderSize = 0;
            this.nowButton.FlatStyle = FlatStyle.Flat;
            this.nowButton.Location = new Point(285, 289);
            this.nowButton.Name = "nowButton";
            this.nowButton.Size = new Size(23, 23);
            this.nowButton.TabIndex = 74;
            this.nowButton.UseVisualStyleBackColor = false;
            this.nowButton.Click += this.nowButton_Click;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(352, 381);
            base.ControlBox = false;
            base.Controls.Add(this.nowButton);
            base.Controls.Add(this.clearButton);
            base.Controls.Add(this.datePicker);
            base.Controls.Add(this.saveButton);
            base.Controls.Add(this.dateLabel);
            base.Controls.Add(this.headerPanel);
            base.Controls.Add(this.closeButton);
            base.Controls.Add(this.printButton);
            base.Controls.Add(this.previewPictureBox);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "frmMemberCardPreview";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmMemberCardPreview";
            base.MouseDown += this.QrLabelDialog_MouseDown;
            ((ISupportInitialize)this.previewPictureBox).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// This is kept from the constructor so Print sends the same filled label that the preview
        /// shows. It stays null if the constructor failed before opening the template.
        /// </summary>
        private DYMO.Label.Framework.Label badgeLabel;

        private BU_MemberCard account;

        /// <summary>
        /// The last-login date at open, used by Close to decide whether to prompt. It is null for
        /// inactive accounts.
        /// </summary>
        private DateTime? initialDate;

        private bool saved;

        /// <summary>
        /// True only while the constructor runs, from just after the layout setup until the end.
        /// </summary>
        private bool loading;

        private PictureBox previewPictureBox;

        private Panel headerPanel;

        private Button exitButton;

        private System.Windows.Forms.Label titleLabel;

        private Button closeButton;

        private Button printButton;

        private System.Windows.Forms.Label dateLabel;

        private Button saveButton;

        private DateTimePicker datePicker;

        private Button clearButton;

        private Button nowButton;

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint="ReleaseCapture")]
        private static extern void ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint="SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        private IContainer components = null;
    }
}
