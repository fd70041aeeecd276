/*
 * Lists courses in a grid and lets staff add, edit or delete them, reloading the grid after each
 * change. The constructor builds the controls, sizes the form from the OK button's position, draws
 * a thin separator and loads the course rows; any failure is shown in a message box instead of
 * escaping. Add and edit open InputDialog2, and when it is accepted the grid is reloaded and the
 * returned id is selected again. Each successful change sets a flag that the caller reads through
 * DataChanged() after the form closes.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dialogs;
internal class CourseListForm : Form
{
    /// <summary>
    /// Becomes true only after an accepted add or edit or a delete that completes without throwing;
    /// only DataChanged(bool) sets it back.
    /// </summary>
    private bool dataChanged = false;

    private Label headingLbl;
    private Label separatorLbl;
    private Button closeBtn;
    private Button deleteBtn;
    private Button editBtn;
    private Button addBtn;
    private DataGridView courseGridView;
    private Button okBtn;
    private Panel titlePnl;
    private ToolTip toolTip;

    [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
    private extern static void ReleaseCapture();

    [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
    private extern static void SendMessage(IntPtr hnd, int msg, int wparam, int lparam);

    public bool DataChanged()
    {
        return dataChanged;
    }

    public void DataChanged(bool value)
    {
        dataChanged = value;
    }

    private IContainer components = null;

    /// <summary>
    /// The order matters: the controls must exist before SetupForm and AdjustFormSize use them, and
    /// SetupSeparator reads the Width that AdjustFormSize has just set.
    /// </summary>
    public CourseListForm()
	{
        try
        {
            InitializeComponent();
            this.dataChanged = false;
            SetupForm();
            AdjustFormSize();
            SetupSeparator();
            LoadCourses();
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void SetupForm()
    {
        this.Text = StringTable.GetString1();
        this.ControlBox = false;
        // Reading Handle creates the window handle so the screen holding the form can be found,
        // and maximized bounds are kept to that screen's working area.
        this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
    }

    private void AdjustFormSize()
    {
        // The height is the strip above the client area, plus the OK button's bottom edge, plus
        // 10; with a 31 px strip and the button at Y 312 with height 40 that is 31 + 312 + 40 + 10
        // = 393. With the designer values the width is 213 + 100 + 12 = 325.
        this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.okBtn.Location.Y + this.okBtn.Height + 10);
        this.Width = this.okBtn.Location.X + this.okBtn.Width + 12;
    }

    private void SetupSeparator()
    {
        this.separatorLbl.Text = StringTable.GetString1();
        this.separatorLbl.AutoSize = false;
        this.separatorLbl.Height = 1;
        // The label becomes a 1 px gray line whose width follows the form, for example 325 - 25 =
        // 300.
        this.separatorLbl.Width = this.Width - 25;
        this.separatorLbl.BorderStyle = BorderStyle.None;
        this.separatorLbl.FlatStyle = FlatStyle.Flat;
        this.separatorLbl.BackColor = Color.Gray;
    }

    private void LoadCourses()
    {
        try
        {
            // The data source is cleared first, so when the query returns no courses the grid
            // stays empty instead of keeping the old rows.
            this.courseGridView.DataSource = null;
            this.courseGridView.Refresh();
            Subject courseBL = new Subject();
            BindingSource courses = new BindingSource();
            courseBL.ListAll(out courses);
            if (courses.Count > 0)
            {
                this.courseGridView.DataSource = courses;
                // Columns are looked up by the enum member names, so the bound columns must carry
                // those names or the indexer throws, which the catch below reports.
                this.courseGridView.Columns[DatabaseSchema.TableFields_Course.Id.ToString()].Visible = false;
                this.courseGridView.Columns[DatabaseSchema.TableFields_Course.Title.ToString()].Visible = true;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void SelectCourse(string id)
    {
        // Scans the rows in order and makes the first one whose Id text equals id selected and
        // current; the current cell goes in the Title column because Id is hidden. If no row
        // matches, the selection is left as it was.
        for (int i = 0; i < this.courseGridView.RowCount; i++)
        {
            if (this.courseGridView.Rows[i].Cells[DatabaseSchema.TableFields_Course.Id.ToString()].Value.ToString() == id)
            {
                this.courseGridView.Rows[i].Selected = true;
                this.courseGridView.CurrentCell = this.courseGridView.Rows[i].Cells[DatabaseSchema.TableFields_Course.Title.ToString()];
                break;
            }
        }
    }

    private void closeBtn_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void okBtn_Click(object sender, EventArgs e)
    {
        // Both buttons only close the form and set no DialogResult, so callers learn about changes
        // only through DataChanged().
        Close();
    }

    private void addBtn_Click(object sender, EventArgs e)
    {
        try
        {
            using InputDialog2 dialog = new InputDialog2();
            dialog.ShowDialog();
            if (dialog.Accepted())
            {
                // The reload has to come before the selection because it replaces every row.
                LoadCourses();
                this.SelectCourse(dialog.ResultId());
                dataChanged = true;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void editBtn_Click(object sender, EventArgs e)
    {
        try
        {
            // Edit and delete both act on the current cell's row and stop with a notice when there
            // is no current cell.
            if (this.courseGridView.CurrentCell == null)
            {
                MessageBox.Show(StringTable.GetString110(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Subject subject = new Subject();
            // The hidden Id text is parsed as a Guid, which throws on any other format; the loaded
            // record comes back through the out parameter, and the boolean result is not checked.
            subject.TryLoadById(DatabaseSchema.TableFields_Course.Id.ToString(), new Guid(this.courseGridView.Rows[this.courseGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Course.Id.ToString()].Value.ToString()), out subject);
            using InputDialog2 dialog = new InputDialog2(subject);
            dialog.ShowDialog();
            if (dialog.Accepted())
            {
                LoadCourses();
                this.SelectCourse(dialog.ResultId());
                dataChanged = true;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void deleteBtn_Click(object sender, EventArgs e)
    {
        try
        {
            if (this.courseGridView.CurrentCell == null)
            {
                MessageBox.Show(StringTable.GetString110(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The confirmation shows the course title between the prompt strings, and nothing is
            // removed unless Yes is chosen.
            string delMessage = StringTable.GetString111() + Environment.NewLine + Environment.NewLine + this.courseGridView.Rows[this.courseGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Course.Title.ToString()].Value.ToString() + Environment.NewLine + Environment.NewLine + StringTable.GetString112() + Environment.NewLine + StringTable.GetString113();
            DialogResult result = MessageBox.Show(delMessage, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // The inner catch shows only the raw exception text, and the finally block
                    // puts the arrow cursor back whether or not the delete worked.
                    this.Cursor = Cursors.WaitCursor;
                    Subject courseDAL = new Subject();
                    courseDAL.Id(new Guid(this.courseGridView.Rows[this.courseGridView.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Course.Id.ToString()].Value.ToString()));
                    PersonCourse courseTeacherBLL = new PersonCourse();
                    CourseSchedule2 courseStudentBLL = new CourseSchedule2();
                    courseTeacherBLL.DeleteForCourse(courseDAL.Id());
                    courseStudentBLL.DeleteByCourse(courseDAL.Id());
                    courseDAL.Delete();
                    this.LoadCourses();
                    this.dataChanged = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Arrow;
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void titlePnl_MouseDown(object sender, MouseEventArgs e)
    {
        // Both mouse handlers release mouse capture and then send a fixed system message to this
        // form's own window whenever the title panel or the form body is pressed.
        ReleaseCapture();
        SendMessage(this.Handle, 0x112, 0xf012, 0);
    }

    private void CourseListForm_MouseDown(object sender, MouseEventArgs e)
    {
        ReleaseCapture();
        SendMessage(this.Handle, 0x112, 0xf012, 0);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CourseListForm));
        this.closeBtn = new Button();
        this.headingLbl = new Label();
        this.separatorLbl = new Label();
        this.courseGridView = new DataGridView();
        this.okBtn = new Button();
        this.titlePnl = new Panel();
        this.toolTip = new ToolTip(this.components);
        this.deleteBtn = new Button();
        this.editBtn = new Button();
        this.addBtn = new Button();

        ((System.ComponentModel.ISupportInitialize)this.courseGridView).BeginInit();
        this.titlePnl.SuspendLayout();
        SuspendLayout();
        this.closeBtn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.closeBtn.FlatAppearance.BorderSize = 0;
        this.closeBtn.FlatStyle = FlatStyle.Flat;
        this.closeBtn.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
        this.closeBtn.ForeColor = Color.White;
        this.closeBtn.Location = new Point(294, 0);
        this.closeBtn.Name = StringTable.GetString43();
        this.closeBtn.Size = new Size(30, 30);
        this.closeBtn.TabIndex = 5;
        this.closeBtn.Text = StringTable.GetString44();
        this.closeBtn.UseVisualStyleBackColor = true;
        this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
        this.headingLbl.Anchor = AnchorStyles.None;
        this.headingLbl.AutoSize = true;
        this.headingLbl.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
        this.headingLbl.ForeColor = Color.White;
        this.headingLbl.Location = new Point(75, 17);
        this.headingLbl.Name = StringTable.GetString46();
        this.headingLbl.Size = new Size(187, 26);
        this.headingLbl.TabIndex = 0;
        this.headingLbl.Text = StringTable.GetString114();
        this.separatorLbl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))));
        this.separatorLbl.AutoSize = true;
        this.separatorLbl.Location = new Point(12, 116);
        this.separatorLbl.Name = StringTable.GetString107();
        this.separatorLbl.Size = new Size(25, 13);
        this.separatorLbl.TabIndex = 56;
        this.separatorLbl.Text = StringTable.GetString108();
        this.courseGridView.AllowUserToAddRows = false;
        this.courseGridView.AllowUserToDeleteRows = false;
        this.courseGridView.AllowUserToOrderColumns = true;
        this.courseGridView.AllowUserToResizeColumns = false;
        this.courseGridView.AllowUserToResizeRows = false;
        this.courseGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.courseGridView.BackgroundColor = SystemColors.Control;
        this.courseGridView.BorderStyle = BorderStyle.Fixed3D;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = SystemColors.Control;
        dataGridViewCellStyle2.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = Color.Transparent;
        dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
        this.courseGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.courseGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.courseGridView.ColumnHeadersVisible = false;
        this.courseGridView.EnableHeadersVisualStyles = false;
        this.courseGridView.Location = new Point(11, 131);
        this.courseGridView.Margin = new Padding(2);
        this.courseGridView.MultiSelect = false;
        this.courseGridView.Name = StringTable.GetString101();
        this.courseGridView.ReadOnly = true;
        this.courseGridView.RowHeadersVisible = false;
        this.courseGridView.RowHeadersWidth = 72;
        this.courseGridView.RowTemplate.Height = 31;
        this.courseGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.courseGridView.Size = new Size(303, 172);
        this.courseGridView.TabIndex = 3;
        this.okBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
        this.okBtn.FlatAppearance.BorderSize = 0;
        this.okBtn.FlatStyle = FlatStyle.Flat;
        this.okBtn.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.okBtn.ForeColor = Color.White;
        this.okBtn.Location = new Point(213, 312);
        this.okBtn.Margin = new Padding(2);
        this.okBtn.Name = StringTable.GetString99();
        this.okBtn.Size = new Size(100, 40);
        this.okBtn.TabIndex = 4;
        this.okBtn.Text = StringTable.GetString100();
        this.okBtn.UseVisualStyleBackColor = false;
        this.okBtn.Click += new EventHandler(this.okBtn_Click);
        this.titlePnl.BackColor = Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
        this.titlePnl.Controls.Add(this.closeBtn);
        this.titlePnl.Controls.Add(this.headingLbl);
        this.titlePnl.Dock = DockStyle.Top;
        this.titlePnl.Location = new Point(0, 0);
        this.titlePnl.Name = StringTable.GetString45();
        this.titlePnl.Size = new Size(324, 60);
        this.titlePnl.TabIndex = 50;
        this.titlePnl.MouseDown += new MouseEventHandler(this.titlePnl_MouseDown);
        this.deleteBtn.BackgroundImage = ((System.Drawing.Image)(ButtonImages.DeleteImage()));
        this.deleteBtn.BackgroundImageLayout = ImageLayout.Center;
        this.deleteBtn.FlatAppearance.BorderSize = 0;
        this.deleteBtn.FlatStyle = FlatStyle.Flat;
        this.deleteBtn.Location = new Point(104, 66);
        this.deleteBtn.Name = StringTable.GetString105();
        this.deleteBtn.Size = new Size(40, 40);
        this.deleteBtn.TabIndex = 2;
        this.toolTip.SetToolTip(this.deleteBtn, StringTable.GetString106());
        this.deleteBtn.UseVisualStyleBackColor = true;
        this.deleteBtn.Click += new EventHandler(this.deleteBtn_Click);
        this.editBtn.BackgroundImage = ((System.Drawing.Image)(ButtonImages.EditImage()));
        this.editBtn.BackgroundImageLayout = ImageLayout.Center;
        this.editBtn.FlatAppearance.BorderSize = 0;
        this.editBtn.FlatStyle = FlatStyle.Flat;
        this.editBtn.Location = new Point(58, 66);
        this.editBtn.Name = StringTable.GetString103();
        this.editBtn.Size = new Size(40, 40);
        this.editBtn.TabIndex = 1;
        this.toolTip.SetToolTip(this.editBtn, StringTable.GetString104());
        this.editBtn.UseVisualStyleBackColor = true;
        this.editBtn.Click += new EventHandler(this.editBtn_Click);
        this.addBtn.BackgroundImage = ((System.Drawing.Image)(ButtonImages.AddImage()));
        this.addBtn.BackgroundImageLayout = ImageLayout.Center;
        this.addBtn.FlatAppearance.BorderSize = 0;
        this.addBtn.FlatStyle = FlatStyle.Flat;
        this.addBtn.Location = new Point(12, 66);
        this.addBtn.Name = StringTable.GetString102();
        this.addBtn.Size = new Size(40, 40);
        this.addBtn.TabIndex = 0;
        this.toolTip.SetToolTip(this.addBtn, StringTable.GetString76());
        this.addBtn.UseVisualStyleBackColor = false;
        this.addBtn.Click += new EventHandler(this.addBtn_Click);
        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(324, 363);
        ControlBox = false;
        Controls.Add(this.separatorLbl);
        Controls.Add(this.deleteBtn);
        Controls.Add(this.editBtn);
        Controls.Add(this.addBtn);
        Controls.Add(this.courseGridView);
        Controls.Add(this.okBtn);
        Controls.Add(this.titlePnl);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = ((Icon)(resources.GetObject(StringTable.GetString16())));
        Name = StringTable.GetString115();
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.GetString116();
        MouseDown += new MouseEventHandler(this.CourseListForm_MouseDown);
        ((System.ComponentModel.ISupportInitialize)this.courseGridView).EndInit();
        this.titlePnl.ResumeLayout(false);
        this.titlePnl.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
