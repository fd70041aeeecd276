/*
 * Shows every product type in a read-only grid and lets the user add, edit, delete and reorder
 * them. Each action goes through BU_ProductType and then reloads the whole grid from select_all.
 * Add and edit open frmProductTypeTitle modally and reload only if that dialog reports a change.
 * Delete asks for confirmation, removes the record and then lowers every order above the removed
 * one. The up and down buttons swap the Order values of the selected row and its neighbour, then
 * reload and reselect the moved row. Every handler reads its data from the grid's hidden columns,
 * and m_needAnUpdate records that a change was saved.
 */
using GarroFen.Business;
using TableFields_ProductType = GarroFen.Database._DDLDB.TableFields_ProductType;

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarroFen.Forms
{
    /// <summary>
    /// Borderless, fixed-size dialog that sizes itself from the position of its bottom close
    /// button; the designer section builds the controls and wires every event handler used here.
    /// </summary>
    public class frmProductTypeListViewer : Form
    {
        /// <summary>
        /// Starts false in the constructor and becomes true after a saved add, edit or delete;
        /// reordering does not set it, and nothing here resets it.
        /// </summary>
        bool m_needAnUpdate;
        /// <summary>
        /// Lets the code that opened this dialog learn whether product types were changed while it
        /// was open.
        /// </summary>
        public bool NeedAnUpdate
        {
            get { return m_needAnUpdate; }
            set { m_needAnUpdate = value; }
        }

        #region --[ Constructor ]-

        /// <summary>
        /// The steps run in this order because each one reads what the previous one set: setFrmSize
        /// needs the laid-out controls, the title label is centred on the title panel, which is
        /// docked to the top and so follows the new form width, and the separator width is also
        /// taken from Width. Any exception is only shown in a message box, so the form can still
        /// open with an empty grid.
        /// </summary>
        public frmProductTypeListViewer()
        {
            try
            {
                InitializeComponent();

                m_needAnUpdate = false;

                deleteBordersForm();
                setFrmSize();

                // Integer centring: with the designer sizes, (486 - 271) / 2 = 107.
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;

                initiSeparator();

                getAndShowProductTypes();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region --[ Interface ]

        private void deleteBordersForm()
        {
            // An empty caption together with no control box makes Windows Forms draw no title bar,
            // which leaves panelTitleBar as the visible title.
            Text = "";
            this.ControlBox = false;
            // Reading Handle creates the window if needed; maximizing is limited to the working
            // area of the screen the form is on.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }
        private void setFrmSize()
        {
            // The client area's screen top minus the form's Top gives the height of the non-client
            // top edge. Adding the bottom of btnClose2 and a 10 px margin gives the full height:
            // an edge of 3 px with the button at Y 482 and 60 high gives 3 + 482 + 60 + 10 = 555.
            Height = this.RectangleToScreen(this.ClientRectangle).Top - Top + (btnClose2.Location.Y + btnClose2.Height + 10);
            // Width is the button's right edge plus 12 px, e.g. 320 + 150 + 12 = 482 with the
            // designer values.
            Width = btnClose2.Location.X + btnClose2.Width + 12;
        }

        /// <summary>
        /// Turns the designer label into a one-pixel gray line across the form.
        /// </summary>
        private void initiSeparator()
        {
            // séparateur label
            lblSeparator1.Text = "";
            lblSeparator1.AutoSize = false;
            lblSeparator1.Height = 1;
            // Depends on Width, so it must run after setFrmSize; a width of 482 gives a 457 px
            // line.
            lblSeparator1.Width = Width - 25;
            lblSeparator1.BorderStyle = BorderStyle.None;
            lblSeparator1.FlatStyle = FlatStyle.Flat;
            lblSeparator1.BackColor = Color.Gray;
        }
        #endregion

        #region --[ Display and select ]

        /// <summary>
        /// Rebuilds the grid from the database on every call. Every add, edit, delete and move ends
        /// here, so the grid shows what is stored rather than local edits.
        /// </summary>
        private void getAndShowProductTypes()
        {
            try
            {
                // vide le datagridview
                resultDGW.DataSource = null;
                // Unbinding first means that when select_all returns no rows, the grid is left
                // empty instead of showing the previous list.
                resultDGW.Refresh();

                BU_ProductType prodT = new BU_ProductType();

                BindingSource resultsBS = new BindingSource();

                // The BindingSource created above is replaced by the one select_all hands back
                // through out.
                prodT.select_all(out resultsBS);

                // Columns are only looked up when rows exist; with no rows the grid stays unbound
                // and no column name is indexed.
                if (resultsBS.Count > 0)
                {
                    resultDGW.DataSource = resultsBS;

                    // Hidden columns keep their values, and the handlers below read Id, Order,
                    // IsTemporal, IsDefault and CreatedAt from them. These columns must stay in
                    // the binding even though only Name and Memo are shown.
                    resultDGW.Columns[TableFields_ProductType.Id.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_ProductType.Name.ToString()].Visible = true;
                    resultDGW.Columns[TableFields_ProductType.Order.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_ProductType.IsTemporal.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_ProductType.IsDefault.ToString()].Visible = false;
                    resultDGW.Columns[TableFields_ProductType.Memo.ToString()].Visible = true;
                    resultDGW.Columns[TableFields_ProductType.CreatedAt.ToString()].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region --[ Events ]

        private void btnClose2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the title dialog for a new type and reloads only if it reports a saved change.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                frmProductTypeTitle frmAdd = new frmProductTypeTitle();
                // Passes the current row count; if orders run gapless from 0, this equals the next
                // free order, e.g. 4 rows with orders 0 to 3 give 4.
                frmAdd.Count = resultDGW.Rows.Count;
                frmAdd.ShowDialog();
                if (frmAdd.NeedAnUpdate)
                {
                    getAndShowProductTypes();
                    m_needAnUpdate = true;
                }
                frmAdd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edits the selected type: the record is reloaded by Id from the database rather than
        /// built from the grid cells, then handed to the title dialog.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show("Aucun type de produit sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    BU_ProductType prodt = new BU_ProductType();
                    // The Id cell holds the hidden key; select_where replaces prodt through its
                    // out parameter with the stored record.
                    prodt.select_where(TableFields_ProductType.Id.ToString(), new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Id.ToString()].Value.ToString()), out prodt);

                    frmProductTypeTitle frmUpd = new frmProductTypeTitle(prodt);

                    frmUpd.ShowDialog();
                    if (frmUpd.NeedAnUpdate)
                    {
                        getAndShowProductTypes();
                        m_needAnUpdate = true;
                    }
                    frmUpd.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected type after a Yes/No confirmation that shows its name, then closes
        /// the gap in the order numbers.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (resultDGW.CurrentCell == null)
            {
                MessageBox.Show("Aucun type de produit sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string szMessage = "Êtes-vous sûr de vouloir supprimer le type de produit sélectionné ?";
                szMessage += Environment.NewLine + Environment.NewLine + resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Name.ToString()].Value.ToString();
                szMessage += Environment.NewLine + Environment.NewLine + "Cette action est irréversible.";
                DialogResult result = MessageBox.Show(szMessage, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        BU_ProductType prodt = new BU_ProductType();
                        prodt.Id = new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Id.ToString()].Value.ToString());
                        // The order is read from the grid before delete because the record is gone
                        // afterwards, and reallocateOrders needs this value.
                        int order = Convert.ToInt32(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Order.ToString()].Value);
                        // delete runs before reallocateOrders, so if it throws, for example
                        // because products still reference this type, no order is shifted and the
                        // catch blocks below only report the error.
                        prodt.delete();

                        reallocateOrders(order);

                        getAndShowProductTypes();
                        m_needAnUpdate = true;
                    }
                    catch (MySql.Data.MySqlClient.MySqlException exSQL)
                    {
                        // Erreur MySQL

                        if (exSQL.Number == 1451)
                        {
                            // contrainte de clé étrangère
                            string szError = "Vous ne pouvez pas supprimer ce type de produit car il existe des produits qui y sont liés.";
                            szError += "\r\n\r\nSupprimez d'abord tous les produits liés à ce type.";
                            MessageBox.Show(szError, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(exSQL.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs after success or any caught error, so the wait cursor is always
                        // reset.
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps orders gapless after a delete by lowering every stored order above the removed one
        /// by one. For example, with orders 0, 1, 2, 3 and order 1 deleted, 2 becomes 1 and 3
        /// becomes 2, leaving 0, 1, 2. Each affected record is reloaded by Id and saved separately
        /// with update. Errors are shown here and not rethrown, so btnDelete_Click still goes on to
        /// reload the grid and set m_needAnUpdate.
        /// </summary>
        private void reallocateOrders(int deletedOrder)
        {
            try
            {
                BU_ProductType prodt = new BU_ProductType();

                BindingSource resultsBS = new BindingSource();

                // Reads the current rows from the database, not from the grid, so the deleted
                // record is already absent.
                prodt.select_all(out resultsBS);

                foreach (DataRowView item in resultsBS)
                {
                    int nOrder = Convert.ToInt32(item[TableFields_ProductType.Order.ToString()]);
                    if (nOrder>deletedOrder)
                    {
                        BU_ProductType prodt2 = new BU_ProductType();
                        prodt2.select_where(TableFields_ProductType.Id.ToString(), new Guid(item[TableFields_ProductType.Id.ToString()].ToString()), out prodt2);
                        // When select_where yields null, that row is skipped.
                        if (prodt2 != null)
                        {
                            prodt2.Order -= 1;
                            prodt2.update();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors de la réallocation des ordres : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region --[ Move frm ]

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Releases mouse capture and then sends a message with these constants to this form's
        /// handle; the designer wires this handler to MouseDown on the form, the title panel and
        /// the title label.
        /// </summary>
        private void frmMove_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
        }

        #endregion

        #region --[ Order moves ]

        /// <summary>
        /// Swaps the Order of the selected row with its neighbour above (up true) or below (up
        /// false), saves both, reloads the grid and reselects the moved row. It relies on the grid
        /// rows being in Order sequence with consecutive values, so that adding or subtracting one
        /// exchanges the two positions. For example, moving up the row with order 2 gives it 1 and
        /// gives its upper neighbour 2. A reorder does not set m_needAnUpdate.
        /// </summary>
        private void switchOrder(bool up)
        {
            try
            {
                int nRows = resultDGW.Rows.Count;
                // There is nothing to swap with fewer than two rows.
                if (nRows>1)
                {
                    bool bReload = false;
                    BU_ProductType prodt = new BU_ProductType();
                    BU_ProductType prodt2 = new BU_ProductType();
                    // Holds the Id of the row that moved so it can be selected again after the
                    // reload.
                    string szSelectIdVAT = "";
                    if (up==true)
                    {
                        // Every field, hidden ones included, is copied from the grid row, so the
                        // object passed to update holds the row's values and not just Id and
                        // Order.
                        prodt.Id = new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Id.ToString()].Value.ToString());
                        prodt.Name = resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Name.ToString()].Value.ToString();
                        prodt.Order = Convert.ToInt32(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Order.ToString()].Value);
                        prodt.IsTemporal = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.IsTemporal.ToString()].Value);
                        prodt.IsDefault = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.IsDefault.ToString()].Value);
                        // The memo cell may hold null, hence the null-conditional ToString.
                        prodt.Memo = resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Memo.ToString()].Value?.ToString();
                        prodt.CreatedAt = Convert.ToDateTime(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.CreatedAt.ToString()].Value);

                        // Order 0 is the top row and can't move up.
                        if (prodt.Order > 0 && resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1] != null)
                        {
                            prodt2.Id = new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1].Cells[TableFields_ProductType.Id.ToString()].Value.ToString());
                            prodt2.Name = resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1].Cells[TableFields_ProductType.Name.ToString()].Value.ToString();
                            prodt2.Order = Convert.ToInt32(resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1].Cells[TableFields_ProductType.Order.ToString()].Value);
                            prodt2.IsTemporal = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1].Cells[TableFields_ProductType.IsTemporal.ToString()].Value);
                            prodt2.IsDefault = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1].Cells[TableFields_ProductType.IsDefault.ToString()].Value);
                            prodt2.Memo = resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1].Cells[TableFields_ProductType.Memo.ToString()].Value?.ToString();
                            prodt2.CreatedAt = Convert.ToDateTime(resultDGW.Rows[resultDGW.CurrentCell.RowIndex - 1].Cells[TableFields_ProductType.CreatedAt.ToString()].Value);

                            // The selected row takes the neighbour's position, and the neighbour
                            // moves down by one.
                            prodt.Order--;
                            prodt2.Order++;

                            prodt.update();
                            prodt2.update();

                            bReload = true;
                            // prodt is the row that moved up, so it is the one to reselect.
                            szSelectIdVAT = prodt.Id.ToString();
                        }
                    }
                    else
                    {
                        // Going down, prodt2 is the selected row and prodt is its lower neighbour,
                        // so the same decrement and increment pair below performs the swap.
                        prodt2.Id = new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Id.ToString()].Value.ToString());
                        prodt2.Name = resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Name.ToString()].Value.ToString();
                        prodt2.Order = Convert.ToInt32(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Order.ToString()].Value);
                        prodt2.IsTemporal = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.IsTemporal.ToString()].Value);
                        prodt2.IsDefault = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.IsDefault.ToString()].Value);
                        prodt2.Memo = resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Memo.ToString()].Value?.ToString();
                        prodt2.CreatedAt = Convert.ToDateTime(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.CreatedAt.ToString()].Value);

                        // The last row has order nRows - 1 and can't move down; with 4 rows, order
                        // 3 fails 3 < 3.
                        if (prodt2.Order < nRows-1 && resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1] != null)
                        {
                            prodt.Id = new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1].Cells[TableFields_ProductType.Id.ToString()].Value.ToString());
                            prodt.Name = resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1].Cells[TableFields_ProductType.Name.ToString()].Value.ToString();
                            prodt.Order = Convert.ToInt32(resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1].Cells[TableFields_ProductType.Order.ToString()].Value);
                            prodt.IsTemporal = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1].Cells[TableFields_ProductType.IsTemporal.ToString()].Value);
                            prodt.IsDefault = Convert.ToBoolean(resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1].Cells[TableFields_ProductType.IsDefault.ToString()].Value);
                            prodt.Memo = resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1].Cells[TableFields_ProductType.Memo.ToString()].Value?.ToString();
                            prodt.CreatedAt = Convert.ToDateTime(resultDGW.Rows[resultDGW.CurrentCell.RowIndex + 1].Cells[TableFields_ProductType.CreatedAt.ToString()].Value);

                            prodt.Order--;
                            prodt2.Order++;

                            prodt.update();
                            prodt2.update();

                            bReload = true;
                            // prodt2 is the row that moved down, so it is the one to reselect.
                            szSelectIdVAT = prodt2.Id.ToString();
                        }
                    }

                    // After the reload, the moved row is found again by its Id and selected.
                    if (bReload == true)
                    {
                        getAndShowProductTypes();
                        SelectProductType(szSelectIdVAT);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Scans the rows for the one whose Id text equals the given value, selects it, makes its
        /// Name cell current and updates the arrow buttons. If no row matches, nothing changes.
        /// </summary>
        private void SelectProductType(string pVatCodeId)
        {
            for (int i = 0; i < resultDGW.RowCount; i++)
            {
                if (resultDGW.Rows[i].Cells[TableFields_ProductType.Id.ToString()].Value.ToString() == pVatCodeId)
                {
                    resultDGW.Rows[i].Selected = true;
                    // The Name cell is used because a hidden cell such as Id can't be made the
                    // current cell.
                    resultDGW.CurrentCell = resultDGW.Rows[i].Cells[TableFields_ProductType.Name.ToString()];

                    EnableUpDownBtn();

                    return;
                }
            }
        }

        /// <summary>
        /// Enables the arrows from the selected row's Order rather than its row index: order 0
        /// disables up, order Count - 1 disables down, and anything between enables both. With 3
        /// rows, order 1 enables both. A single row has order 0, which enables down, but
        /// switchOrder then does nothing because it needs two rows.
        /// </summary>
        private void EnableUpDownBtn()
        {
            if (resultDGW.Rows.Count>0)
            {
                int nOrder = Convert.ToInt32(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductType.Order.ToString()].Value);
                if (nOrder==0)
                {
                    btnUp.Enabled = false;
                    btnDown.Enabled = true;
                }
                else if (nOrder==resultDGW.Rows.Count-1)
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = false;
                }
                else
                {
                    btnUp.Enabled = true;
                    btnDown.Enabled = true;
                }
            }
            else
            {
                btnUp.Enabled = false;
                btnDown.Enabled = false;
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            switchOrder(true);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            switchOrder(false);
        }

        private void resultDGW_SelectionChanged(object sender, EventArgs e)
        {
            if (resultDGW.CurrentCell != null)
            {
                EnableUpDownBtn();
            }
        }
        #endregion

        #region --[ Design Datagridview ]

        /// <summary>
        /// Runs after each binding, so after every reload. Rows with IsTemporal true get a fixed
        /// background colour, and the visible columns get French headers and are made non-sortable.
        /// </summary>
        private void resultDGW_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in resultDGW.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[TableFields_ProductType.IsTemporal.ToString()].Value)==true)
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(255, 198, 74);
                    }
                }

                resultDGW.Columns[TableFields_ProductType.Name.ToString()].HeaderText = "Nom du type de produit";
                resultDGW.Columns[TableFields_ProductType.Memo.ToString()].HeaderText = "Mémo";

                // Disabling sorting keeps the rows in the order they were bound, which
                // switchOrder's neighbour lookups and EnableUpDownBtn depend on.
                resultDGW.Columns[TableFields_ProductType.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                resultDGW.Columns[TableFields_ProductType.Memo.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region --[ Designer ]

        /// <summary>
        /// Owns the tooltips so they are disposed with the form.
        /// </summary>
        private IContainer components = null;
        private ToolTip toolTip;
        private Panel panelTitleBar;
        private Button btnClose;
        private Label lblTitleBar;
        private Label lblSeparator1;
        private DataGridView resultDGW;
        private Button btnClose2;
        private ToolTip toolTip1;
        private Button btnDelete;
        private Button btnEdit;
        private Button btnAdd;
        private Button btnDown;
        private Button btnUp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls at a 144 DPI baseline with DPI auto-scaling, so the positions
        /// setFrmSize reads later are the scaled ones. Both close buttons share one click handler,
        /// and the drag handler is wired to the form, the title panel and the title label.
        /// DataBindingComplete is wired to the styling handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.toolTip = new ToolTip(this.components);
            this.panelTitleBar = new Panel();
            this.btnClose = new Button();
            this.lblTitleBar = new Label();
            this.lblSeparator1 = new Label();
            this.resultDGW = new DataGridView();
            this.btnClose2 = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.btnDelete = new Button();
            this.btnEdit = new Button();
            this.btnAdd = new Button();
            this.btnDown = new Button();
            this.btnUp = new Button();
            this.panelTitleBar.SuspendLayout();
            ((ISupportInitialize)(this.resultDGW)).BeginInit();
            this.SuspendLayout();
            //
            // panelTitleBar
            //
            this.panelTitleBar.BackColor = Color.FromArgb(9, 97, 131);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Margin = new Padding(4, 4, 4, 4);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(486, 90);
            this.panelTitleBar.TabIndex = 80;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.frmMove_MouseDown);
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(441, 0);
            this.btnClose.Margin = new Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(45, 45);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose2_Click);
            //
            // lblTitleBar
            //
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(114, 26);
            this.lblTitleBar.Margin = new Padding(4, 0, 4, 0);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(271, 37);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Types de produits";
            this.lblTitleBar.MouseDown += new MouseEventHandler(this.frmMove_MouseDown);
            //
            // lblSeparator1
            //
            this.lblSeparator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Location = new Point(18, 188);
            this.lblSeparator1.Margin = new Padding(4, 0, 4, 0);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new Size(39, 20);
            this.lblSeparator1.TabIndex = 81;
            this.lblSeparator1.Text = "------";
            //
            // resultDGW
            //
            this.resultDGW.AllowUserToAddRows = false;
            this.resultDGW.AllowUserToDeleteRows = false;
            this.resultDGW.AllowUserToResizeColumns = false;
            this.resultDGW.AllowUserToResizeRows = false;
            this.resultDGW.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resultDGW.BackgroundColor = SystemColors.Control;
            this.resultDGW.BorderStyle = BorderStyle.Fixed3D;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = Color.Transparent;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.resultDGW.ColumnHeadersDefaultCellStyle = headerStyle;
            this.resultDGW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultDGW.Location = new Point(16, 210);
            this.resultDGW.MultiSelect = false;
            this.resultDGW.Name = "resultDGW";
            this.resultDGW.ReadOnly = true;
            this.resultDGW.RowHeadersVisible = false;
            this.resultDGW.RowHeadersWidth = 72;
            this.resultDGW.RowTemplate.Height = 31;
            this.resultDGW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.resultDGW.Size = new Size(454, 258);
            this.resultDGW.TabIndex = 78;
            this.resultDGW.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.resultDGW_DataBindingComplete);
            this.resultDGW.SelectionChanged += new EventHandler(this.resultDGW_SelectionChanged);
            //
            // btnClose2
            //
            this.btnClose2.BackColor = Color.FromArgb(9, 97, 131);
            this.btnClose2.FlatAppearance.BorderSize = 0;
            this.btnClose2.FlatStyle = FlatStyle.Flat;
            this.btnClose2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose2.ForeColor = Color.White;
            this.btnClose2.Location = new Point(320, 482);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new Size(150, 60);
            this.btnClose2.TabIndex = 79;
            this.btnClose2.Text = "Fermer";
            this.btnClose2.UseVisualStyleBackColor = false;
            this.btnClose2.Click += new EventHandler(this.btnClose2_Click);
            //
            // btnDelete
            //
            this.btnDelete.BackgroundImage = Properties.Resources.minus35;
            this.btnDelete.BackgroundImageLayout = ImageLayout.Center;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Location = new Point(156, 112);
            this.btnDelete.Margin = new Padding(4, 4, 4, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(60, 60);
            this.btnDelete.TabIndex = 77;
            this.toolTip1.SetToolTip(this.btnDelete, "Supprimer");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //
            // btnEdit
            //
            this.btnEdit.BackgroundImage = Properties.Resources.pencil35;
            this.btnEdit.BackgroundImageLayout = ImageLayout.Center;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Location = new Point(87, 112);
            this.btnEdit.Margin = new Padding(4, 4, 4, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(60, 60);
            this.btnEdit.TabIndex = 74;
            this.toolTip1.SetToolTip(this.btnEdit, "Modifier");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            //
            // btnAdd
            //
            this.btnAdd.BackgroundImage = Properties.Resources.plus35;
            this.btnAdd.BackgroundImageLayout = ImageLayout.Center;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Location = new Point(18, 112);
            this.btnAdd.Margin = new Padding(4, 4, 4, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(60, 60);
            this.btnAdd.TabIndex = 73;
            this.toolTip1.SetToolTip(this.btnAdd, "Ajouter");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            //
            // btnDown
            //
            this.btnDown.BackgroundImage = Properties.Resources._044_down_chevron;
            this.btnDown.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatStyle = FlatStyle.Flat;
            this.btnDown.Location = new Point(411, 112);
            this.btnDown.Margin = new Padding(4, 4, 4, 4);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(60, 60);
            this.btnDown.TabIndex = 75;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            //
            // btnUp
            //
            this.btnUp.BackgroundImage = Properties.Resources._045_up_chevron;
            this.btnUp.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatStyle = FlatStyle.Flat;
            this.btnUp.Location = new Point(342, 112);
            this.btnUp.Margin = new Padding(4, 4, 4, 4);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(60, 60);
            this.btnUp.TabIndex = 76;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            //
            // frmProductTypeListViewer
            //
            this.AutoScaleDimensions = new SizeF(144F, 144F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(486, 544);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.lblSeparator1);
            this.Controls.Add(this.resultDGW);
            this.Controls.Add(this.btnClose2);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "frmProductTypeListViewer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmProductTypeListViewer";
            this.MouseDown += new MouseEventHandler(this.frmMove_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            ((ISupportInitialize)(this.resultDGW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
