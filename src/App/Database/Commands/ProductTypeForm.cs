/*
 * Binds the stored product-type rows to a read-only grid and changes them through Payment objects,
 * whose Update and Delete write to the database. After every successful change, LoadProductTypes
 * rebinds the grid from a fresh ListAll, and DataBindingComplete then restyles it, so the grid
 * always shows stored rows rather than local edits. Each row's Order value is kept as a sequence
 * without gaps from 0 upward: Add appends at the row count, a delete shifts later rows down by
 * one, and a move swaps the ranks of two neighbouring rows. The whole window can be dragged by its
 * custom title panel.
 */
using System;
using System.Windows.Forms;
using App.Text;
using App.Sales;
using Dialogs;
using System.Drawing;
using System.Data;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;

namespace App.Database.Commands
{
    public class ProductTypeForm : Form
    {
        /// <summary>
        /// Starts false and becomes true only after a successful add, edit or delete; moving rows
        /// never sets it. It can be read and written from outside through IsModified.
        /// </summary>
        private bool isModified;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Button buttonCloseTitle;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.DataGridView dataGridViewProductTypes;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ToolTip toolTipButtons;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;

        /// <summary>
        /// Used with SendMessage in Form_MouseDown, which ends the current mouse capture before the
        /// window is sent its message.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public bool IsModified
        {
            get => isModified;
            set => isModified = value;
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step reads controls it creates.
        /// Any exception is shown in a message box and the form is still constructed, possibly with
        /// an empty grid.
        /// </summary>
        public ProductTypeForm()
        {
            try
            {
                InitializeComponent();
                isModified = false;
                ConfigureWindow();
                AdjustSize();
                // Centres the title using its design size, for example (486 - 271) / 2 = 107 with
                // integer division.
                labelTitle.Left = (panelTitle.Size.Width - labelTitle.Size.Width) / 2;
                ConfigureSeparator();
                LoadProductTypes();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reading Handle here forces the window handle to be created, so Screen.FromHandle can
        /// find the monitor. MaximizedBounds is limited to that monitor's working area.
        /// </summary>
        private void ConfigureWindow()
        {
            this.Text = StringTable.GetString1();
            ControlBox = false;
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        /// <summary>
        /// The height is the distance from the form's top edge to the top of its client area, plus
        /// the bottom of buttonClose, plus 10. At design size that bottom is 482 + 60 = 542, so the
        /// height is the caption offset plus 552. The width is 320 + 150 + 12 = 482.
        /// </summary>
        private void AdjustSize()
        {
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (buttonClose.Location.Y + buttonClose.Height + 10);
            this.Width = buttonClose.Location.X + buttonClose.Width + 12;
        }

        /// <summary>
        /// Turns the label into a one-pixel gray rule that spans the form width less 25, with its
        /// text replaced from the string table.
        /// </summary>
        private void ConfigureSeparator()
        {
            labelSeparator.Text = StringTable.GetString1();
            labelSeparator.AutoSize = false;
            labelSeparator.Height = 1;
            labelSeparator.Width = this.Width - 25;
            labelSeparator.BorderStyle = BorderStyle.None;
            labelSeparator.FlatStyle = FlatStyle.Flat;
            labelSeparator.BackColor = Color.Gray;
        }

        /// <summary>
        /// Clearing DataSource and refreshing first drops the old binding, so a reload never mixes
        /// old and new rows.
        /// </summary>
        private void LoadProductTypes()
        {
            try
            {
                dataGridViewProductTypes.DataSource = null;
                dataGridViewProductTypes.Refresh();

                Payment productType = new Payment();
                BindingSource bindingSource = new System.Windows.Forms.BindingSource();

                // ListAll replaces bindingSource through its out parameter, so the instance
                // created above is not the one bound.
                productType.ListAll(out bindingSource);

                // If ListAll returns no rows, the grid stays unbound and has no columns. Code that
                // indexes columns by field name assumes at least one row was loaded.
                if (bindingSource.Count > 0)
                {
                    dataGridViewProductTypes.DataSource = bindingSource;
                    // Of the bound fields, only Name and Memo stay visible. Id, Order and the
                    // flags stay in hidden cells so the handlers can still read them from the
                    // current row.
                    dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Id.ToString()].Visible = false;
                    dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Name.ToString()].Visible = true;
                    dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Order.ToString()].Visible = false;
                    dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.IsTemporal.ToString()].Visible = false;
                    dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.IsDefault.ToString()].Visible = false;
                    dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Memo.ToString()].Visible = true;
                    dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.CreatedAt.ToString()].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Wired to both the title-bar close button and the bottom Close button.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// Opens the editor for a new entry. The list is reloaded and the form marked modified only
        /// when the editor reports it saved.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                EntryEditorForm2 editor = new EntryEditorForm2();
                // Passes the current row count as the new entry's rank, so it goes after the last
                // row. With ranks 0, 1 and 2, the new entry gets 3, which keeps the sequence
                // without gaps.
                editor.SetPriority(dataGridViewProductTypes.Rows.Count);
                editor.ShowDialog();
                if (editor.Saved())
                {
                    LoadProductTypes();
                    isModified = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Edits the selected row by reloading its record from the database by Id, rather than
        /// building it from grid cells.
        /// </summary>
        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewProductTypes.CurrentCell == null)
                {
                    MessageBox.Show(StringTable.GetString1588(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Payment productType = new Payment();
                // The Id cell's text is parsed as a Guid, which throws for text that is not a
                // Guid. TryLoad returns the loaded record through the out parameter, replacing the
                // empty instance.
                productType.TryLoad(DatabaseSchema.TableFields_ProductType.Id.ToString(), new Guid(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Id.ToString()].Value.ToString()), out productType);
                EntryEditorForm2 editor = new EntryEditorForm2(productType);
                editor.ShowDialog();

                if (editor.Saved())
                {
                    LoadProductTypes();
                    isModified = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The confirmation question shows the selected row's Name between two table strings, and
        /// nothing is deleted unless the user answers Yes.
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridViewProductTypes.CurrentCell == null)
            {
                MessageBox.Show(StringTable.GetString1588(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string question = StringTable.GetString1589() + Environment.NewLine + Environment.NewLine + dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Name.ToString()].Value.ToString() + Environment.NewLine + Environment.NewLine + StringTable.GetString1590();
            DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    Payment productType = new Payment();
                    productType.Id = new Guid(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Id.ToString()].Value.ToString());
                    // Order is read from the grid before Delete, because the row's position is
                    // needed afterwards to close the gap it leaves.
                    Int32 deletedOrder = Convert.ToInt32(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Order.ToString()].Value);
                    // If Delete throws, the catches below run, and neither the reorder, the reload
                    // nor the modified flag happens, so the grid still shows the unchanged data.
                    productType.Delete();

                    ReorderAfterDelete(deletedOrder);

                    LoadProductTypes();
                    isModified = true;
                }
                catch (MySql.Data.MySqlClient.MySqlException sqlEx)
                {
                    // A MySqlException numbered 1451 gets a warning assembled from two table
                    // strings. Any other MySQL error shows the driver's own message.
                    if (sqlEx.Number == 1451)
                    {
                        string message = StringTable.GetString1591();
                        message += StringTable.GetString1592();

                        MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(sqlEx.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    // Runs on success and on every caught failure, so the wait cursor never stays
                    // after the handler returns.
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Called only after a successful Delete. Every stored row whose Order is greater than
        /// deletedOrder is reloaded by Id and saved with its rank reduced by one. For example, with
        /// ranks 0, 1, 2 and 3, deleting rank 1 turns 2 into 1 and 3 into 2.
        /// </summary>
        private void ReorderAfterDelete(Int32 deletedOrder)
        {
            try
            {
                Payment productType = new Payment();

                BindingSource bindingSource = new BindingSource();

                // The list is read fresh from the database, so the deleted row is no longer in it.
                productType.ListAll(out bindingSource);

                foreach (DataRowView row in bindingSource)
                {
                    Int32 order = Convert.ToInt32(row[DatabaseSchema.TableFields_ProductType.Order.ToString()]);
                    if (order > deletedOrder)
                    {
                        Payment item = new Payment();
                        item.TryLoad(DatabaseSchema.TableFields_ProductType.Id.ToString(), new Guid(row[DatabaseSchema.TableFields_ProductType.Id.ToString()].ToString()), out item);

                        // A row that TryLoad does not return is skipped and keeps its rank.
                        if (item != null)
                        {
                            Payment current = item;
                            current.SetRank(current.GetRank() - 1);
                            item.Update();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString1503() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Hooked to MouseDown on the title panel, the title label and the form itself. It releases
        /// mouse capture and then sends this window a fixed system message.
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 274, 61458, 0);
        }

        /// <summary>
        /// Swaps the ranks of the selected row and its neighbour above or below, then saves both.
        /// Nothing happens with fewer than two rows.
        /// </summary>
        private void MoveItem(bool moveUp)
        {
            try
            {
                Int32 rowCount = dataGridViewProductTypes.Rows.Count;
                if (rowCount > 1)
                {
                    bool moved = false;
                    Payment movingUp = new Payment();
                    Payment movingDown = new Payment();
                    // This placeholder is replaced by the moved row's Id whenever moved becomes
                    // true, and it is only read in that case.
                    string selectedId = StringTable.GetString1();

                    if (moveUp)
                    {
                        // Both records are built from grid cells rather than loaded from the
                        // database. Every field is copied so that Update writes back a complete
                        // record, not just the new rank.
                        movingUp.Id = new Guid(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Id.ToString()].Value.ToString());
                        movingUp.SetTitle(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Name.ToString()].Value.ToString());
                        movingUp.SetRank(Convert.ToInt32(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Order.ToString()].Value));
                        movingUp.SetIsCash(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.IsTemporal.ToString()].Value));
                        movingUp.SetIsActive(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.IsDefault.ToString()].Value));
                        movingUp.SetNote(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Memo.ToString()].Value?.ToString());
                        movingUp.SetRecordedAt(Convert.ToDateTime(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.CreatedAt.ToString()].Value));

                        // Rank 0 is the first position and cannot move up.
                        if (movingUp.GetRank() > 0 && dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1] != null)
                        {
                            movingDown.Id = new Guid(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_ProductType.Id.ToString()].Value.ToString());
                            movingDown.SetTitle(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_ProductType.Name.ToString()].Value.ToString());
                            movingDown.SetRank(Convert.ToInt32(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_ProductType.Order.ToString()].Value));
                            movingDown.SetIsCash(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_ProductType.IsTemporal.ToString()].Value));
                            movingDown.SetIsActive(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_ProductType.IsDefault.ToString()].Value));
                            movingDown.SetNote(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_ProductType.Memo.ToString()].Value?.ToString());
                            movingDown.SetRecordedAt(Convert.ToDateTime(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex - 1].Cells[DatabaseSchema.TableFields_ProductType.CreatedAt.ToString()].Value));

                            // For rows A(0), B(1), C(2) with B selected, B becomes 0 and A becomes
                            // 1. The swap is a true exchange only when the two rows held adjacent
                            // ranks, which the Add and delete handling keep true.
                            Payment upItem = movingUp;
                            Int32 rank;
                            rank = upItem.GetRank();
                            upItem.SetRank(rank - 1);
                            Payment downItem = movingDown;
                            rank = downItem.GetRank();
                            downItem.SetRank(rank + 1);
                            // The two Update calls are separate, so a failure in the second leaves
                            // the first already saved. The catch then reports the error without
                            // reloading the grid.
                            movingUp.Update();
                            movingDown.Update();

                            moved = true;
                            // The row that moved up keeps the selection after the reload.
                            selectedId = movingUp.Id.ToString();
                        }
                    }
                    else
                    {
                        // Moving down mirrors the upward case: the selected row is the one that
                        // goes down, and the row below it comes up.
                        movingDown.Id = new Guid(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Id.ToString()].Value.ToString());
                        movingDown.SetTitle(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Name.ToString()].Value.ToString());
                        movingDown.SetRank(Convert.ToInt32(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Order.ToString()].Value));
                        movingDown.SetIsCash(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.IsTemporal.ToString()].Value));
                        movingDown.SetIsActive(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.IsDefault.ToString()].Value));
                        movingDown.SetNote(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Memo.ToString()].Value?.ToString());
                        movingDown.SetRecordedAt(Convert.ToDateTime(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.CreatedAt.ToString()].Value));

                        // rowCount - 1 is the last rank in a sequence without gaps, so a row
                        // holding it cannot move down.
                        if (movingDown.GetRank() < rowCount - 1 && dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1] != null)
                        {
                            movingUp.Id = new Guid(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_ProductType.Id.ToString()].Value.ToString());
                            movingUp.SetTitle(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_ProductType.Name.ToString()].Value.ToString());
                            movingUp.SetRank(Convert.ToInt32(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_ProductType.Order.ToString()].Value));
                            movingUp.SetIsCash(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_ProductType.IsTemporal.ToString()].Value));
                            movingUp.SetIsActive(Convert.ToBoolean(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_ProductType.IsDefault.ToString()].Value));
                            movingUp.SetNote(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_ProductType.Memo.ToString()].Value?.ToString());
                            movingUp.SetRecordedAt(Convert.ToDateTime(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex + 1].Cells[DatabaseSchema.TableFields_ProductType.CreatedAt.ToString()].Value));

                            Payment upItem = movingUp;
                            Int32 rank;
                            rank = upItem.GetRank();
                            upItem.SetRank(rank - 1);
                            Payment downItem = movingDown;
                            rank = downItem.GetRank();
                            downItem.SetRank(rank + 1);
                            movingUp.Update();
                            movingDown.Update();

                            moved = true;
                            // The row that moved down keeps the selection after the reload.
                            selectedId = movingDown.Id.ToString();
                        }
                    }
                    if (moved)
                    {
                        // The reload resets the selection, so SelectRow finds the moved row again
                        // by Id to keep it current for the next click.
                        LoadProductTypes();
                        this.SelectRow(selectedId);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Scans the rows in order, comparing each Id cell's text with the given id. If nothing
        /// matches, the selection and buttons are left as they are.
        /// </summary>
        private void SelectRow(string id)
        {
            for (Int32 index = 0; index < dataGridViewProductTypes.RowCount; index++)
            {
                if (dataGridViewProductTypes.Rows[index].Cells[DatabaseSchema.TableFields_ProductType.Id.ToString()].Value.ToString() == id)
                {
                    dataGridViewProductTypes.Rows[index].Selected = true;
                    // The current cell is set to the visible Name cell. Id and Order are hidden,
                    // and WinForms does not allow a hidden cell to be current.
                    dataGridViewProductTypes.CurrentCell = dataGridViewProductTypes.Rows[index].Cells[DatabaseSchema.TableFields_ProductType.Name.ToString()];
                    UpdateMoveButtons();
                    break;
                }
            }
        }

        /// <summary>
        /// Enables Up and Down from the current row's stored Order value, not its row index. Order
        /// 0 disables Up, and Order equal to the row count minus one disables Down.
        /// </summary>
        private void UpdateMoveButtons()
        {
            if (dataGridViewProductTypes.Rows.Count > 0)
            {
                var itemOrder = Convert.ToInt32(dataGridViewProductTypes.Rows[dataGridViewProductTypes.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_ProductType.Order.ToString()].Value);
                // With a single row, this branch runs first and leaves Down enabled. MoveItem's
                // own row-count check still rejects the move.
                if (itemOrder == 0)
                {
                    buttonUp.Enabled = false;
                    buttonDown.Enabled = true;
                }
                else if (itemOrder == dataGridViewProductTypes.Rows.Count - 1)
                {
                    buttonUp.Enabled = true;
                    buttonDown.Enabled = false;
                }
                else
                {
                    buttonUp.Enabled = true;
                    buttonDown.Enabled = true;
                }
            }
            else
            {
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
            }
        }

        private void ButtonUp_Click(object sender, EventArgs e) => this.MoveItem(true);

        private void ButtonDown_Click(object sender, EventArgs e) => this.MoveItem(false);

        /// <summary>
        /// Runs after every binding. Rows whose IsTemporal value converts to true get a fixed
        /// background colour, which is applied again on each reload because rebinding creates new
        /// row objects.
        /// </summary>
        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewProductTypes.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[DatabaseSchema.TableFields_ProductType.IsTemporal.ToString()].Value))
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(255, 198, 74);
                    }
                }

                // Header text is set here rather than in the designer because the columns only
                // exist after binding.
                dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Name.ToString()].HeaderText = StringTable.GetString1593();
                dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Memo.ToString()].HeaderText = StringTable.GetString418();

                // Turning off sorting keeps the rows in the order they were loaded. MoveItem
                // relies on this when it takes the row directly above or below as the swap
                // partner.
                dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridViewProductTypes.Columns[DatabaseSchema.TableFields_ProductType.Memo.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Disposes the component container, which owns the two tooltips, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Created in InitializeComponent and owns the components that are not controls, the two
        /// tooltips.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds and places every control. Control names, texts, fonts and tooltips come from the
        /// string table, scaling follows DPI at 144, and MouseDown on the title panel, the title
        /// label and the form all go to Form_MouseDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelTitle = new System.Windows.Forms.Panel();
            this.buttonCloseTitle = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.dataGridViewProductTypes = new System.Windows.Forms.DataGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.toolTipButtons = new System.Windows.Forms.ToolTip(this.components);
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProductTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.panelTitle.Controls.Add(this.buttonCloseTitle);
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(4);
            this.panelTitle.Name = StringTable.GetString45();
            this.panelTitle.Size = new System.Drawing.Size(486, 90);
            this.panelTitle.TabIndex = 80;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // buttonCloseTitle
            // 
            this.buttonCloseTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseTitle.FlatAppearance.BorderSize = 0;
            this.buttonCloseTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCloseTitle.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCloseTitle.ForeColor = System.Drawing.Color.White;
            this.buttonCloseTitle.Location = new System.Drawing.Point(441, 0);
            this.buttonCloseTitle.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCloseTitle.Name = StringTable.GetString43();
            this.buttonCloseTitle.Size = new System.Drawing.Size(45, 45);
            this.buttonCloseTitle.TabIndex = 5;
            this.buttonCloseTitle.Text = StringTable.GetString44();
            this.buttonCloseTitle.UseVisualStyleBackColor = true;
            this.buttonCloseTitle.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font(StringTable.GetString6(), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(114, 26);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTitle.Name = StringTable.GetString46();
            this.labelTitle.Size = new System.Drawing.Size(271, 37);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = StringTable.GetString1594();
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            // 
            // labelSeparator
            // 
            this.labelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Location = new System.Drawing.Point(18, 188);
            this.labelSeparator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSeparator.Name = StringTable.GetString107();
            this.labelSeparator.Size = new System.Drawing.Size(39, 20);
            this.labelSeparator.TabIndex = 81;
            this.labelSeparator.Text = StringTable.GetString108();
            // 
            // dataGridViewProductTypes
            // 
            this.dataGridViewProductTypes.AllowUserToAddRows = false;
            this.dataGridViewProductTypes.AllowUserToDeleteRows = false;
            this.dataGridViewProductTypes.AllowUserToResizeColumns = false;
            this.dataGridViewProductTypes.AllowUserToResizeRows = false;
            this.dataGridViewProductTypes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewProductTypes.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewProductTypes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProductTypes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewProductTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProductTypes.Location = new System.Drawing.Point(16, 210);
            this.dataGridViewProductTypes.MultiSelect = false;
            this.dataGridViewProductTypes.Name = StringTable.GetString101();
            this.dataGridViewProductTypes.ReadOnly = true;
            this.dataGridViewProductTypes.RowHeadersVisible = false;
            this.dataGridViewProductTypes.RowHeadersWidth = 72;
            this.dataGridViewProductTypes.RowTemplate.Height = 31;
            this.dataGridViewProductTypes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProductTypes.Size = new System.Drawing.Size(454, 258);
            this.dataGridViewProductTypes.TabIndex = 78;
            this.dataGridViewProductTypes.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DataGridView_DataBindingComplete);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(320, 482);
            this.buttonClose.Name = StringTable.GetString99();
            this.buttonClose.Size = new System.Drawing.Size(150, 60);
            this.buttonClose.TabIndex = 79;
            this.buttonClose.Text = StringTable.GetString100();
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackgroundImage = ButtonImages.bkl();
            this.buttonDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Location = new System.Drawing.Point(156, 112);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDelete.Name = StringTable.GetText761();
            this.buttonDelete.Size = new System.Drawing.Size(60, 60);
            this.buttonDelete.TabIndex = 77;
            this.toolTipButtons.SetToolTip(this.buttonDelete, StringTable.GetString106());
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.BackgroundImage = ButtonImages.bkt();
            this.buttonEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonEdit.FlatAppearance.BorderSize = 0;
            this.buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEdit.Location = new System.Drawing.Point(87, 112);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.buttonEdit.Name = StringTable.GetText762();
            this.buttonEdit.Size = new System.Drawing.Size(60, 60);
            this.buttonEdit.TabIndex = 74;
            this.toolTipButtons.SetToolTip(this.buttonEdit, StringTable.GetString104());
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ButtonImages.bkv();
            this.buttonAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonAdd.FlatAppearance.BorderSize = 0;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.Location = new System.Drawing.Point(18, 112);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAdd.Name = StringTable.GetString75();
            this.buttonAdd.Size = new System.Drawing.Size(60, 60);
            this.buttonAdd.TabIndex = 73;
            this.toolTipButtons.SetToolTip(this.buttonAdd, StringTable.GetString76());
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.BackgroundImage = ButtonImages.bhf();
            this.buttonDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDown.FlatAppearance.BorderSize = 0;
            this.buttonDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDown.Location = new System.Drawing.Point(411, 112);
            this.buttonDown.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDown.Name = StringTable.GetString1505();
            this.buttonDown.Size = new System.Drawing.Size(60, 60);
            this.buttonDown.TabIndex = 75;
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.ButtonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.BackgroundImage = ButtonImages.bhg();
            this.buttonUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUp.FlatAppearance.BorderSize = 0;
            this.buttonUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUp.Location = new System.Drawing.Point(342, 112);
            this.buttonUp.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUp.Name = StringTable.GetText764();
            this.buttonUp.Size = new System.Drawing.Size(60, 60);
            this.buttonUp.TabIndex = 76;
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.ButtonUp_Click);
            // 
            // ProductTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(486, 544);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.dataGridViewProductTypes);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = StringTable.GetString1595();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.GetString1595();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProductTypes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
