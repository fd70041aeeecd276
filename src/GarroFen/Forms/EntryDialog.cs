/*
 * Shows a small form that creates a new product or edits a passed-in one, depending on which
 * constructor built it. The chosen constructor sets the mode field, and SaveButton_Click reads it
 * to either insert a new record or update the held product. After a save, the caller reads
 * Confirmed, Result and the record id. The four MouseDown handlers all send the same message to
 * the form's own window through the two imported native functions.
 */
using App.Text;
using GarroFen.Business;
using GarroFen.Resoucres;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarroFen.Forms
{
    internal class EntryDialog : Form
    {
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Add is set by the parameterless constructor and selects the insert path.
        /// Edit is set by the product constructor and selects the update path.
        /// </summary>
        private Mode mode;
        private bool confirmed;
        /// <summary>
        /// Only the second constructor sets this. Saving changes this object in place, so the
        /// caller's reference sees the new name and price.
        /// </summary>
        private BU_VatCode product;
        /// <summary>
        /// Holds the saved record's Id as text once a save succeeds. It stays null before that.
        /// </summary>
        private string result;
        /// <summary>
        /// Copied into the new product's Order on insert. The edit path never reads it, so a
        /// caller must set Sequence before saving a new product.
        /// </summary>
        private int sequence;
        private IContainer components = null;
        private Label titleLabel;
        private Panel headerPanel;
        private Button closeButton;
        private Label priceLabel;
        private Button cancelButton;
        private Button saveButton;
        private TextBox nameTextBox;
        private Label nameLabel;
        private NumericUpDown priceUpDown;
        private Button minusButton;
        private Button plusButton;

        /// <summary>
        /// Any failure during setup is shown in a message box and swallowed, so the caller still
        /// receives a form.
        /// </summary>
        public EntryDialog()
        {
            try
            {
                this.InitializeComponent();
                this.Confirmed = false;
                this.mode = Mode.Add;
                this.InitializeForm();
                this.AdjustSize();
            }
            catch (Exception ex)
            {
                MessageBox.Show((StringTable.GetString19() + Environment.NewLine) + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// LoadProduct runs last because it writes into controls that InitializeComponent creates.
        /// </summary>
        public EntryDialog(BU_VatCode product)
        {
            try
            {
                this.InitializeComponent();
                this.Confirmed = false;
                this.mode = Mode.Edit;
                this.product = product;
                this.InitializeForm();
                this.AdjustSize();
                this.LoadProduct(this.product);
            }
            catch (Exception ex)
            {
                MessageBox.Show((StringTable.GetString19() + Environment.NewLine) + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public bool Confirmed
        {
            get { return this.confirmed; }
            set { this.confirmed = value; }
        }

        public string Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        public int Sequence
        {
            get { return this.sequence; }
            set { this.sequence = value; }
        }

        private void InitializeForm()
        {
            this.Text = StringTable.GetString1();
            base.ControlBox = false;
            // Reading Handle creates the window if needed, so the working area comes from the
            // screen the form is on.
            base.MaximizedBounds = Screen.FromHandle(base.Handle).WorkingArea;
        }

        private void AdjustSize()
        {
            // The first term is the offset from the form's top to its client area. With saveButton
            // at Y 209 and height 60, the client part is 209 + 60 + 10 = 279.
            base.Height = (base.RectangleToScreen(base.ClientRectangle).Top - base.Top) + (this.saveButton.Location.Y + this.saveButton.Height + 10);
            // 306 + 150 + 12 gives a width of 468.
            base.Width = this.saveButton.Location.X + this.saveButton.Width + 12;
            this.titleLabel.Left = (this.headerPanel.Size.Width - this.titleLabel.Size.Width) / 2;
        }

        private void LoadProduct(BU_VatCode product)
        {
            this.nameTextBox.Text = product.Name;
            // NumericUpDown throws if Percent lies outside its Minimum..Maximum, and the
            // constructor's catch reports that.
            this.priceUpDown.Value = product.Percent;
        }

        private void Title_MouseDown(object obj, MouseEventArgs mouseEventArgs)
        {
            EntryDialog.ReleaseCapture();
            EntryDialog.SendMessage(base.Handle, 274, 0xf012, 0);
        }

        private void Background_MouseDown(object obj, MouseEventArgs mouseEventArgs)
        {
            EntryDialog.ReleaseCapture();
            EntryDialog.SendMessage(base.Handle, 274, 0xf012, 0);
        }

        private void CancelButton_Click(object obj, EventArgs eventArgs)
        {
            base.Close();
        }

        private void CloseButton_Click(object obj, EventArgs eventArgs)
        {
            base.Close();
        }

        private void SaveButton_Click(object obj, EventArgs eventArgs)
        {
            try
            {
                // A blank or whitespace name shows a warning, saves nothing and leaves the dialog
                // open.
                if (string.IsNullOrWhiteSpace(this.nameTextBox.Text))
                {
                    MessageBox.Show(StringTable.LookupString977(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (this.mode == Mode.Add)
                    {
                        BU_VatCode newProduct = new BU_VatCode();
                        newProduct.Name = this.nameTextBox.Text;
                        newProduct.Percent = this.priceUpDown.Value;
                        newProduct.Order = this.sequence;
                        BU_VatCode inserted = newProduct;
                        inserted.insert();
                        // Id is read only after insert returns.
                        this.result = inserted.Id.ToString();
                    }
                    else if (this.mode == Mode.Edit)
                    {
                        this.product.Name = this.nameTextBox.Text;
                        this.product.Percent = this.priceUpDown.Value;
                        this.product.update();
                        this.result = this.product.Id.ToString();
                    }
                    // If insert or update throws, control jumps to the catch, so confirmed stays
                    // false and the dialog stays open.
                    this.confirmed = true;
                    // Reuses the cancel handler only to close the form.
                    this.CancelButton_Click(obj, eventArgs);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Steps by one whole unit and keeps the cents, for example 5.25 becomes 6.25; 99.50 stops at
        /// Maximum, 100, as minus stops at Minimum. Nothing happens once Value has reached Maximum.
        /// </summary>
        private void PlusButton_Click(object obj, EventArgs eventArgs)
        {
            if (this.priceUpDown.Value < this.priceUpDown.Maximum)
            {
                this.priceUpDown.Value = Math.Min(this.priceUpDown.Value + decimal.One, this.priceUpDown.Maximum);
            }
        }

        private void MinusButton_Click(object obj, EventArgs eventArgs)
        {
            if (this.priceUpDown.Value > this.priceUpDown.Minimum)
            {
                this.priceUpDown.Value = Math.Max(this.priceUpDown.Value - decimal.One, this.priceUpDown.Minimum);
            }
        }

        private void HeaderPanel_MouseDown(object obj, MouseEventArgs mouseEventArgs)
        {
            EntryDialog.ReleaseCapture();
            EntryDialog.SendMessage(base.Handle, 274, 0xf012, 0);
        }

        private void EntryDialog_MouseDown(object obj, MouseEventArgs mouseEventArgs)
        {
            EntryDialog.ReleaseCapture();
            EntryDialog.SendMessage(base.Handle, 274, 0xf012, 0);
        }

        private void EntryDialog_Load(object obj, EventArgs eventArgs)
        {
            // Hides the control's built-in spin buttons, leaving the plus and minus buttons as the
            // only steppers.
            this.priceUpDown.Controls[0].Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and priceUpDown is in BeginInit while properties are set. EndInit
        /// and ResumeLayout then apply everything at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new Label();
            this.headerPanel = new Panel();
            this.closeButton = new Button();
            this.priceLabel = new Label();
            this.cancelButton = new Button();
            this.saveButton = new Button();
            this.nameTextBox = new TextBox();
            this.nameLabel = new Label();
            this.priceUpDown = new NumericUpDown();
            this.minusButton = new Button();
            this.plusButton = new Button();
            this.headerPanel.SuspendLayout();
            ((ISupportInitialize)this.priceUpDown).BeginInit();
            base.SuspendLayout();
            this.titleLabel.Anchor = AnchorStyles.None;
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.titleLabel.ForeColor = Color.White;
            this.titleLabel.Location = new Point(157, 26);
            this.titleLabel.Margin = new Padding(4, 0, 4, 0);
            this.titleLabel.Name = StringTable.GetString46();
            this.titleLabel.Size = new Size(0xa1, 0x25);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringTable.LookupString978();
            this.headerPanel.BackColor = Color.FromArgb(0x59, 120, 0xbb);
            this.headerPanel.Controls.Add(this.closeButton);
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Margin = new Padding(4, 4, 4, 4);
            this.headerPanel.Name = StringTable.GetString45();
            this.headerPanel.Size = new Size(0x1d8, 90);
            this.headerPanel.TabIndex = 40;
            this.headerPanel.MouseDown += this.HeaderPanel_MouseDown;
            this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.closeButton.ForeColor = Color.White;
            this.closeButton.Location = new Point(0x1ab, 0);
            this.closeButton.Margin = new Padding(4, 4, 4, 4);
            this.closeButton.Name = StringTable.GetString43();
            this.closeButton.Size = new Size(0x2d, 0x2d);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = StringTable.GetString44();
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += this.CloseButton_Click;
            this.priceLabel.AutoSize = true;
            this.priceLabel.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.priceLabel.Location = new Point(16, 150);
            this.priceLabel.Name = StringTable.LookupString979();
            this.priceLabel.Size = new Size(0x99, 0x19);
            this.priceLabel.TabIndex = 41;
            this.priceLabel.Text = StringTable.LookupString980();
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.BackColor = Color.FromArgb(0x59, 120, 0xbb);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cancelButton.ForeColor = Color.White;
            this.cancelButton.Location = new Point(150, 0xd1);
            this.cancelButton.Name = StringTable.GetString39();
            this.cancelButton.Size = new Size(150, 60);
            this.cancelButton.TabIndex = 0x27;
            this.cancelButton.Text = StringTable.GetString40();
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += this.CancelButton_Click;
            this.saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.saveButton.BackColor = Color.FromArgb(0x59, 120, 0xbb);
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = FlatStyle.Flat;
            this.saveButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.saveButton.ForeColor = Color.White;
            this.saveButton.Location = new Point(306, 0xd1);
            this.saveButton.Name = StringTable.GetString41();
            this.saveButton.Size = new Size(150, 60);
            this.saveButton.TabIndex = 0x26;
            this.saveButton.Text = StringTable.GetString42();
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += this.SaveButton_Click;
            this.nameTextBox.Location = new Point(0xc4, 105);
            this.nameTextBox.Name = StringTable.LookupString981();
            this.nameTextBox.Size = new Size(0x102, 30);
            this.nameTextBox.TabIndex = 0x25;
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.nameLabel.Location = new Point(16, 110);
            this.nameLabel.Name = StringTable.LookupString982();
            this.nameLabel.Size = new Size(95, 0x19);
            this.nameLabel.TabIndex = 0x29;
            this.nameLabel.Text = StringTable.GetString83();
            this.priceUpDown.DecimalPlaces = 2;
            this.priceUpDown.Location = new Point(0xc4, 0x93);
            this.priceUpDown.Margin = new Padding(4, 4, 4, 4);
            this.priceUpDown.Name = StringTable.LookupString983();
            this.priceUpDown.Size = new Size(0xa5, 30);
            this.priceUpDown.TabIndex = 0x2a;
            this.minusButton.BackgroundImage = Properties.Resources.minus35;
            this.minusButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.minusButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xfe);
            this.minusButton.Location = new Point(420, 146);
            this.minusButton.Margin = new Padding(4, 4, 4, 4);
            this.minusButton.Name = StringTable.LookupString984();
            this.minusButton.Size = new Size(0x24, 0x24);
            this.minusButton.TabIndex = 0x2c;
            this.minusButton.UseVisualStyleBackColor = true;
            this.minusButton.Click += this.MinusButton_Click;
            this.plusButton.BackgroundImage = Properties.Resources.plus35;
            this.plusButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.plusButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xfe);
            this.plusButton.Location = new Point(0x177, 146);
            this.plusButton.Margin = new Padding(4, 4, 4, 4);
            this.plusButton.Name = StringTable.LookupString985();
            this.plusButton.Size = new Size(0x24, 0x24);
            this.plusButton.TabIndex = 0x2b;
            this.plusButton.UseVisualStyleBackColor = true;
            this.plusButton.Click += this.PlusButton_Click;
            base.AutoScaleDimensions = new SizeF(144f, 144f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(0x1d8, 0x11d);
            base.ControlBox = false;
            base.Controls.Add(this.minusButton);
            base.Controls.Add(this.plusButton);
            base.Controls.Add(this.priceUpDown);
            base.Controls.Add(this.headerPanel);
            base.Controls.Add(this.nameLabel);
            base.Controls.Add(this.priceLabel);
            base.Controls.Add(this.nameTextBox);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.saveButton);
            base.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xfe);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Margin = new Padding(4, 4, 4, 4);
            base.Name = StringTable.LookupString986();
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.LookupString986();
            base.Load += this.EntryDialog_Load;
            base.MouseDown += this.EntryDialog_MouseDown;
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((ISupportInitialize)this.priceUpDown).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
