/*
 * Lists the product durations in their Order and lets the user add, edit, delete and reorder them,
 * as frmProductTypeListViewer does for the product types. Add and edit open EntryEditForm modally
 * and reload only if it reports a save. Delete asks for confirmation, removes the record and then
 * lowers every order above the removed one. The up and down buttons swap the Order values of the
 * selected row and its neighbour. HasChanges tells the product editor to reload its durations.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using TableFields_ProductDuration = GarroFen.Database._DDLDB.TableFields_ProductDuration;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GarroFen.Forms
{
    public class ProductDurationForm : Form
    {
        bool m_hasChanges;
        /// <summary>
        /// Becomes true after a saved add or edit, a delete or a move.
        /// </summary>
        public bool HasChanges
        {
            get { return m_hasChanges; }
            set { m_hasChanges = value; }
        }

        #region --[ Constructor ]-

        public ProductDurationForm()
        {
            try
            {
                InitializeComponent();

                m_hasChanges = false;

                Text = "";
                this.ControlBox = false;
                Height = this.RectangleToScreen(this.ClientRectangle).Top - Top + (btnClose2.Location.Y + btnClose2.Height + 10);
                Width = btnClose2.Location.X + btnClose2.Width + 12;
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;

                getAndShowProductDurations();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region --[ Display and select ]

        private void getAndShowProductDurations()
        {
            try
            {
                // vide le datagridview
                resultDGW.DataSource = null;
                resultDGW.Refresh();

                BU_ProductDuration duration = new BU_ProductDuration();

                BindingSource resultsBS = new BindingSource();

                duration.select_all(out resultsBS);

                if (resultsBS.Count > 0)
                {
                    resultDGW.DataSource = resultsBS;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs after each binding (the grid binds again when its window is made): hides Id, Order
        /// and CreatedAt, gives the other columns French headers and lets the shown ones fill the grid.
        /// </summary>
        private void resultDGW_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (resultDGW.DataSource == null) return;

            resultDGW.Columns[TableFields_ProductDuration.Id.ToString()].Visible = false;
            resultDGW.Columns[TableFields_ProductDuration.Order.ToString()].Visible = false;
            resultDGW.Columns[TableFields_ProductDuration.CreatedAt.ToString()].Visible = false;

            resultDGW.Columns[TableFields_ProductDuration.Name.ToString()].HeaderText = "Nom de la durée";
            resultDGW.Columns[TableFields_ProductDuration.DurationValue.ToString()].HeaderText = "Valeur";
            resultDGW.Columns[TableFields_ProductDuration.DurationUnit.ToString()].HeaderText = "Unité";
            foreach (DataGridViewColumn column in resultDGW.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Mono sizes the Fill columns again only on a layout pass.
            resultDGW.PerformLayout();
        }

        /// <summary>
        /// Shows the stored unit (Day, Week, Month, Year) in French.
        /// </summary>
        private void resultDGW_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (resultDGW.Columns[e.ColumnIndex].Name == TableFields_ProductDuration.DurationUnit.ToString() && e.Value != null)
            {
                e.Value = AppResources.DurationTranslation(AppResources.StringToDuration(e.Value.ToString()));
                e.FormattingApplied = true;
            }
        }

        private void SelectProductDuration(string pProductDurationId)
        {
            for (int i = 0; i < resultDGW.RowCount; i++)
            {
                if (resultDGW.Rows[i].Cells[TableFields_ProductDuration.Id.ToString()].Value.ToString() == pProductDurationId)
                {
                    resultDGW.Rows[i].Selected = true;
                    resultDGW.CurrentCell = resultDGW.Rows[i].Cells[TableFields_ProductDuration.Name.ToString()];
                    return;
                }
            }
        }

        private BU_ProductDuration selectedProductDuration(int pRowIndex)
        {
            BU_ProductDuration duration = new BU_ProductDuration();
            duration.select_where(TableFields_ProductDuration.Id.ToString(), new Guid(resultDGW.Rows[pRowIndex].Cells[TableFields_ProductDuration.Id.ToString()].Value.ToString()), out duration);
            return duration;
        }

        #endregion

        #region --[ Events ]

        private void btnClose2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                EntryEditForm frmAdd = new EntryEditForm();
                // La nouvelle durée prend l'ordre qui suit la dernière ligne.
                frmAdd.SetParentId(resultDGW.Rows.Count);
                frmAdd.ShowDialog();
                if (frmAdd.IsSaved())
                {
                    getAndShowProductDurations();
                    SelectProductDuration(frmAdd.GetSavedId());
                    m_hasChanges = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show("Aucune durée sélectionnée.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    EntryEditForm frmUpd = new EntryEditForm(selectedProductDuration(resultDGW.CurrentCell.RowIndex));
                    frmUpd.ShowDialog();
                    if (frmUpd.IsSaved())
                    {
                        getAndShowProductDurations();
                        SelectProductDuration(frmUpd.GetSavedId());
                        m_hasChanges = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (resultDGW.CurrentCell == null)
            {
                MessageBox.Show("Aucune durée sélectionnée.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                string szMessage = "Êtes-vous sûr de vouloir supprimer la durée sélectionnée ?";
                szMessage += Environment.NewLine + Environment.NewLine + resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[TableFields_ProductDuration.Name.ToString()].Value.ToString();
                szMessage += Environment.NewLine + Environment.NewLine + "Cette action est irréversible.";
                DialogResult result = MessageBox.Show(szMessage, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        BU_ProductDuration duration = selectedProductDuration(resultDGW.CurrentCell.RowIndex);
                        duration.delete();

                        // Les ordres au-dessus de la durée supprimée descendent d'un cran (la grille
                        // montre encore les lignes d'avant la suppression).
                        for (int i = 0; i < resultDGW.Rows.Count; i++)
                        {
                            BU_ProductDuration duration2 = selectedProductDuration(i);
                            if (duration2.Order > duration.Order)
                            {
                                duration2.Order -= 1;
                                duration2.update();
                            }
                        }

                        getAndShowProductDurations();
                        m_hasChanges = true;
                    }
                    catch (MySql.Data.MySqlClient.MySqlException exSQL)
                    {
                        if (exSQL.Number == 1451)
                        {
                            // contrainte de clé étrangère
                            string szError = "Vous ne pouvez pas supprimer cette durée car il existe des produits qui y sont liés.";
                            szError += "\r\n\r\nSupprimez d'abord tous les produits liés à cette durée.";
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
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the Order of the selected row with the row above (up true) or below (up false),
        /// then reloads and reselects the moved row. Nothing happens at either end of the list.
        /// </summary>
        private void switchOrder(bool up)
        {
            try
            {
                if (resultDGW.CurrentCell == null) return;
                int nRow = resultDGW.CurrentCell.RowIndex;
                int nOther = up ? nRow - 1 : nRow + 1;
                if (nOther < 0 || nOther >= resultDGW.Rows.Count) return;

                BU_ProductDuration duration = selectedProductDuration(nRow);
                BU_ProductDuration duration2 = selectedProductDuration(nOther);
                int order = duration.Order;
                duration.Order = duration2.Order;
                duration2.Order = order;
                duration.update();
                duration2.update();

                getAndShowProductDurations();
                SelectProductDuration(duration.Id.ToString());
                m_hasChanges = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        #endregion

        #region --[ Designer ]

        private IContainer components = null;
        private ToolTip toolTip1;
        private Panel panelTitleBar;
        private Button btnClose;
        private Label lblTitleBar;
        private DataGridView resultDGW;
        private Button btnClose2;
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
        /// The same layout as frmProductTypeListViewer, at a 144 DPI baseline.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.panelTitleBar = new Panel();
            this.btnClose = new Button();
            this.lblTitleBar = new Label();
            this.resultDGW = new DataGridView();
            this.btnClose2 = new Button();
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
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(486, 90);
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(441, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(45, 45);
            this.btnClose.Text = "X";
            this.btnClose.Click += new EventHandler(this.btnClose2_Click);
            //
            // lblTitleBar
            //
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F);
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(114, 26);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Text = "Durées de produits";
            //
            // resultDGW
            //
            this.resultDGW.AllowUserToAddRows = false;
            this.resultDGW.AllowUserToDeleteRows = false;
            this.resultDGW.AllowUserToResizeRows = false;
            this.resultDGW.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resultDGW.BackgroundColor = SystemColors.Control;
            this.resultDGW.Location = new Point(16, 210);
            this.resultDGW.MultiSelect = false;
            this.resultDGW.Name = "resultDGW";
            this.resultDGW.ReadOnly = true;
            this.resultDGW.RowHeadersVisible = false;
            this.resultDGW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.resultDGW.Size = new Size(454, 258);
            this.resultDGW.CellFormatting += new DataGridViewCellFormattingEventHandler(this.resultDGW_CellFormatting);
            this.resultDGW.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.resultDGW_DataBindingComplete);
            //
            // btnClose2
            //
            this.btnClose2.BackColor = Color.FromArgb(9, 97, 131);
            this.btnClose2.FlatAppearance.BorderSize = 0;
            this.btnClose2.FlatStyle = FlatStyle.Flat;
            this.btnClose2.ForeColor = Color.White;
            this.btnClose2.Location = new Point(320, 482);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new Size(150, 60);
            this.btnClose2.Text = "Fermer";
            this.btnClose2.UseVisualStyleBackColor = false;
            this.btnClose2.Click += new EventHandler(this.btnClose2_Click);
            //
            // btnAdd, btnEdit, btnDelete, btnUp, btnDown
            //
            Button[] buttons = { this.btnAdd, this.btnEdit, this.btnDelete, this.btnUp, this.btnDown };
            Image[] images = { Properties.Resources.plus35, Properties.Resources.pencil35, Properties.Resources.minus35, Properties.Resources._045_up_chevron, Properties.Resources._044_down_chevron };
            string[] names = { "btnAdd", "btnEdit", "btnDelete", "btnUp", "btnDown" };
            string[] tips = { "Ajouter", "Modifier", "Supprimer", "Monter", "Descendre" };
            int[] lefts = { 18, 87, 156, 342, 411 };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].BackgroundImage = images[i];
                buttons[i].BackgroundImageLayout = ImageLayout.Center;
                buttons[i].FlatAppearance.BorderSize = 0;
                buttons[i].FlatStyle = FlatStyle.Flat;
                buttons[i].Location = new Point(lefts[i], 112);
                buttons[i].Name = names[i];
                buttons[i].Size = new Size(60, 60);
                this.toolTip1.SetToolTip(buttons[i], tips[i]);
            }
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            //
            // ProductDurationForm
            //
            this.AutoScaleDimensions = new SizeF(144F, 144F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(486, 544);
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.resultDGW);
            this.Controls.Add(this.btnClose2);
            this.Controls.AddRange(buttons);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ProductDurationForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            ((ISupportInitialize)(this.resultDGW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
