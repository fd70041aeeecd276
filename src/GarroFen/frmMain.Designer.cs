namespace GarroFen
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnAccountBook = new System.Windows.Forms.Button();
            this.btnStock = new System.Windows.Forms.Button();
            this.btnMembersDetails = new System.Windows.Forms.Button();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.bntMenu = new System.Windows.Forms.Button();
            this.pnlTitleBar = new System.Windows.Forms.Panel();
            this.lblServerDate = new System.Windows.Forms.Label();
            this.pbLock = new System.Windows.Forms.PictureBox();
            this.btnShowFrmTest = new System.Windows.Forms.Button();
            this.picLoader = new System.Windows.Forms.PictureBox();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.btnReduce = new System.Windows.Forms.Button();
            this.btnMaxMinimise = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCloseChildForm = new System.Windows.Forms.Button();
            this.pnlDesktop = new System.Windows.Forms.Panel();
            this.pnlScanCheck = new System.Windows.Forms.Panel();
            this.dgwScanCheck = new System.Windows.Forms.DataGridView();
            this.dgvColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToCheckCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lclScanCheck = new System.Windows.Forms.Label();
            this.pnlBirthday = new System.Windows.Forms.Panel();
            this.dgwBirthdays = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemberName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BirthDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.age = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.pnlCompoFilters = new System.Windows.Forms.Panel();
            this.bntClearCompoFilterAssu = new System.Windows.Forms.Button();
            this.bntClearCompoFilterRank = new System.Windows.Forms.Button();
            this.bntClearCompoFilterAbo = new System.Windows.Forms.Button();
            this.bntClearCompoFilterCourse = new System.Windows.Forms.Button();
            this.lblAssuFilterCompo = new System.Windows.Forms.Label();
            this.cbAssuFiltreCompo = new System.Windows.Forms.ComboBox();
            this.lblAboFilterCompo = new System.Windows.Forms.Label();
            this.cbAboFiltreCompo = new System.Windows.Forms.ComboBox();
            this.btnExecFilterCompo = new System.Windows.Forms.Button();
            this.lblRankFilterCompo = new System.Windows.Forms.Label();
            this.lblCourseFilterCompo = new System.Windows.Forms.Label();
            this.cbRankFiltresCompo = new System.Windows.Forms.ComboBox();
            this.cbCourseFiltreCompo = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlQuickFilters = new System.Windows.Forms.Panel();
            this.btnExecRankQuickFilter = new System.Windows.Forms.Button();
            this.lblRankFilter = new System.Windows.Forms.Label();
            this.cbRank = new System.Windows.Forms.ComboBox();
            this.btnExecQuickFilter = new System.Windows.Forms.Button();
            this.lblCourseFilter = new System.Windows.Forms.Label();
            this.cbCourse = new System.Windows.Forms.ComboBox();
            this.pnlColorQuickFolters = new System.Windows.Forms.Panel();
            this.lblQuickFilters = new System.Windows.Forms.Label();
            this.rtbLogs = new System.Windows.Forms.RichTextBox();
            this.pnlQuickInfoAboAssu = new System.Windows.Forms.Panel();
            this.lblLongTermAbs = new System.Windows.Forms.Label();
            this.lblExpiredRecentInsurance = new System.Windows.Forms.Label();
            this.lblExpiredRecentSubscriptions = new System.Windows.Forms.Label();
            this.lblExpiredInsurance = new System.Windows.Forms.Label();
            this.lblSoonExpiredInsurance = new System.Windows.Forms.Label();
            this.lblValidInsurance = new System.Windows.Forms.Label();
            this.lblExpiredSubscriptions = new System.Windows.Forms.Label();
            this.lblSoonExpiredSubscriptions = new System.Windows.Forms.Label();
            this.lblValidSubscriptions = new System.Windows.Forms.Label();
            this.pnlColorQuicKInfo = new System.Windows.Forms.Panel();
            this.ldlDiversTitle = new System.Windows.Forms.Label();
            this.pbRefresh = new System.Windows.Forms.PictureBox();
            this.lblInsuranceTitle = new System.Windows.Forms.Label();
            this.lblSubscriptionTitle = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmsCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsLiveChecking = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.afficherMembreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBirthday = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.afficherLeMembreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAnimationTimer = new System.Windows.Forms.Timer(this.components);
            this.pnlMenu.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            this.pnlTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoader)).BeginInit();
            this.pnlDesktop.SuspendLayout();
            this.pnlScanCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwScanCheck)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnlBirthday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwBirthdays)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlCompoFilters.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlQuickFilters.SuspendLayout();
            this.pnlColorQuickFolters.SuspendLayout();
            this.pnlQuickInfoAboAssu.SuspendLayout();
            this.pnlColorQuicKInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).BeginInit();
            this.cmsCopy.SuspendLayout();
            this.cmsLiveChecking.SuspendLayout();
            this.cmsBirthday.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.pnlMenu.Controls.Add(this.btnAbout);
            this.pnlMenu.Controls.Add(this.btnHelp);
            this.pnlMenu.Controls.Add(this.btnSettings);
            this.pnlMenu.Controls.Add(this.btnAccountBook);
            this.pnlMenu.Controls.Add(this.btnStock);
            this.pnlMenu.Controls.Add(this.btnMembersDetails);
            this.pnlMenu.Controls.Add(this.pnlLogo);
            this.pnlMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMenu.Location = new System.Drawing.Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(220, 800);
            this.pnlMenu.TabIndex = 0;
            this.pnlMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMenu_MouseDown);
            // 
            // btnAbout
            // 
            this.btnAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbout.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAbout.Image = global::GarroFen.Properties.Resources.info45W;
            this.btnAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbout.Location = new System.Drawing.Point(0, 380);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.btnAbout.Size = new System.Drawing.Size(220, 60);
            this.btnAbout.TabIndex = 6;
            this.btnAbout.Text = "   A propos";
            this.btnAbout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnHelp.Image = global::GarroFen.Properties.Resources.question45W;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(0, 320);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.btnHelp.Size = new System.Drawing.Size(220, 60);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "   Aide";
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnSettings.Image = global::GarroFen.Properties.Resources.settings45W;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.Location = new System.Drawing.Point(0, 260);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.btnSettings.Size = new System.Drawing.Size(220, 60);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "   Paramètres";
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnAccountBook
            // 
            this.btnAccountBook.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAccountBook.FlatAppearance.BorderSize = 0;
            this.btnAccountBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccountBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAccountBook.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnAccountBook.Image = global::GarroFen.Properties.Resources.accountbook45W;
            this.btnAccountBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAccountBook.Location = new System.Drawing.Point(0, 200);
            this.btnAccountBook.Name = "btnAccountBook";
            this.btnAccountBook.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.btnAccountBook.Size = new System.Drawing.Size(220, 60);
            this.btnAccountBook.TabIndex = 3;
            this.btnAccountBook.Text = "   Livre de comptes";
            this.btnAccountBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAccountBook.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAccountBook.UseVisualStyleBackColor = true;
            // 
            // btnStock
            // 
            this.btnStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnStock.FlatAppearance.BorderSize = 0;
            this.btnStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStock.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnStock.Image = global::GarroFen.Properties.Resources.stock45W;
            this.btnStock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStock.Location = new System.Drawing.Point(0, 140);
            this.btnStock.Name = "btnStock";
            this.btnStock.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.btnStock.Size = new System.Drawing.Size(220, 60);
            this.btnStock.TabIndex = 2;
            this.btnStock.Text = "   Stock";
            this.btnStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStock.UseVisualStyleBackColor = true;
            this.btnStock.Click += new System.EventHandler(this.btnStock_Click);
            // 
            // btnMembersDetails
            // 
            this.btnMembersDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMembersDetails.FlatAppearance.BorderSize = 0;
            this.btnMembersDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMembersDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMembersDetails.ForeColor = System.Drawing.Color.Gainsboro;
            this.btnMembersDetails.Image = global::GarroFen.Properties.Resources.Members45W;
            this.btnMembersDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMembersDetails.Location = new System.Drawing.Point(0, 80);
            this.btnMembersDetails.Name = "btnMembersDetails";
            this.btnMembersDetails.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.btnMembersDetails.Size = new System.Drawing.Size(220, 60);
            this.btnMembersDetails.TabIndex = 1;
            this.btnMembersDetails.Text = "   Membres";
            this.btnMembersDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMembersDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMembersDetails.UseVisualStyleBackColor = true;
            this.btnMembersDetails.Click += new System.EventHandler(this.btnMembersDetails_Click);
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.pnlLogo.Controls.Add(this.bntMenu);
            this.pnlLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogo.Location = new System.Drawing.Point(0, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(220, 80);
            this.pnlLogo.TabIndex = 0;
            this.pnlLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLogo_MouseDown);
            // 
            // bntMenu
            // 
            this.bntMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bntMenu.FlatAppearance.BorderSize = 0;
            this.bntMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntMenu.Image = global::GarroFen.Properties.Resources.menu45W;
            this.bntMenu.Location = new System.Drawing.Point(17, 17);
            this.bntMenu.Name = "bntMenu";
            this.bntMenu.Size = new System.Drawing.Size(45, 45);
            this.bntMenu.TabIndex = 0;
            this.bntMenu.UseVisualStyleBackColor = true;
            this.bntMenu.Click += new System.EventHandler(this.bntMenu_Click);
            // 
            // pnlTitleBar
            // 
            this.pnlTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.pnlTitleBar.Controls.Add(this.lblServerDate);
            this.pnlTitleBar.Controls.Add(this.pbLock);
            this.pnlTitleBar.Controls.Add(this.btnShowFrmTest);
            this.pnlTitleBar.Controls.Add(this.picLoader);
            this.pnlTitleBar.Controls.Add(this.lblSubTitle);
            this.pnlTitleBar.Controls.Add(this.btnReduce);
            this.pnlTitleBar.Controls.Add(this.btnMaxMinimise);
            this.pnlTitleBar.Controls.Add(this.btnClose);
            this.pnlTitleBar.Controls.Add(this.lblTitle);
            this.pnlTitleBar.Controls.Add(this.btnCloseChildForm);
            this.pnlTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitleBar.Location = new System.Drawing.Point(220, 0);
            this.pnlTitleBar.Name = "pnlTitleBar";
            this.pnlTitleBar.Size = new System.Drawing.Size(1060, 80);
            this.pnlTitleBar.TabIndex = 1;
            this.pnlTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitleBar_MouseDown);
            // 
            // lblServerDate
            // 
            this.lblServerDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServerDate.AutoSize = true;
            this.lblServerDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerDate.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblServerDate.Location = new System.Drawing.Point(985, 60);
            this.lblServerDate.Name = "lblServerDate";
            this.lblServerDate.Size = new System.Drawing.Size(0, 13);
            this.lblServerDate.TabIndex = 9;
            // 
            // pbLock
            // 
            this.pbLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbLock.Location = new System.Drawing.Point(915, 6);
            this.pbLock.Name = "pbLock";
            this.pbLock.Size = new System.Drawing.Size(30, 30);
            this.pbLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLock.TabIndex = 8;
            this.pbLock.TabStop = false;
            this.pbLock.Click += new System.EventHandler(this.pbLock_Click);
            this.pbLock.MouseLeave += new System.EventHandler(this.pbLock_MouseLeave);
            this.pbLock.MouseHover += new System.EventHandler(this.pbLock_MouseHover);
            // 
            // btnShowFrmTest
            // 
            this.btnShowFrmTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowFrmTest.ForeColor = System.Drawing.Color.White;
            this.btnShowFrmTest.Location = new System.Drawing.Point(135, 27);
            this.btnShowFrmTest.Name = "btnShowFrmTest";
            this.btnShowFrmTest.Size = new System.Drawing.Size(60, 26);
            this.btnShowFrmTest.TabIndex = 7;
            this.btnShowFrmTest.Text = "Test";
            this.btnShowFrmTest.UseVisualStyleBackColor = true;
            this.btnShowFrmTest.Click += new System.EventHandler(this.btnShowFrmTest_Click);
            // 
            // picLoader
            // 
            this.picLoader.Image = global::GarroFen.Properties.Resources.loadingspinner;
            this.picLoader.Location = new System.Drawing.Point(90, 22);
            this.picLoader.Name = "picLoader";
            this.picLoader.Size = new System.Drawing.Size(36, 36);
            this.picLoader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoader.TabIndex = 6;
            this.picLoader.TabStop = false;
            this.picLoader.Visible = false;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTitle.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblSubTitle.Location = new System.Drawing.Point(500, 52);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(0, 16);
            this.lblSubTitle.TabIndex = 5;
            // 
            // btnReduce
            // 
            this.btnReduce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReduce.FlatAppearance.BorderSize = 0;
            this.btnReduce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReduce.Image = global::GarroFen.Properties.Resources.reduce32W;
            this.btnReduce.Location = new System.Drawing.Point(955, 3);
            this.btnReduce.Name = "btnReduce";
            this.btnReduce.Size = new System.Drawing.Size(32, 32);
            this.btnReduce.TabIndex = 4;
            this.btnReduce.UseVisualStyleBackColor = true;
            this.btnReduce.Click += new System.EventHandler(this.btnReduce_Click);
            // 
            // btnMaxMinimise
            // 
            this.btnMaxMinimise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaxMinimise.FlatAppearance.BorderSize = 0;
            this.btnMaxMinimise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMaxMinimise.Image = global::GarroFen.Properties.Resources.maximize32W;
            this.btnMaxMinimise.Location = new System.Drawing.Point(990, 3);
            this.btnMaxMinimise.Name = "btnMaxMinimise";
            this.btnMaxMinimise.Size = new System.Drawing.Size(32, 32);
            this.btnMaxMinimise.TabIndex = 3;
            this.btnMaxMinimise.UseVisualStyleBackColor = true;
            this.btnMaxMinimise.Click += new System.EventHandler(this.btnMaxMinimise_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::GarroFen.Properties.Resources.cancel32W;
            this.btnClose.Location = new System.Drawing.Point(1025, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(32, 32);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(490, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 26);
            this.lblTitle.TabIndex = 1;
            // 
            // btnCloseChildForm
            // 
            this.btnCloseChildForm.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseChildForm.FlatAppearance.BorderSize = 0;
            this.btnCloseChildForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseChildForm.Image = global::GarroFen.Properties.Resources.cancel32W;
            this.btnCloseChildForm.Location = new System.Drawing.Point(0, 0);
            this.btnCloseChildForm.Name = "btnCloseChildForm";
            this.btnCloseChildForm.Size = new System.Drawing.Size(80, 80);
            this.btnCloseChildForm.TabIndex = 0;
            this.btnCloseChildForm.UseVisualStyleBackColor = true;
            this.btnCloseChildForm.Click += new System.EventHandler(this.btnCloseChildForm_Click);
            // 
            // pnlDesktop
            // 
            this.pnlDesktop.BackColor = System.Drawing.Color.White;
            this.pnlDesktop.Controls.Add(this.pnlScanCheck);
            this.pnlDesktop.Controls.Add(this.pnlBirthday);
            this.pnlDesktop.Controls.Add(this.pnlCompoFilters);
            this.pnlDesktop.Controls.Add(this.pnlQuickFilters);
            this.pnlDesktop.Controls.Add(this.rtbLogs);
            this.pnlDesktop.Controls.Add(this.pnlQuickInfoAboAssu);
            this.pnlDesktop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDesktop.Location = new System.Drawing.Point(220, 80);
            this.pnlDesktop.Name = "pnlDesktop";
            this.pnlDesktop.Size = new System.Drawing.Size(1060, 720);
            this.pnlDesktop.TabIndex = 2;
            this.pnlDesktop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlDesktop_MouseDown);
            // 
            // pnlScanCheck
            // 
            this.pnlScanCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlScanCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScanCheck.Controls.Add(this.dgwScanCheck);
            this.pnlScanCheck.Controls.Add(this.panel4);
            this.pnlScanCheck.Location = new System.Drawing.Point(610, 150);
            this.pnlScanCheck.Name = "pnlScanCheck";
            this.pnlScanCheck.Size = new System.Drawing.Size(440, 420);
            this.pnlScanCheck.TabIndex = 5;
            // 
            // dgwScanCheck
            // 
            this.dgwScanCheck.AllowUserToAddRows = false;
            this.dgwScanCheck.AllowUserToDeleteRows = false;
            this.dgwScanCheck.AllowUserToResizeRows = false;
            this.dgwScanCheck.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgwScanCheck.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgwScanCheck.BackgroundColor = System.Drawing.Color.White;
            this.dgwScanCheck.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwScanCheck.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwScanCheck.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColID,
            this.dgvColNome,
            this.ToCheckCol});
            this.dgwScanCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwScanCheck.Location = new System.Drawing.Point(0, 30);
            this.dgwScanCheck.MultiSelect = false;
            this.dgwScanCheck.Name = "dgwScanCheck";
            this.dgwScanCheck.ReadOnly = true;
            this.dgwScanCheck.RowHeadersVisible = false;
            this.dgwScanCheck.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwScanCheck.Size = new System.Drawing.Size(438, 388);
            this.dgwScanCheck.TabIndex = 1;
            this.dgwScanCheck.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwScanCheck_CellMouseDoubleClick);
            this.dgwScanCheck.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwScanCheck_CellMouseDown);
            // 
            // dgvColID
            // 
            this.dgvColID.HeaderText = "ID";
            this.dgvColID.Name = "dgvColID";
            this.dgvColID.ReadOnly = true;
            this.dgvColID.Visible = false;
            // 
            // dgvColNome
            // 
            this.dgvColNome.FillWeight = 40F;
            this.dgvColNome.HeaderText = "Membre";
            this.dgvColNome.Name = "dgvColNome";
            this.dgvColNome.ReadOnly = true;
            // 
            // ToCheckCol
            // 
            this.ToCheckCol.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ToCheckCol.FillWeight = 60F;
            this.ToCheckCol.HeaderText = "À contrôler";
            this.ToCheckCol.Name = "ToCheckCol";
            this.ToCheckCol.ReadOnly = true;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.panel4.Controls.Add(this.lclScanCheck);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(438, 30);
            this.panel4.TabIndex = 0;
            // 
            // lclScanCheck
            // 
            this.lclScanCheck.AutoSize = true;
            this.lclScanCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lclScanCheck.ForeColor = System.Drawing.Color.White;
            this.lclScanCheck.Location = new System.Drawing.Point(6, 7);
            this.lclScanCheck.Name = "lclScanCheck";
            this.lclScanCheck.Size = new System.Drawing.Size(165, 16);
            this.lclScanCheck.TabIndex = 0;
            this.lclScanCheck.Text = "Contrôle des passages";
            // 
            // pnlBirthday
            // 
            this.pnlBirthday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBirthday.Controls.Add(this.dgwBirthdays);
            this.pnlBirthday.Controls.Add(this.panel3);
            this.pnlBirthday.Location = new System.Drawing.Point(320, 150);
            this.pnlBirthday.Name = "pnlBirthday";
            this.pnlBirthday.Size = new System.Drawing.Size(280, 420);
            this.pnlBirthday.TabIndex = 4;
            // 
            // dgwBirthdays
            // 
            this.dgwBirthdays.AllowUserToAddRows = false;
            this.dgwBirthdays.AllowUserToDeleteRows = false;
            this.dgwBirthdays.AllowUserToResizeRows = false;
            this.dgwBirthdays.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgwBirthdays.BackgroundColor = System.Drawing.Color.White;
            this.dgwBirthdays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgwBirthdays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwBirthdays.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.MemberName,
            this.BirthDate,
            this.age});
            this.dgwBirthdays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgwBirthdays.Location = new System.Drawing.Point(0, 30);
            this.dgwBirthdays.MultiSelect = false;
            this.dgwBirthdays.Name = "dgwBirthdays";
            this.dgwBirthdays.ReadOnly = true;
            this.dgwBirthdays.RowHeadersVisible = false;
            this.dgwBirthdays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgwBirthdays.Size = new System.Drawing.Size(278, 388);
            this.dgwBirthdays.TabIndex = 1;
            this.dgwBirthdays.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwBirthdays_CellMouseDoubleClick);
            this.dgwBirthdays.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgwBirthdays_CellMouseDown);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // MemberName
            // 
            this.MemberName.FillWeight = 50F;
            this.MemberName.HeaderText = "Membre";
            this.MemberName.Name = "MemberName";
            this.MemberName.ReadOnly = true;
            // 
            // BirthDate
            // 
            this.BirthDate.FillWeight = 32F;
            this.BirthDate.HeaderText = "Date de naissance";
            this.BirthDate.Name = "BirthDate";
            this.BirthDate.ReadOnly = true;
            // 
            // age
            // 
            this.age.FillWeight = 18F;
            this.age.HeaderText = "Âge";
            this.age.Name = "age";
            this.age.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.panel3.Controls.Add(this.lblBirthday);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(278, 30);
            this.panel3.TabIndex = 0;
            // 
            // lblBirthday
            // 
            this.lblBirthday.AutoSize = true;
            this.lblBirthday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBirthday.ForeColor = System.Drawing.Color.White;
            this.lblBirthday.Location = new System.Drawing.Point(6, 7);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(100, 16);
            this.lblBirthday.TabIndex = 0;
            this.lblBirthday.Text = "Anniversaires";
            // 
            // pnlCompoFilters
            // 
            this.pnlCompoFilters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCompoFilters.Controls.Add(this.bntClearCompoFilterAssu);
            this.pnlCompoFilters.Controls.Add(this.bntClearCompoFilterRank);
            this.pnlCompoFilters.Controls.Add(this.bntClearCompoFilterAbo);
            this.pnlCompoFilters.Controls.Add(this.bntClearCompoFilterCourse);
            this.pnlCompoFilters.Controls.Add(this.lblAssuFilterCompo);
            this.pnlCompoFilters.Controls.Add(this.cbAssuFiltreCompo);
            this.pnlCompoFilters.Controls.Add(this.lblAboFilterCompo);
            this.pnlCompoFilters.Controls.Add(this.cbAboFiltreCompo);
            this.pnlCompoFilters.Controls.Add(this.btnExecFilterCompo);
            this.pnlCompoFilters.Controls.Add(this.lblRankFilterCompo);
            this.pnlCompoFilters.Controls.Add(this.lblCourseFilterCompo);
            this.pnlCompoFilters.Controls.Add(this.cbRankFiltresCompo);
            this.pnlCompoFilters.Controls.Add(this.cbCourseFiltreCompo);
            this.pnlCompoFilters.Controls.Add(this.panel2);
            this.pnlCompoFilters.Location = new System.Drawing.Point(10, 275);
            this.pnlCompoFilters.Name = "pnlCompoFilters";
            this.pnlCompoFilters.Size = new System.Drawing.Size(300, 215);
            this.pnlCompoFilters.TabIndex = 3;
            // 
            // bntClearCompoFilterAssu
            // 
            this.bntClearCompoFilterAssu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.bntClearCompoFilterAssu.FlatAppearance.BorderSize = 0;
            this.bntClearCompoFilterAssu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntClearCompoFilterAssu.Image = global::GarroFen.Properties.Resources.eraser_white24x24;
            this.bntClearCompoFilterAssu.Location = new System.Drawing.Point(258, 143);
            this.bntClearCompoFilterAssu.Name = "bntClearCompoFilterAssu";
            this.bntClearCompoFilterAssu.Size = new System.Drawing.Size(30, 27);
            this.bntClearCompoFilterAssu.TabIndex = 12;
            this.bntClearCompoFilterAssu.UseVisualStyleBackColor = false;
            this.bntClearCompoFilterAssu.Click += new System.EventHandler(this.bntClearCompoFilterAssu_Click);
            // 
            // bntClearCompoFilterRank
            // 
            this.bntClearCompoFilterRank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.bntClearCompoFilterRank.FlatAppearance.BorderSize = 0;
            this.bntClearCompoFilterRank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntClearCompoFilterRank.Image = global::GarroFen.Properties.Resources.eraser_white24x24;
            this.bntClearCompoFilterRank.Location = new System.Drawing.Point(258, 73);
            this.bntClearCompoFilterRank.Name = "bntClearCompoFilterRank";
            this.bntClearCompoFilterRank.Size = new System.Drawing.Size(30, 27);
            this.bntClearCompoFilterRank.TabIndex = 6;
            this.bntClearCompoFilterRank.UseVisualStyleBackColor = false;
            this.bntClearCompoFilterRank.Click += new System.EventHandler(this.bntClearCompoFilterRank_Click);
            // 
            // bntClearCompoFilterAbo
            // 
            this.bntClearCompoFilterAbo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.bntClearCompoFilterAbo.FlatAppearance.BorderSize = 0;
            this.bntClearCompoFilterAbo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntClearCompoFilterAbo.Image = global::GarroFen.Properties.Resources.eraser_white24x24;
            this.bntClearCompoFilterAbo.Location = new System.Drawing.Point(258, 108);
            this.bntClearCompoFilterAbo.Name = "bntClearCompoFilterAbo";
            this.bntClearCompoFilterAbo.Size = new System.Drawing.Size(30, 27);
            this.bntClearCompoFilterAbo.TabIndex = 9;
            this.bntClearCompoFilterAbo.UseVisualStyleBackColor = false;
            this.bntClearCompoFilterAbo.Click += new System.EventHandler(this.bntClearCompoFilterAbo_Click);
            // 
            // bntClearCompoFilterCourse
            // 
            this.bntClearCompoFilterCourse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.bntClearCompoFilterCourse.FlatAppearance.BorderSize = 0;
            this.bntClearCompoFilterCourse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bntClearCompoFilterCourse.Image = global::GarroFen.Properties.Resources.eraser_white24x24;
            this.bntClearCompoFilterCourse.Location = new System.Drawing.Point(258, 38);
            this.bntClearCompoFilterCourse.Name = "bntClearCompoFilterCourse";
            this.bntClearCompoFilterCourse.Size = new System.Drawing.Size(30, 27);
            this.bntClearCompoFilterCourse.TabIndex = 3;
            this.bntClearCompoFilterCourse.UseVisualStyleBackColor = false;
            this.bntClearCompoFilterCourse.Click += new System.EventHandler(this.bntClearCompoFilterCourse_Click);
            // 
            // lblAssuFilterCompo
            // 
            this.lblAssuFilterCompo.AutoSize = true;
            this.lblAssuFilterCompo.Location = new System.Drawing.Point(8, 149);
            this.lblAssuFilterCompo.Name = "lblAssuFilterCompo";
            this.lblAssuFilterCompo.Size = new System.Drawing.Size(63, 13);
            this.lblAssuFilterCompo.TabIndex = 10;
            this.lblAssuFilterCompo.Text = "Assurance :";
            // 
            // cbAssuFiltreCompo
            // 
            this.cbAssuFiltreCompo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAssuFiltreCompo.FormattingEnabled = true;
            this.cbAssuFiltreCompo.Location = new System.Drawing.Point(100, 145);
            this.cbAssuFiltreCompo.Name = "cbAssuFiltreCompo";
            this.cbAssuFiltreCompo.Size = new System.Drawing.Size(150, 21);
            this.cbAssuFiltreCompo.TabIndex = 11;
            // 
            // lblAboFilterCompo
            // 
            this.lblAboFilterCompo.AutoSize = true;
            this.lblAboFilterCompo.Location = new System.Drawing.Point(8, 114);
            this.lblAboFilterCompo.Name = "lblAboFilterCompo";
            this.lblAboFilterCompo.Size = new System.Drawing.Size(73, 13);
            this.lblAboFilterCompo.TabIndex = 7;
            this.lblAboFilterCompo.Text = "Abonnement :";
            // 
            // cbAboFiltreCompo
            // 
            this.cbAboFiltreCompo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAboFiltreCompo.FormattingEnabled = true;
            this.cbAboFiltreCompo.Location = new System.Drawing.Point(100, 110);
            this.cbAboFiltreCompo.Name = "cbAboFiltreCompo";
            this.cbAboFiltreCompo.Size = new System.Drawing.Size(150, 21);
            this.cbAboFiltreCompo.TabIndex = 8;
            // 
            // btnExecFilterCompo
            // 
            this.btnExecFilterCompo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.btnExecFilterCompo.FlatAppearance.BorderSize = 0;
            this.btnExecFilterCompo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecFilterCompo.ForeColor = System.Drawing.Color.White;
            this.btnExecFilterCompo.Image = global::GarroFen.Properties.Resources.filterWhite24;
            this.btnExecFilterCompo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExecFilterCompo.Location = new System.Drawing.Point(100, 178);
            this.btnExecFilterCompo.Name = "btnExecFilterCompo";
            this.btnExecFilterCompo.Size = new System.Drawing.Size(150, 28);
            this.btnExecFilterCompo.TabIndex = 13;
            this.btnExecFilterCompo.Text = "Filtrer";
            this.btnExecFilterCompo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExecFilterCompo.UseVisualStyleBackColor = false;
            this.btnExecFilterCompo.Click += new System.EventHandler(this.btnExecFilterCompo_Click);
            // 
            // lblRankFilterCompo
            // 
            this.lblRankFilterCompo.AutoSize = true;
            this.lblRankFilterCompo.Location = new System.Drawing.Point(8, 79);
            this.lblRankFilterCompo.Name = "lblRankFilterCompo";
            this.lblRankFilterCompo.Size = new System.Drawing.Size(42, 13);
            this.lblRankFilterCompo.TabIndex = 4;
            this.lblRankFilterCompo.Text = "Grade :";
            // 
            // lblCourseFilterCompo
            // 
            this.lblCourseFilterCompo.AutoSize = true;
            this.lblCourseFilterCompo.Location = new System.Drawing.Point(8, 44);
            this.lblCourseFilterCompo.Name = "lblCourseFilterCompo";
            this.lblCourseFilterCompo.Size = new System.Drawing.Size(40, 13);
            this.lblCourseFilterCompo.TabIndex = 1;
            this.lblCourseFilterCompo.Text = "Cours :";
            // 
            // cbRankFiltresCompo
            // 
            this.cbRankFiltresCompo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRankFiltresCompo.FormattingEnabled = true;
            this.cbRankFiltresCompo.Location = new System.Drawing.Point(100, 75);
            this.cbRankFiltresCompo.Name = "cbRankFiltresCompo";
            this.cbRankFiltresCompo.Size = new System.Drawing.Size(150, 21);
            this.cbRankFiltresCompo.TabIndex = 5;
            // 
            // cbCourseFiltreCompo
            // 
            this.cbCourseFiltreCompo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCourseFiltreCompo.FormattingEnabled = true;
            this.cbCourseFiltreCompo.Location = new System.Drawing.Point(100, 40);
            this.cbCourseFiltreCompo.Name = "cbCourseFiltreCompo";
            this.cbCourseFiltreCompo.Size = new System.Drawing.Size(150, 21);
            this.cbCourseFiltreCompo.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(298, 30);
            this.panel2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Filtres composés";
            // 
            // pnlQuickFilters
            // 
            this.pnlQuickFilters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQuickFilters.Controls.Add(this.btnExecRankQuickFilter);
            this.pnlQuickFilters.Controls.Add(this.lblRankFilter);
            this.pnlQuickFilters.Controls.Add(this.cbRank);
            this.pnlQuickFilters.Controls.Add(this.btnExecQuickFilter);
            this.pnlQuickFilters.Controls.Add(this.lblCourseFilter);
            this.pnlQuickFilters.Controls.Add(this.cbCourse);
            this.pnlQuickFilters.Controls.Add(this.pnlColorQuickFolters);
            this.pnlQuickFilters.Location = new System.Drawing.Point(10, 150);
            this.pnlQuickFilters.Name = "pnlQuickFilters";
            this.pnlQuickFilters.Size = new System.Drawing.Size(300, 115);
            this.pnlQuickFilters.TabIndex = 2;
            // 
            // btnExecRankQuickFilter
            // 
            this.btnExecRankQuickFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.btnExecRankQuickFilter.FlatAppearance.BorderSize = 0;
            this.btnExecRankQuickFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecRankQuickFilter.Image = global::GarroFen.Properties.Resources.filterWhite24;
            this.btnExecRankQuickFilter.Location = new System.Drawing.Point(258, 73);
            this.btnExecRankQuickFilter.Name = "btnExecRankQuickFilter";
            this.btnExecRankQuickFilter.Size = new System.Drawing.Size(30, 27);
            this.btnExecRankQuickFilter.TabIndex = 6;
            this.btnExecRankQuickFilter.UseVisualStyleBackColor = false;
            this.btnExecRankQuickFilter.Click += new System.EventHandler(this.btnExecRankQuickFilter_Click);
            // 
            // lblRankFilter
            // 
            this.lblRankFilter.AutoSize = true;
            this.lblRankFilter.Location = new System.Drawing.Point(8, 79);
            this.lblRankFilter.Name = "lblRankFilter";
            this.lblRankFilter.Size = new System.Drawing.Size(42, 13);
            this.lblRankFilter.TabIndex = 4;
            this.lblRankFilter.Text = "Grade :";
            // 
            // cbRank
            // 
            this.cbRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRank.FormattingEnabled = true;
            this.cbRank.Location = new System.Drawing.Point(75, 75);
            this.cbRank.Name = "cbRank";
            this.cbRank.Size = new System.Drawing.Size(175, 21);
            this.cbRank.TabIndex = 5;
            // 
            // btnExecQuickFilter
            // 
            this.btnExecQuickFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.btnExecQuickFilter.FlatAppearance.BorderSize = 0;
            this.btnExecQuickFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecQuickFilter.Image = global::GarroFen.Properties.Resources.filterWhite24;
            this.btnExecQuickFilter.Location = new System.Drawing.Point(258, 38);
            this.btnExecQuickFilter.Name = "btnExecQuickFilter";
            this.btnExecQuickFilter.Size = new System.Drawing.Size(30, 27);
            this.btnExecQuickFilter.TabIndex = 3;
            this.btnExecQuickFilter.UseVisualStyleBackColor = false;
            this.btnExecQuickFilter.Click += new System.EventHandler(this.btnExecQuickFilter_Click);
            // 
            // lblCourseFilter
            // 
            this.lblCourseFilter.AutoSize = true;
            this.lblCourseFilter.Location = new System.Drawing.Point(8, 44);
            this.lblCourseFilter.Name = "lblCourseFilter";
            this.lblCourseFilter.Size = new System.Drawing.Size(40, 13);
            this.lblCourseFilter.TabIndex = 1;
            this.lblCourseFilter.Text = "Cours :";
            // 
            // cbCourse
            // 
            this.cbCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCourse.FormattingEnabled = true;
            this.cbCourse.Location = new System.Drawing.Point(75, 40);
            this.cbCourse.Name = "cbCourse";
            this.cbCourse.Size = new System.Drawing.Size(175, 21);
            this.cbCourse.TabIndex = 2;
            // 
            // pnlColorQuickFolters
            // 
            this.pnlColorQuickFolters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.pnlColorQuickFolters.Controls.Add(this.lblQuickFilters);
            this.pnlColorQuickFolters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColorQuickFolters.Location = new System.Drawing.Point(0, 0);
            this.pnlColorQuickFolters.Name = "pnlColorQuickFolters";
            this.pnlColorQuickFolters.Size = new System.Drawing.Size(298, 30);
            this.pnlColorQuickFolters.TabIndex = 0;
            // 
            // lblQuickFilters
            // 
            this.lblQuickFilters.AutoSize = true;
            this.lblQuickFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuickFilters.ForeColor = System.Drawing.Color.White;
            this.lblQuickFilters.Location = new System.Drawing.Point(6, 7);
            this.lblQuickFilters.Name = "lblQuickFilters";
            this.lblQuickFilters.Size = new System.Drawing.Size(108, 16);
            this.lblQuickFilters.TabIndex = 0;
            this.lblQuickFilters.Text = "Filtres rapides";
            // 
            // rtbLogs
            // 
            this.rtbLogs.BackColor = System.Drawing.Color.White;
            this.rtbLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbLogs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtbLogs.Location = new System.Drawing.Point(0, 580);
            this.rtbLogs.Name = "rtbLogs";
            this.rtbLogs.ReadOnly = true;
            this.rtbLogs.Size = new System.Drawing.Size(1060, 140);
            this.rtbLogs.TabIndex = 1;
            this.rtbLogs.Text = "";
            this.rtbLogs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtbLogs_MouseDown);
            // 
            // pnlQuickInfoAboAssu
            // 
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblLongTermAbs);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblExpiredRecentInsurance);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblExpiredRecentSubscriptions);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblExpiredInsurance);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblSoonExpiredInsurance);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblValidInsurance);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblExpiredSubscriptions);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblSoonExpiredSubscriptions);
            this.pnlQuickInfoAboAssu.Controls.Add(this.lblValidSubscriptions);
            this.pnlQuickInfoAboAssu.Controls.Add(this.pnlColorQuicKInfo);
            this.pnlQuickInfoAboAssu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuickInfoAboAssu.Location = new System.Drawing.Point(0, 0);
            this.pnlQuickInfoAboAssu.Name = "pnlQuickInfoAboAssu";
            this.pnlQuickInfoAboAssu.Size = new System.Drawing.Size(1060, 140);
            this.pnlQuickInfoAboAssu.TabIndex = 0;
            // 
            // lblLongTermAbs
            // 
            this.lblLongTermAbs.AutoSize = true;
            this.lblLongTermAbs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLongTermAbs.ForeColor = System.Drawing.Color.Blue;
            this.lblLongTermAbs.Location = new System.Drawing.Point(600, 40);
            this.lblLongTermAbs.Name = "lblLongTermAbs";
            this.lblLongTermAbs.Size = new System.Drawing.Size(0, 16);
            this.lblLongTermAbs.TabIndex = 9;
            this.lblLongTermAbs.Click += new System.EventHandler(this.lblLongTermAbs_Click);
            this.lblLongTermAbs.MouseLeave += new System.EventHandler(this.lblLongTermAbs_MouseLeave);
            this.lblLongTermAbs.MouseHover += new System.EventHandler(this.lblLongTermAbs_MouseHover);
            // 
            // lblExpiredRecentInsurance
            // 
            this.lblExpiredRecentInsurance.AutoSize = true;
            this.lblExpiredRecentInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiredRecentInsurance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(61)))), ((int)(((byte)(51)))));
            this.lblExpiredRecentInsurance.Location = new System.Drawing.Point(310, 88);
            this.lblExpiredRecentInsurance.Name = "lblExpiredRecentInsurance";
            this.lblExpiredRecentInsurance.Size = new System.Drawing.Size(0, 16);
            this.lblExpiredRecentInsurance.TabIndex = 7;
            this.lblExpiredRecentInsurance.Click += new System.EventHandler(this.lblExpiredRecentInsurance_Click);
            this.lblExpiredRecentInsurance.MouseLeave += new System.EventHandler(this.lblExpiredRecentInsurance_MouseLeave);
            this.lblExpiredRecentInsurance.MouseHover += new System.EventHandler(this.lblExpiredRecentInsurance_MouseHover);
            // 
            // lblExpiredRecentSubscriptions
            // 
            this.lblExpiredRecentSubscriptions.AutoSize = true;
            this.lblExpiredRecentSubscriptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiredRecentSubscriptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(61)))), ((int)(((byte)(51)))));
            this.lblExpiredRecentSubscriptions.Location = new System.Drawing.Point(20, 88);
            this.lblExpiredRecentSubscriptions.Name = "lblExpiredRecentSubscriptions";
            this.lblExpiredRecentSubscriptions.Size = new System.Drawing.Size(0, 16);
            this.lblExpiredRecentSubscriptions.TabIndex = 3;
            this.lblExpiredRecentSubscriptions.Click += new System.EventHandler(this.lblExpiredRecentSubscriptions_Click);
            this.lblExpiredRecentSubscriptions.MouseLeave += new System.EventHandler(this.lblExpiredRecentSubscriptions_MouseLeave);
            this.lblExpiredRecentSubscriptions.MouseHover += new System.EventHandler(this.lblExpiredRecentSubscriptions_MouseHover);
            // 
            // lblExpiredInsurance
            // 
            this.lblExpiredInsurance.AutoSize = true;
            this.lblExpiredInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiredInsurance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(10)))), ((int)(((byte)(0)))));
            this.lblExpiredInsurance.Location = new System.Drawing.Point(310, 112);
            this.lblExpiredInsurance.Name = "lblExpiredInsurance";
            this.lblExpiredInsurance.Size = new System.Drawing.Size(0, 16);
            this.lblExpiredInsurance.TabIndex = 8;
            this.lblExpiredInsurance.Click += new System.EventHandler(this.lblExpiredInsurance_Click);
            this.lblExpiredInsurance.MouseLeave += new System.EventHandler(this.lblExpiredInsurance_MouseLeave);
            this.lblExpiredInsurance.MouseHover += new System.EventHandler(this.lblExpiredInsurance_MouseHover);
            // 
            // lblSoonExpiredInsurance
            // 
            this.lblSoonExpiredInsurance.AutoSize = true;
            this.lblSoonExpiredInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoonExpiredInsurance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(112)))), ((int)(((byte)(48)))));
            this.lblSoonExpiredInsurance.Location = new System.Drawing.Point(310, 64);
            this.lblSoonExpiredInsurance.Name = "lblSoonExpiredInsurance";
            this.lblSoonExpiredInsurance.Size = new System.Drawing.Size(0, 16);
            this.lblSoonExpiredInsurance.TabIndex = 6;
            this.lblSoonExpiredInsurance.Click += new System.EventHandler(this.lblSoonExpiredInsurance_Click);
            this.lblSoonExpiredInsurance.MouseLeave += new System.EventHandler(this.lblSoonExpiredInsurance_MouseLeave);
            this.lblSoonExpiredInsurance.MouseHover += new System.EventHandler(this.lblSoonExpiredInsurance_MouseHover);
            // 
            // lblValidInsurance
            // 
            this.lblValidInsurance.AutoSize = true;
            this.lblValidInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidInsurance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(0)))));
            this.lblValidInsurance.Location = new System.Drawing.Point(310, 40);
            this.lblValidInsurance.Name = "lblValidInsurance";
            this.lblValidInsurance.Size = new System.Drawing.Size(0, 16);
            this.lblValidInsurance.TabIndex = 5;
            this.lblValidInsurance.Click += new System.EventHandler(this.lblValidInsurance_Click);
            this.lblValidInsurance.MouseLeave += new System.EventHandler(this.lblValidInsurance_MouseLeave);
            this.lblValidInsurance.MouseHover += new System.EventHandler(this.lblValidInsurance_MouseHover);
            // 
            // lblExpiredSubscriptions
            // 
            this.lblExpiredSubscriptions.AutoSize = true;
            this.lblExpiredSubscriptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiredSubscriptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(10)))), ((int)(((byte)(0)))));
            this.lblExpiredSubscriptions.Location = new System.Drawing.Point(20, 112);
            this.lblExpiredSubscriptions.Name = "lblExpiredSubscriptions";
            this.lblExpiredSubscriptions.Size = new System.Drawing.Size(0, 16);
            this.lblExpiredSubscriptions.TabIndex = 4;
            this.lblExpiredSubscriptions.Click += new System.EventHandler(this.lblExpiredSubscriptions_Click);
            this.lblExpiredSubscriptions.MouseLeave += new System.EventHandler(this.lblExpiredSubscriptions_MouseLeave);
            this.lblExpiredSubscriptions.MouseHover += new System.EventHandler(this.lblExpiredSubscriptions_MouseHover);
            // 
            // lblSoonExpiredSubscriptions
            // 
            this.lblSoonExpiredSubscriptions.AutoSize = true;
            this.lblSoonExpiredSubscriptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoonExpiredSubscriptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(112)))), ((int)(((byte)(48)))));
            this.lblSoonExpiredSubscriptions.Location = new System.Drawing.Point(20, 64);
            this.lblSoonExpiredSubscriptions.Name = "lblSoonExpiredSubscriptions";
            this.lblSoonExpiredSubscriptions.Size = new System.Drawing.Size(0, 16);
            this.lblSoonExpiredSubscriptions.TabIndex = 2;
            this.lblSoonExpiredSubscriptions.Click += new System.EventHandler(this.lblSoonExpiredSubscriptions_Click);
            this.lblSoonExpiredSubscriptions.MouseLeave += new System.EventHandler(this.lblSoonExpiredSubscriptions_MouseLeave);
            this.lblSoonExpiredSubscriptions.MouseHover += new System.EventHandler(this.lblSoonExpiredSubscriptions_MouseHover);
            // 
            // lblValidSubscriptions
            // 
            this.lblValidSubscriptions.AutoSize = true;
            this.lblValidSubscriptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValidSubscriptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(0)))));
            this.lblValidSubscriptions.Location = new System.Drawing.Point(20, 40);
            this.lblValidSubscriptions.Name = "lblValidSubscriptions";
            this.lblValidSubscriptions.Size = new System.Drawing.Size(0, 16);
            this.lblValidSubscriptions.TabIndex = 1;
            this.lblValidSubscriptions.Click += new System.EventHandler(this.lblValidSubscriptions_Click);
            this.lblValidSubscriptions.MouseLeave += new System.EventHandler(this.lblValidSubscriptions_MouseLeave);
            this.lblValidSubscriptions.MouseHover += new System.EventHandler(this.lblValidSubscriptions_MouseHover);
            // 
            // pnlColorQuicKInfo
            // 
            this.pnlColorQuicKInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.pnlColorQuicKInfo.Controls.Add(this.ldlDiversTitle);
            this.pnlColorQuicKInfo.Controls.Add(this.pbRefresh);
            this.pnlColorQuicKInfo.Controls.Add(this.lblInsuranceTitle);
            this.pnlColorQuicKInfo.Controls.Add(this.lblSubscriptionTitle);
            this.pnlColorQuicKInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlColorQuicKInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlColorQuicKInfo.Name = "pnlColorQuicKInfo";
            this.pnlColorQuicKInfo.Size = new System.Drawing.Size(1060, 30);
            this.pnlColorQuicKInfo.TabIndex = 0;
            // 
            // ldlDiversTitle
            // 
            this.ldlDiversTitle.AutoSize = true;
            this.ldlDiversTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ldlDiversTitle.ForeColor = System.Drawing.Color.White;
            this.ldlDiversTitle.Location = new System.Drawing.Point(596, 7);
            this.ldlDiversTitle.Name = "ldlDiversTitle";
            this.ldlDiversTitle.Size = new System.Drawing.Size(51, 16);
            this.ldlDiversTitle.TabIndex = 2;
            this.ldlDiversTitle.Text = "Divers";
            // 
            // pbRefresh
            // 
            this.pbRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRefresh.Location = new System.Drawing.Point(1030, 3);
            this.pbRefresh.Name = "pbRefresh";
            this.pbRefresh.Size = new System.Drawing.Size(24, 24);
            this.pbRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRefresh.TabIndex = 3;
            this.pbRefresh.TabStop = false;
            // 
            // lblInsuranceTitle
            // 
            this.lblInsuranceTitle.AutoSize = true;
            this.lblInsuranceTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsuranceTitle.ForeColor = System.Drawing.Color.White;
            this.lblInsuranceTitle.Location = new System.Drawing.Point(306, 7);
            this.lblInsuranceTitle.Name = "lblInsuranceTitle";
            this.lblInsuranceTitle.Size = new System.Drawing.Size(85, 16);
            this.lblInsuranceTitle.TabIndex = 1;
            this.lblInsuranceTitle.Text = "Assurances";
            // 
            // lblSubscriptionTitle
            // 
            this.lblSubscriptionTitle.AutoSize = true;
            this.lblSubscriptionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubscriptionTitle.ForeColor = System.Drawing.Color.White;
            this.lblSubscriptionTitle.Location = new System.Drawing.Point(16, 7);
            this.lblSubscriptionTitle.Name = "lblSubscriptionTitle";
            this.lblSubscriptionTitle.Size = new System.Drawing.Size(93, 16);
            this.lblSubscriptionTitle.TabIndex = 0;
            this.lblSubscriptionTitle.Text = "Abonnements";
            // 
            // cmsCopy
            // 
            this.cmsCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copierToolStripMenuItem});
            this.cmsCopy.Name = "cmsCopy";
            this.cmsCopy.Size = new System.Drawing.Size(111, 26);
            // 
            // copierToolStripMenuItem
            // 
            this.copierToolStripMenuItem.Name = "copierToolStripMenuItem";
            this.copierToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.copierToolStripMenuItem.Text = "Copier";
            this.copierToolStripMenuItem.Click += new System.EventHandler(this.copierToolStripMenuItem_Click);
            // 
            // cmsLiveChecking
            // 
            this.cmsLiveChecking.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.afficherMembreToolStripMenuItem});
            this.cmsLiveChecking.Name = "cmsLiveChecking";
            this.cmsLiveChecking.Size = new System.Drawing.Size(174, 26);
            // 
            // afficherMembreToolStripMenuItem
            // 
            this.afficherMembreToolStripMenuItem.Name = "afficherMembreToolStripMenuItem";
            this.afficherMembreToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.afficherMembreToolStripMenuItem.Text = "Afficher le membre";
            this.afficherMembreToolStripMenuItem.Click += new System.EventHandler(this.afficherMembreToolStripMenuItem_Click);
            // 
            // cmsBirthday
            // 
            this.cmsBirthday.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.afficherLeMembreToolStripMenuItem});
            this.cmsBirthday.Name = "cmsBirthday";
            this.cmsBirthday.Size = new System.Drawing.Size(174, 26);
            // 
            // afficherLeMembreToolStripMenuItem
            // 
            this.afficherLeMembreToolStripMenuItem.Name = "afficherLeMembreToolStripMenuItem";
            this.afficherLeMembreToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.afficherLeMembreToolStripMenuItem.Text = "Afficher le membre";
            this.afficherLeMembreToolStripMenuItem.Click += new System.EventHandler(this.afficherLeMembreToolStripMenuItem_Click);
            // 
            // menuAnimationTimer
            // 
            this.menuAnimationTimer.Interval = 10;
            this.menuAnimationTimer.Tick += new System.EventHandler(this.menuAnimationTimer_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.pnlDesktop);
            this.Controls.Add(this.pnlTitleBar);
            this.Controls.Add(this.pnlMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.ResizeEnd += new System.EventHandler(this.frmMain_ResizeEnd);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.pnlMenu.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            this.pnlTitleBar.ResumeLayout(false);
            this.pnlTitleBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoader)).EndInit();
            this.pnlDesktop.ResumeLayout(false);
            this.pnlScanCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwScanCheck)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlBirthday.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwBirthdays)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnlCompoFilters.ResumeLayout(false);
            this.pnlCompoFilters.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlQuickFilters.ResumeLayout(false);
            this.pnlQuickFilters.PerformLayout();
            this.pnlColorQuickFolters.ResumeLayout(false);
            this.pnlColorQuickFolters.PerformLayout();
            this.pnlQuickInfoAboAssu.ResumeLayout(false);
            this.pnlQuickInfoAboAssu.PerformLayout();
            this.pnlColorQuicKInfo.ResumeLayout(false);
            this.pnlColorQuicKInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).EndInit();
            this.cmsCopy.ResumeLayout(false);
            this.cmsLiveChecking.ResumeLayout(false);
            this.cmsBirthday.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
