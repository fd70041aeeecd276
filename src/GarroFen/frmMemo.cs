/*
 * Lets the user write a new note or edit an existing Memo, then tells the caller the outcome
 * through GetSaved and GetResultId. Each constructor builds the controls, stores the author and a
 * mode held in a SortOrder field, sizes the window around the save button and centers the title
 * label. The editing constructor also copies the Memo into the controls. Saving reads the text,
 * the importance radio buttons and the private toggle back into a Memo, writes it, sets the saved
 * flag and closes the form. A mouse-down on the form, the title panel or the title label makes two
 * user32 calls, and these let the window be moved.
 */
namespace GarroFen
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using GarroFen.Business;
    using GarroFen.Resoucres;
    using App.Text;

    internal class frmMemo : Form
    {
        /// <summary>
        /// Add makes Save insert a new Memo and Edit makes it update memo. The
        /// parameterless constructor leaves the default value, so neither store branch in
        /// SaveButton_Click runs.
        /// </summary>
        private Mode mode;
        private string authorId;
        private RichTextBox noteTextBox;
        private Button cancelButton;
        private Button saveButton;
        private Button closeButton;
        private Panel titlePanel;
        private Label titleLabel;
        private GroupBox importanceGroupBox;
        private RadioButton noneRadioButton;
        private RadioButton highRadioButton;
        private RadioButton mediumRadioButton;
        /// <summary>
        /// Set by SaveButton_Click after a successful insert or update, or by SetSaved. The cancel
        /// and close buttons leave it as it is.
        /// </summary>
        private bool saved;
        /// <summary>
        /// Id of the inserted or updated Memo as text, set just before the form closes.
        /// </summary>
        private string resultId;
        /// <summary>
        /// The Memo being edited. It stays null when the form creates a new note.
        /// </summary>
        private BU_Memo memo;
        private Label privateLabel;
        private Syncfusion.Windows.Forms.Tools.ToggleButton privateToggleButton;
        private ToolTip toolTip;
        private PictureBox privateIconPictureBox;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Native calls used by the three mouse-down handlers.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        public frmMemo()
        {
            InitializeComponent();
        }

        public frmMemo(string authorId)
        {
            // Any failure during setup is shown in a message box and swallowed, so the caller
            // still gets a form that may be only partly set up.
            try
            {
                InitializeComponent();
                this.saved = false;
                this.authorId = authorId;
                this.mode = Mode.Add;
                ConfigureWindow();
                this.FitToContent();
                // Centering runs after FitToContent so it uses the panel's final width. For
                // example, a panel 535 wide and a label 73 wide give Left = (535 - 73) / 2 = 231.
                this.titleLabel.Left = (this.titlePanel.Size.Width - this.titleLabel.Size.Width) / 2;
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show($"{StringTable.GetString19()}{Environment.NewLine}{ex.Message}", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        internal frmMemo(BU_Memo memo, string authorId)
        {
            try
            {
                InitializeComponent();
                this.saved = false;
                this.authorId = authorId;
                this.mode = Mode.Edit;
                this.memo = memo;
                ConfigureWindow();
                this.FitToContent();
                // Overwrites the designer defaults, which are the none radio button checked and an
                // inactive toggle.
                this.LoadMemo(memo);
                this.titleLabel.Left = (this.titlePanel.Size.Width - this.titleLabel.Size.Width) / 2;
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show($"{StringTable.GetString19()}{Environment.NewLine}{ex.Message}", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void ConfigureWindow()
        {
            this.Text = StringTable.GetString1();
            this.ControlBox = false;
            // Reading Handle creates the window handle here so the screen holding the form can be
            // found. Maximizing is then limited to that screen's working area.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void FitToContent()
        {
            // Outer height is the frame offset from the form's top edge to its client area, plus
            // the bottom of the save button, plus a 10-pixel margin. At design values that bottom
            // is 326 + 40 = 366, so the client part becomes 376.
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.saveButton.Location.Y + this.saveButton.Height + 10);
            // Width is the save button's right edge plus 12, for example 427 + 100 + 12 = 539 at
            // design values.
            this.Width = this.saveButton.Location.X + this.saveButton.Width + 12;
        }

        public bool NeedAnUpdate
        {
            get { return this.saved; }
        }

        public void SetSaved(bool value)
        {
            this.saved = value;
        }

        public string MemoIdToSelect
        {
            get { return this.resultId; }
        }

        public void SetResultId(string value)
        {
            this.resultId = value;
        }

        private void LoadMemo(BU_Memo memo)
        {
            // The note text is kept in Memo and the importance level in ImportanceLevel.
            this.noteTextBox.Text = memo.Memo;
            string level = memo.ImportanceLevel;
            if (level == Enum.GetName(typeof(GarroFen.Resoucres.ImportanceLevel), GarroFen.Resoucres.ImportanceLevel.High))
            {
                this.highRadioButton.Checked = true;
            }
            else if (level == Enum.GetName(typeof(GarroFen.Resoucres.ImportanceLevel), GarroFen.Resoucres.ImportanceLevel.Medium))
            {
                this.mediumRadioButton.Checked = true;
            }
            else
            {
                // Any other ImportanceLevel value, including null, falls back to the none level.
                this.noneRadioButton.Checked = true;
            }

            // Reset to inactive first so that only a memo with IsPopup set turns the toggle
            // on. IsPopup carries the private setting.
            this.privateToggleButton.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Inactive;
            if (memo.IsPopup)
            {
                this.privateToggleButton.ToggleState = Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Text still equal to the string table entry the text box starts with is rejected,
                // and the dialog stays open.
                if (this.noteTextBox.Text == StringTable.GetString1())
                {
                    _ = MessageBox.Show(StringTable.GetText703(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (this.mode == Mode.Add)
                {
                    BU_Memo newMemo = new BU_Memo();
                    newMemo.Memo = this.noteTextBox.Text;
                    newMemo.CreationDate = DateTime.Now;
                    // new Guid throws FormatException when authorId is not a valid Guid string.
                    // The catch below reports it and nothing is saved.
                    newMemo.PersonId = new Guid(this.authorId);
                    newMemo.ImportanceLevel = GetImportanceLevel();
                    newMemo.IsPopup = this.privateToggleButton.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                    newMemo.insert();
                    this.resultId = newMemo.Id.ToString();
                }
                else
                {
                    if (this.mode == Mode.Edit)
                    {
                        this.memo.Memo = this.noteTextBox.Text;
                        this.memo.ImportanceLevel = GetImportanceLevel();
                        this.memo.IsPopup = this.privateToggleButton.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active;
                        this.memo.update();
                        this.resultId = this.memo.Id.ToString();
                    }
                }

                // Set only after the store call has returned. The form is then closed through the
                // cancel handler.
                this.saved = true;
                this.CancelButton_Click(sender, e);
            }
            catch (Exception ex)
            {
                // On failure the message is shown, and the form stays open with saved unchanged.
                _ = MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // The same release-and-send pair appears in all three mouse-down handlers, so a press
            // on the panel, the label or the form background all behave alike.
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void TitleLabel_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void NoteTextBox_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void HighRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void NoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void MediumRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private string GetImportanceLevel()
        {
            // Returns the enum member's name, not its number. Not is the fallback when neither
            // medium nor high is checked.
            string result = Enum.GetName(typeof(GarroFen.Resoucres.ImportanceLevel), GarroFen.Resoucres.ImportanceLevel.Not);
            if (this.mediumRadioButton.Checked)
                result = Enum.GetName(typeof(GarroFen.Resoucres.ImportanceLevel), GarroFen.Resoucres.ImportanceLevel.Medium);
            else if (this.highRadioButton.Checked)
                result = Enum.GetName(typeof(GarroFen.Resoucres.ImportanceLevel), GarroFen.Resoucres.ImportanceLevel.High);

            return result;
        }

        private void PrivateToggleButton_ToggleStateChanged(object sender, Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventArgs e)
        {
            // The icon next to the toggle is shown only while the toggle is active.
            if (this.privateToggleButton.ToggleState == Syncfusion.Windows.Forms.Tools.ToggleButtonState.Active)
            {
                this.privateIconPictureBox.Visible = true;
                return;
            }
            this.privateIconPictureBox.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing components also releases it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. The three radio buttons share importanceGroupBox, so
        /// checking one clears the others. The none button starts checked and the private icon
        /// starts hidden, which matches the inactive toggle.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.ActiveStateCollection activeState = new Syncfusion.Windows.Forms.Tools.ActiveStateCollection();
            Syncfusion.Windows.Forms.Tools.InactiveStateCollection inactiveState = new Syncfusion.Windows.Forms.Tools.InactiveStateCollection();
            Syncfusion.Windows.Forms.Tools.SliderCollection slider = new Syncfusion.Windows.Forms.Tools.SliderCollection();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemo));
            this.noteTextBox = new RichTextBox();
            this.cancelButton = new Button();
            this.saveButton = new Button();
            this.closeButton = new Button();
            this.titlePanel = new Panel();
            this.titleLabel = new Label();
            this.importanceGroupBox = new GroupBox();
            this.mediumRadioButton = new RadioButton();
            this.highRadioButton = new RadioButton();
            this.noneRadioButton = new RadioButton();
            this.privateLabel = new Label();
            this.privateToggleButton = new Syncfusion.Windows.Forms.Tools.ToggleButton();
            this.toolTip = new ToolTip(this.components);
            this.privateIconPictureBox = new PictureBox();
            this.titlePanel.SuspendLayout();
            this.importanceGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.privateToggleButton).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.privateIconPictureBox).BeginInit();
            base.SuspendLayout();
            this.noteTextBox.Location = new Point(11, 65);
            this.noteTextBox.Margin = new Padding(2, 2, 2, 2);
            this.noteTextBox.Name = StringTable.GetString66();
            this.noteTextBox.Size = new Size(513, 140);
            this.noteTextBox.TabIndex = 0;
            this.noteTextBox.Text = StringTable.GetString1();
            this.noteTextBox.MouseDown += NoteTextBox_MouseDown;
            this.cancelButton.BackColor = Color.FromArgb(9, 97, 131);
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cancelButton.ForeColor = Color.White;
            this.cancelButton.Location = new Point(323, 326);
            this.cancelButton.Margin = new Padding(2, 2, 2, 2);
            this.cancelButton.Name = StringTable.GetString39();
            this.cancelButton.Size = new Size(100, 40);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = StringTable.GetString40();
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += this.CancelButton_Click;
            this.saveButton.BackColor = Color.FromArgb(9, 97, 131);
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = FlatStyle.Flat;
            this.saveButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.saveButton.ForeColor = Color.White;
            this.saveButton.Location = new Point(427, 326);
            this.saveButton.Margin = new Padding(2, 2, 2, 2);
            this.saveButton.Name = StringTable.GetString41();
            this.saveButton.Size = new Size(100, 40);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = StringTable.GetString42();
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += SaveButton_Click;
            this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.closeButton.ForeColor = Color.White;
            this.closeButton.Location = new Point(505, 0);
            this.closeButton.Name = StringTable.GetString43();
            this.closeButton.Size = new Size(30, 30);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = StringTable.GetString44();
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += CloseButton_Click;
            this.titlePanel.BackColor = Color.FromArgb(9, 97, 131);
            this.titlePanel.Controls.Add(this.closeButton);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Dock = DockStyle.Top;
            this.titlePanel.Location = new Point(0, 0);
            this.titlePanel.Name = StringTable.GetString45();
            this.titlePanel.Size = new Size(535, 60);
            this.titlePanel.TabIndex = 23;
            this.titlePanel.MouseDown += this.TitlePanel_MouseDown;
            this.titleLabel.Anchor = AnchorStyles.None;
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Location = new Point(231, 17);
            this.titleLabel.Name = StringTable.GetString46();
            this.titleLabel.Size = new Size(73, 26);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringTable.GetString418();
            this.titleLabel.MouseDown += TitleLabel_MouseDown;
            this.importanceGroupBox.Controls.Add(this.mediumRadioButton);
            this.importanceGroupBox.Controls.Add(this.highRadioButton);
            this.importanceGroupBox.Controls.Add(this.noneRadioButton);
            this.importanceGroupBox.Location = new Point(17, 208);
            this.importanceGroupBox.Margin = new Padding(2, 2, 2, 2);
            this.importanceGroupBox.Name = StringTable.GetText704();
            this.importanceGroupBox.Padding = new Padding(2, 2, 2, 2);
            this.importanceGroupBox.Size = new Size(505, 60);
            this.importanceGroupBox.TabIndex = 24;
            this.importanceGroupBox.TabStop = false;
            this.importanceGroupBox.Text = StringTable.GetText705();
            this.mediumRadioButton.AutoSize = true;
            this.mediumRadioButton.ForeColor = Color.DarkOrange;
            this.mediumRadioButton.Location = new Point(202, 23);
            this.mediumRadioButton.Margin = new Padding(2, 2, 2, 2);
            this.mediumRadioButton.Name = StringTable.GetText706();
            this.mediumRadioButton.Size = new Size(85, 21);
            this.mediumRadioButton.TabIndex = 2;
            this.mediumRadioButton.Text = StringTable.GetText707();
            this.mediumRadioButton.UseVisualStyleBackColor = true;
            this.mediumRadioButton.CheckedChanged += MediumRadioButton_CheckedChanged;
            this.highRadioButton.AutoSize = true;
            this.highRadioButton.ForeColor = Color.Red;
            this.highRadioButton.Location = new Point(344, 23);
            this.highRadioButton.Margin = new Padding(2, 2, 2, 2);
            this.highRadioButton.Name = StringTable.GetText708();
            this.highRadioButton.Size = new Size(173, 21);
            this.highRadioButton.TabIndex = 1;
            this.highRadioButton.Text = StringTable.GetText709();
            this.highRadioButton.UseVisualStyleBackColor = true;
            this.highRadioButton.CheckedChanged += HighRadioButton_CheckedChanged;
            this.noneRadioButton.AutoSize = true;
            this.noneRadioButton.Checked = true;
            this.noneRadioButton.Location = new Point(7, 23);
            this.noneRadioButton.Margin = new Padding(2, 2, 2, 2);
            this.noneRadioButton.Name = StringTable.GetText710();
            this.noneRadioButton.Size = new Size(140, 21);
            this.noneRadioButton.TabIndex = 0;
            this.noneRadioButton.TabStop = true;
            this.noneRadioButton.Text = StringTable.GetText711();
            this.noneRadioButton.UseVisualStyleBackColor = true;
            this.noneRadioButton.CheckedChanged += NoneRadioButton_CheckedChanged;
            this.privateLabel.AutoSize = true;
            this.privateLabel.Location = new Point(21, 287);
            this.privateLabel.Margin = new Padding(2, 0, 2, 0);
            this.privateLabel.Name = StringTable.GetText712();
            this.privateLabel.Size = new Size(216, 17);
            this.privateLabel.TabIndex = 26;
            this.privateLabel.Text = StringTable.GetText713();
            this.toolTip.SetToolTip(this.privateLabel, StringTable.GetText714());
            activeState.BackColor = Color.DarkOrange;
            activeState.BorderColor = Color.DarkOrange;
            activeState.ForeColor = Color.FromArgb(255, 255, 255);
            activeState.HoverColor = Color.Wheat;
            activeState.Text = StringTable.GetString1();
            this.privateToggleButton.ActiveState = activeState;
            this.privateToggleButton.Font = new Font(StringTable.GetText526(), 9f);
            this.privateToggleButton.ForeColor = Color.Black;
            inactiveState.BackColor = Color.White;
            inactiveState.BorderColor = Color.FromArgb(150, 150, 150);
            inactiveState.ForeColor = Color.FromArgb(80, 80, 80);
            inactiveState.HoverColor = Color.FromArgb(255, 255, 255);
            inactiveState.Text = StringTable.GetString1();
            this.privateToggleButton.InactiveState = inactiveState;
            this.privateToggleButton.Location = new Point(241, 284);
            this.privateToggleButton.Margin = new Padding(2, 2, 2, 2);
            this.privateToggleButton.MinimumSize = new Size(35, 13);
            this.privateToggleButton.Name = StringTable.GetText715();
            this.privateToggleButton.RightToLeft = RightToLeft.No;
            this.privateToggleButton.Size = new Size(51, 25);
            slider.BackColor = Color.FromArgb(255, 255, 255);
            slider.BorderColor = Color.FromArgb(171, 171, 171);
            slider.HoverColor = Color.FromArgb(255, 255, 255);
            slider.InactiveBackColor = Color.FromArgb(150, 150, 150);
            slider.InactiveHoverColor = Color.FromArgb(94, 94, 94);
            this.privateToggleButton.Slider = slider;
            this.privateToggleButton.TabIndex = 76;
            this.privateToggleButton.Text = StringTable.GetText716();
            this.privateToggleButton.ThemeName = StringTable.GetText717();
            this.toolTip.SetToolTip(this.privateToggleButton, StringTable.GetText714());
            this.privateToggleButton.VisualStyle = Syncfusion.Windows.Forms.Tools.ToggleButtonStyle.DotNet;
            this.privateToggleButton.ToggleStateChanged += this.PrivateToggleButton_ToggleStateChanged;
            this.toolTip.AutoPopDelay = 15000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.privateIconPictureBox.BackColor = Color.Transparent;
            this.privateIconPictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            this.privateIconPictureBox.Image = Properties.Resources.megaphone_512;
            this.privateIconPictureBox.Location = new Point(297, 279);
            this.privateIconPictureBox.Name = StringTable.GetText641();
            this.privateIconPictureBox.Size = new Size(30, 30);
            this.privateIconPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.privateIconPictureBox.TabIndex = 77;
            this.privateIconPictureBox.TabStop = false;
            this.privateIconPictureBox.Visible = false;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(535, 374);
            this.ControlBox = false;
            base.Controls.Add(this.privateIconPictureBox);
            base.Controls.Add(this.privateToggleButton);
            base.Controls.Add(this.privateLabel);
            base.Controls.Add(this.importanceGroupBox);
            base.Controls.Add(this.titlePanel);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.saveButton);
            base.Controls.Add(this.noteTextBox);
            this.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 254);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject(StringTable.GetString16());
            this.Name = StringTable.GetText718();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.GetString416();
            this.MouseDown += Form_MouseDown;
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.importanceGroupBox.ResumeLayout(false);
            this.importanceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.privateToggleButton).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.privateIconPictureBox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
