/*
 * Shows every shop product in a read-only grid and turns raw product rows into display text before
 * binding them. getAndShowProducts loads products, product types and VAT codes, then replaces the
 * type and VAT Id cells with a name and a percentage. It also adds a computed price including VAT
 * before binding the grid. The DataBindingComplete handler then orders, titles and sizes the
 * columns and greys archived rows. The constructor chooses between two layouts based on the owner
 * form: stock editing through add, edit and delete dialogs, or a cart panel that builds one sale
 * for the given person.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Reflection;
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;

namespace GarroFen.Forms
{
    internal class frmProductListViewer : Form
    {
        /// <summary>
        /// Starts false and becomes true after any successful add, edit or delete; it never goes
        /// back to false while the form is open.
        /// </summary>
        private bool m_needAnUpdate;
        /// <summary>
        /// Person whose cart receives products; it is only read when the first product is added to
        /// the cart.
        /// </summary>
        private BU_Person g_Person;
        /// <summary>
        /// Created on the first add-to-cart and reused afterwards, so every product added during
        /// one opening of this form shares the same sale Id.
        /// </summary>
        private BU_Sale g_Sale;

        private Panel panelTitleBar;
        private Button btnClose;
        private Label lblTitleBar;
        private Button btnClose2;
        private Label lblSeparator1;
        private DataGridView resultDGW;
        private Button btnDelete;
        private Button btnEdit;
        private Button btnAdd;
        private Panel pnlStock;
        private Panel pnlCart;
        private Button btnAddToCart;
        private Button btnCartLook;

        /// <summary>
        /// Designer container; it is only disposed when non-null, and no code here assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Read by the opener after this form closes to decide whether its own data must be
        /// reloaded.
        /// </summary>
        public bool NeedAnUpdate
        {
            get { return m_needAnUpdate; }
            set { m_needAnUpdate = value; }
        }

        /// <summary>
        /// Imported from user32 and used only by MoveFrm, before the message below is sent.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        /// <summary>
        /// Imported from user32; MoveFrm calls it with fixed values against this form's handle.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// InitializeComponent must run first, because the layout helpers and the loader all touch
        /// designer controls. An owner of any other type, or no owner, keeps the designer layout
        /// unchanged.
        /// </summary>
        public frmProductListViewer(IWin32Window aFrmOwner = null, BU_Person aPerson = null)
        {
            InitializeComponent();

            if (aFrmOwner != null)
            {
                if (aFrmOwner is frmMain) { setUiForFrmMain(); }
                else if (aFrmOwner is frmMembersDetails) { setUiForFrmMembersDetails(); }
            }
            // The person is stored even when the owner is frmMain; in that layout the cart panel
            // is hidden, so it is never used.
            m_needAnUpdate = false;
            g_Person = aPerson;

            // Centres the title horizontally. For example, with the 831-pixel bar and the 92-pixel
            // label, Left = (831 - 92) / 2 = 369.
            lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            deleteBordersForm();
            initiSeparator();
            // Products are loaded last, after the grid has been moved and resized for the chosen
            // layout.
            getAndShowProducts();
        }

        /// <summary>
        /// Embedded layout: the title bar and both close buttons disappear, and the stock panel,
        /// separator and grid shift up by the title bar height. The grid also grows by that height
        /// plus the close button height. With the designer sizes (60 and 40), the grid moves up 60
        /// and goes from 340 to 440 pixels high.
        /// </summary>
        private void setUiForFrmMain()
        {
            this.panelTitleBar.Visible = false;
            this.btnClose.Visible = false;
            btnClose2.Visible = false;
            pnlCart.Visible = false; //le panel Panier est utilisé ds la frm 'frmMembersDetails' par contre.
            pnlStock.Top = pnlStock.Top - this.panelTitleBar.Height;
            lblSeparator1.Top = lblSeparator1.Top - this.panelTitleBar.Height;
            resultDGW.Top = resultDGW.Top - this.panelTitleBar.Height;
            resultDGW.Height = resultDGW.Height + this.panelTitleBar.Height + btnClose2.Height;
        }

        /// <summary>
        /// Cart layout: the stock buttons are hidden, and the cart panel takes their exact position
        /// so no gap is left where the stock panel was.
        /// </summary>
        private void setUiForFrmMembersDetails()
        {
            lblTitleBar.Text = "Boutique";
            pnlStock.Visible = false;
            pnlCart.Location = pnlStock.Location;
        }

        /// <summary>
        /// Clears the caption and control box so only the custom title bar remains. Reading Handle
        /// forces the window handle to exist, so the maximized size can be taken from the working
        /// area of the screen this form is on.
        /// </summary>
        private void deleteBordersForm()
        {
            this.Text = "";
            this.ControlBox = false;
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        /// <summary>
        /// Runs from the mouse-down handlers of the title bar and the form body, and lets the
        /// borderless form be dragged. Capture is released before the message is sent.
        /// </summary>
        private void MoveFrm()
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }
        
        /// <summary>
        /// Rebuilds the whole grid from the database each time it is called, after add, edit and
        /// delete too. Any failure, including a bad Guid or a missing column, is shown in a message
        /// box and leaves the grid empty.
        /// </summary>
        private void getAndShowProducts()
        {
            try
            {
                // Unbinding first makes the grid drop the previous columns and rows; when no
                // products exist, it then simply stays empty.
                this.resultDGW.DataSource = null;
                this.resultDGW.Refresh();

                BU_Product aBUprod = new BU_Product();
                BindingSource bs = new BindingSource();
                aBUprod.select_all(out bs);
                if (bs.Count > 0)
                {
                    // insert les réels valeurs /names au lieu des ID
                    BU_ProductType aBUproduType = new BU_ProductType();
                    BU_VatCode aBUvatCode = new BU_VatCode();
                    
                    DataTable dt_ProductType;
                    // Both lookup tables are read once per refresh and searched per row in memory,
                    // instead of being queried once per product.
                    aBUproduType.select_all(out dt_ProductType);
                    DataTable dt_VatCode;
                    aBUvatCode.select_all(out dt_VatCode);

                    //we add a colon "PriceIncludVat"
                    if (!((DataTable)bs.DataSource).Columns.Contains("PriceIncludVat"))
                    {
                        ((DataTable)bs.DataSource).Columns.Add("PriceIncludVat", typeof(string));
                    }

                    // Changes the bound table in place: after this loop the ProductTypeId and
                    // VatCodeId cells hold display text rather than Guids. Edit, delete and cart
                    // therefore use only the Id column.
                    foreach (DataRow row in ((DataTable)bs.DataSource).Rows)
                    {
                        //For ProductType Name
                        Guid typeId = Guid.Parse(row[_DDLDB.TableFields_Product.ProductTypeId.ToString()].ToString());
                        // When no type matches, the cell keeps the original Guid text.
                        DataRow[] typeRows = dt_ProductType.Select(string.Format("Id = '{0}'", typeId));
                        if (typeRows.Length > 0)
                        {
                            row[_DDLDB.TableFields_Product.ProductTypeId.ToString()] = typeRows[0]["Name"].ToString();
                        }

                        //For VatCode Percent
                        Guid vatId = Guid.Parse(row[_DDLDB.TableFields_Product.VatCodeId.ToString()].ToString());
                        DataRow[] vatRows = dt_VatCode.Select(string.Format("Id = '{0}'", vatId));
                        // When no VAT code matches, the price including VAT is blank and the VAT
                        // cell keeps its Guid.
                        if (vatRows.Length > 0)
                        {
                            decimal priceExclTax = Convert.ToDecimal(row[_DDLDB.TableFields_Product.PriceExcludVat.ToString()]);
                            decimal taxPercentage = Convert.ToDecimal(vatRows[0]["Percent"].ToString());
                            // The percent is applied to the price excluding VAT and then rounded
                            // half away from zero. For example, 9.99 at 5.5 gives 9.99 + 0.54945 =
                            // 10.53945, which rounds to 10.54.
                            decimal priceIncludingTax = priceExclTax + (priceExclTax * taxPercentage / 100);
                            priceIncludingTax = Math.Round(priceIncludingTax, 2, MidpointRounding.AwayFromZero);
                            //To add a "PriceIncludVat" column in bindingSource
                            string toDisplay = priceIncludingTax.ToString("0.00");
                            // Only the ",00" suffix is cut, so a whole amount shows without
                            // decimals: 10 at 20 gives "12,00", which is shown as "12", while
                            // "10,54" stays as it is.
                            if (toDisplay.EndsWith(",00"))
                            {
                                row["PriceIncludVat"] = toDisplay.Substring(0, toDisplay.Length - 3);
                            }
                            else
                            {
                                row["PriceIncludVat"] = toDisplay;
                            }
                            // Trailing zeros go first, then the separator, so "20,00" becomes
                            // "20%" and "5,50" becomes "5,5%".
                            row[_DDLDB.TableFields_Product.VatCodeId.ToString()] = vatRows[0]["Percent"].ToString().TrimEnd('0').TrimEnd(',') + "%";
                        }
                        else
                        {
                            row["PriceIncludVat"] = "";
                        }

                        // A limit of 0 is shown as an empty cell rather than as zero.
                        if (row[_DDLDB.TableFields_Product.MaxQuantityPerSale.ToString()].ToString() == "0")
                        {
                            row[_DDLDB.TableFields_Product.MaxQuantityPerSale.ToString()] = "";
                        }
                    }

                    // Binding raises DataBindingComplete, which sets the column order, headers and
                    // widths; the visibility settings below follow it.
                    this.resultDGW.DataSource = bs;
                    resultDGW.Columns[_DDLDB.TableFields_Product.Id.ToString()].Visible = false;
                    resultDGW.Columns[_DDLDB.TableFields_Product.Name.ToString()].Visible = true;
                    resultDGW.Columns[_DDLDB.TableFields_Product.ProductTypeId.ToString()].Visible = true;
                    resultDGW.Columns[_DDLDB.TableFields_Product.VatCodeId.ToString()].Visible = true;
                    resultDGW.Columns[_DDLDB.TableFields_Product.PriceExcludVat.ToString()].Visible = true;
                    resultDGW.Columns[_DDLDB.TableFields_Product.IsDefault.ToString()].Visible = false;
                    resultDGW.Columns[_DDLDB.TableFields_Product.Memo.ToString()].Visible = true;
                    resultDGW.Columns[_DDLDB.TableFields_Product.Quantity.ToString()].Visible = true;
                    resultDGW.Columns[_DDLDB.TableFields_Product.MaxQuantityPerSale.ToString()].Visible = true;
                    resultDGW.Columns[_DDLDB.TableFields_Product.IsUnlimitedStock.ToString()].Visible = false;
                    resultDGW.Columns[_DDLDB.TableFields_Product.CreatedAt.ToString()].Visible = false;
                    resultDGW.Columns[_DDLDB.TableFields_Product.isArchived.ToString()].Visible = false;
                    resultDGW.Columns[_DDLDB.TableFields_Product.ProductDurationId.ToString()].Visible = false;
                    // The computed column is shown along with name, type, VAT, prices, memo,
                    // quantity and limit; the Id and the technical flags stay hidden.
                    resultDGW.Columns["PriceIncludVat"].Visible = true;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void initiSeparator()
        {
            lblSeparator1.Text = "";
            lblSeparator1.AutoSize = false;
            lblSeparator1.Height = 1;
            lblSeparator1.Width = this.Width - 25/*separators Left+Right*/;
            lblSeparator1.BorderStyle = BorderStyle.None;
            lblSeparator1.FlatStyle = FlatStyle.Flat;
            lblSeparator1.BackColor = Color.Gray;
        }

        /// <summary>
        /// Runs after every bind, so the order, headers and sizing survive each refresh. The memo
        /// column fills the space left after the other columns fit their displayed cells.
        /// </summary>
        private void resultDGW_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            resultDGW.Columns[_DDLDB.TableFields_Product.Name.ToString()].DisplayIndex = 0;
            resultDGW.Columns[_DDLDB.TableFields_Product.ProductTypeId.ToString()].DisplayIndex = 1;
            resultDGW.Columns[_DDLDB.TableFields_Product.VatCodeId.ToString()].DisplayIndex = 2;
            resultDGW.Columns[_DDLDB.TableFields_Product.PriceExcludVat.ToString()].DisplayIndex = 3;
            resultDGW.Columns["PriceIncludVat"].DisplayIndex = 4;
            resultDGW.Columns[_DDLDB.TableFields_Product.MaxQuantityPerSale.ToString()].DisplayIndex = 5;
            resultDGW.Columns[_DDLDB.TableFields_Product.Quantity.ToString()].DisplayIndex = 6;
            resultDGW.Columns[_DDLDB.TableFields_Product.Memo.ToString()].DisplayIndex = 7;
            resultDGW.Columns[_DDLDB.TableFields_Product.CreatedAt.ToString()].DisplayIndex = 8;
            resultDGW.Columns[_DDLDB.TableFields_Product.isArchived.ToString()].DisplayIndex = 9;
            resultDGW.Columns[_DDLDB.TableFields_Product.Name.ToString()].HeaderText = "Intitulé";
            resultDGW.Columns[_DDLDB.TableFields_Product.ProductTypeId.ToString()].HeaderText = "Type";
            resultDGW.Columns[_DDLDB.TableFields_Product.VatCodeId.ToString()].HeaderText = "Taux TVA";
            resultDGW.Columns[_DDLDB.TableFields_Product.PriceExcludVat.ToString()].HeaderText = "Prix HT";
            resultDGW.Columns["PriceIncludVat"].HeaderText = "Prix TTC";
            resultDGW.Columns[_DDLDB.TableFields_Product.Memo.ToString()].HeaderText = "Mémo";
            resultDGW.Columns[_DDLDB.TableFields_Product.MaxQuantityPerSale.ToString()].HeaderText = "Limite/vente";
            resultDGW.Columns[_DDLDB.TableFields_Product.Quantity.ToString()].HeaderText = "Quantité";
            resultDGW.Columns[_DDLDB.TableFields_Product.CreatedAt.ToString()].HeaderText = "Création";
            resultDGW.Columns[_DDLDB.TableFields_Product.isArchived.ToString()].HeaderText = "Archivé";
            
            resultDGW.Columns[_DDLDB.TableFields_Product.Name.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.ProductTypeId.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.VatCodeId.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.PriceExcludVat.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns["PriceIncludVat"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.MaxQuantityPerSale.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.Quantity.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.CreatedAt.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.isArchived.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            resultDGW.Columns[_DDLDB.TableFields_Product.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Archived products stay in the list but are drawn on a light grey background.
            foreach (DataGridViewRow row in resultDGW.Rows)
            {
                if (Convert.ToBoolean(row.Cells[_DDLDB.TableFields_Product.isArchived.ToString()].Value))
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                }
            }
        }

        /// <summary>
        /// The form is dimmed while the dialog is open, and the finally block restores full opacity
        /// even when an error occurs. Count receives the number of rows currently in the grid. The
        /// list is reloaded only when the dialog reports a change.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.Opacity = AppResources.gMySemiOpacity;
                frmProductTitle aFrm = new frmProductTitle();
                aFrm.Count = resultDGW.Rows.Count;
                aFrm.ShowDialog();
                if (aFrm.NeedAnUpdate)
                {
                    getAndShowProducts();
                    // Reselects the product the dialog worked on, after the reload has replaced
                    // every row.
                    SelectProduct(aFrm.ProductIdToSelect);
                    m_needAnUpdate = true;
                }
                aFrm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Opacity = 1;
            }
        }
        /// <summary>
        /// Compares the Id cell text of each row with the given Id and selects the first match;
        /// when there is no match, the selection stays as it is. Setting CurrentCell as well makes
        /// edit, delete and cart act on that row.
        /// </summary>
        private void SelectProduct(string pProductId)
        {
            for (int i = 0; i < resultDGW.RowCount; i++)
            {
                if (resultDGW.Rows[i].Cells[_DDLDB.TableFields_Product.Id.ToString()].Value.ToString() == pProductId)
                {
                    resultDGW.Rows[i].Selected = true;
                    resultDGW.CurrentCell = resultDGW.Rows[i].Cells[_DDLDB.TableFields_Product.Name.ToString()];
                    return;
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid allows one full-row selection at a time, so the current cell's row is
                // the product that gets edited.
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show("Aucun produit sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                BU_Product aBU = new BU_Product();
                BU_Product aBUreturn = new BU_Product();
                // The product is read back from the database by Id, because the grid's type and
                // VAT cells now hold display text, not Ids.
                aBU.select_where(_DDLDB.TableFields_Product.Id.ToString(), new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Product.Id.ToString()].Value.ToString()), out aBUreturn);
                this.Opacity = AppResources.gMySemiOpacity;
                frmProductTitle aFrm = new frmProductTitle(aBUreturn);
                aFrm.ShowDialog();
                if (aFrm.NeedAnUpdate)
                {
                    getAndShowProducts();
                    SelectProduct(aFrm.ProductIdToSelect);
                    m_needAnUpdate = true;
                }
                aFrm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Opacity = 1;
            }
        }

        /// <summary>
        /// Asks for confirmation, showing the product name. On Yes, it deletes by Id and reloads
        /// the list only if the delete succeeds. The wait cursor is reset in the finally block
        /// whatever the outcome.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (resultDGW.CurrentCell == null)
            {
                MessageBox.Show("Aucun produit sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string texte = "Êtes-vous sûr de vouloir supprimer le produit ci-dessous ?" + Environment.NewLine + Environment.NewLine;
            texte += resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Product.Name.ToString()].Value.ToString() + Environment.NewLine + Environment.NewLine;
            texte += "Ce produit sera définitivement supprimé de la base de données.";

            DialogResult result = MessageBox.Show(texte, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                BU_Product aBU = new BU_Product();
                try
                {
                    aBU.Id = new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Product.Id.ToString()].Value.ToString());
                    aBU.delete();
                    getAndShowProducts();
                    m_needAnUpdate = true;
                }
                catch (MySql.Data.MySqlClient.MySqlException ex)
                {
                    // The code treats MySQL error 1451 as the case where linked sales or returns
                    // block the delete, and shows a warning instead of the raw error.
                    if (ex.Number == 1451)
                    {
                        string text = "Vous ne pouvez pas supprimer ce produit car il existe des Ventre/Retours qui y sont liés.";
                        MessageBox.Show(text, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            MoveFrm();
        }
        private void frmProductListViewer_MouseDown(object sender, MouseEventArgs e)
        {
            MoveFrm();
        }

        /// <summary>
        /// Adds the selected product to this person's sale through frmAddToCart, which receives the
        /// sale, the full product and a new sale line linked to both.
        /// </summary>
        private void btnAddToCart_Click(object sender, EventArgs e)
        {
            try
            {
                if (resultDGW.CurrentCell == null)
                {
                    MessageBox.Show("Aucun produit sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The first add creates the sale for the person; later adds reuse it, so they all
                // share one sale Id.
                if (g_Sale == null)
                {
                    g_Sale = new BU_Sale();
                    g_Sale.PersonId = g_Person.Id;
                }
                BU_SaleProduct aBusp = new BU_SaleProduct();
                aBusp.ProductId = new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Product.Id.ToString()].Value.ToString());
                aBusp.SaleId = g_Sale.Id;
                BU_Product aBU = new BU_Product();
                // Reloads the full product by Id, since the grid row holds only display text for
                // some fields.
                aBU.select_where(_DDLDB.TableFields_Product.Id.ToString(), new Guid(resultDGW.Rows[resultDGW.CurrentCell.RowIndex].Cells[_DDLDB.TableFields_Product.Id.ToString()].Value.ToString()), out aBU);

                frmAddToCart aFrm = new frmAddToCart(g_Sale, aBU, aBusp);
                this.Opacity = AppResources.gMySemiOpacity;
                aFrm.ShowDialog();
                // The follow-up message appears only when the dialog reports the product was
                // actually added; otherwise nothing else happens.
                if (aFrm.AddedToCart)
                {
                    string text ="<h2>Le produit a bien été ajouté au panier</h2>";
                    text += "<br><br> Souhaitez-vous continuer les achats ou aller dans le panier ?";
                    frmMyMessageBox aFrmBox = new frmMyMessageBox("Ajout au panier", text, MyMessageBoxType.ContinueShopping, MyMessageBoxButtons.OK);
                    aFrmBox.ShowDialog();
                    aFrmBox.Dispose();
                }
                aFrm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Opacity = 1;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the full designer layout for both modes. The constructor later hides or moves
        /// panels depending on the owner. The title bar and the form body both route MouseDown to
        /// MoveFrm, and the grid's DataBindingComplete is wired to the column setup handler.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.panelTitleBar = new Panel();
            this.btnClose = new Button();
            this.lblTitleBar = new Label();
            this.btnClose2 = new Button();
            this.lblSeparator1 = new Label();
            this.resultDGW = new DataGridView();
            this.btnDelete = new Button();
            this.btnEdit = new Button();
            this.btnAdd = new Button();
            this.pnlStock = new Panel();
            this.pnlCart = new Panel();
            this.btnAddToCart = new Button();
            this.btnCartLook = new Button();
            this.panelTitleBar.SuspendLayout();
            ((ISupportInitialize)(this.resultDGW)).BeginInit();
            this.pnlStock.SuspendLayout();
            this.pnlCart.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.BackColor = Color.FromArgb(9, 97, 131);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(831, 60);
            this.panelTitleBar.TabIndex = 87;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(801, 0);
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
            this.lblTitleBar.Location = new Point(329, 17);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(92, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Produits";
            // 
            // btnClose2
            // 
            this.btnClose2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose2.BackColor = Color.FromArgb(9, 97, 131);
            this.btnClose2.FlatAppearance.BorderSize = 0;
            this.btnClose2.FlatStyle = FlatStyle.Flat;
            this.btnClose2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose2.ForeColor = Color.White;
            this.btnClose2.Location = new Point(720, 475);
            this.btnClose2.Margin = new Padding(2);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new Size(100, 40);
            this.btnClose2.TabIndex = 86;
            this.btnClose2.Text = "Fermer";
            this.btnClose2.UseVisualStyleBackColor = false;
            this.btnClose2.Click += new EventHandler(this.btnClose2_Click);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Location = new Point(12, 116);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new Size(38, 17);
            this.lblSeparator1.TabIndex = 92;
            this.lblSeparator1.Text = "------";
            // 
            // resultDGW
            // 
            this.resultDGW.AllowUserToAddRows = false;
            this.resultDGW.AllowUserToDeleteRows = false;
            this.resultDGW.AllowUserToResizeColumns = false;
            this.resultDGW.AllowUserToResizeRows = false;
            this.resultDGW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.resultDGW.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resultDGW.BackgroundColor = SystemColors.Control;
            this.resultDGW.BorderStyle = BorderStyle.Fixed3D;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(254)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = Color.Transparent;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.resultDGW.ColumnHeadersDefaultCellStyle = headerStyle;
            this.resultDGW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultDGW.Location = new Point(11, 131);
            this.resultDGW.Margin = new Padding(2);
            this.resultDGW.MultiSelect = false;
            this.resultDGW.Name = "resultDGW";
            this.resultDGW.ReadOnly = true;
            this.resultDGW.RowHeadersVisible = false;
            this.resultDGW.RowHeadersWidth = 72;
            this.resultDGW.RowTemplate.Height = 31;
            this.resultDGW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.resultDGW.Size = new Size(809, 340);
            this.resultDGW.TabIndex = 91;
            this.resultDGW.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.resultDGW_DataBindingComplete);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::GarroFen.Properties.Resources.minus35;
            this.btnDelete.BackgroundImageLayout = ImageLayout.Center;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Location = new Point(92, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(40, 40);
            this.btnDelete.TabIndex = 90;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::GarroFen.Properties.Resources.pencil35;
            this.btnEdit.BackgroundImageLayout = ImageLayout.Center;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.Location = new Point(46, 0);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(40, 40);
            this.btnEdit.TabIndex = 89;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = global::GarroFen.Properties.Resources.plus35;
            this.btnAdd.BackgroundImageLayout = ImageLayout.Center;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Location = new Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(40, 40);
            this.btnAdd.TabIndex = 88;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // pnlStock
            // 
            this.pnlStock.Controls.Add(this.btnAdd);
            this.pnlStock.Controls.Add(this.btnEdit);
            this.pnlStock.Controls.Add(this.btnDelete);
            this.pnlStock.Location = new Point(12, 66);
            this.pnlStock.Name = "pnlStock";
            this.pnlStock.Size = new Size(159, 40);
            this.pnlStock.TabIndex = 93;
            // 
            // pnlCart
            // 
            this.pnlCart.Controls.Add(this.btnAddToCart);
            this.pnlCart.Controls.Add(this.btnCartLook);
            this.pnlCart.Location = new Point(219, 66);
            this.pnlCart.Name = "pnlCart";
            this.pnlCart.Size = new Size(119, 40);
            this.pnlCart.TabIndex = 94;
            // 
            // btnAddToCart
            // 
            this.btnAddToCart.BackgroundImage = global::GarroFen.Properties.Resources.cart_gris_add35;
            this.btnAddToCart.BackgroundImageLayout = ImageLayout.Center;
            this.btnAddToCart.FlatAppearance.BorderSize = 0;
            this.btnAddToCart.FlatStyle = FlatStyle.Flat;
            this.btnAddToCart.Location = new Point(0, 0);
            this.btnAddToCart.Name = "btnAddToCart";
            this.btnAddToCart.Size = new Size(40, 40);
            this.btnAddToCart.TabIndex = 88;
            this.btnAddToCart.UseVisualStyleBackColor = false;
            this.btnAddToCart.Click += new EventHandler(this.btnAddToCart_Click);
            // 
            // btnCartLook
            // 
            this.btnCartLook.BackgroundImage = global::GarroFen.Properties.Resources.cart_gris_look_orange_2_35;
            this.btnCartLook.BackgroundImageLayout = ImageLayout.Center;
            this.btnCartLook.FlatAppearance.BorderSize = 0;
            this.btnCartLook.FlatStyle = FlatStyle.Flat;
            this.btnCartLook.Location = new Point(46, 0);
            this.btnCartLook.Name = "btnCartLook";
            this.btnCartLook.Size = new Size(40, 40);
            this.btnCartLook.TabIndex = 89;
            this.btnCartLook.UseVisualStyleBackColor = true;
            // 
            // frmProductListViewer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(831, 526);
            this.Controls.Add(this.pnlCart);
            this.Controls.Add(this.pnlStock);
            this.Controls.Add(this.lblSeparator1);
            this.Controls.Add(this.resultDGW);
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.btnClose2);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(254)));
            this.Name = "frmProductListViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Produits";
            this.MouseDown += new MouseEventHandler(this.frmProductListViewer_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            ((ISupportInitialize)(this.resultDGW)).EndInit();
            this.pnlStock.ResumeLayout(false);
            this.pnlCart.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
