/*
 * Lets the user pick one course or one tax entry from a drop-down list and returns both its key
 * and its display text. The constructor argument decides which table is loaded into the combo box
 * and which pair of columns serves as display and value, with an owner-draw handler to match. OK
 * copies the chosen row's value column and the combo box text into fields that the caller reads
 * through SelectedValue() and SelectedText() after the form closes. Cancel and the close button
 * leave both fields at their initial value.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using App.Text;
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GarroFen;

internal class frmFilterChoice : Form
{
    /// <summary>
    /// Kept so that the OK handler reads the value column that matches the list that was loaded.
    /// </summary>
    private FilterElement lookupType;
    private BU_Course subject;
    private BU_Rank tax;
    private Label captionLbl;

    [System.Runtime.CompilerServices.SpecialName]
    public string FilterId
    {
        get { return this.selectedValue; }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SelectedValue(string value)
    {
        this.selectedValue = value;
    }

    private ComboBox valueComboBox;
    private Button cancelBtn;
    private Button okBtn;
    private Button closeBtn;
    private Label headingLbl;
    private Panel titlePnl;

    [System.Runtime.CompilerServices.SpecialName]
    public string FilterName
    {
        get { return this.selectedText; }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void SelectedText(string value)
    {
        this.selectedText = value;
    }

    [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
    private extern static void ReleaseCapture();

    [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
    private extern static void SendMessage(IntPtr hnd, int msg, int wparam, int lparam);

    /// <summary>
    /// These starting results stay in place whenever the form is closed without OK.
    /// </summary>
    private string selectedValue = StringTable.GetString1();
    private string selectedText = StringTable.GetString1();

    private System.ComponentModel.IContainer components = null;

    internal frmFilterChoice(FilterElement x)
    {
        // InitializeComponent runs outside the try, so only failures after the controls exist are
        // reported here. Any other ExportFormat value leaves the combo box disabled and keeps the
        // designer's heading.
        this.InitializeComponent();
        try
        {
            this.SetupForm();
            this.AdjustFormSize();
            this.lookupType = x;
            switch (x)
            {
                case FilterElement.Course:
                    this.headingLbl.Text = StringTable.GetString120();
                    this.subject = new BU_Course();
                    this.LoadSubjects();
                    break;
                case FilterElement.Rank:
                    this.headingLbl.Text = StringTable.GetString121();
                    this.tax = new BU_Rank();
                    this.LoadTaxes();
                    break;
                default:
                    this.valueComboBox.Enabled = false;
                    break;
            }

            // Centres the heading in the title panel using integer division; with a 288 px panel
            // and a 137 px label this gives (288 - 137) / 2 = 75.
            this.headingLbl.Left = (this.titlePnl.Width - this.headingLbl.Width) / 2;
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message,
                Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void LoadSubjects()
    {
        // If GetTable reports failure, the combo box is disabled and has no data source.
        // DisplayMember and ValueMember are set before DataSource so the binding uses those
        // columns from the start.
        if (this.subject.select_all(out DataTable dataTableList))
        {
            this.valueComboBox.DisplayMember = this.subject.DisplayFieldName();
            this.valueComboBox.ValueMember = this.subject.ValueFieldName();
            this.valueComboBox.DataSource = dataTableList;
            this.valueComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            // The handler is attached once per load, and the constructor loads only once.
            this.valueComboBox.DrawItem += new DrawItemEventHandler(this.SubjectComboBox_DrawItem);
        }
        else
        {
            this.valueComboBox.Enabled = false;
        }
    }

    private void LoadTaxes()
    {
        if (this.tax.select_all(out DataTable dataTableList))
        {
            this.valueComboBox.DisplayMember = this.tax.DisplayFieldName();
            this.valueComboBox.ValueMember = this.tax.ValueFieldName();
            this.valueComboBox.DataSource = dataTableList;
            this.valueComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.valueComboBox.DrawItem += new DrawItemEventHandler(this.TaxComboBox_DrawItem);
        }
        else
        {
            this.valueComboBox.Enabled = false;
        }
    }

    private void SubjectComboBox_DrawItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        // Draws the display-column text of the row at e.Index over the standard background, using
        // e.ForeColor so selected and normal items keep the system colours. Index -1, the edit
        // area with no item, gets no text.
        if (e.Index < 0) return;
        System.Data.DataRowView row = this.valueComboBox.Items[e.Index] as System.Data.DataRowView;
        string text = row[this.subject.DisplayFieldName()].ToString();
        e.Graphics.DrawString(text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds);
    }

    private void TaxComboBox_DrawItem(object sender, DrawItemEventArgs e)
    {
        e.DrawBackground();
        if (e.Index < 0) return;
        System.Data.DataRowView row = this.valueComboBox.Items[e.Index] as System.Data.DataRowView;
        string text = row[this.tax.DisplayFieldName()].ToString();
        e.Graphics.DrawString(text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds);
    }

    private void SetupForm()
    {
        this.Text = StringTable.GetString1();
        this.ControlBox = false;
        this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
    }

    private void AdjustFormSize()
    {
        this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top +
                      (this.okBtn.Location.Y + this.okBtn.Height + 10);
        this.Width = this.okBtn.Location.X + this.okBtn.Width + 12;
    }

    private void closeBtn_Click(object sender, EventArgs e)
    {
        this.CloseForm();
    }

    private void CloseForm()
    {
        Close();
    }

    private void cancelBtn_Click(object sender, EventArgs e)
    {
        this.CloseForm();
    }

    private void okBtn_Click(object sender, EventArgs e)
    {
        try
        {
            // SelectedItem is a DataRowView of the bound table; when nothing is selected it is
            // null, so the row access throws, the error box appears and the form stays open.
            System.Data.DataRowView row = this.valueComboBox.SelectedItem as System.Data.DataRowView;
            switch (this.lookupType)
            {
                case FilterElement.Course:
                    this.selectedValue = row.Row[this.subject.ValueFieldName()].ToString();
                    break;
                case FilterElement.Rank:
                    this.selectedValue = row.Row[this.tax.ValueFieldName()].ToString();
                    break;
            }

            // The display text is taken from the combo box for every lookup type, while the value
            // is set only for Course and Tax.
            this.selectedText = this.valueComboBox.Text;
            this.CloseForm();
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message,
                Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void titlePnl_MouseDown(object sender, MouseEventArgs e)
    {
        ReleaseCapture();
        SendMessage(this.Handle, 0x112, 0xf012, 0);
    }

    private void LookupForm_MouseDown(object sender, MouseEventArgs e)
    {
        ReleaseCapture();
        SendMessage(this.Handle, 0x112, 0xf012, 0);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(frmFilterChoice));
        this.captionLbl = new Label();
        this.valueComboBox = new ComboBox();
        this.cancelBtn = new Button();
        this.okBtn = new Button();
        this.closeBtn = new Button();
        this.headingLbl = new Label();
        this.titlePnl = new Panel();
        this.titlePnl.SuspendLayout();
        SuspendLayout();
        this.captionLbl.AutoSize = true;
        this.captionLbl.Font = new Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.captionLbl.Location = new Point(15, 88);
        this.captionLbl.Margin = new Padding(2, 0, 2, 0);
        this.captionLbl.Name = StringTable.GetString72();
        this.captionLbl.Size = new Size(54, 13);
        this.captionLbl.TabIndex = 46;
        this.captionLbl.Text = StringTable.GetString73();
        this.valueComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.valueComboBox.Font = new Font(StringTable.GetString6(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.valueComboBox.FormattingEnabled = true;
        this.valueComboBox.Location = new Point(73, 85);
        this.valueComboBox.Margin = new Padding(2);
        this.valueComboBox.Name = StringTable.GetString122();
        this.valueComboBox.Size = new Size(204, 21);
        this.valueComboBox.TabIndex = 42;
        this.cancelBtn.BackColor = Color.FromArgb(9, 97, 131);
        this.cancelBtn.DialogResult = DialogResult.Cancel;
        this.cancelBtn.FlatAppearance.BorderSize = 0;
        this.cancelBtn.FlatStyle = FlatStyle.Flat;
        this.cancelBtn.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.cancelBtn.ForeColor = Color.White;
        this.cancelBtn.Location = new Point(73, 131);
        this.cancelBtn.Margin = new Padding(2);
        this.cancelBtn.Name = StringTable.GetString39();
        this.cancelBtn.Size = new Size(100, 40);
        this.cancelBtn.TabIndex = 44;
        this.cancelBtn.Text = StringTable.GetString40();
        this.cancelBtn.UseVisualStyleBackColor = false;
        this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
        this.okBtn.BackColor = Color.FromArgb(9, 97, 131);
        this.okBtn.FlatAppearance.BorderSize = 0;
        this.okBtn.FlatStyle = FlatStyle.Flat;
        this.okBtn.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.okBtn.ForeColor = Color.White;
        this.okBtn.Location = new Point(177, 131);
        this.okBtn.Margin = new Padding(2);
        this.okBtn.Name = StringTable.GetString123();
        this.okBtn.Size = new Size(100, 40);
        this.okBtn.TabIndex = 43;
        this.okBtn.Text = StringTable.GetString124();
        this.okBtn.UseVisualStyleBackColor = false;
        this.okBtn.Click += new EventHandler(this.okBtn_Click);
        this.closeBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.closeBtn.FlatAppearance.BorderSize = 0;
        this.closeBtn.FlatStyle = FlatStyle.Flat;
        this.closeBtn.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.closeBtn.ForeColor = Color.White;
        this.closeBtn.Location = new Point(258, 0);
        this.closeBtn.Name = StringTable.GetString43();
        this.closeBtn.Size = new Size(30, 30);
        this.closeBtn.TabIndex = 3;
        this.closeBtn.Text = StringTable.GetString44();
        this.closeBtn.UseVisualStyleBackColor = true;
        this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
        this.headingLbl.Anchor = AnchorStyles.None;
        this.headingLbl.AutoSize = true;
        this.headingLbl.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.headingLbl.ForeColor = Color.White;
        this.headingLbl.Location = new Point(80, 18);
        this.headingLbl.Name = StringTable.GetString46();
        this.headingLbl.Size = new Size(137, 26);
        this.headingLbl.TabIndex = 0;
        this.headingLbl.Text = StringTable.GetString120();
        this.titlePnl.BackColor = Color.FromArgb(9, 97, 131);
        this.titlePnl.Controls.Add(this.closeBtn);
        this.titlePnl.Controls.Add(this.headingLbl);
        this.titlePnl.Dock = DockStyle.Top;
        this.titlePnl.Location = new Point(0, 0);
        this.titlePnl.Name = StringTable.GetString45();
        this.titlePnl.Size = new Size(288, 60);
        this.titlePnl.TabIndex = 45;
        this.titlePnl.MouseDown += new MouseEventHandler(this.titlePnl_MouseDown);
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(288, 182);
        ControlBox = false;
        Controls.Add(this.captionLbl);
        Controls.Add(this.valueComboBox);
        Controls.Add(this.cancelBtn);
        Controls.Add(this.okBtn);
        Controls.Add(this.titlePnl);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = ((Icon)(resources.GetObject(StringTable.GetString16())));
        Name = StringTable.GetString125();
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.GetString126();
        MouseDown += new MouseEventHandler(this.LookupForm_MouseDown);
        this.titlePnl.ResumeLayout(false);
        this.titlePnl.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
