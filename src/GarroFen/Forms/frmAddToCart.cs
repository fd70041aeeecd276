/*
 * Asks how many units of one product go into the person's cart. The caller hands over the sale it
 * keeps for this visit to the shop (PersonId set, still only in memory before the first add), the
 * full product and a new sale line already linked to both (ProductId and SaleId). Adding fills the
 * line with the quantity, the price excluding VAT and the VAT percent of the product's VAT code
 * and inserts it; the line amount including VAT is then added to the sale total, and the sale is
 * inserted the first time and updated afterwards. AddedToCart tells the caller the product is in
 * the cart.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Database;

namespace GarroFen.Forms
{
    internal class frmAddToCart : Form
    {
        /// <summary>
        /// The caller's sale; its TotalAmount grows with each line added through this form.
        /// </summary>
        private BU_Sale m_Sale;
        private BU_Product m_Product;
        /// <summary>
        /// Line prepared by the caller with ProductId and SaleId; this form fills the rest.
        /// </summary>
        private BU_SaleProduct m_SaleProduct;
        /// <summary>
        /// Percent of the product's VAT code, 0 when the code is not found.
        /// </summary>
        private decimal m_VatPercent;
        /// <summary>
        /// Stays false unless the line was written, so closing with Cancel or X adds nothing.
        /// </summary>
        private bool m_AddedToCart;

        private Panel panelTitleBar;
        private Label lblTitleBar;
        private Button btnClose;
        private Label lblProductName;
        private Label lblPrice;
        private Label lblQuantity;
        private NumericUpDown nudQuantity;
        private Button btnCancel;
        private Button btnAddToCart;

        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region Constructeur
        public frmAddToCart(BU_Sale aBU_Sale, BU_Product aBU_Product, BU_SaleProduct aBU_SaleProduct)
        {
            try
            {
                InitializeComponent();
                m_AddedToCart = false;
                m_Sale = aBU_Sale;
                m_Product = aBU_Product;
                m_SaleProduct = aBU_SaleProduct;
                deleteBordersForm();
                setFrmSize();
                loadProductDatasToUi();
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void deleteBordersForm()
        {
            this.Text = "";
            ControlBox = false;
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        private void setFrmSize()
        {
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.btnAddToCart.Location.Y + this.btnAddToCart.Height + 10);
            this.Width = this.btnAddToCart.Location.X + this.btnAddToCart.Width + 12;
        }
        #endregion

        #region Propriétés
        public bool AddedToCart
        {
            get { return this.m_AddedToCart; }
            set { this.m_AddedToCart = value; }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Shows the name and the unit price including VAT. A MaxQuantityPerSale above 0 caps the
        /// quantity; "0" means no limit per sale.
        /// </summary>
        private void loadProductDatasToUi()
        {
            BU_VatCode aBU_VatCode = new BU_VatCode();
            aBU_VatCode.select_where(_DDLDB.TableFields_VatCode.Id.ToString(), m_Product.VatCodeId, out aBU_VatCode);
            m_VatPercent = aBU_VatCode.Percent;

            lblProductName.Text = m_Product.Name;
            lblPrice.Text = "Prix TTC : " + getPriceIncludVat().ToString("0.00") + " €";

            int aMaxQuantity;
            if (int.TryParse(m_Product.MaxQuantityPerSale, out aMaxQuantity) && aMaxQuantity > 0)
            {
                nudQuantity.Maximum = aMaxQuantity;
            }
        }

        /// <summary>
        /// Same rounding as the product list: 9.99 at 5.5 % gives 10.54.
        /// </summary>
        private decimal getPriceIncludVat()
        {
            decimal aPrice = m_Product.PriceExcludVat + (m_Product.PriceExcludVat * m_VatPercent / 100);
            return Math.Round(aPrice, 2, MidpointRounding.AwayFromZero);
        }
        #endregion

        #region Evènements
        private void btnAddToCart_Click(object sender, EventArgs e)
        {
            try
            {
                m_SaleProduct.Quantity = Convert.ToInt32(nudQuantity.Value);
                m_SaleProduct.SellingPrice = m_Product.PriceExcludVat;
                m_SaleProduct.SellingVatPercent = m_VatPercent;
                m_SaleProduct.insert();

                // The sale row is written with its first line; later adds update the same row.
                BU_Sale aSaleInDb;
                bool aSaleExists = m_Sale.select_where(_DDLDB.TableFields_Sale.Id.ToString(), m_Sale.Id, out aSaleInDb);
                m_Sale.TotalAmount = m_Sale.TotalAmount + getPriceIncludVat() * m_SaleProduct.Quantity;
                if (aSaleExists)
                {
                    m_Sale.ModifiedAt = DateTime.Now;
                    m_Sale.update();
                }
                else
                {
                    m_Sale.insert();
                }

                this.m_AddedToCart = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void frmAddToCart_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }

        private void lblTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x0112, 0xF012, 0);
        }
        #endregion

        #region Code généré par le Concepteur Windows Form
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
            this.panelTitleBar = new Panel();
            this.lblTitleBar = new Label();
            this.btnClose = new Button();
            this.lblProductName = new Label();
            this.lblPrice = new Label();
            this.lblQuantity = new Label();
            this.nudQuantity = new NumericUpDown();
            this.btnCancel = new Button();
            this.btnAddToCart = new Button();
            this.panelTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).BeginInit();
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
            this.panelTitleBar.Size = new Size(330, 60);
            this.panelTitleBar.TabIndex = 20;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            //
            // lblTitleBar
            //
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(76, 16);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(178, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Ajouter au panier";
            this.lblTitleBar.MouseDown += new MouseEventHandler(this.lblTitleBar_MouseDown);
            //
            // btnClose
            //
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(300, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            //
            // lblProductName
            //
            this.lblProductName.AutoSize = false;
            this.lblProductName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new Point(10, 72);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new Size(310, 20);
            this.lblProductName.TabIndex = 21;
            this.lblProductName.Text = "Produit";
            //
            // lblPrice
            //
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new Point(10, 100);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(72, 17);
            this.lblPrice.TabIndex = 22;
            this.lblPrice.Text = "Prix TTC :";
            //
            // lblQuantity
            //
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new Point(10, 132);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new Size(66, 17);
            this.lblQuantity.TabIndex = 23;
            this.lblQuantity.Text = "Quantité :";
            //
            // nudQuantity
            //
            this.nudQuantity.Location = new Point(90, 130);
            this.nudQuantity.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudQuantity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Size = new Size(80, 23);
            this.nudQuantity.TabIndex = 0;
            this.nudQuantity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(9, 97, 131);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(114, 170);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnAddToCart
            //
            this.btnAddToCart.BackColor = Color.FromArgb(9, 97, 131);
            this.btnAddToCart.FlatAppearance.BorderSize = 0;
            this.btnAddToCart.FlatStyle = FlatStyle.Flat;
            this.btnAddToCart.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddToCart.ForeColor = Color.White;
            this.btnAddToCart.Location = new Point(218, 170);
            this.btnAddToCart.Margin = new Padding(2);
            this.btnAddToCart.Name = "btnAddToCart";
            this.btnAddToCart.Size = new Size(100, 40);
            this.btnAddToCart.TabIndex = 1;
            this.btnAddToCart.Text = "Ajouter";
            this.btnAddToCart.UseVisualStyleBackColor = false;
            this.btnAddToCart.Click += new EventHandler(this.btnAddToCart_Click);
            //
            // frmAddToCart
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(330, 220);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.nudQuantity);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddToCart);
            this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmAddToCart";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ajouter au panier";
            this.MouseDown += new MouseEventHandler(this.frmAddToCart_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
