/*
 * Lists course titles in a read-only grid and lets staff add, edit or delete one. The constructor
 * strips the caption, sizes the window to its content, draws a separator line and loads the grid,
 * in that order, because each step uses sizes set by the one before. Add and edit open a modal
 * frmCourseTitle; when it reports a change, the grid is reloaded and the touched row is reselected
 * by id. Delete removes enrolments, then weekday links, then the course, and then reloads. Any
 * successful change sets NeedAnUpdate so the code that opened this form can react.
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

    internal class frmCourseTitleListViewer : Form
    {
        #region Variables

        /// <summary>
        /// Starts false and is set to true only after a successful add, edit or delete here; the
        /// public setter is the only other way it changes.
        /// </summary>
        private bool m_needAnUpdate;
        private Button btnClose;
        private Label lblTitleBar;
        private Label lblSeparator1;
        private Button btnDeleteCourse;
        private Button btnEditCourse;
        private Button btnAddCourse;
        /// <summary>
        /// Bound to the BindingSource from BU_Course; its columns are looked up by the names of
        /// TableFields_Course members, so those names must match the bound data's column names.
        /// </summary>
        private DataGridView resultDGW;
        private Button btnClose2;
        private Panel panelTitleBar;
        private ToolTip toolTip;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Drops the mouse capture that the pressed control holds, so the message sent next acts on
        /// the window rather than on that control.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        /// <summary>
        /// Declared with int parameters and no return value; the drag handlers use it to send fixed
        /// values to this form's own handle.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion

        #region Properties

        /// <summary>
        /// Indique si des enregistrements ont été modifiés dans ce formulaire
        /// </summary>
        public bool NeedAnUpdate
        {
            get { return m_needAnUpdate; }
            set { m_needAnUpdate = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// If any step throws, the error is shown and the form is still created, possibly with an
        /// empty grid.
        /// </summary>
        public frmCourseTitleListViewer()
        {
            try
            {
                InitializeComponent();
                m_needAnUpdate = false;

                // Supprimer les bordures de la form
                deleteBordersForm();
                // ajuste les tailles de la fenêtre
                setFrmSize();
                // init toolbox controls
                initiSeparator();

                // récupère et affiche les intitulés des cours
                getAndShowCoursesTitles();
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
            // desactive title bar (text)
            Text = ""; // no title bar (text)
            this.ControlBox = false;     // no control box
            // Reading Handle creates the window handle if needed, so the working area is taken
            // from the screen that actually holds the form.
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea; // fit form on screen
        }

        /// <summary>
        /// Ajuste la taille de la fenêtre
        /// </summary>
        private void setFrmSize()
        {
            // Window height is the non-client band above the client area plus the bottom of
            // btnClose2 plus a 10-pixel margin: at 96 DPI, 312 + 40 + 10 = 362, so a 1-pixel band
            // gives 363. This must run after deleteBordersForm, because removing the caption
            // changes that band.
            Height = RectangleToScreen(ClientRectangle).Top
                        - Top
                        + (btnClose2.Location.Y
                        + btnClose2.Height + 10);
            // Width = 213 + 100 + 12 = 325 at 96 DPI, giving the close button a 12-pixel right
            // margin.
            Width = btnClose2.Location.X + btnClose2.Width + 12;
        }

        /// <summary>
        /// init control
        /// </summary>
        private void initiSeparator()
        {
            lblSeparator1.Text = "ça sert à rien! pff!";
            // AutoSize is turned off first; otherwise the label would resize itself to fit its
            // text and ignore the 1-pixel height set next.
            lblSeparator1.AutoSize = false;
            lblSeparator1.Height = 1;
            // Depends on Width from setFrmSize, so it must run after it: 325 − 25 = 300 pixels,
            // which with Left 12 leaves about 13 pixels on the right.
            lblSeparator1.Width = (Width - 25);
            lblSeparator1.BorderStyle = BorderStyle.None;
            lblSeparator1.FlatStyle = FlatStyle.Flat;
            // The gray background of a 1-pixel-high label is all that shows, so the label is drawn
            // as a thin line.
            lblSeparator1.BackColor = Color.Gray;
        }

        /// <summary>
        /// Récupère et affiche les intitulés des cours
        /// </summary>
        private void getAndShowCoursesTitles()
        {
            try
            {
                // unbined
                resultDGW.DataSource = null;
                // Unbinding and refreshing first clears the old rows, so a failed or empty reload
                // leaves an empty grid rather than stale titles.
                resultDGW.Refresh();
                // db action
                BU_Course userCourses = new BU_Course();
                BindingSource bdsource = new BindingSource();
                // The BindingSource created above is replaced, since select_all must assign its
                // out argument.
                userCourses.select_all(out bdsource);

                // With no courses, the grid stays unbound and empty, and the column lookups below
                // are skipped because the columns would not exist.
                if (bdsource.Count > 0)
                {
                    // rebind
                    resultDGW.DataSource = bdsource;
                    // The Id column stays bound but hidden, so handlers can read a row's Guid from
                    // it while only Title shows.
                    resultDGW.Columns[TableFields_Course.Id.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_Course.Title.ToString()].Visible = true;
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
        /// Sélectionne un intitulé de cours bien précis
        /// </summary>
        /// <param name="pCoursTitleId"></param>
        private void SelectCourseTitle(string pCoursTitleId)
        {
            // Linear scan over the freshly bound rows comparing the Id cell's string with the
            // given id; if no row matches, the selection is left as it was after binding.
            for (int iRow = 0; iRow < resultDGW.RowCount; iRow++)
            {
                if (resultDGW.Rows[iRow].Cells[TableFields_Course.Id.ToString()].Value.ToString() == pCoursTitleId)
                {
                    resultDGW.Rows[iRow].Selected = true;
                    // CurrentCell goes to the visible Title cell, because a cell in the hidden Id
                    // column cannot become current.
                    resultDGW.CurrentCell = resultDGW.Rows[iRow].Cells[TableFields_Course.Title.ToString()];
                    // Ids are unique, so the scan stops at the first match.
                    break;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Fermer le formulaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fermer le formulaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Ajouter un intitulé de cours
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddCourse_Click(object sender, EventArgs e)
        {
            try
            {
                frmCourseTitle _courseTitleEditForm = new frmCourseTitle();
                // ShowDialog blocks until the edit form closes, so its NeedAnUpdate and
                // CourseIdToSelect are final when read below.
                _courseTitleEditForm.ShowDialog();

                // traitement après ajout => rafraichir la liste des cours
                if (_courseTitleEditForm.NeedAnUpdate)
                {
                    // rafraichir la liste des intitulés des cours
                    getAndShowCoursesTitles();

                    // positionné le curseur sur l'intitulé sélectionné
                    SelectCourseTitle(_courseTitleEditForm.CourseIdToSelect);

                    // lever le flag parceque dans ce formulaire on a modifié des enregistrements de tables exterieures
                    m_needAnUpdate = true;
                }
                _courseTitleEditForm.Dispose();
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
        /// Edit a course
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditCourse_Click(object sender, EventArgs e)
        {
            try
            {
                // test if a course has been chosen
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show(
                        "Aucun intitulé de cours sélectionné.",
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    return;
                }

                // assign current course to business course
                BU_Course caCurrentCourse = new BU_Course();
                // Reloads the full course record by its Guid, parsed from the hidden Id cell, so
                // the edit form gets current data rather than the grid's copy; the out argument
                // replaces the instance created just above.
                caCurrentCourse.select_where(
                    TableFields_Course.Id.ToString(),
                    new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_Course.Id.ToString()].Value.ToString()),
                    out caCurrentCourse);

                // Passing the course selects the edit path of frmCourseTitle; the parameterless
                // constructor used for adding creates a new title.
                frmCourseTitle _courseTitleEditForm = new frmCourseTitle(caCurrentCourse);
                _courseTitleEditForm.ShowDialog();

                // après modifications juste rafraichir la liste des cours
                if (_courseTitleEditForm.NeedAnUpdate)
                {
                    // rafraichir l'intitulé du cours
                    getAndShowCoursesTitles();

                    // positionné le curseur sur l'intitulé du cours après rafraichissement
                    SelectCourseTitle(_courseTitleEditForm.CourseIdToSelect);

                    // lever le flag parceque dans ce formulaire on a modifié des enregistrements de tables exterieures
                    m_needAnUpdate = true;
                }
                _courseTitleEditForm.Dispose();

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
        /// Delete course (supprime également les cours associés_!!!)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteCourse_Click(object sender, EventArgs e)
        {
            try
            {
                // test if a course has been chosen
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show(
                        "Aucun intitulé de cours sélectionné.",
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                    return;
                }

                // The title is read before anything is deleted so the confirmation names the exact
                // row that will go.
                string strMessage =
                    "Êtes-vous sûr de vouloir supprimer l'intitulé de cours ci-dessous ?" + Environment.NewLine
                    + Environment.NewLine + resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_Course.Title.ToString()].Value.ToString() + Environment.NewLine
                    + Environment.NewLine + "Tous les cours liés à cet intitulé seront définitivement supprimés!"
                    + Environment.NewLine + "Ces cours seront supprimés de la liste des cours des membres participant à ces derniers.";

                DialogResult dlgRes = MessageBox.Show(
                    strMessage,
                    Assembly.GetExecutingAssembly().GetName().Name,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                // Any answer other than Yes leaves everything untouched.
                if (dlgRes == DialogResult.Yes)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // delete course
                        BU_Course _CourseTitleToDelete = new BU_Course();
                        _CourseTitleToDelete.Id =
                            new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_Course.Id.ToString()].Value.ToString());
                        BU_LPersonCourse _LPersonCours = new BU_LPersonCourse();
                        BU_LCourseWeekdays _LCourseWeekdays = new BU_LCourseWeekdays();
                        // 1 - supprimer les inscriptions aux cours (id Cours)
                        _LPersonCours.Delete(_CourseTitleToDelete.Id);
                        // 2 - supprimer les jours de semaines des cours (id Cours)
                        _LCourseWeekdays.Delete(_CourseTitleToDelete.Id);
                        // 3 - supprimer le cours
                        _CourseTitleToDelete.delete();

                        // after la suppression
                        // juste rafraichir la liste des intitulés des cours
                        getAndShowCoursesTitles();

                        // lever le flag parceque dans ce formulaire on a modifié des enregistrements de tables exterieures
                        m_needAnUpdate = true;
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(
                            err.Message,
                            Assembly.GetExecutingAssembly().GetName().Name,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // The finally block restores the cursor whether the deletions succeed or
                        // throw.
                        this.Cursor = Cursors.Arrow;
                    }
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Both MouseDown handlers send the same values, so a press on the title panel or on
            // the bare form surface starts a drag. Presses on the title label or the X button do
            // not reach these handlers.
            SendMessage(this.Handle, 274, 61458, 0);
        }

        /// <summary>
        /// Permettre de bouger la winodws avec la souris sur le form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCourseTitleListViewer_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components holds the ToolTip, so disposing it releases the tooltip along with the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls with fixed positions at 96 DPI, which DPI scaling adjusts at load;
        /// setFrmSize reads the scaled positions afterwards. The grid is read-only with single
        /// full-row selection and no headers, and its columns fill the width. The title panel is
        /// docked at the top, 60 pixels high, and its MouseDown is wired to the drag handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCourseTitleListViewer));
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
            this.btnClose.Location = new Point(294, 0);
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
            this.lblTitleBar.Location = new Point(75, 17);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(187, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Intitulés des cours";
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
            this.resultDGW.ColumnHeadersVisible = false;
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
            this.resultDGW.Size = new Size(303, 172);
            this.resultDGW.TabIndex = 3;
            // 
            // btnClose2
            // 
            this.btnClose2.BackColor = Color.FromArgb(9, 97, 131);
            this.btnClose2.FlatAppearance.BorderSize = 0;
            this.btnClose2.FlatStyle = FlatStyle.Flat;
            this.btnClose2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose2.ForeColor = Color.White;
            this.btnClose2.Location = new Point(213, 312);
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
            this.panelTitleBar.Size = new Size(324, 60);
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
            // frmCourseTitleListViewer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(324, 363);
            this.ControlBox = false;
            this.Controls.Add(this.lblSeparator1);
            this.Controls.Add(this.btnDeleteCourse);
            this.Controls.Add(this.btnEditCourse);
            this.Controls.Add(this.btnAddCourse);
            this.Controls.Add(this.resultDGW);
            this.Controls.Add(this.btnClose2);
            this.Controls.Add(this.panelTitleBar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCourseTitleListViewer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmCourseTitleManager";
            this.MouseDown += new MouseEventHandler(this.frmCourseTitleListViewer_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.resultDGW)).EndInit();
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
