/*
 * A dialog for creating or editing a Department record through six text boxes. The constructor
 * taking a Department loads its values into the boxes and marks the dialog for update.
 * saveButton_Click checks the required fields, then either builds and inserts a new Department or
 * writes the fields back into the given one and updates it. Saved becomes true only after that
 * succeeds, so it tells a save from a cancel once the dialog closes. Pressing on the header, its
 * label or the form body sends the same window message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Resoucres;
using App.Text;

namespace GarroFen
{
    internal class frmAddress : Form
    {
        /// <summary>
        /// Picks the save action: Add inserts a new record, Edit updates department.
        /// </summary>
        private Mode mode;
        private BU_Address department;
        private bool saved;

        public frmAddress()
        {
            // Setup errors are shown in a message box titled with the assembly name and are not
            // rethrown, so the form is still created.
            try
            {
                this.InitializeComponent();
                this.SetupForm();
                this.ResizeForm();
                // Centers the header label in the panel; with the designer sizes, (279 - 92) / 2 =
                // 93.
                this.headerLabel.Left = (this.headerPanel.Size.Width - this.headerLabel.Size.Width) / 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public frmAddress(BU_Address department)
        {
            try
            {
                this.InitializeComponent();
                this.saved = false;
                this.mode = Mode.Edit;
                this.department = department;
                this.SetupForm();
                this.ResizeForm();
                this.headerLabel.Left = (this.headerPanel.Size.Width - this.headerLabel.Size.Width) / 2;
                // Runs after InitializeComponent because it writes into the text boxes created
                // there.
                this.LoadDepartment(this.department);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void SetupForm()
        {
            this.Text = StringTable.GetString1();
            this.ControlBox = false;
            // Reading Handle creates the window handle if needed, so the working area comes from
            // the screen the form is on.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }
        private void ResizeForm()
        {
            // Height is the caption-and-border offset (client top on screen minus form top) plus
            // the save button's bottom edge and a 10-pixel margin. Width is the save button's
            // right edge plus 12, for example 169 + 100 + 12 = 281.
            base.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.saveButton.Location.Y + this.saveButton.Height + 10);
            base.Width = this.saveButton.Location.X + this.saveButton.Width + 12;
        }
        private void LoadDepartment(BU_Address department)
        {
            this.codeTextBox.Text = department.Street;
            this.titleTextBox.Text = department.Number;
            this.descriptionTextBox.Text = department.Box;
            this.locationTextBox.Text = department.PostalCode;
            this.instructorTextBox.Text = department.City;
            this.semesterTextBox.Text = department.Country;
        }
        /// <summary>
        /// Reports whether saveButton_Click finished an insert or update; it stays false after a
        /// cancel, a failed check or an exception.
        /// </summary>
        public bool NeedAnUpdate
        {
            get { return this.saved; }
            set { this.saved = value; }
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Code, title, location and instructor are required, while description and
                // semester are not checked; on a failed check a warning is shown and the dialog
                // stays open.
                if (this.codeTextBox.Text == StringTable.GetString1() || this.titleTextBox.Text == StringTable.GetString1() || this.locationTextBox.Text == StringTable.GetString1() || this.instructorTextBox.Text == StringTable.GetString1())
                {
                    MessageBox.Show(StringTable.GetString20(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (this.mode == Mode.Add)
                    {
                        BU_Address newDepartment = new BU_Address();
                        newDepartment.Street = this.codeTextBox.Text;
                        newDepartment.Number = this.titleTextBox.Text;
                        newDepartment.Box = this.descriptionTextBox.Text;
                        newDepartment.PostalCode = this.locationTextBox.Text;
                        newDepartment.City = this.instructorTextBox.Text;
                        newDepartment.Country = this.semesterTextBox.Text;
                        newDepartment.insert();
                    }
                    else if (this.mode == Mode.Edit)
                    {
                        this.department.Street = this.codeTextBox.Text;
                        this.department.Number = this.titleTextBox.Text;
                        this.department.Box = this.descriptionTextBox.Text;
                        this.department.PostalCode = this.locationTextBox.Text;
                        this.department.City = this.instructorTextBox.Text;
                        this.department.Country = this.semesterTextBox.Text;
                        this.department.update();
                    }
                    // Set only after Insert or Update returns, so an exception there leaves saved
                    // false and the dialog open.
                    this.saved = true;
                    // Closes through the cancel handler, which only calls Close.
                    this.cancelButton_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void closeButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        /// <summary>
        /// The three MouseDown handlers are identical: each releases mouse capture, then sends the
        /// same message to the form's own window handle.
        /// </summary>
        private void headerPanel_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 274, 61458, 0);
        }
        private void EntryForm_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 274, 61458, 0);
        }
        private void headerLabel_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 274, 61458, 0);
        }
        /// <summary>
        /// Win32 imports used by the MouseDown handlers; the result of SendMessage is discarded.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. CancelButton is set to cancelButton, so Escape runs cancelButton_Click,
        /// and the header panel, header label and form are wired to the MouseDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddress));
            this.codeTextBox = new TextBox();
            this.titleTextBox = new TextBox();
            this.descriptionTextBox = new TextBox();
            this.locationTextBox = new TextBox();
            this.instructorTextBox = new TextBox();
            this.semesterTextBox = new TextBox();
            this.codeLabel = new Label();
            this.titleLabel = new Label();
            this.descriptionLabel = new Label();
            this.locationLabel = new Label();
            this.instructorLabel = new Label();
            this.semesterLabel = new Label();
            this.cancelButton = new Button();
            this.saveButton = new Button();
            this.closeButton = new Button();
            this.headerPanel = new Panel();
            this.headerLabel = new Label();
            this.headerPanel.SuspendLayout();
            base.SuspendLayout();
            this.codeTextBox.Location = new System.Drawing.Point(99, 65);
            this.codeTextBox.Margin = new Padding(2);
            this.codeTextBox.Name = StringTable.GetString21();
            this.codeTextBox.Size = new System.Drawing.Size(170, 20);
            this.codeTextBox.TabIndex = 0;
            this.titleTextBox.Location = new System.Drawing.Point(99, 89);
            this.titleTextBox.Margin = new Padding(2);
            this.titleTextBox.Name = StringTable.GetString22();
            this.titleTextBox.Size = new System.Drawing.Size(50, 20);
            this.titleTextBox.TabIndex = 1;
            this.descriptionTextBox.Location = new System.Drawing.Point(99, 113);
            this.descriptionTextBox.Margin = new Padding(2);
            this.descriptionTextBox.Name = StringTable.GetString23();
            this.descriptionTextBox.Size = new System.Drawing.Size(50, 20);
            this.descriptionTextBox.TabIndex = 2;
            this.locationTextBox.Location = new System.Drawing.Point(99, 137);
            this.locationTextBox.Margin = new Padding(2);
            this.locationTextBox.Name = StringTable.GetString24();
            this.locationTextBox.Size = new System.Drawing.Size(50, 20);
            this.locationTextBox.TabIndex = 3;
            this.instructorTextBox.Location = new System.Drawing.Point(99, 161);
            this.instructorTextBox.Margin = new Padding(2);
            this.instructorTextBox.Name = StringTable.GetString25();
            this.instructorTextBox.Size = new System.Drawing.Size(85, 20);
            this.instructorTextBox.TabIndex = 4;
            this.semesterTextBox.Location = new System.Drawing.Point(99, 185);
            this.semesterTextBox.Margin = new Padding(2);
            this.semesterTextBox.Name = StringTable.GetString26();
            this.semesterTextBox.Size = new System.Drawing.Size(85, 20);
            this.semesterTextBox.TabIndex = 5;
            this.codeLabel.AutoSize = true;
            this.codeLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.codeLabel.Location = new System.Drawing.Point(9, 68);
            this.codeLabel.Margin = new Padding(2, 0, 2, 0);
            this.codeLabel.Name = StringTable.GetString27();
            this.codeLabel.Size = new System.Drawing.Size(38, 13);
            this.codeLabel.TabIndex = 1;
            this.codeLabel.Text = StringTable.GetString28();
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.titleLabel.Location = new System.Drawing.Point(9, 92);
            this.titleLabel.Margin = new Padding(2, 0, 2, 0);
            this.titleLabel.Name = StringTable.GetString29();
            this.titleLabel.Size = new System.Drawing.Size(58, 13);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = StringTable.GetString30();
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.descriptionLabel.Location = new System.Drawing.Point(9, 116);
            this.descriptionLabel.Margin = new Padding(2, 0, 2, 0);
            this.descriptionLabel.Name = StringTable.GetString31();
            this.descriptionLabel.Size = new System.Drawing.Size(68, 13);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = StringTable.GetString32();
            this.locationLabel.AutoSize = true;
            this.locationLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.locationLabel.Location = new System.Drawing.Point(9, 140);
            this.locationLabel.Margin = new Padding(2, 0, 2, 0);
            this.locationLabel.Name = StringTable.GetString33();
            this.locationLabel.Size = new System.Drawing.Size(82, 13);
            this.locationLabel.TabIndex = 1;
            this.locationLabel.Text = StringTable.GetString34();
            this.instructorLabel.AutoSize = true;
            this.instructorLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.instructorLabel.Location = new System.Drawing.Point(9, 164);
            this.instructorLabel.Margin = new Padding(2, 0, 2, 0);
            this.instructorLabel.Name = StringTable.GetString35();
            this.instructorLabel.Size = new System.Drawing.Size(69, 13);
            this.instructorLabel.TabIndex = 1;
            this.instructorLabel.Text = StringTable.GetString36();
            this.semesterLabel.AutoSize = true;
            this.semesterLabel.Location = new System.Drawing.Point(9, 188);
            this.semesterLabel.Margin = new Padding(2, 0, 2, 0);
            this.semesterLabel.Name = StringTable.GetString37();
            this.semesterLabel.Size = new System.Drawing.Size(36, 13);
            this.semesterLabel.TabIndex = 1;
            this.semesterLabel.Text = StringTable.GetString38();
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderSize = 0;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cancelButton.ForeColor = Color.White;
            this.cancelButton.Location = new System.Drawing.Point(65, 217);
            this.cancelButton.Margin = new Padding(2);
            this.cancelButton.Name = StringTable.GetString39();
            this.cancelButton.Size = new System.Drawing.Size(100, 40);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = StringTable.GetString40();
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatStyle = FlatStyle.Flat;
            this.saveButton.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.saveButton.ForeColor = Color.White;
            this.saveButton.Location = new System.Drawing.Point(169, 217);
            this.saveButton.Margin = new Padding(2);
            this.saveButton.Name = StringTable.GetString41();
            this.saveButton.Size = new System.Drawing.Size(100, 40);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = StringTable.GetString42();
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            this.closeButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatStyle = FlatStyle.Flat;
            this.closeButton.Font = new System.Drawing.Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.closeButton.ForeColor = Color.White;
            this.closeButton.Location = new System.Drawing.Point(249, 0);
            this.closeButton.Name = StringTable.GetString43();
            this.closeButton.Size = new System.Drawing.Size(30, 30);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = StringTable.GetString44();
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.headerPanel.Controls.Add(this.closeButton);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = StringTable.GetString45();
            this.headerPanel.Size = new System.Drawing.Size(279, 60);
            this.headerPanel.TabIndex = 23;
            this.headerPanel.MouseDown += new MouseEventHandler(this.headerPanel_MouseDown);
            this.headerLabel.Anchor = AnchorStyles.None;
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.headerLabel.ForeColor = Color.White;
            this.headerLabel.Location = new System.Drawing.Point(93, 17);
            this.headerLabel.Name = StringTable.GetString46();
            this.headerLabel.Size = new System.Drawing.Size(92, 26);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = StringTable.GetString47();
            this.headerLabel.MouseDown += new MouseEventHandler(this.headerLabel_MouseDown);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(279, 268);
            this.ControlBox = false;
            base.Controls.Add(this.headerPanel);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.saveButton);
            base.Controls.Add(this.semesterLabel);
            base.Controls.Add(this.instructorLabel);
            base.Controls.Add(this.locationLabel);
            base.Controls.Add(this.descriptionLabel);
            base.Controls.Add(this.titleLabel);
            base.Controls.Add(this.codeLabel);
            base.Controls.Add(this.semesterTextBox);
            base.Controls.Add(this.instructorTextBox);
            base.Controls.Add(this.locationTextBox);
            base.Controls.Add(this.descriptionTextBox);
            base.Controls.Add(this.titleTextBox);
            base.Controls.Add(this.codeTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject(StringTable.GetString16());
            this.Margin = new Padding(2);
            this.Name = StringTable.GetString48();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.GetString48();
            this.MouseDown += new MouseEventHandler(this.EntryForm_MouseDown);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Stays null because InitializeComponent adds no components, so Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private TextBox codeTextBox;
        private TextBox titleTextBox;
        private TextBox descriptionTextBox;
        private TextBox locationTextBox;
        private TextBox instructorTextBox;
        private TextBox semesterTextBox;
        private Label codeLabel;
        private Label titleLabel;
        private Label descriptionLabel;
        private Label locationLabel;
        private Label instructorLabel;
        private Label semesterLabel;
        private Button cancelButton;
        private Button saveButton;
        private Button closeButton;
        private Panel headerPanel;
        private Label headerLabel;

#endregion
    }
}
