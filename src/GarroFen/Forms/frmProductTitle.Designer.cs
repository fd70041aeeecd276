using System.Drawing;
using System.Windows.Forms;
using App.Text;

namespace GarroFen.Forms
{
    partial class frmProductTitle
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Tools.ActiveStateCollection activeStateCollection1 = new Syncfusion.Windows.Forms.Tools.ActiveStateCollection();
            Syncfusion.Windows.Forms.Tools.InactiveStateCollection inactiveStateCollection1 = new Syncfusion.Windows.Forms.Tools.InactiveStateCollection();
            Syncfusion.Windows.Forms.Tools.SliderCollection sliderCollection1 = new Syncfusion.Windows.Forms.Tools.SliderCollection();
            Syncfusion.Windows.Forms.Tools.ActiveStateCollection activeStateCollection2 = new Syncfusion.Windows.Forms.Tools.ActiveStateCollection();
            Syncfusion.Windows.Forms.Tools.InactiveStateCollection inactiveStateCollection2 = new Syncfusion.Windows.Forms.Tools.InactiveStateCollection();
            Syncfusion.Windows.Forms.Tools.SliderCollection sliderCollection2 = new Syncfusion.Windows.Forms.Tools.SliderCollection();
            Syncfusion.Windows.Forms.Tools.ActiveStateCollection activeStateCollection3 = new Syncfusion.Windows.Forms.Tools.ActiveStateCollection();
            Syncfusion.Windows.Forms.Tools.InactiveStateCollection inactiveStateCollection3 = new Syncfusion.Windows.Forms.Tools.InactiveStateCollection();
            Syncfusion.Windows.Forms.Tools.SliderCollection sliderCollection3 = new Syncfusion.Windows.Forms.Tools.SliderCollection();
            lblTitle = new Label();
            pnlHeader = new Panel();
            btnClose = new Button();
            txtDescription = new RichTextBox();
            lblName = new Label();
            lblDescription = new Label();
            txtName = new TextBox();
            btnCancel = new Button();
            btnSave = new Button();
            lblType = new Label();
            cmbType = new ComboBox();
            btnAddType = new Button();
            lblVatCode = new Label();
            cmbVatCode = new ComboBox();
            btnAddVatCode = new Button();
            btnPriceDown = new Button();
            btnPriceUp = new Button();
            numPrice = new NumericUpDown();
            lblPrice = new Label();
            btnStockDown = new Button();
            btnStockUp = new Button();
            numStock = new NumericUpDown();
            lblStock = new Label();
            lblFeatured = new Label();
            tglFeatured = new Syncfusion.Windows.Forms.Tools.ToggleButton();
            lblFeaturedWarning = new Label();
            grpStock = new GroupBox();
            lblUnlimitedStockHint = new Label();
            tglUnlimitedStock = new Syncfusion.Windows.Forms.Tools.ToggleButton();
            lblUnlimitedStock = new Label();
            btnAddDuration = new Button();
            lblDuration = new Label();
            cmbDuration = new ComboBox();
            grpUnit = new GroupBox();
            tglUnit = new Syncfusion.Windows.Forms.Tools.ToggleButton();
            lblUnitToggle = new Label();
            numUnit = new NumericUpDown();
            lblUnit = new Label();
            btnUnitUp = new Button();
            btnUnitDown = new Button();
            pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPrice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numStock).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tglFeatured).BeginInit();
            grpStock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tglUnlimitedStock).BeginInit();
            grpUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tglUnit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numUnit).BeginInit();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Anchor = AnchorStyles.None;
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(StringTable.GetString6(), 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(213, 17);
            lblTitle.Name = StringTable.GetString46();
            lblTitle.Size = new Size(81, 26);
            lblTitle.TabIndex = 0;
            lblTitle.Text = StringTable.GetString1379();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.FromArgb(89, 120, 187);
            pnlHeader.Controls.Add(btnClose);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = StringTable.GetString45();
            pnlHeader.Size = new Size(520, 60);
            pnlHeader.TabIndex = 53;
            pnlHeader.MouseDown += pnlHeader_MouseDown; // #METEVEN
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font(StringTable.GetString6(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(490, 0);
            btnClose.Name = StringTable.GetString43();
            btnClose.Size = new Size(30, 30);
            btnClose.TabIndex = 3;
            btnClose.Text = StringTable.GetString44();
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click; // #METEVEN
                                        // 
                                        // txtDescription
                                        // 
            txtDescription.Location = new Point(93, 207);
            txtDescription.Name = StringTable.GetString66();
            txtDescription.Size = new Size(412, 124);
            txtDescription.TabIndex = 56;
            txtDescription.Text = StringTable.GetString1();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblName.Location = new Point(11, 68);
            lblName.Margin = new Padding(2, 0, 2, 0);
            lblName.Name = StringTable.GetString1385();
            lblName.Size = new Size(55, 17);
            lblName.TabIndex = 54;
            lblName.Text = StringTable.GetString1544();
            // 
            // lblDescription
            // 
            lblDescription.AutoSize = true;
            lblDescription.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDescription.Location = new Point(11, 210);
            lblDescription.Margin = new Padding(2, 0, 2, 0);
            lblDescription.Name = StringTable.GetString64();
            lblDescription.Size = new Size(54, 17);
            lblDescription.TabIndex = 55;
            lblDescription.Text = StringTable.GetString65();
            // 
            // txtName
            // 
            txtName.Location = new Point(93, 65);
            txtName.Margin = new Padding(2);
            txtName.Name = StringTable.GetString1545();
            txtName.Size = new Size(228, 23);
            txtName.TabIndex = 50;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(89, 120, 187);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatAppearance.BorderSize = 0;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.ForeColor = Color.White;
            btnCancel.Location = new Point(304, 574);
            btnCancel.Margin = new Padding(2);
            btnCancel.Name = StringTable.GetString39();
            btnCancel.Size = new Size(100, 40);
            btnCancel.TabIndex = 52;
            btnCancel.Text = StringTable.GetString40();
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click; // #METEVEN
                              // 
                              // btnSave
                              // 
            btnSave.BackColor = Color.FromArgb(89, 120, 187);
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSave.ForeColor = Color.White;
            btnSave.Location = new Point(408, 574);
            btnSave.Margin = new Padding(2);
            btnSave.Name = StringTable.GetString41();
            btnSave.Size = new Size(100, 40);
            btnSave.TabIndex = 51;
            btnSave.Text = StringTable.GetString42();
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click; // #METEVEN
                                        // 
                                        // lblType
                                        // 
            lblType.AutoSize = true;
            lblType.Location = new Point(11, 95);
            lblType.Margin = new Padding(2, 0, 2, 0);
            lblType.Name = StringTable.GetString1546();
            lblType.Size = new Size(48, 17);
            lblType.TabIndex = 58;
            lblType.Text = StringTable.GetText482();
            // 
            // cmbType
            // 
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.FormattingEnabled = true;
            cmbType.Location = new Point(93, 92);
            cmbType.Margin = new Padding(2);
            cmbType.Name = StringTable.GetString1547();
            cmbType.Size = new Size(228, 24);
            cmbType.TabIndex = 57;
            cmbType.SelectedIndexChanged += cmbType_SelectedIndexChanged; // #METEVEN
                                                       // 
                                                       // btnAddType
                                                       // 
            btnAddType.Location = new Point(326, 92);
            btnAddType.Name = StringTable.GetString1548();
            btnAddType.Size = new Size(125, 24);
            btnAddType.TabIndex = 59;
            btnAddType.Text = StringTable.GetString1549();
            btnAddType.UseVisualStyleBackColor = true;
            btnAddType.Click += btnAddType_Click; // #METEVEN
                                        // 
                                        // lblVatCode
                                        // 
            lblVatCode.AutoSize = true;
            lblVatCode.Location = new Point(11, 151);
            lblVatCode.Margin = new Padding(2, 0, 2, 0);
            lblVatCode.Name = StringTable.GetString1550();
            lblVatCode.Size = new Size(43, 17);
            lblVatCode.TabIndex = 61;
            lblVatCode.Text = StringTable.GetString1551();
            // 
            // cmbVatCode
            // 
            cmbVatCode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVatCode.FormattingEnabled = true;
            cmbVatCode.Location = new Point(93, 148);
            cmbVatCode.Margin = new Padding(2);
            cmbVatCode.Name = StringTable.GetString1552();
            cmbVatCode.Size = new Size(228, 24);
            cmbVatCode.TabIndex = 60;
            // 
            // btnAddVatCode
            // 
            btnAddVatCode.Location = new Point(326, 147);
            btnAddVatCode.Name = StringTable.GetString1553();
            btnAddVatCode.Size = new Size(125, 24);
            btnAddVatCode.TabIndex = 62;
            btnAddVatCode.Text = StringTable.GetString1554();
            btnAddVatCode.UseVisualStyleBackColor = true;
            btnAddVatCode.Click += btnAddVatCode_Click; // #METEVEN
                                        // 
                                        // btnPriceDown
                                        // 
            btnPriceDown.BackgroundImage = Properties.Resources._044_down_chevron;
            btnPriceDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnPriceDown.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            btnPriceDown.Location = new Point(297, 177);
            btnPriceDown.Name = StringTable.GetString1555();
            btnPriceDown.Size = new Size(24, 24);
            btnPriceDown.TabIndex = 66;
            btnPriceDown.UseVisualStyleBackColor = true;
            btnPriceDown.Click += btnPriceDown_Click; // #METEVEN
                                        // 
                                        // btnPriceUp
                                        // 
            btnPriceUp.BackgroundImage = Properties.Resources._045_up_chevron;
            btnPriceUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnPriceUp.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            btnPriceUp.Location = new Point(267, 177);
            btnPriceUp.Name = StringTable.GetString1556();
            btnPriceUp.Size = new Size(24, 24);
            btnPriceUp.TabIndex = 65;
            btnPriceUp.UseVisualStyleBackColor = true;
            btnPriceUp.Click += btnPriceUp_Click; // #METEVEN
                                        // 
                                        // numPrice
                                        // 
            numPrice.DecimalPlaces = 2;
            numPrice.Location = new Point(93, 177);
            numPrice.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            numPrice.Name = StringTable.GetString1557();
            numPrice.Size = new Size(168, 23);
            numPrice.TabIndex = 64;
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPrice.Location = new Point(11, 181);
            lblPrice.Margin = new Padding(2, 0, 2, 0);
            lblPrice.Name = StringTable.GetString1558();
            lblPrice.Size = new Size(70, 17);
            lblPrice.TabIndex = 63;
            lblPrice.Text = StringTable.GetString1559();
            // 
            // btnStockDown
            // 
            btnStockDown.BackgroundImage = Properties.Resources._044_down_chevron;
            btnStockDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnStockDown.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            btnStockDown.Location = new Point(283, 54); // #DISEÑO
            btnStockDown.Name = StringTable.GetString1373();
            btnStockDown.Size = new Size(24, 24);
            btnStockDown.TabIndex = 70;
            btnStockDown.UseVisualStyleBackColor = true;
            btnStockDown.Click += btnStockDown_Click; // #METEVEN
                                        // 
                                        // btnStockUp
                                        // 
            btnStockUp.BackgroundImage = Properties.Resources._045_up_chevron;
            btnStockUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnStockUp.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            btnStockUp.Location = new Point(253, 54); // #DISEÑO
            btnStockUp.Name = StringTable.GetString1374();
            btnStockUp.Size = new Size(24, 24);
            btnStockUp.TabIndex = 69;
            btnStockUp.UseVisualStyleBackColor = true;
            btnStockUp.Click += btnStockUp_Click; // #METEVEN
                                        // 
                                        // numStock
                                        // 
            numStock.Location = new Point(93, 56);
            numStock.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            numStock.Name = StringTable.GetString1375();
            numStock.Size = new Size(154, 23);
            numStock.TabIndex = 68;
            // 
            // lblStock
            // 
            lblStock.AutoSize = true;
            lblStock.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStock.Location = new Point(5, 58);
            lblStock.Margin = new Padding(2, 0, 2, 0);
            lblStock.Name = StringTable.GetString1560();
            lblStock.Size = new Size(78, 17);
            lblStock.TabIndex = 67;
            lblStock.Text = StringTable.GetString1561();
            // 
            // lblFeatured
            // 
            lblFeatured.AutoSize = true;
            lblFeatured.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFeatured.Location = new Point(14, 545);
            lblFeatured.Margin = new Padding(2, 0, 2, 0);
            lblFeatured.Name = StringTable.GetString1562();
            lblFeatured.Size = new Size(127, 17);
            lblFeatured.TabIndex = 72;
            lblFeatured.Text = StringTable.GetString1563();
            // 
            // tglFeatured
            // 
            activeStateCollection1.BackColor = Color.Red;
            activeStateCollection1.BorderColor = Color.Red;
            activeStateCollection1.ForeColor = Color.FromArgb(255, 255, 255);
            activeStateCollection1.HoverColor = Color.IndianRed;
            activeStateCollection1.Text = StringTable.GetString1();
            tglFeatured.ActiveState = activeStateCollection1;
            tglFeatured.Font = new Font(StringTable.GetText526(), 9F);
            tglFeatured.ForeColor = Color.Black;
            inactiveStateCollection1.BackColor = Color.White;
            inactiveStateCollection1.BorderColor = Color.FromArgb(150, 150, 150);
            inactiveStateCollection1.ForeColor = Color.FromArgb(80, 80, 80);
            inactiveStateCollection1.HoverColor = Color.FromArgb(255, 255, 255);
            inactiveStateCollection1.Text = StringTable.GetString1();
            tglFeatured.InactiveState = inactiveStateCollection1;
            tglFeatured.Location = new Point(145, 543);
            tglFeatured.Margin = new Padding(2);
            tglFeatured.MinimumSize = new Size(35, 13);
            tglFeatured.Name = StringTable.GetString1564();
            tglFeatured.RightToLeft = RightToLeft.No;
            tglFeatured.Size = new Size(51, 25);
            sliderCollection1.BackColor = Color.FromArgb(255, 255, 255);
            sliderCollection1.BorderColor = Color.FromArgb(171, 171, 171);
            sliderCollection1.HoverColor = Color.FromArgb(255, 255, 255);
            sliderCollection1.InactiveBackColor = Color.FromArgb(150, 150, 150);
            sliderCollection1.InactiveHoverColor = Color.FromArgb(94, 94, 94);
            tglFeatured.Slider = sliderCollection1;
            tglFeatured.TabIndex = 73;
            tglFeatured.Text = StringTable.GetText716();
            tglFeatured.ThemeName = StringTable.GetText717();
            tglFeatured.VisualStyle = Syncfusion.Windows.Forms.Tools.ToggleButtonStyle.Metro;
            tglFeatured.ToggleStateChanged += new Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventHandler(tglFeatured_ToggleStateChanged);
            // 
            // lblFeaturedWarning
            // 
            lblFeaturedWarning.AutoSize = true;
            lblFeaturedWarning.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFeaturedWarning.ForeColor = Color.Red;
            lblFeaturedWarning.Location = new Point(200, 545);
            lblFeaturedWarning.Margin = new Padding(2, 0, 2, 0);
            lblFeaturedWarning.Name = StringTable.GetString1565();
            lblFeaturedWarning.Size = new Size(304, 17);
            lblFeaturedWarning.TabIndex = 74;
            lblFeaturedWarning.Text = StringTable.GetString1566();
            lblFeaturedWarning.Visible = false;
            // 
            // grpStock
            // 
            grpStock.Controls.Add(lblUnlimitedStockHint);
            grpStock.Controls.Add(tglUnlimitedStock);
            grpStock.Controls.Add(lblUnlimitedStock);
            grpStock.Controls.Add(numStock);
            grpStock.Controls.Add(lblStock);
            grpStock.Controls.Add(btnStockUp);
            grpStock.Controls.Add(btnStockDown);
            grpStock.Location = new Point(14, 337);
            grpStock.Name = StringTable.GetString1567();
            grpStock.Size = new Size(491, 95);
            grpStock.TabIndex = 75;
            grpStock.TabStop = false;
            grpStock.Text = StringTable.GetString1529();
            // 
            // lblUnlimitedStockHint
            // 
            lblUnlimitedStockHint.AutoSize = true;
            lblUnlimitedStockHint.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUnlimitedStockHint.ForeColor = SystemColors.ControlDarkDark;
            lblUnlimitedStockHint.Location = new Point(160, 24);
            lblUnlimitedStockHint.Margin = new Padding(2, 0, 2, 0);
            lblUnlimitedStockHint.Name = StringTable.GetString1568();
            lblUnlimitedStockHint.Size = new Size(205, 17);
            lblUnlimitedStockHint.TabIndex = 76;
            lblUnlimitedStockHint.Text = StringTable.GetString1569();
            // 
            // tglUnlimitedStock
            // 
            activeStateCollection2.BackColor = Color.DarkOrange;
            activeStateCollection2.BorderColor = Color.DarkOrange;
            activeStateCollection2.ForeColor = Color.FromArgb(255, 255, 255);
            activeStateCollection2.HoverColor = Color.Wheat;
            activeStateCollection2.Text = StringTable.GetString1();
            tglUnlimitedStock.ActiveState = activeStateCollection2;
            tglUnlimitedStock.Font = new Font(StringTable.GetText526(), 9F);
            tglUnlimitedStock.ForeColor = Color.Black;
            inactiveStateCollection2.BackColor = Color.White;
            inactiveStateCollection2.BorderColor = Color.FromArgb(150, 150, 150);
            inactiveStateCollection2.ForeColor = Color.FromArgb(80, 80, 80);
            inactiveStateCollection2.HoverColor = Color.FromArgb(255, 255, 255);
            inactiveStateCollection2.Text = StringTable.GetString1();
            tglUnlimitedStock.InactiveState = inactiveStateCollection2;
            tglUnlimitedStock.Location = new Point(93, 21);
            tglUnlimitedStock.Margin = new Padding(2);
            tglUnlimitedStock.MinimumSize = new Size(35, 13);
            tglUnlimitedStock.Name = StringTable.GetString1570();
            tglUnlimitedStock.RightToLeft = RightToLeft.No;
            tglUnlimitedStock.Size = new Size(51, 25);
            sliderCollection2.BackColor = Color.FromArgb(255, 255, 255);
            sliderCollection2.BorderColor = Color.FromArgb(171, 171, 171);
            sliderCollection2.HoverColor = Color.FromArgb(255, 255, 255);
            sliderCollection2.InactiveBackColor = Color.FromArgb(150, 150, 150);
            sliderCollection2.InactiveHoverColor = Color.FromArgb(94, 94, 94);
            tglUnlimitedStock.Slider = sliderCollection2;
            tglUnlimitedStock.TabIndex = 75;
            tglUnlimitedStock.Text = StringTable.GetText716();
            tglUnlimitedStock.ThemeName = StringTable.GetText717();
            tglUnlimitedStock.VisualStyle = Syncfusion.Windows.Forms.Tools.ToggleButtonStyle.Metro;
            tglUnlimitedStock.ToggleStateChanged += new Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventHandler(tglUnlimitedStock_ToggleStateChanged);
            // 
            // lblUnlimitedStock
            // 
            lblUnlimitedStock.AutoSize = true;
            lblUnlimitedStock.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUnlimitedStock.Location = new Point(5, 24);
            lblUnlimitedStock.Margin = new Padding(2, 0, 2, 0);
            lblUnlimitedStock.Name = StringTable.GetString1571();
            lblUnlimitedStock.Size = new Size(70, 17);
            lblUnlimitedStock.TabIndex = 74;
            lblUnlimitedStock.Text = StringTable.GetString1572();
            // 
            // btnAddDuration
            // 
            btnAddDuration.Location = new Point(326, 120);
            btnAddDuration.Name = StringTable.GetString1573();
            btnAddDuration.Size = new Size(125, 24);
            btnAddDuration.TabIndex = 78;
            btnAddDuration.Text = StringTable.GetString1574();
            btnAddDuration.UseVisualStyleBackColor = true;
            btnAddDuration.Click += btnAddDuration_Click; // #METEVEN
                                        // 
                                        // lblDuration
                                        // 
            lblDuration.AutoSize = true;
            lblDuration.Location = new Point(11, 123);
            lblDuration.Margin = new Padding(2, 0, 2, 0);
            lblDuration.Name = StringTable.GetString1575();
            lblDuration.Size = new Size(55, 17);
            lblDuration.TabIndex = 77;
            lblDuration.Text = StringTable.GetString1514();
            // 
            // cmbDuration
            // 
            cmbDuration.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDuration.FormattingEnabled = true;
            cmbDuration.Location = new Point(93, 120);
            cmbDuration.Margin = new Padding(2);
            cmbDuration.Name = StringTable.GetString1576();
            cmbDuration.Size = new Size(228, 24);
            cmbDuration.TabIndex = 76;
            // 
            // grpUnit
            // 
            grpUnit.Controls.Add(tglUnit);
            grpUnit.Controls.Add(lblUnitToggle);
            grpUnit.Controls.Add(numUnit);
            grpUnit.Controls.Add(lblUnit);
            grpUnit.Controls.Add(btnUnitUp);
            grpUnit.Controls.Add(btnUnitDown);
            grpUnit.Location = new Point(14, 438);
            grpUnit.Name = StringTable.GetString1577();
            grpUnit.Size = new Size(491, 95);
            grpUnit.TabIndex = 79;
            grpUnit.TabStop = false;
            grpUnit.Text = StringTable.GetString1578();
            // 
            // tglUnit
            // 
            activeStateCollection3.BackColor = Color.DarkOrange;
            activeStateCollection3.BorderColor = Color.DarkOrange;
            activeStateCollection3.ForeColor = Color.FromArgb(255, 255, 255);
            activeStateCollection3.HoverColor = Color.Wheat;
            activeStateCollection3.Text = StringTable.GetString1();
            tglUnit.ActiveState = activeStateCollection3;
            tglUnit.Font = new Font(StringTable.GetText526(), 9F);
            tglUnit.ForeColor = Color.Black;
            inactiveStateCollection3.BackColor = Color.White;
            inactiveStateCollection3.BorderColor = Color.FromArgb(150, 150, 150);
            inactiveStateCollection3.ForeColor = Color.FromArgb(80, 80, 80);
            inactiveStateCollection3.HoverColor = Color.FromArgb(255, 255, 255);
            inactiveStateCollection3.Text = StringTable.GetString1();
            tglUnit.InactiveState = inactiveStateCollection3;
            tglUnit.Location = new Point(265, 21);
            tglUnit.Margin = new Padding(2);
            tglUnit.MinimumSize = new Size(35, 13);
            tglUnit.Name = StringTable.GetString1579();
            tglUnit.RightToLeft = RightToLeft.No;
            tglUnit.Size = new Size(51, 25);
            sliderCollection3.BackColor = Color.FromArgb(255, 255, 255);
            sliderCollection3.BorderColor = Color.FromArgb(171, 171, 171);
            sliderCollection3.HoverColor = Color.FromArgb(255, 255, 255);
            sliderCollection3.InactiveBackColor = Color.FromArgb(150, 150, 150);
            sliderCollection3.InactiveHoverColor = Color.FromArgb(94, 94, 94);
            tglUnit.Slider = sliderCollection3;
            tglUnit.TabIndex = 75;
            tglUnit.Text = StringTable.GetText716();
            tglUnit.ThemeName = StringTable.GetText717();
            tglUnit.VisualStyle = Syncfusion.Windows.Forms.Tools.ToggleButtonStyle.Metro;
            tglUnit.ToggleStateChanged += new Syncfusion.Windows.Forms.Tools.ToggleStateChangedEventHandler(tglUnit_ToggleStateChanged);
            // 
            // lblUnitToggle
            // 
            lblUnitToggle.AutoSize = true;
            lblUnitToggle.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUnitToggle.Location = new Point(5, 24);
            lblUnitToggle.Margin = new Padding(2, 0, 2, 0);
            lblUnitToggle.Name = StringTable.GetString1580();
            lblUnitToggle.Size = new Size(256, 17);
            lblUnitToggle.TabIndex = 74;
            lblUnitToggle.Text = StringTable.GetString1581();
            // 
            // numUnit
            // 
            numUnit.Location = new Point(145, 56);
            numUnit.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            numUnit.Name = StringTable.GetString1582();
            numUnit.Size = new Size(154, 23);
            numUnit.TabIndex = 68;
            numUnit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblUnit
            // 
            lblUnit.AutoSize = true;
            lblUnit.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblUnit.Location = new Point(5, 58);
            lblUnit.Margin = new Padding(2, 0, 2, 0);
            lblUnit.Name = StringTable.GetString1583();
            lblUnit.Size = new Size(135, 17);
            lblUnit.TabIndex = 67;
            lblUnit.Text = StringTable.GetString1584();
            // 
            // btnUnitUp
            // 
            btnUnitUp.BackgroundImage = Properties.Resources._045_up_chevron;
            btnUnitUp.BackgroundImageLayout = ImageLayout.Stretch;
            btnUnitUp.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            btnUnitUp.Location = new Point(305, 54);
            btnUnitUp.Name = StringTable.GetString1585();
            btnUnitUp.Size = new Size(24, 24);
            btnUnitUp.TabIndex = 69;
            btnUnitUp.UseVisualStyleBackColor = true;
            btnUnitUp.Click += btnUnitUp_Click; // #METEVEN
                                        // 
                                        // btnUnitDown
                                        // 
            btnUnitDown.BackgroundImage = Properties.Resources._044_down_chevron;
            btnUnitDown.BackgroundImageLayout = ImageLayout.Stretch;
            btnUnitDown.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            btnUnitDown.Location = new Point(335, 54); // #DISEÑO
            btnUnitDown.Name = StringTable.GetString1586();
            btnUnitDown.Size = new Size(24, 24);
            btnUnitDown.TabIndex = 70;
            btnUnitDown.UseVisualStyleBackColor = true;
            btnUnitDown.Click += btnUnitDown_Click; // #METEVEN
                                        // 
                                        // EntryEditorForm
                                        // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(520, 624); // #DISEÑO
            ControlBox = false;
            Controls.Add(grpUnit);
            Controls.Add(btnAddDuration);
            Controls.Add(lblDuration);
            Controls.Add(lblFeaturedWarning);
            Controls.Add(cmbDuration);
            Controls.Add(grpStock);
            Controls.Add(tglFeatured);
            Controls.Add(lblFeatured);
            Controls.Add(btnPriceDown);
            Controls.Add(btnPriceUp);
            Controls.Add(numPrice);
            Controls.Add(lblPrice);
            Controls.Add(btnAddVatCode);
            Controls.Add(lblVatCode);
            Controls.Add(cmbVatCode);
            Controls.Add(btnAddType);
            Controls.Add(lblType);
            Controls.Add(cmbType);
            Controls.Add(pnlHeader);
            Controls.Add(txtDescription);
            Controls.Add(lblName);
            Controls.Add(lblDescription);
            Controls.Add(txtName);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 254);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4);
            Name = StringTable.GetString1587();
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.GetString1587();
            Load += EntryEditorForm_Load; // #METEVEN
            MouseDown += EntryEditorForm_MouseDown; // #METEVEN
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numPrice).EndInit();
            ((System.ComponentModel.ISupportInitialize)numStock).EndInit();
            ((System.ComponentModel.ISupportInitialize)tglFeatured).EndInit();
            grpStock.ResumeLayout(false);
            grpStock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tglUnlimitedStock).EndInit();
            grpUnit.ResumeLayout(false);
            grpUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)tglUnit).EndInit();
            ((System.ComponentModel.ISupportInitialize)numUnit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
