namespace GarroFen
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using GarroFen.Business;
    using GarroFen.Resoucres;
    using App.Text;

    internal class EntryEditorForm : Form
    {
        private IContainer components = null;
        private Panel panel1;
        private Button btn_close;
        private Label lblTitle;
        private Button Button2;
        private Button OK_Button;
        private Label txt_naam;
        private ComboBox cbocursus;
        private Button btnAssignCourse;
        private Label Label1;
        private ComboBox cboEvents;
        private Label Label2;
        private DateTimePicker dtstarttime;
        private Label Label3;
        private DateTimePicker dtendtime;
        private ContextMenuStrip mnuCourse;
        private ToolStripMenuItem mnuAddCourse;
        private ToolStripMenuItem mnuEditCourse;
        private ToolStripMenuItem mnuCourseList;
        private Boolean saved = false;
        private String savedId;
        private Mode mode;

        private BU_Course subject = null;
        private BU_LCourseWeekdays schedule = null;
        private BU_Weekdays rank;

        public Boolean Saved
        {
            get { return this.saved; }
            set { this.saved = value; }
        }

        public String SavedId
        {
            get { return this.savedId; }
            set { this.savedId = value; }
        }

        public EntryEditorForm()
        {
            try
            {
                this.InitializeComponent();
                this.mode = Mode.Add;
                this.Saved = false;
                this.MinimumSize = new Size(300, 224);
                this.subject = new BU_Course();
                this.rank = new BU_Weekdays();
                this.SetupForm();
                this.ResizeForm();
                this.LoadCourses();
                this.LoadEvents();
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public EntryEditorForm(BU_LCourseWeekdays confEvent)
        {
            try
            {
                this.InitializeComponent();
                this.mode = Mode.Edit;
                this.Saved = false;
                this.MinimumSize = new Size(300, 224);
                this.schedule = confEvent;
                this.subject = new BU_Course();
                this.rank = new BU_Weekdays();
                this.SetupForm();
                this.ResizeForm();
                this.LoadCourses();
                this.LoadEvents();
                this.GetConfEvent(this.schedule);
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void GetConfEvent(BU_LCourseWeekdays confEvent)
        {
            //  Set course
            int i = 0;
            foreach (DataRowView current in this.cbocursus.Items)
            {
                if (current.Row[this.subject.ValueFieldName()].ToString() == confEvent.CourseId.ToString())
                {
                    this.cbocursus.SelectedIndex = i;
                    break;
                }
                i++;
            }

            //  Set event type
            i = 0;
            foreach (DataRowView current in this.cboEvents.Items)
            {
                if (current.Row[this.rank.ValueFieldName()].ToString() == confEvent.WeekdaysId.ToString())
                {
                    this.cboEvents.SelectedIndex = i;
                    break;
                }
                i++;
            }

            //  Set start time
            this.dtstarttime.Value = Convert.ToDateTime(confEvent.StartHoure);

            //  Set end time
            this.dtendtime.Value = Convert.ToDateTime(confEvent.EndHoure);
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

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadCourses()
        {
            DataTable dataTable;

            if (this.subject.select_all(out dataTable))
            {
                this.cbocursus.DisplayMember = this.subject.DisplayFieldName();
                this.cbocursus.ValueMember = this.subject.ValueFieldName();
                this.cbocursus.DataSource = dataTable;
                this.cbocursus.DrawMode = DrawMode.OwnerDrawFixed;
                this.cbocursus.DrawItem += ComboBox_DrawItem;
            }
            else
            {
                this.cbocursus.Enabled = false;
            }
        }

        private void LoadEvents()
        {
            DataTable dataTable;

            if (this.rank.select_all(out dataTable))
            {
                this.cboEvents.DisplayMember = this.rank.DisplayFieldName();
                this.cboEvents.ValueMember = this.rank.ValueFieldName();
                this.cboEvents.DataSource = dataTable;
                this.cboEvents.DrawMode = DrawMode.OwnerDrawFixed;
                this.cboEvents.DrawItem += ComboBox_DrawItem2;
            }
            else
            {
                this.cboEvents.Enabled = false;
            }
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            DataRowView dataRowView = (DataRowView)this.cbocursus.Items[e.Index];
            String text = dataRowView[this.subject.DisplayFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
        }
        private void ComboBox_DrawItem2(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            DataRowView dataRowView = (DataRowView)this.cboEvents.Items[e.Index];
            String text = dataRowView[this.rank.DisplayFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
        }

        private void SelectCourse(String courseId)
        {
            int i = 0;
            foreach (DataRowView current in this.cbocursus.Items)
            {
                if (current.Row[this.subject.ValueFieldName()].ToString() == courseId)
                {
                    this.cbocursus.SelectedIndex = i;
                    break;
                }
                i++;
            }
        }

        private void btnAssignCourse_Click(Object sender, EventArgs e)
        {
            mnuCourse.Show(this.btnAssignCourse, new Point(0, this.btnAssignCourse.Height));
        }

        private void AddCourse_Click(Object sender, EventArgs e)
        {
            try
            {
                frmCourseTitle dialog = new frmCourseTitle();
                dialog.ShowDialog();
                if (dialog.NeedAnUpdate)
                {
                    this.LoadCourses();
                    this.SelectCourse(dialog.CourseIdToSelect);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void EditCourse_Click(Object sender, EventArgs e)
        {
            try
            {
                if (this.cbocursus.SelectedIndex != -1)
                {
                    DataRowView dataRowView = (DataRowView) this.cbocursus.SelectedItem;
                    Guid guid = new Guid(dataRowView.Row[this.subject.ValueFieldName()].ToString());
                    BU_Course course = new BU_Course();
                    course.select_where(Database._DDLDB.TableFields_Course.Id.ToString(), guid, out course);
                    frmCourseTitle dialog = new frmCourseTitle(course);
                    dialog.ShowDialog();
                    if (dialog.NeedAnUpdate)
                    {
                        this.LoadCourses();
                        this.SelectCourse(dialog.CourseIdToSelect);
                    }
                }
                else
                {
                    String message = StringTable.GetString91();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CancelButton_Click(Object sender, EventArgs e)
        {
            this.Close();
        }

        private void OkButton_Click(Object sender, EventArgs e)
        {
            try
            {
                if (this.cbocursus.SelectedIndex < 0 || this.cboEvents.SelectedIndex < 0)
                {
                    MessageBox.Show(StringTable.GetString20(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    DateTime value = this.dtstarttime.Value;
                    DateTime value2 = this.dtendtime.Value;
                    DataRowView dataRowView = (DataRowView) this.cbocursus.SelectedItem;
                    Guid guid = new Guid(dataRowView.Row[this.subject.ValueFieldName()].ToString());
                    dataRowView = (DataRowView) this.cboEvents.SelectedItem;
                    Guid guid2 = new Guid(dataRowView.Row[this.rank.ValueFieldName()].ToString());
                    if (this.mode == Mode.Add)
                    {
                        BU_LCourseWeekdays newSchedule = new BU_LCourseWeekdays();
                        newSchedule.CourseId = guid;
                        newSchedule.WeekdaysId = guid2;
                        newSchedule.StartHoure = value;
                        newSchedule.EndHoure = value2;
                        newSchedule.insert();
                        this.savedId = newSchedule.Id.ToString();
                    }
                    else if (this.mode == Mode.Edit)
                    {
                        this.schedule.CourseId = guid;
                        this.schedule.WeekdaysId = guid2;
                        this.schedule.StartHoure = value;
                        this.schedule.EndHoure = value2;
                        this.schedule.update();
                        this.savedId = this.schedule.Id.ToString();
                    }
                    this.saved = true;
                    this.CancelButton_Click(sender, e);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void CourseList_Click(Object sender, EventArgs e)
        {
            try
            {
                frmCourseTitleListViewer form = new frmCourseTitleListViewer();
                form.ShowDialog();
                if (form.NeedAnUpdate)
                {
                    this.LoadCourses();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + exception.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Panel1_MouseDown(Object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void Form_MouseDown(Object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        private void Title_MouseDown(Object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [System.Diagnostics.DebuggerNonUserCode]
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EntryEditorForm));
            this.panel1 = new Panel();
            this.btn_close = new Button();
            this.lblTitle = new Label();
            this.Button2 = new Button();
            this.OK_Button = new Button();
            this.txt_naam = new Label();
            this.cbocursus = new ComboBox();
            this.btnAssignCourse = new Button();
            this.Label1 = new Label();
            this.cboEvents = new ComboBox();
            this.Label2 = new Label();
            this.dtstarttime = new DateTimePicker();
            this.Label3 = new Label();
            this.dtendtime = new DateTimePicker();
            this.mnuCourse = new ContextMenuStrip(this.components);
            this.mnuAddCourse = new ToolStripMenuItem();
            this.mnuEditCourse = new ToolStripMenuItem();
            this.mnuCourseList = new ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.mnuCourse.SuspendLayout();
            this.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(89, 120, 187);
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = StringTable.GetString45();
            this.panel1.Size = new Size(285, 60);
            this.panel1.TabIndex = 27;
            this.panel1.MouseDown += new MouseEventHandler(Panel1_MouseDown);
            this.btn_close.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatStyle = FlatStyle.Flat;
            this.btn_close.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_close.ForeColor = Color.White;
            this.btn_close.Location = new Point(255, 0);
            this.btn_close.Name = StringTable.GetString43();
            this.btn_close.Size = new Size(30, 30);
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = StringTable.GetString44();
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new EventHandler(ExitButton_Click);
            this.lblTitle.Anchor = AnchorStyles.None;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(64, 17);
            this.lblTitle.Name = StringTable.GetString46();
            this.lblTitle.Size = new Size(158, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = StringTable.GetText719();
            this.lblTitle.MouseDown += new MouseEventHandler(Title_MouseDown);
            this.Button2.BackColor = Color.FromArgb(89, 120, 187);
            this.Button2.DialogResult = DialogResult.Cancel;
            this.Button2.FlatAppearance.BorderSize = 0;
            this.Button2.FlatStyle = FlatStyle.Flat;
            this.Button2.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button2.ForeColor = Color.White;
            this.Button2.Location = new Point(70, 184);
            this.Button2.Margin = new Padding(2);
            this.Button2.Name = StringTable.GetString39();
            this.Button2.Size = new Size(100, 40);
            this.Button2.TabIndex = 6;
            this.Button2.Text = StringTable.GetString40();
            this.Button2.UseVisualStyleBackColor = false;
            this.Button2.Click += new EventHandler(CancelButton_Click);
            this.OK_Button.BackColor = Color.FromArgb(89, 120, 187);
            this.OK_Button.FlatAppearance.BorderSize = 0;
            this.OK_Button.FlatStyle = FlatStyle.Flat;
            this.OK_Button.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OK_Button.ForeColor = Color.White;
            this.OK_Button.Location = new Point(174, 184);
            this.OK_Button.Margin = new Padding(2);
            this.OK_Button.Name = StringTable.GetString41();
            this.OK_Button.Size = new Size(100, 40);
            this.OK_Button.TabIndex = 5;
            this.OK_Button.Text = StringTable.GetString42();
            this.OK_Button.UseVisualStyleBackColor = false;
            this.OK_Button.Click += new EventHandler(OkButton_Click);
            this.txt_naam.AutoSize = true;
            this.txt_naam.Font = new Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txt_naam.Location = new Point(17, 68);
            this.txt_naam.Margin = new Padding(2, 0, 2, 0);
            this.txt_naam.Name = StringTable.GetString72();
            this.txt_naam.Size = new Size(54, 13);
            this.txt_naam.TabIndex = 31;
            this.txt_naam.Text = StringTable.GetString73();
            this.cbocursus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbocursus.FormattingEnabled = true;
            this.cbocursus.Location = new Point(125, 65);
            this.cbocursus.Margin = new Padding(2);
            this.cbocursus.Name = StringTable.GetString74();
            this.cbocursus.Size = new Size(125, 21);
            this.cbocursus.TabIndex = 0;
            this.btnAssignCourse.Location = new Point(255, 63);
            this.btnAssignCourse.Name = StringTable.GetText720();
            this.btnAssignCourse.Size = new Size(23, 23);
            this.btnAssignCourse.TabIndex = 1;
            this.btnAssignCourse.Text = StringTable.GetString447();
            this.btnAssignCourse.UseVisualStyleBackColor = true;
            this.btnAssignCourse.Click += new EventHandler(btnAssignCourse_Click);
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label1.Location = new Point(17, 93);
            this.Label1.Margin = new Padding(2, 0, 2, 0);
            this.Label1.Name = StringTable.GetText721();
            this.Label1.Size = new Size(39, 13);
            this.Label1.TabIndex = 34;
            this.Label1.Text = StringTable.GetText722();
            this.cboEvents.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEvents.FormattingEnabled = true;
            this.cboEvents.Location = new Point(125, 90);
            this.cboEvents.Margin = new Padding(2);
            this.cboEvents.Name = StringTable.GetText723();
            this.cboEvents.Size = new Size(125, 21);
            this.cboEvents.TabIndex = 2;
            this.Label2.AutoSize = true;
            this.Label2.Font = new Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label2.Location = new Point(17, 122);
            this.Label2.Margin = new Padding(2, 0, 2, 0);
            this.Label2.Name = StringTable.GetText724();
            this.Label2.Size = new Size(103, 13);
            this.Label2.TabIndex = 34;
            this.Label2.Text = StringTable.GetText725();
            this.dtstarttime.Format = DateTimePickerFormat.Time;
            this.dtstarttime.Location = new Point(125, 116);
            this.dtstarttime.Name = StringTable.GetText726();
            this.dtstarttime.ShowUpDown = true;
            this.dtstarttime.Size = new Size(125, 20);
            this.dtstarttime.TabIndex = 3;
            this.dtstarttime.Value = new DateTime(2020, 1, 1, 12, 0, 0, 0);
            this.Label3.AutoSize = true;
            this.Label3.Font = new Font(StringTable.GetString6(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label3.Location = new Point(17, 148);
            this.Label3.Margin = new Padding(2, 0, 2, 0);
            this.Label3.Name = StringTable.GetText727();
            this.Label3.Size = new Size(85, 13);
            this.Label3.TabIndex = 34;
            this.Label3.Text = StringTable.GetText728();
            this.dtendtime.Format = DateTimePickerFormat.Time;
            this.dtendtime.Location = new Point(125, 141);
            this.dtendtime.Name = StringTable.GetText729();
            this.dtendtime.ShowUpDown = true;
            this.dtendtime.Size = new Size(125, 20);
            this.dtendtime.TabIndex = 4;
            this.dtendtime.Value = new DateTime(2020, 1, 1, 13, 0, 0, 0);
            this.mnuCourse.Font = new Font(StringTable.GetText526(), 12f);
            this.mnuCourse.Items.AddRange(new ToolStripItem[] {
            this.mnuAddCourse,
            this.mnuEditCourse,
            this.mnuCourseList});
            this.mnuCourse.Name = StringTable.GetText527();
            this.mnuCourse.Size = new Size(206, 82);
            this.mnuAddCourse.Image = Properties.Resources.plus35;
            this.mnuAddCourse.Name = StringTable.GetText528();
            this.mnuAddCourse.Size = new Size(205, 26);
            this.mnuAddCourse.Text = StringTable.GetText730();
            this.mnuAddCourse.Click += new EventHandler(AddCourse_Click);
            this.mnuEditCourse.Image = Properties.Resources.pencil35;
            this.mnuEditCourse.Name = StringTable.GetText529();
            this.mnuEditCourse.Size = new Size(205, 26);
            this.mnuEditCourse.Text = StringTable.GetText731();
            this.mnuEditCourse.Click += new EventHandler(EditCourse_Click);
            this.mnuCourseList.Image = Properties.Resources.mortarboard35;
            this.mnuCourseList.Name = StringTable.GetText732();
            this.mnuCourseList.Size = new Size(205, 26);
            this.mnuCourseList.Text = StringTable.GetText733();
            this.mnuCourseList.Visible = false;
            this.mnuCourseList.Click += new EventHandler(CourseList_Click);
            AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.Button2;
            this.ClientSize = new Size(285, 235);
            this.ControlBox = false;
            this.Controls.Add(this.dtendtime);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.dtstarttime);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.cboEvents);
            this.Controls.Add(this.btnAssignCourse);
            this.Controls.Add(this.txt_naam);
            this.Controls.Add(this.cbocursus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.OK_Button);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject(StringTable.GetString16())));
            this.Name = StringTable.GetText734();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.GetText735();
            this.MouseDown += new MouseEventHandler(Form_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mnuCourse.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
