/*
 * Keeps a list of rank records in a read-only grid and lets the user add, edit, delete and reorder
 * them; each action saves through a BU_Rank object or a frmRankTitle and then reloads the grid from
 * the database. The constructor builds the controls, sizes the form around btn_Close and loads the
 * grid through mInitializeControls, which every later action calls again after saving. After each
 * reload, mLocateRank reselects a rank by its Id string and calls mDefineButtonsState, which
 * enables the up and down buttons from the selected row's Order value. mbIsChanged records that a
 * confirmed add, edit or delete happened; callers read it as NeedAnUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Database;
using GarroFen.Business;
using App.Text;

namespace GarroFen
{
    internal class frmRankListViewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts false in the constructor and is set true only after a confirmed add, edit or
        /// delete; it is read and reset through NeedAnUpdate.
        /// </summary>
        private bool mbIsChanged;

        private System.ComponentModel.IContainer components = null;

        public bool NeedAnUpdate
        {
            get { return mbIsChanged; }
            set { mbIsChanged = value; }
        }

        /// <summary>
        /// Both imports are called as a pair by the mouse-down handlers of the top panel and the
        /// form body.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void mReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void mSendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// InitializeComponent must run first because every later step touches its controls.
        /// mDefineGridColumns must run before mInitializeLabels, because the separator width is
        /// taken from this.Width. With the designer's 324-wide panel and 200-wide title label, the
        /// title's Left becomes (324 - 200) / 2 = 62.
        /// </summary>
        public frmRankListViewer()
        {

            try
            {

                InitializeComponent();

                mbIsChanged = false;
                mLocalisation();
                mDefineGridColumns();

                //Title
                lbl_Title.Left = (pnl_Top.Size.Width - lbl_Title.Size.Width) / 2;
                mInitializeLabels();
                mInitializeControls();

            }

            catch (Exception ex)
            {
                // A failure anywhere in set-up is only reported, with the
                // StringTable.GetString19() text above the exception message, so the constructor
                // still returns a form.
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mLocalisation()
        {
            this.Text = StringTable.GetString1();

            ControlBox = false;
            // Reading this.Handle here makes the window handle exist, so Screen.FromHandle can
            // find the screen that holds the form and take its working area.
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void mDefineGridColumns()
        {
            // The form height is the distance from the form's outer top to its client area's top,
            // plus the bottom of btn_Close, plus a 10-pixel margin. With the designer values,
            // btn_Close ends at 317 + 40 = 357, so the height is that offset plus 367.
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (btn_Close.Location.Y + btn_Close.Height + 10);
            // With btn_Close at X 213 and 100 wide, the form becomes 213 + 100 + 12 = 325 pixels
            // wide.
            this.Width = btn_Close.Location.X + btn_Close.Width + 12;
        }

        private void mInitializeLabels()
        {
            //lbl_Separ
            lbl_Separ.Text = StringTable.GetString1();
            // Turning AutoSize off and setting a height of 1 with a gray background turns the
            // label into a thin horizontal rule, 25 pixels narrower than the form.
            lbl_Separ.AutoSize = false;
            lbl_Separ.Height = 1;
            lbl_Separ.Width = this.Width - 25;
            lbl_Separ.BorderStyle = BorderStyle.None;
            lbl_Separ.FlatStyle = FlatStyle.Flat;
            lbl_Separ.BackColor = Color.Gray;
        }

        private void mInitializeControls()
        {
            try
            {
                //Ranks Grid Load
                dgv_Ranks.DataSource = null;
                // Clearing DataSource first means that an empty result leaves the grid with no
                // rows, so mDefineButtonsState then disables both move buttons.
                dgv_Ranks.Refresh();
                BU_Rank ppRank = new BU_Rank();
                BindingSource ppBindingSource = new BindingSource();
                // select_all hands back a filled BindingSource through its out parameter, so the
                // instance created on the line above is replaced.
                ppRank.select_all(out ppBindingSource);
                // Columns are only bound and configured when at least one rank exists; otherwise
                // the column lookups by name below would have no columns to find.
                if (ppBindingSource.Count > 0)
                {
                    dgv_Ranks.DataSource = ppBindingSource;
                    // Id, Order and Memo stay in the bound data because the grid code reads them
                    // by column name, but only Name is shown.
                    dgv_Ranks.Columns[_DDLDB.TableFields_Rank.Id.ToString()].Visible = false;
                    dgv_Ranks.Columns[_DDLDB.TableFields_Rank.Name.ToString()].Visible = true;
                    dgv_Ranks.Columns[_DDLDB.TableFields_Rank.Order.ToString()].Visible = false;
                    dgv_Ranks.Columns[_DDLDB.TableFields_Rank.Memo.ToString()].Visible = false;
                    // Keeping Name unsortable leaves the rows in the order select_all returned them.
                    // mMoveRank depends on this, since it swaps a rank with the row directly above
                    // or below it by index.
                    dgv_Ranks.Columns[_DDLDB.TableFields_Rank.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// The caller must make sure CurrentCell is set. Example with three rows: Order 0 disables
        /// Up and enables Down, Order 2 enables Up and disables Down, and Order 1 enables both.
        /// With a single row of Order 0, Down stays enabled, but mMoveRank does nothing while there
        /// are fewer than two rows.
        /// </summary>
        private void mDefineButtonsState()
        {
            if (dgv_Ranks.Rows.Count > 0)
            {
                int pnOrder = Convert.ToInt32(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Order.ToString()].Value);

                if (pnOrder == 0)
                {
                    btn_Up.Enabled = false;
                    btn_Down.Enabled = true;
                }
                else if (pnOrder == (dgv_Ranks.Rows.Count - 1))
                {
                    btn_Up.Enabled = true;
                    btn_Down.Enabled = false;
                }
                else
                {
                    btn_Up.Enabled = true;
                    btn_Down.Enabled = true;
                }
            }
            else
            {
                btn_Up.Enabled = false;
                btn_Down.Enabled = false;
            }

        }

        /// <summary>
        /// Does a linear search comparing each row's Id cell as a string. If no row matches,
        /// nothing is selected and the button states are left as they were.
        /// </summary>
        private void mLocateRank(string pId)
        {
            for (int i = 0; i < dgv_Ranks.RowCount; i++)
            {
                if (dgv_Ranks.Rows[i].Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString() == pId)
                {
                    dgv_Ranks.Rows[i].Selected = true;
                    // Name is the only visible column, so the current cell is placed there, and
                    // this also moves the grid's current row to the found rank.
                    dgv_Ranks.CurrentCell = dgv_Ranks.Rows[i].Cells[_DDLDB.TableFields_Rank.Name.ToString()];

                    mDefineButtonsState();
                    return;
                }
            }
        }
        private void mButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mButtonCloseBottom_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                //Add
                frmRankTitle ppRank = new frmRankTitle();
                // Passes the grid's current row count to the dialog before it is shown.
                ppRank.Count = dgv_Ranks.Rows.Count;
                ppRank.ShowDialog();
                if (ppRank.NeedAnUpdate)
                {

                    // The grid is reloaded only on confirmation; frmRankTitle.RankIdToSelect is then used
                    // as the Id string of the rank to reselect.
                    mInitializeControls();
                    this.mLocateRank(ppRank.RankIdToSelect);

                    mbIsChanged = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mButtonRemove_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no rows, so this also covers an empty list.
            if (dgv_Ranks.CurrentCell == null)
            {
                MessageBox.Show(StringTable.GetString437(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // The confirmation text puts the selected rank's Name between the
            // StringTable.GetText758() and StringTable.GetText759() texts, with a blank line on
            // each side.
            string psQuestion = StringTable.GetText758() + Environment.NewLine + Environment.NewLine
                              + dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Name.ToString()].Value.ToString() + Environment.NewLine + Environment.NewLine
                              + StringTable.GetText759();
            DialogResult ppResult = MessageBox.Show(psQuestion, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (ppResult == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    BU_Rank ppRank = new BU_Rank();

                    // Only the Id is set before delete; the other fields of this BU_Rank stay unset.
                    ppRank.Id = new Guid(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString());

                    ppRank.delete();

                    // The ranks below the deleted one move up, so the orders stay consecutive from
                    // 0 as mDefineButtonsState, mMoveRank and the next add (Order = row count) expect.
                    int pnDeleted = Convert.ToInt32(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Order.ToString()].Value);
                    foreach (DataGridViewRow ppRow in dgv_Ranks.Rows)
                    {
                        if (Convert.ToInt32(ppRow.Cells[_DDLDB.TableFields_Rank.Order.ToString()].Value) > pnDeleted)
                        {
                            ppRank.select_where(_DDLDB.TableFields_Rank.Id.ToString(), new Guid(ppRow.Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString()), out BU_Rank ppBelow);
                            ppBelow.Order--;
                            ppBelow.update();
                        }
                    }

                    // After the reload, no rank is reselected, so the grid's own default row
                    // becomes current.
                    mInitializeControls();

                    mbIsChanged = true;
                }
                catch (Exception ex)
                {
                    // Unlike the other handlers, this error box shows only the exception message.
                    // The finally block always restores the arrow cursor.
                    MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }

        }

        private void mButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_Ranks.CurrentCell == null)
                {
                    MessageBox.Show(StringTable.GetString437(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                BU_Rank ppRank = new BU_Rank();

                // select_where replaces ppRank through its out parameter with the record whose Id field
                // matches the selected row's Guid; that instance is what the edit dialog receives.
                ppRank.select_where(_DDLDB.TableFields_Rank.Id.ToString(), new Guid(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString()), out ppRank);

                //Instance to Edit 
                frmRankTitle ppRankE = new frmRankTitle(ppRank);
                ppRankE.ShowDialog();
                if (ppRankE.NeedAnUpdate)
                {

                    mInitializeControls();
                    this.mLocateRank(ppRankE.RankIdToSelect);
                    mbIsChanged = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void mPanelTop_MouseDown(object sender, MouseEventArgs e)
        {

            mReleaseCapture();
            // Both mouse-down handlers release the mouse capture and then send the same message to
            // this form's own window.
            mSendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void mPanelTopRight_MouseDown(object sender, MouseEventArgs e)
        {

            mReleaseCapture();
            mSendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Swaps the Order of the selected rank with the rank next to it, saves both through
        /// update, then reloads the grid and reselects the moved rank. The Order cell travels
        /// through Order, and Memo travels through Memo.
        /// </summary>
        private void mMoveRank(bool pbIsUp)
        {

            try
            {
                int pnRows = dgv_Ranks.Rows.Count;
                // With one row or none there is nothing to swap, so nothing is read or saved.
                if (pnRows > 1)
                {

                    bool pbContinue = false;
                    BU_Rank ppRankSel = new BU_Rank();
                    BU_Rank ppRankOth = new BU_Rank();
                    string psRankLocate = StringTable.GetString1();
                    int pnI;

                    if (pbIsUp)
                    {
                        ppRankSel.Id = new Guid(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString());
                        ppRankSel.Name = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Name.ToString()].Value.ToString();
                        ppRankSel.Order = Convert.ToInt32(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Order.ToString()].Value.ToString());
                        ppRankSel.Memo = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Memo.ToString()].Value.ToString();

                        // Moving up is only tried when the selected Order is above 0. Example: the
                        // selected rank has Order 2 and the row above has Order 1; they become 1
                        // and 2.
                        if (ppRankSel.Order > 0 && dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex - 1] != null)
                        {
                            ppRankOth.Id = new Guid(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex - 1].Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString());
                            ppRankOth.Name = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex - 1].Cells[_DDLDB.TableFields_Rank.Name.ToString()].Value.ToString();
                            ppRankOth.Order = Convert.ToInt32(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex - 1].Cells[_DDLDB.TableFields_Rank.Order.ToString()].Value.ToString());
                            ppRankOth.Memo = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex - 1].Cells[_DDLDB.TableFields_Rank.Memo.ToString()].Value.ToString();

                            pnI = ppRankSel.Order - 1;
                            ppRankSel.Order = pnI;
                            pnI = ppRankOth.Order + 1;
                            ppRankOth.Order = pnI;

                            // Both ranks get all four grid values (Id, Name, Order, Memo) copied
                            // in before Update is called.
                            ppRankSel.update();
                            ppRankOth.update();

                            pbContinue = true;
                            psRankLocate = ppRankSel.Id.ToString();
                        }
                    }

                    else
                    {


                        ppRankSel.Id = new Guid(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString());
                        ppRankSel.Name = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Name.ToString()].Value.ToString();
                        ppRankSel.Order = Convert.ToInt32(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Order.ToString()].Value.ToString());
                        ppRankSel.Memo = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Rank.Memo.ToString()].Value.ToString();


                        // Moving down compares the selected Order with the row count. Example with
                        // three rows: the selected rank has Order 0 and the row below has Order 1;
                        // the row below becomes 0 and the selected rank becomes 1.
                        if (ppRankSel.Order < pnRows && dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex + 1] != null)
                        {
                            ppRankOth.Id = new Guid(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex + 1].Cells[_DDLDB.TableFields_Rank.Id.ToString()].Value.ToString());
                            ppRankOth.Name = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex + 1].Cells[_DDLDB.TableFields_Rank.Name.ToString()].Value.ToString();
                            ppRankOth.Order = Convert.ToInt32(dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex + 1].Cells[_DDLDB.TableFields_Rank.Order.ToString()].Value.ToString());
                            ppRankOth.Memo = dgv_Ranks.Rows[dgv_Ranks.CurrentCell.RowIndex + 1].Cells[_DDLDB.TableFields_Rank.Memo.ToString()].Value.ToString();

                            pnI = ppRankOth.Order - 1;
                            ppRankOth.Order = pnI;
                            pnI = ppRankSel.Order + 1;
                            ppRankSel.Order = pnI;

                            ppRankOth.update();
                            ppRankSel.update();


                            pbContinue = true;
                            // The selected rank's Id is kept so that the reload can reselect it in
                            // its new position.
                            psRankLocate = ppRankSel.Id.ToString();
                        }
                    }

                    // pbContinue stays false when no swap happened, so the grid is then not
                    // reloaded.
                    if (pbContinue)
                    {
                        mInitializeControls();
                        this.mLocateRank(psRankLocate);
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void mBtn_UpClick(object sender, EventArgs e)
        {
            mMoveRank(true);
        }

        private void mBtn_DownClick(object sender, EventArgs e)
        {
            mMoveRank(false);
        }

        private void mDgv_Ranks_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentCell is null while the grid is unbound or empty, and mDefineButtonsState
            // reads the current row, so it is skipped in that state.
            if (dgv_Ranks.CurrentCell != null)
                mDefineButtonsState();
        }

        /// <summary>
        /// This handler is wired to lbl_Title.Click in InitializeComponent; it has an empty body.
        /// </summary>
        private void mLbl_Title_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler is wired to pnl_Top.Paint in InitializeComponent; it adds no drawing of its
        /// own.
        /// </summary>
        private void mPanelTop_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components holds toolTip1, which is created with that container, so disposing the
            // container also disposes the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Inicialización de la aplicación
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRankListViewer));
            this.btn_CloseTop = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_Separ = new System.Windows.Forms.Label();
            this.dgv_Ranks = new System.Windows.Forms.DataGridView();
            this.btn_Close = new System.Windows.Forms.Button();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_ToolBarRemove = new System.Windows.Forms.Button();
            this.btn_ToolBarEdit = new System.Windows.Forms.Button();
            this.btn_ToolBarAdd = new System.Windows.Forms.Button();
            this.btn_Down = new System.Windows.Forms.Button();
            this.btn_Up = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Ranks)).BeginInit();
            this.pnl_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_CloseTop
            // 
            this.btn_CloseTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CloseTop.FlatAppearance.BorderSize = 0;
            this.btn_CloseTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CloseTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CloseTop.ForeColor = System.Drawing.Color.White;
            this.btn_CloseTop.Location = new System.Drawing.Point(294, 0);
            this.btn_CloseTop.Name = "btn_CloseTop";
            this.btn_CloseTop.Size = new System.Drawing.Size(30, 30);
            this.btn_CloseTop.TabIndex = 5;
            this.btn_CloseTop.Text = "X";
            this.btn_CloseTop.UseVisualStyleBackColor = true;
            this.btn_CloseTop.Click += new System.EventHandler(this.mButtonClose_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(75, 17);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(200, 26);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "USER TYPE";
            this.lbl_Title.Click += new System.EventHandler(this.mLbl_Title_Click);
            // 
            // lbl_Separ
            // 
            this.lbl_Separ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Separ.AutoSize = true;
            this.lbl_Separ.Location = new System.Drawing.Point(12, 121);
            this.lbl_Separ.Name = "lbl_Separ";
            this.lbl_Separ.Size = new System.Drawing.Size(25, 13);
            this.lbl_Separ.TabIndex = 63;
            this.lbl_Separ.Text = "sep1";
            // 
            // dgv_Ranks
            // 
            this.dgv_Ranks.AllowUserToAddRows = false;
            this.dgv_Ranks.AllowUserToDeleteRows = false;
            this.dgv_Ranks.AllowUserToResizeColumns = false;
            this.dgv_Ranks.AllowUserToResizeRows = false;
            this.dgv_Ranks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Ranks.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv_Ranks.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Ranks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Ranks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Ranks.ColumnHeadersVisible = false;
            this.dgv_Ranks.EnableHeadersVisualStyles = false;
            this.dgv_Ranks.Location = new System.Drawing.Point(11, 136);
            this.dgv_Ranks.Margin = new System.Windows.Forms.Padding(2);
            this.dgv_Ranks.MultiSelect = false;
            this.dgv_Ranks.Name = "dgv_Ranks";
            this.dgv_Ranks.ReadOnly = true;
            this.dgv_Ranks.RowHeadersVisible = false;
            this.dgv_Ranks.RowHeadersWidth = 72;
            this.dgv_Ranks.RowTemplate.Height = 31;
            this.dgv_Ranks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Ranks.Size = new System.Drawing.Size(303, 172);
            this.dgv_Ranks.TabIndex = 60;
            this.dgv_Ranks.SelectionChanged += new System.EventHandler(this.mDgv_Ranks_SelectionChanged);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(213, 317);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(100, 40);
            this.btn_Close.TabIndex = 61;
            this.btn_Close.Text = "CLOSE";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.mButtonCloseBottom_Click);
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
            this.pnl_Top.Controls.Add(this.btn_CloseTop);
            this.pnl_Top.Controls.Add(this.lbl_Title);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(324, 60);
            this.pnl_Top.TabIndex = 62;
            this.pnl_Top.Paint += new System.Windows.Forms.PaintEventHandler(this.mPanelTop_Paint);
            this.pnl_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mPanelTop_MouseDown);
            // 
            // btn_ToolBarRemove
            // 
            this.btn_ToolBarRemove.BackgroundImage = (System.Drawing.Image)Properties.Resources.minus35;
            this.btn_ToolBarRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ToolBarRemove.FlatAppearance.BorderSize = 0;
            this.btn_ToolBarRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ToolBarRemove.Location = new System.Drawing.Point(104, 71);
            this.btn_ToolBarRemove.Name = "btn_ToolBarRemove";
            this.btn_ToolBarRemove.Size = new System.Drawing.Size(40, 40);
            this.btn_ToolBarRemove.TabIndex = 59;
            this.toolTip1.SetToolTip(this.btn_ToolBarRemove, "Remove rank");
            this.btn_ToolBarRemove.UseVisualStyleBackColor = true;
            this.btn_ToolBarRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
            // 
            // btn_ToolBarEdit
            // 
            this.btn_ToolBarEdit.BackgroundImage = (System.Drawing.Image)Properties.Resources.pencil35;
            this.btn_ToolBarEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ToolBarEdit.FlatAppearance.BorderSize = 0;
            this.btn_ToolBarEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ToolBarEdit.Location = new System.Drawing.Point(58, 71);
            this.btn_ToolBarEdit.Name = "btn_ToolBarEdit";
            this.btn_ToolBarEdit.Size = new System.Drawing.Size(40, 40);
            this.btn_ToolBarEdit.TabIndex = 58;
            this.toolTip1.SetToolTip(this.btn_ToolBarEdit, "Edit rank");
            this.btn_ToolBarEdit.UseVisualStyleBackColor = true;
            this.btn_ToolBarEdit.Click += new System.EventHandler(this.mButtonEdit_Click);
            // 
            // btn_ToolBarAdd
            // 
            this.btn_ToolBarAdd.BackgroundImage = (System.Drawing.Image)Properties.Resources.plus35;
            this.btn_ToolBarAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ToolBarAdd.FlatAppearance.BorderSize = 0;
            this.btn_ToolBarAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ToolBarAdd.Location = new System.Drawing.Point(12, 71);
            this.btn_ToolBarAdd.Name = "btn_ToolBarAdd";
            this.btn_ToolBarAdd.Size = new System.Drawing.Size(40, 40);
            this.btn_ToolBarAdd.TabIndex = 57;
            this.toolTip1.SetToolTip(this.btn_ToolBarAdd, "Add rank");
            this.btn_ToolBarAdd.UseVisualStyleBackColor = false;
            this.btn_ToolBarAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
            // 
            // btn_Down
            // 
            this.btn_Down.BackgroundImage = (System.Drawing.Image)Properties.Resources._044_down_chevron;
            this.btn_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Down.FlatAppearance.BorderSize = 0;
            this.btn_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Down.Location = new System.Drawing.Point(274, 71);
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.Size = new System.Drawing.Size(40, 40);
            this.btn_Down.TabIndex = 59;
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.mBtn_DownClick);
            // 
            // btn_Up
            // 
            this.btn_Up.BackgroundImage = (System.Drawing.Image)Properties.Resources._045_up_chevron;
            this.btn_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Up.FlatAppearance.BorderSize = 0;
            this.btn_Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Up.Location = new System.Drawing.Point(228, 71);
            this.btn_Up.Name = "btn_Up";
            this.btn_Up.Size = new System.Drawing.Size(40, 40);
            this.btn_Up.TabIndex = 59;
            this.btn_Up.UseVisualStyleBackColor = true;
            this.btn_Up.Click += new System.EventHandler(this.mBtn_UpClick);
            // 
            // RankingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(324, 363);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_Separ);
            this.Controls.Add(this.dgv_Ranks);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.pnl_Top);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.btn_Up);
            this.Controls.Add(this.btn_ToolBarRemove);
            this.Controls.Add(this.btn_ToolBarEdit);
            this.Controls.Add(this.btn_ToolBarAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RankingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RankingForm";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mPanelTopRight_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Ranks)).EndInit();
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These are the designer's controls. InitializeComponent creates them, adds them to the
        /// form, or to pnl_Top for btn_CloseTop and lbl_Title, and wires their events to the
        /// handlers above.
        /// </summary>
        private System.Windows.Forms.Button btn_CloseTop;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lbl_Separ;
        private System.Windows.Forms.DataGridView dgv_Ranks;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btn_ToolBarRemove;
        private System.Windows.Forms.Button btn_ToolBarEdit;
        private System.Windows.Forms.Button btn_ToolBarAdd;
        private System.Windows.Forms.Button btn_Up;
        private System.Windows.Forms.Button btn_Down;
    }
}
