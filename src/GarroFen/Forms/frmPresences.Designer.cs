namespace GarroFen.Forms
{
    partial class frmPresences
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPresences));
            this.panelTitleBar = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitleBar = new System.Windows.Forms.Label();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.PresencesDGW = new System.Windows.Forms.DataGridView();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.monthCalendar = new Pabo.Calendar.MonthCalendar();
            this.btnPreviousMonth = new System.Windows.Forms.Button();
            this.btnNextMonth = new System.Windows.Forms.Button();
            this.pnlSeparator = new System.Windows.Forms.Panel();
            this.btnCurrentMonth = new System.Windows.Forms.Button();
            this.lblPresencesCount = new System.Windows.Forms.Label();
            this.cmsCalendar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPresenceOfDay = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGrid4Person = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPersonPresence = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGrid4Day = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDayPresence = new System.Windows.Forms.ToolStripMenuItem();
            this.btnQuickAdd = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCopyName = new System.Windows.Forms.Button();
            this.pbValide = new System.Windows.Forms.PictureBox();
            this.pbInvalid = new System.Windows.Forms.PictureBox();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.pbAbo = new System.Windows.Forms.PictureBox();
            this.pbCardPlace = new System.Windows.Forms.PictureBox();
            this.lblValid = new System.Windows.Forms.Label();
            this.lblInvalide = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblAbo = new System.Windows.Forms.Label();
            this.lblCap = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbUnknown = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PresencesDGW)).BeginInit();
            this.cmsCalendar.SuspendLayout();
            this.cmsGrid4Person.SuspendLayout();
            this.cmsGrid4Day.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbValide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvalid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCardPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUnknown)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitleBar.Location = new System.Drawing.Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new System.Drawing.Size(1024, 60);
            this.panelTitleBar.TabIndex = 64;
            this.panelTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitleBar_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(994, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitleBar
            // 
            this.lblTitleBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = System.Drawing.Color.White;
            this.lblTitleBar.Location = new System.Drawing.Point(425, 17);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new System.Drawing.Size(115, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Présences";
            // 
            // btnClose2
            // 
            this.btnClose2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose2.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
            this.btnClose2.FlatAppearance.BorderSize = 0;
            this.btnClose2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose2.ForeColor = System.Drawing.Color.White;
            this.btnClose2.Location = new System.Drawing.Point(913, 493);
            this.btnClose2.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(100, 40);
            this.btnClose2.TabIndex = 63;
            this.btnClose2.Text = "Fermer";
            this.btnClose2.UseVisualStyleBackColor = false;
            this.btnClose2.Click += new System.EventHandler(this.btnClose2_Click);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Location = new System.Drawing.Point(12, 116);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(25, 13);
            this.lblSeparator1.TabIndex = 69;
            this.lblSeparator1.Text = "------";
            // 
            // PresencesDGW
            // 
            this.PresencesDGW.AllowUserToAddRows = false;
            this.PresencesDGW.AllowUserToDeleteRows = false;
            this.PresencesDGW.AllowUserToResizeColumns = false;
            this.PresencesDGW.AllowUserToResizeRows = false;
            this.PresencesDGW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PresencesDGW.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PresencesDGW.BackgroundColor = System.Drawing.SystemColors.Control;
            this.PresencesDGW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PresencesDGW.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.PresencesDGW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.PresencesDGW.DefaultCellStyle = dataGridViewCellStyle2;
            this.PresencesDGW.EnableHeadersVisualStyles = false;
            this.PresencesDGW.Location = new System.Drawing.Point(259, 131);
            this.PresencesDGW.Margin = new System.Windows.Forms.Padding(2);
            this.PresencesDGW.MultiSelect = false;
            this.PresencesDGW.Name = "PresencesDGW";
            this.PresencesDGW.ReadOnly = true;
            this.PresencesDGW.RowHeadersVisible = false;
            this.PresencesDGW.RowHeadersWidth = 72;
            this.PresencesDGW.RowTemplate.Height = 31;
            this.PresencesDGW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PresencesDGW.Size = new System.Drawing.Size(754, 347);
            this.PresencesDGW.TabIndex = 68;
            this.PresencesDGW.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.resultDGW_CellDoubleClick);
            this.PresencesDGW.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.resultDGW_CellMouseDown);
            this.PresencesDGW.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.resultDGW_DataBindingComplete);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::GarroFen.Properties.Resources.calendar_del;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Location = new System.Drawing.Point(358, 66);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 67;
            this.toolTip.SetToolTip(this.btnDelete, "Supprimer");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::GarroFen.Properties.Resources.calendar_edit;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.Location = new System.Drawing.Point(312, 66);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(40, 40);
            this.btnEdit.TabIndex = 66;
            this.toolTip.SetToolTip(this.btnEdit, "Modifier");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = global::GarroFen.Properties.Resources.calendar_add_blue;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(266, 66);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(40, 40);
            this.btnAdd.TabIndex = 65;
            this.toolTip.SetToolTip(this.btnAdd, "Ajouter");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // monthCalendar
            // 
            this.monthCalendar.ActiveMonth.Month = 7;
            this.monthCalendar.ActiveMonth.Year = 2022;
            this.monthCalendar.BorderColor = System.Drawing.Color.FromArgb(197, 198, 214);
            this.monthCalendar.Culture = new System.Globalization.CultureInfo("fr-FR");
            this.monthCalendar.Footer.Align = Pabo.Calendar.mcTextAlign.Center;
            this.monthCalendar.Footer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.monthCalendar.Header.BackColor1 = System.Drawing.Color.FromArgb(177, 179, 200);
            this.monthCalendar.Header.BackColor2 = System.Drawing.Color.FromArgb(9, 97, 131);
            this.monthCalendar.Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.monthCalendar.Header.MonthSelectors = false;
            this.monthCalendar.Header.TextColor = System.Drawing.Color.White;
            this.monthCalendar.ImageList = null;
            this.monthCalendar.Location = new System.Drawing.Point(12, 132);
            this.monthCalendar.MaxDate = new System.DateTime(2032, 7, 8, 0, 1, 9, 774);
            this.monthCalendar.MinDate = new System.DateTime(2012, 7, 8, 0, 1, 9, 774);
            this.monthCalendar.Month.BackgroundImage = null;
            this.monthCalendar.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(211, 213, 224);
            this.monthCalendar.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(197, 198, 214);
            this.monthCalendar.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(197, 198, 214);
            this.monthCalendar.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(95, 97, 135);
            this.monthCalendar.Month.Colors.Trailing.Date = System.Drawing.Color.DarkGray;
            this.monthCalendar.Month.DateFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.monthCalendar.Month.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.SelectionMode = Pabo.Calendar.mcSelectionMode.One;
            this.monthCalendar.Size = new System.Drawing.Size(242, 217);
            this.monthCalendar.TabIndex = 71;
            this.monthCalendar.Theme = true;
            this.monthCalendar.Weekdays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.monthCalendar.Weekdays.TextColor = System.Drawing.Color.Black;
            this.monthCalendar.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar.Weeknumbers.TextColor = System.Drawing.Color.FromArgb(177, 179, 200);
            this.monthCalendar.DayClick += new Pabo.Calendar.DayClickEventHandler(this.monthCalendar_DayClick);
            this.monthCalendar.DayDoubleClick += new Pabo.Calendar.DayClickEventHandler(this.monthCalendar_DayDoubleClick);
            // 
            // btnPreviousMonth
            // 
            this.btnPreviousMonth.BackgroundImage = global::GarroFen.Properties.Resources.previous_calendar;
            this.btnPreviousMonth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreviousMonth.FlatAppearance.BorderSize = 0;
            this.btnPreviousMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviousMonth.Location = new System.Drawing.Point(65, 66);
            this.btnPreviousMonth.Name = "btnPreviousMonth";
            this.btnPreviousMonth.Size = new System.Drawing.Size(40, 40);
            this.btnPreviousMonth.TabIndex = 72;
            this.toolTip.SetToolTip(this.btnPreviousMonth, "Mois précédent");
            this.btnPreviousMonth.UseVisualStyleBackColor = true;
            this.btnPreviousMonth.Click += new System.EventHandler(this.btnPreviousMonth_Click);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.BackgroundImage = global::GarroFen.Properties.Resources.next_calendar;
            this.btnNextMonth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNextMonth.FlatAppearance.BorderSize = 0;
            this.btnNextMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextMonth.Location = new System.Drawing.Point(111, 66);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Size = new System.Drawing.Size(40, 40);
            this.btnNextMonth.TabIndex = 73;
            this.toolTip.SetToolTip(this.btnNextMonth, "Mois suivant");
            this.btnNextMonth.UseVisualStyleBackColor = true;
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // pnlSeparator
            // 
            this.pnlSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeparator.Location = new System.Drawing.Point(208, 66);
            this.pnlSeparator.Name = "pnlSeparator";
            this.pnlSeparator.Size = new System.Drawing.Size(1, 40);
            this.pnlSeparator.TabIndex = 74;
            // 
            // btnCurrentMonth
            // 
            this.btnCurrentMonth.BackgroundImage = global::GarroFen.Properties.Resources._014_calendar;
            this.btnCurrentMonth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCurrentMonth.FlatAppearance.BorderSize = 0;
            this.btnCurrentMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCurrentMonth.Location = new System.Drawing.Point(157, 66);
            this.btnCurrentMonth.Name = "btnCurrentMonth";
            this.btnCurrentMonth.Size = new System.Drawing.Size(40, 40);
            this.btnCurrentMonth.TabIndex = 75;
            this.toolTip.SetToolTip(this.btnCurrentMonth, "Mois courant");
            this.btnCurrentMonth.UseVisualStyleBackColor = true;
            this.btnCurrentMonth.Click += new System.EventHandler(this.btnCurrentMonth_Click);
            // 
            // lblPresencesCount
            // 
            this.lblPresencesCount.AutoSize = true;
            this.lblPresencesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPresencesCount.Location = new System.Drawing.Point(9, 357);
            this.lblPresencesCount.Name = "lblPresencesCount";
            this.lblPresencesCount.Size = new System.Drawing.Size(132, 17);
            this.lblPresencesCount.TabIndex = 76;
            this.lblPresencesCount.Text = "Nb. de présences : ";
            // 
            // cmsCalendar
            // 
            this.cmsCalendar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPresenceOfDay});
            this.cmsCalendar.Name = "cmsCalendar";
            this.cmsCalendar.Size = new System.Drawing.Size(244, 26);
            // 
            // tsmiPresenceOfDay
            // 
            this.tsmiPresenceOfDay.Image = global::GarroFen.Properties.Resources.presence_4;
            this.tsmiPresenceOfDay.Name = "tsmiPresenceOfDay";
            this.tsmiPresenceOfDay.Size = new System.Drawing.Size(243, 22);
            this.tsmiPresenceOfDay.Text = "Afficher les présences de ce jour";
            this.tsmiPresenceOfDay.Click += new System.EventHandler(this.tsmiPresenceOfDay_Click);
            // 
            // cmsGrid4Person
            // 
            this.cmsGrid4Person.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPersonPresence,
            this.tsmiCopyName});
            this.cmsGrid4Person.Name = "cmsGrid";
            this.cmsGrid4Person.Size = new System.Drawing.Size(198, 48);
            // 
            // tsmiPersonPresence
            // 
            this.tsmiPersonPresence.Image = global::GarroFen.Properties.Resources.presence_4;
            this.tsmiPersonPresence.Name = "tsmiPersonPresence";
            this.tsmiPersonPresence.Size = new System.Drawing.Size(197, 22);
            this.tsmiPersonPresence.Text = "PersonPresences";
            this.tsmiPersonPresence.Click += new System.EventHandler(this.tsmiPersonPresence_Click);
            // 
            // tsmiCopyName
            // 
            this.tsmiCopyName.Image = global::GarroFen.Properties.Resources.paste512;
            this.tsmiCopyName.Name = "tsmiCopyName";
            this.tsmiCopyName.Size = new System.Drawing.Size(197, 22);
            this.tsmiCopyName.Text = "Copier Nom && Prénom";
            this.tsmiCopyName.Click += new System.EventHandler(this.tsmiCopyName_Click);
            // 
            // cmsGrid4Day
            // 
            this.cmsGrid4Day.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDayPresence});
            this.cmsGrid4Day.Name = "cmsGrid4Day";
            this.cmsGrid4Day.Size = new System.Drawing.Size(170, 26);
            // 
            // tsmiDayPresence
            // 
            this.tsmiDayPresence.Image = global::GarroFen.Properties.Resources.presence_4;
            this.tsmiDayPresence.Name = "tsmiDayPresence";
            this.tsmiDayPresence.Size = new System.Drawing.Size(169, 22);
            this.tsmiDayPresence.Text = "tsmiDayPresences";
            this.tsmiDayPresence.Click += new System.EventHandler(this.tsmiDayPresence_Click);
            // 
            // btnQuickAdd
            // 
            this.btnQuickAdd.BackgroundImage = global::GarroFen.Properties.Resources.calendar_add_Now;
            this.btnQuickAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickAdd.FlatAppearance.BorderSize = 0;
            this.btnQuickAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuickAdd.Location = new System.Drawing.Point(220, 66);
            this.btnQuickAdd.Name = "btnQuickAdd";
            this.btnQuickAdd.Size = new System.Drawing.Size(40, 40);
            this.btnQuickAdd.TabIndex = 77;
            this.toolTip.SetToolTip(this.btnQuickAdd, "Ajout rapide (aujourd\'hui et maintenant)");
            this.btnQuickAdd.UseVisualStyleBackColor = true;
            this.btnQuickAdd.Visible = false;
            this.btnQuickAdd.Click += new System.EventHandler(this.btnQuickAdd_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackgroundImage = global::GarroFen.Properties.Resources.refresh;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(12, 66);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(40, 40);
            this.btnRefresh.TabIndex = 90;
            this.toolTip.SetToolTip(this.btnRefresh, "Rafraîchir");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCopyName
            // 
            this.btnCopyName.BackgroundImage = global::GarroFen.Properties.Resources.paste512;
            this.btnCopyName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCopyName.FlatAppearance.BorderSize = 0;
            this.btnCopyName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyName.Location = new System.Drawing.Point(421, 66);
            this.btnCopyName.Name = "btnCopyName";
            this.btnCopyName.Size = new System.Drawing.Size(40, 40);
            this.btnCopyName.TabIndex = 94;
            this.toolTip.SetToolTip(this.btnCopyName, "Copier Nom & Prénom");
            this.btnCopyName.UseVisualStyleBackColor = true;
            this.btnCopyName.Click += new System.EventHandler(this.btnCopyName_Click);
            // 
            // pbValide
            // 
            this.pbValide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbValide.Image = global::GarroFen.Properties.Resources.valid_24;
            this.pbValide.Location = new System.Drawing.Point(259, 501);
            this.pbValide.Name = "pbValide";
            this.pbValide.Size = new System.Drawing.Size(24, 24);
            this.pbValide.TabIndex = 80;
            this.pbValide.TabStop = false;
            // 
            // pbInvalid
            // 
            this.pbInvalid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbInvalid.Image = global::GarroFen.Properties.Resources.cancel_24;
            this.pbInvalid.Location = new System.Drawing.Point(349, 501);
            this.pbInvalid.Name = "pbInvalid";
            this.pbInvalid.Size = new System.Drawing.Size(24, 24);
            this.pbInvalid.TabIndex = 81;
            this.pbInvalid.TabStop = false;
            // 
            // pbWarning
            // 
            this.pbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbWarning.Image = global::GarroFen.Properties.Resources.warning_red_24;
            this.pbWarning.Location = new System.Drawing.Point(574, 501);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(24, 24);
            this.pbWarning.TabIndex = 82;
            this.pbWarning.TabStop = false;
            // 
            // pbAbo
            // 
            this.pbAbo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbAbo.Image = global::GarroFen.Properties.Resources.carte_abonnement_24;
            this.pbAbo.Location = new System.Drawing.Point(684, 501);
            this.pbAbo.Name = "pbAbo";
            this.pbAbo.Size = new System.Drawing.Size(24, 24);
            this.pbAbo.TabIndex = 83;
            this.pbAbo.TabStop = false;
            // 
            // pbCardPlace
            // 
            this.pbCardPlace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCardPlace.Image = global::GarroFen.Properties.Resources.carte_a_places_24;
            this.pbCardPlace.Location = new System.Drawing.Point(799, 501);
            this.pbCardPlace.Name = "pbCardPlace";
            this.pbCardPlace.Size = new System.Drawing.Size(24, 24);
            this.pbCardPlace.TabIndex = 84;
            this.pbCardPlace.TabStop = false;
            // 
            // lblValid
            // 
            this.lblValid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValid.AutoSize = true;
            this.lblValid.Location = new System.Drawing.Point(289, 507);
            this.lblValid.Name = "lblValid";
            this.lblValid.Size = new System.Drawing.Size(36, 13);
            this.lblValid.TabIndex = 85;
            this.lblValid.Text = "Valide";
            // 
            // lblInvalide
            // 
            this.lblInvalide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvalide.AutoSize = true;
            this.lblInvalide.Location = new System.Drawing.Point(379, 507);
            this.lblInvalide.Name = "lblInvalide";
            this.lblInvalide.Size = new System.Drawing.Size(44, 13);
            this.lblInvalide.TabIndex = 86;
            this.lblInvalide.Text = "Invalide";
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarning.AutoSize = true;
            this.lblWarning.Location = new System.Drawing.Point(604, 507);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(55, 13);
            this.lblWarning.TabIndex = 87;
            this.lblWarning.Text = "Attention !";
            // 
            // lblAbo
            // 
            this.lblAbo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAbo.AutoSize = true;
            this.lblAbo.Location = new System.Drawing.Point(714, 507);
            this.lblAbo.Name = "lblAbo";
            this.lblAbo.Size = new System.Drawing.Size(67, 13);
            this.lblAbo.TabIndex = 88;
            this.lblAbo.Text = "Abonnement";
            // 
            // lblCap
            // 
            this.lblCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCap.AutoSize = true;
            this.lblCap.Location = new System.Drawing.Point(829, 507);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(70, 13);
            this.lblCap.TabIndex = 89;
            this.lblCap.Text = "Carte à place";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(58, 66);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 40);
            this.panel1.TabIndex = 91;
            // 
            // pbUnknown
            // 
            this.pbUnknown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbUnknown.Image = global::GarroFen.Properties.Resources.question_blue_24;
            this.pbUnknown.Location = new System.Drawing.Point(444, 501);
            this.pbUnknown.Name = "pbUnknown";
            this.pbUnknown.Size = new System.Drawing.Size(24, 24);
            this.pbUnknown.TabIndex = 92;
            this.pbUnknown.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(474, 507);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 93;
            this.label1.Text = "Valeur inconnue";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(409, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 40);
            this.panel2.TabIndex = 95;
            this.panel2.Visible = false;
            // 
            // frmPresences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1024, 544);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnCopyName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbUnknown);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblCap);
            this.Controls.Add(this.lblAbo);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lblInvalide);
            this.Controls.Add(this.lblValid);
            this.Controls.Add(this.pbCardPlace);
            this.Controls.Add(this.pbAbo);
            this.Controls.Add(this.pbWarning);
            this.Controls.Add(this.pbInvalid);
            this.Controls.Add(this.pbValide);
            this.Controls.Add(this.btnQuickAdd);
            this.Controls.Add(this.lblPresencesCount);
            this.Controls.Add(this.btnCurrentMonth);
            this.Controls.Add(this.pnlSeparator);
            this.Controls.Add(this.btnNextMonth);
            this.Controls.Add(this.btnPreviousMonth);
            this.Controls.Add(this.monthCalendar);
            this.Controls.Add(this.lblSeparator1);
            this.Controls.Add(this.PresencesDGW);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.btnClose2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1040, 560);
            this.Name = "frmPresences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPresences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPresences_FormClosing);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmPresences_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PresencesDGW)).EndInit();
            this.cmsCalendar.ResumeLayout(false);
            this.cmsGrid4Person.ResumeLayout(false);
            this.cmsGrid4Day.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbValide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvalid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCardPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUnknown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitleBar;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTitleBar;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Label lblSeparator1;
        private System.Windows.Forms.DataGridView PresencesDGW;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private Pabo.Calendar.MonthCalendar monthCalendar;
        private System.Windows.Forms.Button btnPreviousMonth;
        private System.Windows.Forms.Button btnNextMonth;
        private System.Windows.Forms.Panel pnlSeparator;
        private System.Windows.Forms.Button btnCurrentMonth;
        private System.Windows.Forms.Label lblPresencesCount;
        private System.Windows.Forms.ContextMenuStrip cmsCalendar;
        private System.Windows.Forms.ToolStripMenuItem tsmiPresenceOfDay;
        private System.Windows.Forms.ContextMenuStrip cmsGrid4Person;
        private System.Windows.Forms.ToolStripMenuItem tsmiPersonPresence;
        private System.Windows.Forms.ContextMenuStrip cmsGrid4Day;
        private System.Windows.Forms.ToolStripMenuItem tsmiDayPresence;
        private System.Windows.Forms.Button btnQuickAdd;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.PictureBox pbValide;
        private System.Windows.Forms.PictureBox pbInvalid;
        private System.Windows.Forms.PictureBox pbWarning;
        private System.Windows.Forms.PictureBox pbAbo;
        private System.Windows.Forms.PictureBox pbCardPlace;
        private System.Windows.Forms.Label lblValid;
        private System.Windows.Forms.Label lblInvalide;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblAbo;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbUnknown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCopyName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyName;
    }
}
