/*
 * Lists the course timetable (each course with its weekday, start and end hours) in a read-only
 * grid and lets staff add, edit or delete one time slot. The constructor strips the caption, sizes
 * the window to its content, draws a separator line and loads the grid, as frmCourseTitleListViewer
 * does. Add and edit open a modal EntryEditorForm; when it reports a change, the grid is reloaded
 * and the touched row is reselected by id. Delete removes the time slot, then reloads.
 */
namespace GarroFen
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    using GarroFen.Business;
    using static GarroFen.Database._DDLDB;

    internal class frmCourseListViewer : Form
    {
        #region Variables

        private Button btnClose;
        private Label lblTitleBar;
        private Label lblSeparator1;
        private Button btnDeleteCourse;
        private Button btnEditCourse;
        private Button btnAddCourse;
        /// <summary>
        /// Bound to the BindingSource from BU_CoursesView; its columns are looked up by the names
        /// of TableFields_CoursesView members.
        /// </summary>
        private DataGridView resultDGW;
        private Button btnClose2;
        private Panel panelTitleBar;
        private ToolTip toolTip;
        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion

        #region Constructor

        public frmCourseListViewer()
        {
            try
            {
                InitializeComponent();

                // Supprimer les bordures de la form
                deleteBordersForm();
                // ajuste les tailles de la fenêtre
                setFrmSize();
                // init toolbox controls
                initiSeparator();

                // récupère et affiche les cours
                getAndShowCourses();
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Erreur : " + Environment.NewLine + err.Message,
                    Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Supprime les bordures de la fenêtre sauf la taskbar
        /// </summary>
        private void deleteBordersForm()
        {
            Text = "";
            this.ControlBox = false;
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        /// <summary>
        /// Ajuste la taille de la fenêtre
        /// </summary>
        private void setFrmSize()
        {
            Height = RectangleToScreen(ClientRectangle).Top
                        - Top
                        + (btnClose2.Location.Y
                        + btnClose2.Height + 10);
            Width = btnClose2.Location.X + btnClose2.Width + 12;
        }

        /// <summary>
        /// init control
        /// </summary>
        private void initiSeparator()
        {
            lblSeparator1.Text = "";
            lblSeparator1.AutoSize = false;
            lblSeparator1.Height = 1;
            lblSeparator1.Width = (Width - 25);
            lblSeparator1.BorderStyle = BorderStyle.None;
            lblSeparator1.FlatStyle = FlatStyle.Flat;
            lblSeparator1.BackColor = Color.Gray;
        }

        /// <summary>
        /// Récupère et affiche les cours (intitulé, jour, heures de début et de fin)
        /// </summary>
        private void getAndShowCourses()
        {
            try
            {
                // unbined
                resultDGW.DataSource = null;
                resultDGW.Refresh();
                // db action
                BU_CoursesView courses = new BU_CoursesView();
                BindingSource bdsource = new BindingSource();
                courses.select_all(out bdsource);

                if (bdsource.Count > 0)
                {
                    // rebind
                    resultDGW.DataSource = bdsource;
                    // The ids stay bound but hidden, so handlers can read a row's time slot id.
                    resultDGW.Columns[TableFields_CoursesView.CouredId.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_CoursesView.sWeekdayId.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_CoursesView.lCourseWeekDayId.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_CoursesView.Order.ToString()].Visible = false;

                    resultDGW.Columns[TableFields_CoursesView.Title.ToString()].HeaderText = "Intitulé";
                    resultDGW.Columns[TableFields_CoursesView.DayName.ToString()].HeaderText = "Jour";
                    resultDGW.Columns[TableFields_CoursesView.StartHoure.ToString()].HeaderText = "Début";
                    resultDGW.Columns[TableFields_CoursesView.EndHoure.ToString()].HeaderText = "Fin";
                    resultDGW.Columns[TableFields_CoursesView.StartHoure.ToString()].DefaultCellStyle.Format = "HH:mm";
                    resultDGW.Columns[TableFields_CoursesView.EndHoure.ToString()].DefaultCellStyle.Format = "HH:mm";
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Erreur : " + Environment.NewLine + err.Message,
                    Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sélectionne un cours bien précis
        /// </summary>
        /// <param name="pCourseWeekdayId"></param>
        private void SelectCourse(string pCourseWeekdayId)
        {
            for (int iRow = 0; iRow < resultDGW.RowCount; iRow++)
            {
                if (resultDGW.Rows[iRow].Cells[TableFields_CoursesView.lCourseWeekDayId.ToString()].Value.ToString() == pCourseWeekdayId)
                {
                    resultDGW.Rows[iRow].Selected = true;
                    resultDGW.CurrentCell = resultDGW.Rows[iRow].Cells[TableFields_CoursesView.Title.ToString()];
                    break;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Fermer le formulaire
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fermer le formulaire
        /// </summary>
        private void btnClose2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ajouter un cours
        /// </summary>
        private void btnAddCourse_Click(object sender, EventArgs e)
        {
            try
            {
                EntryEditorForm _courseEditForm = new EntryEditorForm();
                _courseEditForm.ShowDialog();

                // traitement après ajout => rafraichir la liste des cours
                if (_courseEditForm.Saved)
                {
                    getAndShowCourses();

                    // positionné le curseur sur le cours ajouté
                    SelectCourse(_courseEditForm.SavedId);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Erreur : " + Environment.NewLine + err.Message,
                    Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Modifier un cours
        /// </summary>
        private void btnEditCourse_Click(object sender, EventArgs e)
        {
            try
            {
                // test if a course has been chosen
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show(
                        "Aucun cours sélectionné.",
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    return;
                }

                // Reloads the time slot by its Guid, read from the hidden lCourseWeekDayId cell.
                BU_LCourseWeekdays caCurrentCourse = new BU_LCourseWeekdays();
                caCurrentCourse.Select_where(
                    TableFields_CourseWeekdays.Id.ToString(),
                    new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_CoursesView.lCourseWeekDayId.ToString()].Value.ToString()),
                    out caCurrentCourse);

                EntryEditorForm _courseEditForm = new EntryEditorForm(caCurrentCourse);
                _courseEditForm.ShowDialog();

                // après modifications juste rafraichir la liste des cours
                if (_courseEditForm.Saved)
                {
                    getAndShowCourses();

                    // positionné le curseur sur le cours après rafraichissement
                    SelectCourse(_courseEditForm.SavedId);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Erreur : " + Environment.NewLine + err.Message,
                    Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Supprimer un cours (le jour et les heures du cours, l'intitulé reste)
        /// </summary>
        private void btnDeleteCourse_Click(object sender, EventArgs e)
        {
            try
            {
                // test if a course has been chosen
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show(
                        "Aucun cours sélectionné.",
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    return;
                }

                DataGridViewRow row = resultDGW.Rows[resultDGW.CurrentCell.RowIndex];
                string strMessage =
                    "Êtes-vous sûr de vouloir supprimer le cours ci-dessous ?" + Environment.NewLine
                    + Environment.NewLine + row.Cells[TableFields_CoursesView.Title.ToString()].Value.ToString()
                    + " - " + row.Cells[TableFields_CoursesView.DayName.ToString()].Value.ToString()
                    + " " + row.Cells[TableFields_CoursesView.StartHoure.ToString()].FormattedValue.ToString()
                    + " - " + row.Cells[TableFields_CoursesView.EndHoure.ToString()].FormattedValue.ToString();

                DialogResult dlgRes = MessageBox.Show(
                    strMessage,
                    Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes)
                {
                    // delete course
                    BU_LCourseWeekdays _CourseToDelete = new BU_LCourseWeekdays();
                    _CourseToDelete.Id = new Guid(row.Cells[TableFields_CoursesView.lCourseWeekDayId.ToString()].Value.ToString());
                    _CourseToDelete.delete();

                    // juste rafraichir la liste des cours
                    getAndShowCourses();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(
                    "Erreur : " + Environment.NewLine + err.Message,
                    Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Permettre de bouger la windows avec la souris et la title bar
        /// </summary>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        /// <summary>
        /// Permettre de bouger la winodws avec la souris sur le form
        /// </summary>
        private void frmCourseListViewer_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }
        #endregion

        #region Designer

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
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.btnClose = new Button();
            this.lblTitleBar = new Label();
            this.lblSeparator1 = new Label();
            this.resultDGW = new DataGridView();
            this.btnClose2 = new Button();
            this.panelTitleBar = new Panel();
            this.toolTip = new ToolTip(this.components);
            this.btnDeleteCourse = new Button();
            this.btnEditCourse = new Button();
            this.btnAddCourse = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.resultDGW)).BeginInit();
            this.panelTitleBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(434, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTitleBar
            // 
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(183, 17);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(98, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Les cours";
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Location = new Point(12, 116);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new Size(25, 13);
            this.lblSeparator1.TabIndex = 56;
            this.lblSeparator1.Text = "------";
            // 
            // resultDGW
            // 
            this.resultDGW.AllowUserToAddRows = false;
            this.resultDGW.AllowUserToDeleteRows = false;
            this.resultDGW.AllowUserToOrderColumns = true;
            this.resultDGW.AllowUserToResizeColumns = false;
            this.resultDGW.AllowUserToResizeRows = false;
            this.resultDGW.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resultDGW.BackgroundColor = SystemColors.Control;
            this.resultDGW.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.resultDGW.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.resultDGW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultDGW.EnableHeadersVisualStyles = false;
            this.resultDGW.Location = new Point(11, 131);
            this.resultDGW.Margin = new Padding(2);
            this.resultDGW.MultiSelect = false;
            this.resultDGW.Name = "resultDGW";
            this.resultDGW.ReadOnly = true;
            this.resultDGW.RowHeadersVisible = false;
            this.resultDGW.RowHeadersWidth = 72;
            this.resultDGW.RowTemplate.Height = 31;
            this.resultDGW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.resultDGW.Size = new Size(443, 172);
            this.resultDGW.TabIndex = 3;
            // 
            // btnClose2
            // 
            this.btnClose2.BackColor = Color.FromArgb(9, 97, 131);
            this.btnClose2.FlatAppearance.BorderSize = 0;
            this.btnClose2.FlatStyle = FlatStyle.Flat;
            this.btnClose2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose2.ForeColor = Color.White;
            this.btnClose2.Location = new Point(353, 312);
            this.btnClose2.Margin = new Padding(2);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new Size(100, 40);
            this.btnClose2.TabIndex = 4;
            this.btnClose2.Text = "Fermer";
            this.btnClose2.UseVisualStyleBackColor = false;
            this.btnClose2.Click += new EventHandler(this.btnClose2_Click);
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.BackColor = Color.FromArgb(9, 97, 131);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(464, 60);
            this.panelTitleBar.TabIndex = 50;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            // 
            // btnDeleteCourse
            // 
            this.btnDeleteCourse.BackgroundImage = global::GarroFen.Properties.Resources.minus35;
            this.btnDeleteCourse.BackgroundImageLayout = ImageLayout.Center;
            this.btnDeleteCourse.FlatAppearance.BorderSize = 0;
            this.btnDeleteCourse.FlatStyle = FlatStyle.Flat;
            this.btnDeleteCourse.Location = new Point(104, 66);
            this.btnDeleteCourse.Name = "btnDeleteCourse";
            this.btnDeleteCourse.Size = new Size(40, 40);
            this.btnDeleteCourse.TabIndex = 2;
            this.toolTip.SetToolTip(this.btnDeleteCourse, "Supprimer");
            this.btnDeleteCourse.UseVisualStyleBackColor = true;
            this.btnDeleteCourse.Click += new EventHandler(this.btnDeleteCourse_Click);
            // 
            // btnEditCourse
            // 
            this.btnEditCourse.BackgroundImage = global::GarroFen.Properties.Resources.pencil35;
            this.btnEditCourse.BackgroundImageLayout = ImageLayout.Center;
            this.btnEditCourse.FlatAppearance.BorderSize = 0;
            this.btnEditCourse.FlatStyle = FlatStyle.Flat;
            this.btnEditCourse.Location = new Point(58, 66);
            this.btnEditCourse.Name = "btnEditCourse";
            this.btnEditCourse.Size = new Size(40, 40);
            this.btnEditCourse.TabIndex = 1;
            this.toolTip.SetToolTip(this.btnEditCourse, "Modifier");
            this.btnEditCourse.UseVisualStyleBackColor = true;
            this.btnEditCourse.Click += new EventHandler(this.btnEditCourse_Click);
            // 
            // btnAddCourse
            // 
            this.btnAddCourse.BackgroundImage = global::GarroFen.Properties.Resources.plus35;
            this.btnAddCourse.BackgroundImageLayout = ImageLayout.Center;
            this.btnAddCourse.FlatAppearance.BorderSize = 0;
            this.btnAddCourse.FlatStyle = FlatStyle.Flat;
            this.btnAddCourse.Location = new Point(12, 66);
            this.btnAddCourse.Name = "btnAddCourse";
            this.btnAddCourse.Size = new Size(40, 40);
            this.btnAddCourse.TabIndex = 0;
            this.toolTip.SetToolTip(this.btnAddCourse, "Ajouter");
            this.btnAddCourse.UseVisualStyleBackColor = false;
            this.btnAddCourse.Click += new EventHandler(this.btnAddCourse_Click);
            // 
            // frmCourseListViewer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(464, 363);
            this.ControlBox = false;
            this.Controls.Add(this.lblSeparator1);
            this.Controls.Add(this.btnDeleteCourse);
            this.Controls.Add(this.btnEditCourse);
            this.Controls.Add(this.btnAddCourse);
            this.Controls.Add(this.resultDGW);
            this.Controls.Add(this.btnClose2);
            this.Controls.Add(this.panelTitleBar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmCourseListViewer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Les cours";
            this.MouseDown += new MouseEventHandler(this.frmCourseListViewer_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.resultDGW)).EndInit();
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
