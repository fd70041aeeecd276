/*
 * Builds every control, grid, context menu and the timer of the card access screen, then attaches
 * their events to the form's handlers.
 */
using App.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading;
using System.Timers;
using System.Windows.Controls;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using Timer = System.Windows.Forms.Timer;

namespace Dialogs;

internal partial class CardAccessForm : Form
{
	/// <summary>
	/// Layout and grid setup stay suspended until all properties are set, so any added control
	/// needs matching EndInit or ResumeLayout calls.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		System.Windows.Forms.ToolStripMenuItem contactMenuDelete;
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(CardAccessForm));
		personGrid = new DataGridView();
		idLabel = new System.Windows.Forms.Label();
		nameLabel = new System.Windows.Forms.Label();
		familyNameLabel = new System.Windows.Forms.Label();
		birthDateLabel = new System.Windows.Forms.Label();
		addressLabel = new System.Windows.Forms.Label();
		phoneLabel = new System.Windows.Forms.Label();
		emailLabel = new System.Windows.Forms.Label();
		notesLabel = new System.Windows.Forms.Label();
		detailTextBox1 = new System.Windows.Forms.TextBox();
		detailTextBox2 = new System.Windows.Forms.TextBox();
		addressBox = new System.Windows.Forms.TextBox();
		detailTextBox4 = new System.Windows.Forms.TextBox();
		detailTextBox5 = new System.Windows.Forms.TextBox();
		detailTextBox6 = new System.Windows.Forms.TextBox();
		detailTextBox7 = new System.Windows.Forms.TextBox();
		birthDateBox = new System.Windows.Forms.TextBox();
		statusLabel2 = new System.Windows.Forms.Label();
		startDateLabel = new System.Windows.Forms.Label();
		endDateLabel = new System.Windows.Forms.Label();
		reasonLabel = new System.Windows.Forms.Label();
		commentLabel = new System.Windows.Forms.Label();
		typeLabel = new System.Windows.Forms.Label();
		detailTextBox9 = new System.Windows.Forms.TextBox();
		detailTextBox10 = new System.Windows.Forms.TextBox();
		detailTextBox11 = new System.Windows.Forms.TextBox();
		commentBox = new System.Windows.Forms.TextBox();
		detailTextBox13 = new System.Windows.Forms.TextBox();
		detailTextBox14 = new System.Windows.Forms.TextBox();
		subscriptionGrid = new DataGridView();
		insuranceGrid = new DataGridView();
		cellToolTip = new System.Windows.Forms.ToolTip(components);
		filterBox = new System.Windows.Forms.ComboBox();
		avatarButton = new System.Windows.Forms.Button();
		courseButton = new System.Windows.Forms.Button();
		contactButton = new System.Windows.Forms.Button();
		addressButton = new System.Windows.Forms.Button();
		memoButton = new System.Windows.Forms.Button();
		insuranceButton = new System.Windows.Forms.Button();
		editButton = new System.Windows.Forms.Button();
		scheduleButton = new System.Windows.Forms.Button();
		addButton = new System.Windows.Forms.Button();
		menuButton = new System.Windows.Forms.Button();
		cancelButton = new System.Windows.Forms.Button();
		actionsButton = new System.Windows.Forms.Button();
		backButton = new System.Windows.Forms.Button();
		settingsButton = new System.Windows.Forms.Button();
		toolbarPanel = new System.Windows.Forms.Panel();
		sidePanel = new System.Windows.Forms.Panel();
		searchPanel = new System.Windows.Forms.Panel();
		bottomPanel = new System.Windows.Forms.Panel();
		actionMenu = new ContextMenuStrip(components);
		personMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
		personMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		personMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		scheduleMenuSettings = new System.Windows.Forms.ToolStripMenuItem();
		bottomMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		bottomMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		scheduleMenuPrint = new System.Windows.Forms.ToolStripMenuItem();
		helpMenuHelp = new System.Windows.Forms.ToolStripMenuItem();
		subscriptionMenu = new ContextMenuStrip(components);
		absenceMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		absenceMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		absenceMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		insuranceMenu = new ContextMenuStrip(components);
		contactMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		contactMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		contactMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		memoMenu = new ContextMenuStrip(components);
		documentMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
		documentMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		documentMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		contactMenu = new ContextMenuStrip(components);
		reportMenuRun = new System.Windows.Forms.ToolStripMenuItem();
		reportMenuSave = new System.Windows.Forms.ToolStripMenuItem();
		headerSeparator = new System.Windows.Forms.Label();
		headerTitleLabel = new System.Windows.Forms.Label();
		headerLine = new System.Windows.Forms.Label();
		absenceSeparator = new System.Windows.Forms.Label();
		absenceTitleLabel = new System.Windows.Forms.Label();
		contactSeparator = new System.Windows.Forms.Label();
		contactTitleLabel = new System.Windows.Forms.Label();
		documentSeparator = new System.Windows.Forms.Label();
		documentTitleLabel = new System.Windows.Forms.Label();
		photoTitleLabel = new System.Windows.Forms.Label();
		reportSeparator = new System.Windows.Forms.Label();
		courseGrid = new DataGridView();
		courseMenu = new ContextMenuStrip(components);
		photoMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		photoMenuReplace = new System.Windows.Forms.ToolStripMenuItem();
		photoMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		addressContextMenu = new ContextMenuStrip(components);
		addressMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		addressMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		scheduleMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
		bottomMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
		bottomMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		scheduleMenuExport = new System.Windows.Forms.ToolStripMenuItem();
		helpMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
		phoneContextMenu = new ContextMenuStrip(components);
		phoneMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		emailMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		emailMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		headerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		notesMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		phoneMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		emailMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		notesMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		footerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		notesMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		phoneMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		avatarMenuRotate = new System.Windows.Forms.ToolStripMenuItem();
		avatarMenuPrint = new System.Windows.Forms.ToolStripMenuItem();
		searchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		searchLabel = new System.Windows.Forms.Label();
		detailTextBox15 = new System.Windows.Forms.TextBox();
		searchHintLabel = new System.Windows.Forms.Label();
		searchSeparator = new System.Windows.Forms.Label();
		rankGrid = new DataGridView();
		avatarMenu = new ContextMenuStrip(components);
		avatarMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
		helpMenuContact = new System.Windows.Forms.ToolStripMenuItem();
		avatarMenuReplace = new System.Windows.Forms.ToolStripMenuItem();
		avatarMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
		footerPanel = new System.Windows.Forms.Panel();
		closeButton = new System.Windows.Forms.Button();
		footerTitleLabel = new System.Windows.Forms.Label();
		contactGrid = new DataGridView();
		historySeparator = new System.Windows.Forms.Label();
		contactIcon = new System.Windows.Forms.PictureBox();
		avatarBox = new System.Windows.Forms.PictureBox();
		historyTitleLabel = new System.Windows.Forms.Label();
		memoGrid = new DataGridView();
		notesSeparator = new System.Windows.Forms.Label();
		memoIcon = new System.Windows.Forms.PictureBox();
		notesTitleLabel = new System.Windows.Forms.Label();
		accessGrid = new DataGridView();
		scheduleSeparator = new System.Windows.Forms.Label();
		cardAccessMenu = new ContextMenuStrip(components);
		scheduleMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		scheduleMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
		scheduleMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
		courseIcon = new System.Windows.Forms.PictureBox();
		insuranceIcon = new System.Windows.Forms.PictureBox();
		optionsIcon = new System.Windows.Forms.PictureBox();
		subscriptionsIcon = new System.Windows.Forms.PictureBox();
		photoBox = new System.Windows.Forms.PictureBox();
		cardPhoto = new System.Windows.Forms.PictureBox();
		bottomContextMenu = new ContextMenuStrip(components);
		bottomContextClose = new System.Windows.Forms.ToolStripMenuItem();
		bottomContextOpen = new System.Windows.Forms.ToolStripMenuItem();
		bottomContextSeparator = new System.Windows.Forms.ToolStripSeparator();
		bottomContextPrint = new System.Windows.Forms.ToolStripMenuItem();
		bottomContextExport = new System.Windows.Forms.ToolStripMenuItem();
		loadingSpinner = new System.Windows.Forms.PictureBox();
		refreshTimer = new Timer(components);
		contactMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
		((System.ComponentModel.ISupportInitialize)personGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)subscriptionGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)insuranceGrid).BeginInit();
		toolbarPanel.SuspendLayout();
		actionMenu.SuspendLayout();
		subscriptionMenu.SuspendLayout();
		insuranceMenu.SuspendLayout();
		memoMenu.SuspendLayout();
		contactMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)courseGrid).BeginInit();
		courseMenu.SuspendLayout();
		addressContextMenu.SuspendLayout();
		phoneContextMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)rankGrid).BeginInit();
		avatarMenu.SuspendLayout();
		footerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)contactGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)contactIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)avatarBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)memoGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)memoIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)accessGrid).BeginInit();
		cardAccessMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)courseIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)insuranceIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)optionsIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)subscriptionsIcon).BeginInit();
		((System.ComponentModel.ISupportInitialize)photoBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)cardPhoto).BeginInit();
		bottomContextMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)loadingSpinner).BeginInit();
		SuspendLayout();
		// 
		// contactMenuDelete
		// 
		contactMenuDelete.Image = (Image)ButtonImages.bkl();
		contactMenuDelete.Name = StringTable.GetText470();
		contactMenuDelete.Size = new System.Drawing.Size(162, 30);
		contactMenuDelete.Text = StringTable.GetString106();
		contactMenuDelete.Click += new System.EventHandler(OnContactMenuOpen);
		// 
		// personGrid
		// 
		personGrid.AllowUserToAddRows = false;
		personGrid.AllowUserToDeleteRows = false;
		personGrid.AllowUserToOrderColumns = true;
		personGrid.AllowUserToResizeColumns = false;
		personGrid.AllowUserToResizeRows = false;
		personGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		personGrid.BackgroundColor = SystemColors.Control;
		personGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle.BackColor = SystemColors.Control;
		dataGridViewCellStyle.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
		personGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
		personGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		personGrid.EnableHeadersVisualStyles = false;
		personGrid.Location = new System.Drawing.Point(8, 99);
		personGrid.Margin = new System.Windows.Forms.Padding(2);
		personGrid.MultiSelect = false;
		personGrid.Name = StringTable.GetString101();
		personGrid.ReadOnly = true;
		personGrid.RowHeadersVisible = false;
		personGrid.RowHeadersWidth = 72;
		personGrid.RowTemplate.Height = 31;
		personGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		personGrid.Size = new System.Drawing.Size(166, 521);
		personGrid.TabIndex = 6;
		personGrid.CellEnter += new DataGridViewCellEventHandler(TrackCurrentRow);
		personGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnPersonGridCellMouseDown);
		personGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OnPersonGridBindingComplete);
		personGrid.SelectionChanged += new EventHandler(OnReloadRequested);
		personGrid.KeyDown += new KeyEventHandler(BlockArrowKeys);
		personGrid.MouseDown += new MouseEventHandler(OnPersonGridMouseDown);
		// 
		// idLabel
		// 
		idLabel.AutoSize = true;
		idLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		idLabel.Location = new System.Drawing.Point(366, 145);
		idLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		idLabel.Name = StringTable.GetText471();
		idLabel.Size = new System.Drawing.Size(134, 17);
		idLabel.TabIndex = 24;
		idLabel.Text = StringTable.GetText472();
		// 
		// nameLabel
		// 
		nameLabel.AutoSize = true;
		nameLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		nameLabel.Location = new System.Drawing.Point(366, 265);
		nameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		nameLabel.Name = StringTable.GetText473();
		nameLabel.Size = new System.Drawing.Size(55, 17);
		nameLabel.TabIndex = 23;
		nameLabel.Text = StringTable.GetText474();
		// 
		// familyNameLabel
		// 
		familyNameLabel.AutoSize = true;
		familyNameLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		familyNameLabel.Location = new System.Drawing.Point(366, 241);
		familyNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		familyNameLabel.Name = StringTable.GetText475();
		familyNameLabel.Size = new System.Drawing.Size(47, 17);
		familyNameLabel.TabIndex = 22;
		familyNameLabel.Text = StringTable.GetText476();
		// 
		// birthDateLabel
		// 
		birthDateLabel.AutoSize = true;
		birthDateLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		birthDateLabel.Location = new System.Drawing.Point(366, 217);
		birthDateLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		birthDateLabel.Name = StringTable.GetText477();
		birthDateLabel.Size = new System.Drawing.Size(84, 17);
		birthDateLabel.TabIndex = 20;
		birthDateLabel.Text = StringTable.GetText478();
		// 
		// addressLabel
		// 
		addressLabel.AutoSize = true;
		addressLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		addressLabel.Location = new System.Drawing.Point(366, 193);
		addressLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		addressLabel.Name = StringTable.GetText479();
		addressLabel.Size = new System.Drawing.Size(56, 17);
		addressLabel.TabIndex = 21;
		addressLabel.Text = StringTable.GetText480();
		// 
		// phoneLabel
		// 
		phoneLabel.AutoSize = true;
		phoneLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		phoneLabel.Location = new System.Drawing.Point(366, 169);
		phoneLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		phoneLabel.Name = StringTable.GetText481();
		phoneLabel.Size = new System.Drawing.Size(48, 17);
		phoneLabel.TabIndex = 19;
		phoneLabel.Text = StringTable.GetText482();
		// 
		// emailLabel
		// 
		emailLabel.AutoSize = true;
		emailLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		emailLabel.Location = new System.Drawing.Point(366, 121);
		emailLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		emailLabel.Name = StringTable.GetText483();
		emailLabel.Size = new System.Drawing.Size(65, 17);
		emailLabel.TabIndex = 18;
		emailLabel.Text = StringTable.GetText484();
		// 
		// notesLabel
		// 
		notesLabel.AutoSize = true;
		notesLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		notesLabel.Location = new System.Drawing.Point(366, 97);
		notesLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		notesLabel.Name = StringTable.GetText485();
		notesLabel.Size = new System.Drawing.Size(45, 17);
		notesLabel.TabIndex = 17;
		notesLabel.Text = StringTable.GetText486();
		// 
		// detailTextBox1
		// 
		detailTextBox1.BorderStyle = BorderStyle.None;
		detailTextBox1.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox1.Location = new System.Drawing.Point(470, 265);
		detailTextBox1.Margin = new System.Windows.Forms.Padding(2);
		detailTextBox1.Name = StringTable.GetText487();
		detailTextBox1.Size = new System.Drawing.Size(125, 16);
		detailTextBox1.TabIndex = 14;
		// 
		// detailTextBox2
		// 
		detailTextBox2.BorderStyle = BorderStyle.None;
		detailTextBox2.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox2.Location = new System.Drawing.Point(470, 241);
		detailTextBox2.Margin = new System.Windows.Forms.Padding(2);
		detailTextBox2.Name = StringTable.GetText488();
		detailTextBox2.Size = new System.Drawing.Size(125, 16);
		detailTextBox2.TabIndex = 13;
		// 
		// addressBox
		// 
		addressBox.BorderStyle = BorderStyle.None;
		addressBox.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		addressBox.Location = new System.Drawing.Point(470, 217);
		addressBox.Margin = new System.Windows.Forms.Padding(2);
		addressBox.Name = StringTable.GetText489();
		addressBox.Size = new System.Drawing.Size(125, 16);
		addressBox.TabIndex = 12;
		// 
		// detailTextBox4
		// 
		detailTextBox4.BorderStyle = BorderStyle.None;
		detailTextBox4.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox4.Location = new System.Drawing.Point(470, 121);
		detailTextBox4.Margin = new System.Windows.Forms.Padding(2);
		detailTextBox4.Name = StringTable.GetText490();
		detailTextBox4.Size = new System.Drawing.Size(125, 16);
		detailTextBox4.TabIndex = 8;
		// 
		// detailTextBox5
		// 
		detailTextBox5.BorderStyle = BorderStyle.None;
		detailTextBox5.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox5.Location = new System.Drawing.Point(470, 97);
		detailTextBox5.Margin = new System.Windows.Forms.Padding(2);
		detailTextBox5.Name = StringTable.GetText491();
		detailTextBox5.Size = new System.Drawing.Size(125, 16);
		detailTextBox5.TabIndex = 7;
		// 
		// detailTextBox6
		// 
		detailTextBox6.BorderStyle = BorderStyle.None;
		detailTextBox6.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox6.Location = new System.Drawing.Point(500, 145);
		detailTextBox6.Margin = new System.Windows.Forms.Padding(2);
		detailTextBox6.Name = StringTable.GetText492();
		detailTextBox6.Size = new System.Drawing.Size(95, 16);
		detailTextBox6.TabIndex = 9;
		// 
		// detailTextBox7
		// 
		detailTextBox7.BorderStyle = BorderStyle.None;
		detailTextBox7.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox7.Location = new System.Drawing.Point(470, 169);
		detailTextBox7.Margin = new System.Windows.Forms.Padding(2);
		detailTextBox7.Name = StringTable.GetText493();
		detailTextBox7.Size = new System.Drawing.Size(125, 16);
		detailTextBox7.TabIndex = 10;
		// 
		// birthDateBox
		// 
		birthDateBox.BorderStyle = BorderStyle.None;
		birthDateBox.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		birthDateBox.Location = new System.Drawing.Point(470, 193);
		birthDateBox.Margin = new System.Windows.Forms.Padding(2);
		birthDateBox.Name = StringTable.GetText494();
		birthDateBox.Size = new System.Drawing.Size(125, 16);
		birthDateBox.TabIndex = 11;
		// 
		// statusLabel2
		// 
		statusLabel2.AutoSize = true;
		statusLabel2.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		statusLabel2.Location = new System.Drawing.Point(641, 217);
		statusLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		statusLabel2.Name = StringTable.GetString37();
		statusLabel2.Size = new System.Drawing.Size(47, 17);
		statusLabel2.TabIndex = 8;
		statusLabel2.Text = StringTable.GetString38();
		// 
		// startDateLabel
		// 
		startDateLabel.AutoSize = true;
		startDateLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		startDateLabel.Location = new System.Drawing.Point(641, 193);
		startDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		startDateLabel.Name = StringTable.GetString35();
		startDateLabel.Size = new System.Drawing.Size(79, 17);
		startDateLabel.TabIndex = 9;
		startDateLabel.Text = StringTable.GetString36();
		// 
		// endDateLabel
		// 
		endDateLabel.AutoSize = true;
		endDateLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		endDateLabel.Location = new System.Drawing.Point(641, 169);
		endDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		endDateLabel.Name = StringTable.GetString33();
		endDateLabel.Size = new System.Drawing.Size(91, 17);
		endDateLabel.TabIndex = 10;
		endDateLabel.Text = StringTable.GetString34();
		// 
		// reasonLabel
		// 
		reasonLabel.AutoSize = true;
		reasonLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		reasonLabel.Location = new System.Drawing.Point(641, 145);
		reasonLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		reasonLabel.Name = StringTable.GetString31();
		reasonLabel.Size = new System.Drawing.Size(90, 17);
		reasonLabel.TabIndex = 11;
		reasonLabel.Text = StringTable.GetString32();
		// 
		// commentLabel
		// 
		commentLabel.AutoSize = true;
		commentLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		commentLabel.Location = new System.Drawing.Point(641, 121);
		commentLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		commentLabel.Name = StringTable.GetString29();
		commentLabel.Size = new System.Drawing.Size(66, 17);
		commentLabel.TabIndex = 12;
		commentLabel.Text = StringTable.GetString30();
		// 
		// typeLabel
		// 
		typeLabel.AutoSize = true;
		typeLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		typeLabel.Location = new System.Drawing.Point(641, 97);
		typeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		typeLabel.Name = StringTable.GetString27();
		typeLabel.Size = new System.Drawing.Size(42, 17);
		typeLabel.TabIndex = 13;
		typeLabel.Text = StringTable.GetString28();
		// 
		// detailTextBox9
		// 
		detailTextBox9.BorderStyle = BorderStyle.None;
		detailTextBox9.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox9.Location = new System.Drawing.Point(728, 217);
		detailTextBox9.Margin = new System.Windows.Forms.Padding(4);
		detailTextBox9.Name = StringTable.GetString26();
		detailTextBox9.Size = new System.Drawing.Size(199, 16);
		detailTextBox9.TabIndex = 20;
		// 
		// detailTextBox10
		// 
		detailTextBox10.BorderStyle = BorderStyle.None;
		detailTextBox10.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox10.Location = new System.Drawing.Point(728, 193);
		detailTextBox10.Margin = new System.Windows.Forms.Padding(4);
		detailTextBox10.Name = StringTable.GetString25();
		detailTextBox10.Size = new System.Drawing.Size(199, 16);
		detailTextBox10.TabIndex = 19;
		// 
		// detailTextBox11
		// 
		detailTextBox11.BorderStyle = BorderStyle.None;
		detailTextBox11.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox11.Location = new System.Drawing.Point(739, 169);
		detailTextBox11.Margin = new System.Windows.Forms.Padding(4);
		detailTextBox11.Name = StringTable.GetString24();
		detailTextBox11.Size = new System.Drawing.Size(188, 16);
		detailTextBox11.TabIndex = 18;
		// 
		// commentBox
		// 
		commentBox.BorderStyle = BorderStyle.None;
		commentBox.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		commentBox.Location = new System.Drawing.Point(739, 145);
		commentBox.Margin = new System.Windows.Forms.Padding(4);
		commentBox.Name = StringTable.GetString23();
		commentBox.Size = new System.Drawing.Size(188, 16);
		commentBox.TabIndex = 17;
		// 
		// detailTextBox13
		// 
		detailTextBox13.BorderStyle = BorderStyle.None;
		detailTextBox13.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox13.Location = new System.Drawing.Point(728, 121);
		detailTextBox13.Margin = new System.Windows.Forms.Padding(4);
		detailTextBox13.Name = StringTable.GetString22();
		detailTextBox13.Size = new System.Drawing.Size(199, 16);
		detailTextBox13.TabIndex = 16;
		// 
		// detailTextBox14
		// 
		detailTextBox14.BorderStyle = BorderStyle.None;
		detailTextBox14.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox14.Location = new System.Drawing.Point(728, 97);
		detailTextBox14.Margin = new System.Windows.Forms.Padding(4);
		detailTextBox14.Name = StringTable.GetString21();
		detailTextBox14.Size = new System.Drawing.Size(200, 16);
		detailTextBox14.TabIndex = 15;
		// 
		// subscriptionGrid
		// 
		subscriptionGrid.AllowUserToAddRows = false;
		subscriptionGrid.AllowUserToDeleteRows = false;
		subscriptionGrid.AllowUserToResizeColumns = false;
		subscriptionGrid.AllowUserToResizeRows = false;
		subscriptionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		subscriptionGrid.BackgroundColor = SystemColors.Control;
		subscriptionGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.BackColor = SystemColors.Control;
		dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle2.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
		subscriptionGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
		subscriptionGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		subscriptionGrid.EnableHeadersVisualStyles = false;
		subscriptionGrid.Location = new System.Drawing.Point(189, 349);
		subscriptionGrid.Margin = new System.Windows.Forms.Padding(2);
		subscriptionGrid.MultiSelect = false;
		subscriptionGrid.Name = StringTable.GetText495();
		subscriptionGrid.ReadOnly = true;
		subscriptionGrid.RowHeadersVisible = false;
		subscriptionGrid.RowHeadersWidth = 72;
		subscriptionGrid.RowTemplate.Height = 31;
		subscriptionGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		subscriptionGrid.Size = new System.Drawing.Size(226, 113);
		subscriptionGrid.TabIndex = 21;
		subscriptionGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnSubscriptionCellMouseDown);
		subscriptionGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OnSubscriptionsBindingComplete);
		subscriptionGrid.MouseDown += new MouseEventHandler(OnSubscriptionGridMouseDown);
		// 
		// insuranceGrid
		// 
		insuranceGrid.AllowUserToAddRows = false;
		insuranceGrid.AllowUserToDeleteRows = false;
		insuranceGrid.AllowUserToOrderColumns = true;
		insuranceGrid.AllowUserToResizeColumns = false;
		insuranceGrid.AllowUserToResizeRows = false;
		insuranceGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		insuranceGrid.BackgroundColor = SystemColors.Control;
		insuranceGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.BackColor = SystemColors.Control;
		dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle3.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
		insuranceGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
		insuranceGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		insuranceGrid.EnableHeadersVisualStyles = false;
		insuranceGrid.Location = new System.Drawing.Point(442, 349);
		insuranceGrid.Margin = new System.Windows.Forms.Padding(2);
		insuranceGrid.MultiSelect = false;
		insuranceGrid.Name = StringTable.GetText496();
		insuranceGrid.ReadOnly = true;
		insuranceGrid.RowHeadersVisible = false;
		insuranceGrid.RowHeadersWidth = 72;
		insuranceGrid.RowTemplate.Height = 31;
		insuranceGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		insuranceGrid.Size = new System.Drawing.Size(165, 113);
		insuranceGrid.TabIndex = 22;
		insuranceGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnInsuranceCellMouseDown);
		insuranceGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OnInsuranceGridBound);
		insuranceGrid.MouseDown += new MouseEventHandler(OnInsuranceGridMouseDown);
		// 
		// cellToolTip
		// 
		cellToolTip.AutoPopDelay = 15000;
		cellToolTip.InitialDelay = 500;
		cellToolTip.ReshowDelay = 100;
		// 
		// filterBox
		// 
		filterBox.DropDownWidth = 240;
		filterBox.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		filterBox.FormattingEnabled = true;
		filterBox.Location = new System.Drawing.Point(8, 69);
		filterBox.Name = StringTable.GetText497();
		filterBox.Size = new System.Drawing.Size(140, 24);
		filterBox.TabIndex = 65;
		cellToolTip.SetToolTip(filterBox, StringTable.GetText498());
		filterBox.TextUpdate += new EventHandler(OnSearchTextChanged);
		filterBox.SelectedValueChanged += new EventHandler(OnSearchBoxSelected);
		filterBox.Click += new EventHandler(OnSearchBoxDropDown);
		filterBox.Enter += new EventHandler(OpenFilterDropDown);
		// 
		// avatarButton
		// 
		avatarButton.BackgroundImage = (Image)ButtonImages.bhc();
		avatarButton.BackgroundImageLayout = ImageLayout.Stretch;
		avatarButton.FlatAppearance.BorderSize = 0;
		avatarButton.FlatStyle = FlatStyle.Flat;
		avatarButton.Location = new System.Drawing.Point(240, 0);
		avatarButton.Name = StringTable.GetText499();
		avatarButton.Size = new System.Drawing.Size(40, 40);
		avatarButton.TabIndex = 3;
		cellToolTip.SetToolTip(avatarButton, StringTable.GetText500());
		avatarButton.UseVisualStyleBackColor = true;
		avatarButton.Click += new EventHandler(ShowRankButtonMenu);
		// 
		// courseButton
		// 
		courseButton.BackgroundImage = (Image)ButtonImages.bli();
		courseButton.BackgroundImageLayout = ImageLayout.Center;
		courseButton.FlatAppearance.BorderSize = 0;
		courseButton.FlatStyle = FlatStyle.Flat;
		courseButton.Location = new System.Drawing.Point(194, 0);
		courseButton.Name = StringTable.GetText501();
		courseButton.Size = new System.Drawing.Size(40, 40);
		courseButton.TabIndex = 3;
		cellToolTip.SetToolTip(courseButton, StringTable.GetString77());
		courseButton.UseVisualStyleBackColor = true;
		courseButton.Click += new EventHandler(ShowCourseMenu);
		// 
		// contactButton
		// 
		contactButton.BackgroundImage = (Image)ButtonImages.bjk();
		contactButton.BackgroundImageLayout = ImageLayout.Center;
		contactButton.FlatAppearance.BorderSize = 0;
		contactButton.FlatStyle = FlatStyle.Flat;
		contactButton.Location = new System.Drawing.Point(286, 0);
		contactButton.Name = StringTable.GetText502();
		contactButton.Size = new System.Drawing.Size(40, 40);
		contactButton.TabIndex = 4;
		cellToolTip.SetToolTip(contactButton, StringTable.GetText503());
		contactButton.UseVisualStyleBackColor = true;
		contactButton.Click += new EventHandler(ShowContactMenu);
		// 
		// addressButton
		// 
		addressButton.BackgroundImage = (Image)ButtonImages.bjb();
		addressButton.BackgroundImageLayout = ImageLayout.Center;
		addressButton.FlatAppearance.BorderSize = 0;
		addressButton.FlatStyle = FlatStyle.Flat;
		addressButton.Location = new System.Drawing.Point(431, 0);
		addressButton.Name = StringTable.GetText504();
		addressButton.Size = new System.Drawing.Size(40, 40);
		addressButton.TabIndex = 5;
		cellToolTip.SetToolTip(addressButton, StringTable.GetText505());
		addressButton.UseVisualStyleBackColor = true;
		addressButton.Click += new EventHandler(ShowToolsMenu);
		// 
		// memoButton
		// 
		memoButton.BackgroundImage = (Image)ButtonImages.biq();
		memoButton.BackgroundImageLayout = ImageLayout.Center;
		memoButton.FlatAppearance.BorderSize = 0;
		memoButton.FlatStyle = FlatStyle.Flat;
		memoButton.Location = new System.Drawing.Point(332, 0);
		memoButton.Name = StringTable.GetText506();
		memoButton.Size = new System.Drawing.Size(40, 40);
		memoButton.TabIndex = 5;
		cellToolTip.SetToolTip(memoButton, StringTable.GetText507());
		memoButton.UseVisualStyleBackColor = true;
		memoButton.Click += new EventHandler(ShowMemoMenu);
		// 
		// insuranceButton
		// 
		insuranceButton.BackgroundImage = (Image)ButtonImages.bjl();
		insuranceButton.BackgroundImageLayout = ImageLayout.Center;
		insuranceButton.FlatAppearance.BorderSize = 0;
		insuranceButton.FlatStyle = FlatStyle.Flat;
		insuranceButton.Location = new System.Drawing.Point(148, 0);
		insuranceButton.Name = StringTable.GetText508();
		insuranceButton.Size = new System.Drawing.Size(40, 40);
		insuranceButton.TabIndex = 2;
		cellToolTip.SetToolTip(insuranceButton, StringTable.GetString391());
		insuranceButton.UseVisualStyleBackColor = true;
		insuranceButton.Click += new EventHandler(ShowInsuranceMenu);
		// 
		// editButton
		// 
		editButton.BackgroundImage = (Image)ButtonImages.bij();
		editButton.BackgroundImageLayout = ImageLayout.Stretch;
		editButton.FlatAppearance.BorderSize = 0;
		editButton.FlatStyle = FlatStyle.Flat;
		editButton.Location = new System.Drawing.Point(56, 0);
		editButton.Name = StringTable.GetText509();
		editButton.Size = new System.Drawing.Size(40, 40);
		editButton.TabIndex = 1;
		cellToolTip.SetToolTip(editButton, StringTable.GetString393());
		editButton.UseVisualStyleBackColor = true;
		editButton.Click += new EventHandler(ShowSubscriptionMenu);
		// 
		// scheduleButton
		// 
		scheduleButton.BackgroundImage = (Image)ButtonImages.biu();
		scheduleButton.BackgroundImageLayout = ImageLayout.Stretch;
		scheduleButton.FlatAppearance.BorderSize = 0;
		scheduleButton.FlatStyle = FlatStyle.Flat;
		scheduleButton.Location = new System.Drawing.Point(151, 68);
		scheduleButton.Name = StringTable.GetText510();
		scheduleButton.Size = new System.Drawing.Size(23, 23);
		scheduleButton.TabIndex = 72;
		cellToolTip.SetToolTip(scheduleButton, StringTable.GetText511());
		scheduleButton.UseVisualStyleBackColor = false;
		scheduleButton.Click += new EventHandler(HandleRefreshClick);
		// 
		// addButton
		// 
		addButton.BackColor = SystemColors.Control;
		addButton.BackgroundImage = (Image)ButtonImages.bmk();
		addButton.BackgroundImageLayout = ImageLayout.Center;
		addButton.FlatAppearance.BorderSize = 0;
		addButton.FlatStyle = FlatStyle.Flat;
		addButton.Location = new System.Drawing.Point(10, 0);
		addButton.Name = StringTable.GetText512();
		addButton.Size = new System.Drawing.Size(40, 40);
		addButton.TabIndex = 0;
		cellToolTip.SetToolTip(addButton, StringTable.GetText513());
		addButton.UseVisualStyleBackColor = false;
		addButton.Click += new EventHandler(ShowActionMenu);
		// 
		// menuButton
		// 
		menuButton.BackgroundImage = (Image)ButtonImages.bkx();
		menuButton.BackgroundImageLayout = ImageLayout.Stretch;
		menuButton.FlatAppearance.BorderSize = 0;
		menuButton.FlatStyle = FlatStyle.Flat;
		menuButton.Location = new System.Drawing.Point(378, 0);
		menuButton.Name = StringTable.GetText514();
		menuButton.Size = new System.Drawing.Size(40, 40);
		menuButton.TabIndex = 7;
		cellToolTip.SetToolTip(menuButton, StringTable.GetText515());
		menuButton.UseVisualStyleBackColor = true;
		menuButton.Click += new EventHandler(ShowButtonMenu);
		// 
		// cancelButton
		// 
		cancelButton.BackgroundImage = (Image)ButtonImages.blb();
		cancelButton.BackgroundImageLayout = ImageLayout.Center;
		cancelButton.FlatAppearance.BorderSize = 0;
		cancelButton.FlatStyle = FlatStyle.Flat;
		cancelButton.Location = new System.Drawing.Point(484, 0);
		cancelButton.Name = StringTable.GetText516();
		cancelButton.Size = new System.Drawing.Size(40, 40);
		cancelButton.TabIndex = 8;
		cellToolTip.SetToolTip(cancelButton, StringTable.GetText517());
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Visible = false;
		cancelButton.Click += new EventHandler(HandleEditPhotoMenuClick);
		// 
		// actionsButton
		// 
		actionsButton.BackgroundImage = (Image)ButtonImages.bih();
		actionsButton.BackgroundImageLayout = ImageLayout.Stretch;
		actionsButton.FlatAppearance.BorderSize = 0;
		actionsButton.FlatStyle = FlatStyle.Flat;
		actionsButton.Location = new System.Drawing.Point(102, 0);
		actionsButton.Name = StringTable.GetText518();
		actionsButton.Size = new System.Drawing.Size(40, 40);
		actionsButton.TabIndex = 9;
		cellToolTip.SetToolTip(actionsButton, StringTable.GetText519());
		actionsButton.UseVisualStyleBackColor = true;
		actionsButton.Click += new EventHandler(ShowActionsMenu);
		// 
		// backButton
		// 
		backButton.BackgroundImage = (Image)ButtonImages.bly();
		backButton.BackgroundImageLayout = ImageLayout.Center;
		backButton.FlatAppearance.BorderSize = 0;
		backButton.FlatStyle = FlatStyle.Flat;
		backButton.Location = new System.Drawing.Point(842, 0);
		backButton.Name = StringTable.GetText520();
		backButton.Size = new System.Drawing.Size(40, 40);
		backButton.TabIndex = 11;
		cellToolTip.SetToolTip(backButton, StringTable.GetText521());
		backButton.UseVisualStyleBackColor = true;
		backButton.Visible = false;
		backButton.Click += new EventHandler(OpenCardOptions);
		// 
		// settingsButton
		// 
		settingsButton.BackgroundImage = (Image)ButtonImages.bic();
		settingsButton.BackgroundImageLayout = ImageLayout.Center;
		settingsButton.FlatAppearance.BorderSize = 0;
		settingsButton.FlatStyle = FlatStyle.Flat;
		settingsButton.Location = new System.Drawing.Point(888, 0);
		settingsButton.Name = StringTable.GetText522();
		settingsButton.Size = new System.Drawing.Size(40, 40);
		settingsButton.TabIndex = 12;
		cellToolTip.SetToolTip(settingsButton, StringTable.GetText521());
		settingsButton.UseVisualStyleBackColor = true;
		settingsButton.Visible = false;
		// 
		// toolbarPanel
		// 
		toolbarPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		toolbarPanel.Controls.Add(settingsButton);
		toolbarPanel.Controls.Add(backButton);
		toolbarPanel.Controls.Add(sidePanel);
		toolbarPanel.Controls.Add(actionsButton);
		toolbarPanel.Controls.Add(cancelButton);
		toolbarPanel.Controls.Add(menuButton);
		toolbarPanel.Controls.Add(avatarButton);
		toolbarPanel.Controls.Add(courseButton);
		toolbarPanel.Controls.Add(searchPanel);
		toolbarPanel.Controls.Add(contactButton);
		toolbarPanel.Controls.Add(addressButton);
		toolbarPanel.Controls.Add(memoButton);
		toolbarPanel.Controls.Add(insuranceButton);
		toolbarPanel.Controls.Add(editButton);
		toolbarPanel.Controls.Add(bottomPanel);
		toolbarPanel.Controls.Add(addButton);
		toolbarPanel.Location = new System.Drawing.Point(8, 13);
		toolbarPanel.Name = StringTable.GetText523();
		toolbarPanel.Padding = new System.Windows.Forms.Padding(10);
		toolbarPanel.Size = new System.Drawing.Size(929, 40);
		toolbarPanel.TabIndex = 43;
		// 
		// sidePanel
		// 
		sidePanel.BorderStyle = BorderStyle.FixedSingle;
		sidePanel.Location = new System.Drawing.Point(835, 0);
		sidePanel.Name = StringTable.GetString356();
		sidePanel.Size = new System.Drawing.Size(1, 40);
		sidePanel.TabIndex = 10;
		sidePanel.Visible = false;
		// 
		// searchPanel
		// 
		searchPanel.BorderStyle = BorderStyle.FixedSingle;
		searchPanel.Location = new System.Drawing.Point(424, 0);
		searchPanel.Name = StringTable.GetText524();
		searchPanel.Size = new System.Drawing.Size(1, 40);
		searchPanel.TabIndex = 6;
		// 
		// bottomPanel
		// 
		bottomPanel.BorderStyle = BorderStyle.FixedSingle;
		bottomPanel.Location = new System.Drawing.Point(477, 0);
		bottomPanel.Name = StringTable.GetText525();
		bottomPanel.Size = new System.Drawing.Size(1, 40);
		bottomPanel.TabIndex = 9;
		bottomPanel.Visible = false;
		// 
		// actionMenu
		// 
		actionMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		actionMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		actionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { personMenuOpen, personMenuEdit, personMenuDelete, scheduleMenuSeparator2, scheduleMenuSettings, bottomMenuAdd, bottomMenuEdit, scheduleMenuSeparator5, scheduleMenuPrint, helpMenuHelp });
		actionMenu.Name = StringTable.GetText527();
		actionMenu.Size = new System.Drawing.Size(320, 256);
		actionMenu.Text = StringTable.GetText468();
		// 
		// personMenuOpen
		// 
		personMenuOpen.Image = (Image)ButtonImages.bkv();
		personMenuOpen.Name = StringTable.GetText528();
		personMenuOpen.Size = new System.Drawing.Size(319, 30);
		personMenuOpen.Text = StringTable.GetString76();
		personMenuOpen.Click += new EventHandler(EditPerson);
		// 
		// personMenuEdit
		// 
		personMenuEdit.Image = (Image)ButtonImages.bkt();
		personMenuEdit.Name = StringTable.GetText529();
		personMenuEdit.Size = new System.Drawing.Size(319, 30);
		personMenuEdit.Text = StringTable.GetString104();
		personMenuEdit.Click += new EventHandler(OnRankAdded);
		// 
		// personMenuDelete
		// 
		personMenuDelete.Image = (Image)ButtonImages.bkl();
		personMenuDelete.Name = StringTable.GetText530();
		personMenuDelete.Size = new System.Drawing.Size(319, 30);
		personMenuDelete.Text = StringTable.GetString106();
		personMenuDelete.Click += new EventHandler(OnRefreshRequested);
		// 
		// scheduleMenuSeparator2
		// 
		scheduleMenuSeparator2.Name = StringTable.GetText531();
		scheduleMenuSeparator2.Size = new System.Drawing.Size(316, 6);
		// 
		// scheduleMenuSettings
		// 
		scheduleMenuSettings.Enabled = false;
		scheduleMenuSettings.Image = (Image)ButtonImages.bkw();
		scheduleMenuSettings.Name = StringTable.GetText532();
		scheduleMenuSettings.Size = new System.Drawing.Size(319, 30);
		scheduleMenuSettings.Text = StringTable.GetText533();
		scheduleMenuSettings.Click += new EventHandler(HandleDetailsMenuClick);
		// 
		// bottomMenuAdd
		// 
		bottomMenuAdd.Enabled = false;
		bottomMenuAdd.Image = (Image)ButtonImages.bhq();
		bottomMenuAdd.Name = StringTable.GetText534();
		bottomMenuAdd.Size = new System.Drawing.Size(319, 30);
		bottomMenuAdd.Text = StringTable.GetText535();
		bottomMenuAdd.Click += new EventHandler(HandleHistoryMenuClick);
		// 
		// bottomMenuEdit
		// 
		bottomMenuEdit.Enabled = false;
		bottomMenuEdit.Image = (Image)ButtonImages.bhr();
		bottomMenuEdit.Name = StringTable.GetText536();
		bottomMenuEdit.Size = new System.Drawing.Size(319, 30);
		bottomMenuEdit.Text = StringTable.GetText537();
		bottomMenuEdit.Click += new EventHandler(HandleCheckAccessMenuClick);
		// 
		// scheduleMenuSeparator5
		// 
		scheduleMenuSeparator5.Name = StringTable.GetText538();
		scheduleMenuSeparator5.Size = new System.Drawing.Size(316, 6);
		// 
		// scheduleMenuPrint
		// 
		scheduleMenuPrint.Enabled = false;
		scheduleMenuPrint.Image = (Image)ButtonImages.bka();
		scheduleMenuPrint.Name = StringTable.GetText539();
		scheduleMenuPrint.Size = new System.Drawing.Size(319, 30);
		scheduleMenuPrint.Text = StringTable.GetText540();
		scheduleMenuPrint.Click += new EventHandler(HandlePhotoClick);
		// 
		// helpMenuHelp
		// 
		helpMenuHelp.Enabled = false;
		helpMenuHelp.Image = (Image)ButtonImages.bjh();
		helpMenuHelp.Name = StringTable.GetText541();
		helpMenuHelp.Size = new System.Drawing.Size(319, 30);
		helpMenuHelp.Text = StringTable.GetText468();
		helpMenuHelp.Click += new EventHandler(HandleToggleActiveMenuClick);
		// 
		// subscriptionMenu
		// 
		subscriptionMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		subscriptionMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		subscriptionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { absenceMenuAdd, absenceMenuEdit, absenceMenuRemove });
		subscriptionMenu.Name = StringTable.GetText527();
		subscriptionMenu.Size = new System.Drawing.Size(163, 94);
		// 
		// absenceMenuAdd
		// 
		absenceMenuAdd.Image = (Image)ButtonImages.bkv();
		absenceMenuAdd.Name = StringTable.GetText542();
		absenceMenuAdd.Size = new System.Drawing.Size(162, 30);
		absenceMenuAdd.Text = StringTable.GetString76();
		absenceMenuAdd.Click += new EventHandler(OnAddItemClicked);
		// 
		// absenceMenuEdit
		// 
		absenceMenuEdit.Image = (Image)ButtonImages.bkt();
		absenceMenuEdit.Name = StringTable.GetText543();
		absenceMenuEdit.Size = new System.Drawing.Size(162, 30);
		absenceMenuEdit.Text = StringTable.GetString104();
		absenceMenuEdit.Click += new EventHandler(OnEditItemClicked);
		// 
		// absenceMenuRemove
		// 
		absenceMenuRemove.Image = (Image)ButtonImages.bkl();
		absenceMenuRemove.Name = StringTable.GetText544();
		absenceMenuRemove.Size = new System.Drawing.Size(162, 30);
		absenceMenuRemove.Text = StringTable.GetString106();
		absenceMenuRemove.Click += new EventHandler(OnEditSubscriptionClicked);
		// 
		// insuranceMenu
		// 
		insuranceMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		insuranceMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		insuranceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { contactMenuAdd, contactMenuEdit, contactMenuRemove });
		insuranceMenu.Name = StringTable.GetText527();
		insuranceMenu.Size = new System.Drawing.Size(163, 94);
		// 
		// contactMenuAdd
		// 
		contactMenuAdd.Image = (Image)ButtonImages.bkv();
		contactMenuAdd.Name = StringTable.GetText545();
		contactMenuAdd.Size = new System.Drawing.Size(162, 30);
		contactMenuAdd.Text = StringTable.GetString76();
		contactMenuAdd.Click += new EventHandler(OnAddSubscriptionClicked);
		// 
		// contactMenuEdit
		// 
		contactMenuEdit.Image = (Image)ButtonImages.bkt();
		contactMenuEdit.Name = StringTable.GetText546();
		contactMenuEdit.Size = new System.Drawing.Size(162, 30);
		contactMenuEdit.Text = StringTable.GetString104();
		contactMenuEdit.Click += new EventHandler(OnAddInsuranceClicked);
		// 
		// contactMenuRemove
		// 
		contactMenuRemove.Image = (Image)ButtonImages.bkl();
		contactMenuRemove.Name = StringTable.GetText547();
		contactMenuRemove.Size = new System.Drawing.Size(162, 30);
		contactMenuRemove.Text = StringTable.GetString106();
		contactMenuRemove.Click += new EventHandler(OnAddMemoClicked);
		// 
		// memoMenu
		// 
		memoMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		memoMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		memoMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { documentMenuOpen, documentMenuAdd, documentMenuRemove });
		memoMenu.Name = StringTable.GetText527();
		memoMenu.Size = new System.Drawing.Size(163, 94);
		// 
		// documentMenuOpen
		// 
		documentMenuOpen.Image = (Image)ButtonImages.bkv();
		documentMenuOpen.Name = StringTable.GetText548();
		documentMenuOpen.Size = new System.Drawing.Size(162, 30);
		documentMenuOpen.Text = StringTable.GetString76();
		documentMenuOpen.Click += new EventHandler(OnPictureShowClicked);
		// 
		// documentMenuAdd
		// 
		documentMenuAdd.Image = (Image)ButtonImages.bkt();
		documentMenuAdd.Name = StringTable.GetText549();
		documentMenuAdd.Size = new System.Drawing.Size(162, 30);
		documentMenuAdd.Text = StringTable.GetString104();
		documentMenuAdd.Click += new EventHandler(OnPictureClearClicked);
		// 
		// documentMenuRemove
		// 
		documentMenuRemove.Image = (Image)ButtonImages.bkl();
		documentMenuRemove.Name = StringTable.GetText550();
		documentMenuRemove.Size = new System.Drawing.Size(162, 30);
		documentMenuRemove.Text = StringTable.GetString106();
		documentMenuRemove.Click += new EventHandler(OnInsuranceMenuOpen);
		// 
		// contactMenu
		// 
		contactMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		contactMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		contactMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { reportMenuRun, reportMenuSave, contactMenuDelete });
		contactMenu.Name = StringTable.GetText527();
		contactMenu.Size = new System.Drawing.Size(163, 94);
		// 
		// reportMenuRun
		// 
		reportMenuRun.Image = (Image)ButtonImages.bkv();
		reportMenuRun.Name = StringTable.GetText551();
		reportMenuRun.Size = new System.Drawing.Size(162, 30);
		reportMenuRun.Text = StringTable.GetString76();
		reportMenuRun.Click += new EventHandler(OnMemoMenuOpen);
		// 
		// reportMenuSave
		// 
		reportMenuSave.Image = (Image)ButtonImages.bkt();
		reportMenuSave.Name = StringTable.GetText552();
		reportMenuSave.Size = new System.Drawing.Size(162, 30);
		reportMenuSave.Text = StringTable.GetString104();
		reportMenuSave.Click += new EventHandler(OnCourseMenuOpen);
		// 
		// headerSeparator
		// 
		headerSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		headerSeparator.AutoSize = true;
		headerSeparator.Location = new System.Drawing.Point(5, 60);
		headerSeparator.Name = StringTable.GetString107();
		headerSeparator.Size = new System.Drawing.Size(25, 13);
		headerSeparator.TabIndex = 48;
		headerSeparator.Text = StringTable.GetString108();
		// 
		// headerTitleLabel
		// 
		headerTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		headerTitleLabel.AutoSize = true;
		headerTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		headerTitleLabel.Location = new System.Drawing.Point(185, 70);
		headerTitleLabel.Name = StringTable.GetText553();
		headerTitleLabel.Size = new System.Drawing.Size(67, 20);
		headerTitleLabel.TabIndex = 49;
		headerTitleLabel.Text = StringTable.GetText554();
		// 
		// headerLine
		// 
		headerLine.AutoSize = true;
		headerLine.Location = new System.Drawing.Point(258, 80);
		headerLine.Name = StringTable.GetText555();
		headerLine.Size = new System.Drawing.Size(25, 13);
		headerLine.TabIndex = 50;
		headerLine.Text = StringTable.GetString108();
		// 
		// absenceSeparator
		// 
		absenceSeparator.AutoSize = true;
		absenceSeparator.Location = new System.Drawing.Point(711, 80);
		absenceSeparator.Name = StringTable.GetText556();
		absenceSeparator.Size = new System.Drawing.Size(25, 13);
		absenceSeparator.TabIndex = 52;
		absenceSeparator.Text = StringTable.GetString108();
		// 
		// absenceTitleLabel
		// 
		absenceTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		absenceTitleLabel.AutoSize = true;
		absenceTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		absenceTitleLabel.Location = new System.Drawing.Point(637, 70);
		absenceTitleLabel.Name = StringTable.GetText557();
		absenceTitleLabel.Size = new System.Drawing.Size(68, 20);
		absenceTitleLabel.TabIndex = 51;
		absenceTitleLabel.Text = StringTable.GetString47();
		// 
		// contactSeparator
		// 
		contactSeparator.AutoSize = true;
		contactSeparator.Location = new System.Drawing.Point(300, 334);
		contactSeparator.Name = StringTable.GetText558();
		contactSeparator.Size = new System.Drawing.Size(25, 13);
		contactSeparator.TabIndex = 54;
		contactSeparator.Text = StringTable.GetString108();
		// 
		// contactTitleLabel
		// 
		contactTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		contactTitleLabel.AutoSize = true;
		contactTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		contactTitleLabel.Location = new System.Drawing.Point(185, 322);
		contactTitleLabel.Name = StringTable.GetText559();
		contactTitleLabel.Size = new System.Drawing.Size(109, 20);
		contactTitleLabel.TabIndex = 53;
		contactTitleLabel.Text = StringTable.GetString393();
		// 
		// documentSeparator
		// 
		documentSeparator.AutoSize = true;
		documentSeparator.Location = new System.Drawing.Point(537, 334);
		documentSeparator.Name = StringTable.GetText560();
		documentSeparator.Size = new System.Drawing.Size(25, 13);
		documentSeparator.TabIndex = 56;
		documentSeparator.Text = StringTable.GetString108();
		// 
		// documentTitleLabel
		// 
		documentTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		documentTitleLabel.AutoSize = true;
		documentTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		documentTitleLabel.Location = new System.Drawing.Point(438, 322);
		documentTitleLabel.Name = StringTable.GetText561();
		documentTitleLabel.Size = new System.Drawing.Size(93, 20);
		documentTitleLabel.TabIndex = 55;
		documentTitleLabel.Text = StringTable.GetString391();
		// 
		// photoTitleLabel
		// 
		photoTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		photoTitleLabel.AutoSize = true;
		photoTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		photoTitleLabel.Location = new System.Drawing.Point(185, 480);
		photoTitleLabel.Name = StringTable.GetString72();
		photoTitleLabel.Size = new System.Drawing.Size(51, 20);
		photoTitleLabel.TabIndex = 53;
		photoTitleLabel.Text = StringTable.GetString77();
		// 
		// reportSeparator
		// 
		reportSeparator.AutoSize = true;
		reportSeparator.Location = new System.Drawing.Point(242, 492);
		reportSeparator.Name = StringTable.GetText562();
		reportSeparator.Size = new System.Drawing.Size(25, 13);
		reportSeparator.TabIndex = 54;
		reportSeparator.Text = StringTable.GetString108();
		// 
		// courseGrid
		// 
		courseGrid.AllowUserToAddRows = false;
		courseGrid.AllowUserToDeleteRows = false;
		courseGrid.AllowUserToResizeColumns = false;
		courseGrid.AllowUserToResizeRows = false;
		courseGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		courseGrid.BackgroundColor = SystemColors.Control;
		courseGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle4.BackColor = SystemColors.Control;
		dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle4.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
		courseGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
		courseGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		courseGrid.EnableHeadersVisualStyles = false;
		courseGrid.Location = new System.Drawing.Point(189, 507);
		courseGrid.Margin = new System.Windows.Forms.Padding(2);
		courseGrid.MultiSelect = false;
		courseGrid.Name = StringTable.GetText563();
		courseGrid.ReadOnly = true;
		courseGrid.RowHeadersVisible = false;
		courseGrid.RowHeadersWidth = 72;
		courseGrid.RowTemplate.Height = 31;
		courseGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		courseGrid.Size = new System.Drawing.Size(226, 113);
		courseGrid.TabIndex = 24;
		courseGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnCourseCellMouseDown);
		courseGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OnCourseBindingComplete);
		courseGrid.MouseDown += new MouseEventHandler(OnCourseGridMouseDown);
		// 
		// courseMenu
		// 
		courseMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		courseMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		courseMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { photoMenuAdd, photoMenuReplace, photoMenuRemove });
		courseMenu.Name = StringTable.GetText527();
		courseMenu.Size = new System.Drawing.Size(292, 94);
		// 
		// photoMenuAdd
		// 
		photoMenuAdd.Image = (Image)ButtonImages.bkv();
		photoMenuAdd.Name = StringTable.GetText564();
		photoMenuAdd.Size = new System.Drawing.Size(291, 30);
		photoMenuAdd.Text = StringTable.GetString76();
		photoMenuAdd.Click += new EventHandler(EditSubscription);
		// 
		// photoMenuReplace
		// 
		photoMenuReplace.Image = (Image)ButtonImages.bkl();
		photoMenuReplace.Name = StringTable.GetText565();
		photoMenuReplace.Size = new System.Drawing.Size(291, 30);
		photoMenuReplace.Text = StringTable.GetString106();
		photoMenuReplace.Click += new EventHandler(OnReloadClicked);
		// 
		// photoMenuRemove
		// 
		photoMenuRemove.Image = (Image)ButtonImages.bko();
		photoMenuRemove.Name = StringTable.GetText566();
		photoMenuRemove.Size = new System.Drawing.Size(291, 30);
		photoMenuRemove.Text = StringTable.GetText567();
		photoMenuRemove.Click += new EventHandler(OpenCourseDialog);
		// 
		// addressContextMenu
		// 
		addressContextMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		addressContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		addressContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { addressMenuAdd, addressMenuEdit, scheduleMenuSeparator3, scheduleMenuRefresh, bottomMenuDelete, bottomMenuRefresh, scheduleMenuSeparator4, scheduleMenuExport, helpMenuAbout });
		addressContextMenu.Name = StringTable.GetText527();
		addressContextMenu.Size = new System.Drawing.Size(320, 226);
		addressContextMenu.Opening += new System.ComponentModel.CancelEventHandler(UpdateActivationMenuItem);
		// 
		// addressMenuAdd
		// 
		addressMenuAdd.Image = (Image)ButtonImages.bkt();
		addressMenuAdd.Name = StringTable.GetText568();
		addressMenuAdd.Size = new System.Drawing.Size(319, 30);
		addressMenuAdd.Text = StringTable.GetString104();
		addressMenuAdd.Click += new EventHandler(OnCourseAdded);
		// 
		// addressMenuEdit
		// 
		addressMenuEdit.Image = (Image)ButtonImages.bkl();
		addressMenuEdit.Name = StringTable.GetText569();
		addressMenuEdit.Size = new System.Drawing.Size(319, 30);
		addressMenuEdit.Text = StringTable.GetString106();
		addressMenuEdit.Click += new EventHandler(OnPersonRefreshed);
		// 
		// scheduleMenuSeparator3
		// 
		scheduleMenuSeparator3.Name = StringTable.GetText570();
		scheduleMenuSeparator3.Size = new System.Drawing.Size(316, 6);
		// 
		// scheduleMenuRefresh
		// 
		scheduleMenuRefresh.Enabled = false;
		scheduleMenuRefresh.Image = (Image)ButtonImages.bkw();
		scheduleMenuRefresh.Name = StringTable.GetText571();
		scheduleMenuRefresh.Size = new System.Drawing.Size(319, 30);
		scheduleMenuRefresh.Text = StringTable.GetText533();
		scheduleMenuRefresh.Click += new EventHandler(HandleOpenDetailsClick);
		// 
		// bottomMenuDelete
		// 
		bottomMenuDelete.Enabled = false;
		bottomMenuDelete.Image = (Image)ButtonImages.bhq();
		bottomMenuDelete.Name = StringTable.GetText572();
		bottomMenuDelete.Size = new System.Drawing.Size(319, 30);
		bottomMenuDelete.Text = StringTable.GetText535();
		bottomMenuDelete.Click += new EventHandler(HandleShowHistoryClick);
		// 
		// bottomMenuRefresh
		// 
		bottomMenuRefresh.Enabled = false;
		bottomMenuRefresh.Image = (Image)ButtonImages.bhr();
		bottomMenuRefresh.Name = StringTable.GetText573();
		bottomMenuRefresh.Size = new System.Drawing.Size(319, 30);
		bottomMenuRefresh.Text = StringTable.GetText537();
		bottomMenuRefresh.Click += new EventHandler(HandleCheckAccessClick);
		// 
		// scheduleMenuSeparator4
		// 
		scheduleMenuSeparator4.Name = StringTable.GetText574();
		scheduleMenuSeparator4.Size = new System.Drawing.Size(316, 6);
		// 
		// scheduleMenuExport
		// 
		scheduleMenuExport.Enabled = false;
		scheduleMenuExport.Image = (Image)ButtonImages.bka();
		scheduleMenuExport.Name = StringTable.GetText575();
		scheduleMenuExport.Size = new System.Drawing.Size(319, 30);
		scheduleMenuExport.Text = StringTable.GetText540();
		scheduleMenuExport.Click += new EventHandler(HandlePhotoChanged);
		// 
		// helpMenuAbout
		// 
		helpMenuAbout.Enabled = false;
		helpMenuAbout.Image = (Image)ButtonImages.bjh();
		helpMenuAbout.Name = StringTable.GetText576();
		helpMenuAbout.Size = new System.Drawing.Size(319, 30);
		helpMenuAbout.Text = StringTable.GetText468();
		helpMenuAbout.Click += new EventHandler(HandleToggleActiveClick);
		// 
		// phoneContextMenu
		// 
		phoneContextMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		phoneContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		phoneContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { phoneMenuAdd, phoneMenuEdit, phoneMenuRemove, avatarMenuRotate, avatarMenuPrint, searchMenuItem });
		phoneContextMenu.Name = StringTable.GetText577();
		phoneContextMenu.Size = new System.Drawing.Size(205, 184);
		// 
		// phoneMenuAdd
		// 
		phoneMenuAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { emailMenuAdd, emailMenuRemove, headerMenuItem, notesMenuEdit });
		phoneMenuAdd.Image = (Image)ButtonImages.bkb();
		phoneMenuAdd.Name = StringTable.GetText578();
		phoneMenuAdd.Size = new System.Drawing.Size(204, 30);
		phoneMenuAdd.Text = StringTable.GetString393();
		// 
		// emailMenuAdd
		// 
		emailMenuAdd.ForeColor = System.Drawing.Color.FromArgb(0, 124, 0);
		emailMenuAdd.Name = StringTable.GetText579();
		emailMenuAdd.Size = new System.Drawing.Size(212, 26);
		emailMenuAdd.Text = StringTable.GetString127();
		emailMenuAdd.Click += new EventHandler(ApplyFilterType1Kind1);
		// 
		// emailMenuRemove
		// 
		emailMenuRemove.ForeColor = System.Drawing.Color.FromArgb(241, 112, 48);
		emailMenuRemove.Name = StringTable.GetText580();
		emailMenuRemove.Size = new System.Drawing.Size(212, 26);
		emailMenuRemove.Text = StringTable.GetString128();
		emailMenuRemove.Click += new EventHandler(ApplyFilterType1Kind3);
		// 
		// headerMenuItem
		// 
		headerMenuItem.ForeColor = System.Drawing.Color.FromArgb(255, 61, 51);
		headerMenuItem.Name = StringTable.GetText581();
		headerMenuItem.Size = new System.Drawing.Size(212, 26);
		headerMenuItem.Text = StringTable.GetText582();
		headerMenuItem.Click += new EventHandler(ApplyFilterType1Current);
		// 
		// notesMenuEdit
		// 
		notesMenuEdit.ForeColor = System.Drawing.Color.FromArgb(185, 10, 0);
		notesMenuEdit.Name = StringTable.GetText583();
		notesMenuEdit.Size = new System.Drawing.Size(212, 26);
		notesMenuEdit.Text = StringTable.GetString131();
		notesMenuEdit.Click += new EventHandler(ApplyFilterType1Kind2);
		// 
		// phoneMenuEdit
		// 
		phoneMenuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { emailMenuEdit, notesMenuAdd, footerMenuItem, notesMenuRemove });
		phoneMenuEdit.Image = (Image)ButtonImages.bjl();
		phoneMenuEdit.Name = StringTable.GetText584();
		phoneMenuEdit.Size = new System.Drawing.Size(204, 30);
		phoneMenuEdit.Text = StringTable.GetString391();
		// 
		// emailMenuEdit
		// 
		emailMenuEdit.ForeColor = System.Drawing.Color.FromArgb(0, 124, 0);
		emailMenuEdit.Name = StringTable.GetText585();
		emailMenuEdit.Size = new System.Drawing.Size(212, 26);
		emailMenuEdit.Text = StringTable.GetString127();
		emailMenuEdit.Click += new EventHandler(ApplyFilterType2Kind1);
		// 
		// notesMenuAdd
		// 
		notesMenuAdd.ForeColor = System.Drawing.Color.FromArgb(241, 112, 48);
		notesMenuAdd.Name = StringTable.GetText586();
		notesMenuAdd.Size = new System.Drawing.Size(212, 26);
		notesMenuAdd.Text = StringTable.GetString128();
		notesMenuAdd.Click += new EventHandler(ApplyFilterType2Kind3);
		// 
		// footerMenuItem
		// 
		footerMenuItem.ForeColor = System.Drawing.Color.FromArgb(255, 61, 51);
		footerMenuItem.Name = StringTable.GetText587();
		footerMenuItem.Size = new System.Drawing.Size(212, 26);
		footerMenuItem.Text = StringTable.GetText582();
		footerMenuItem.Click += new EventHandler(ApplyFilterType2Current);
		// 
		// notesMenuRemove
		// 
		notesMenuRemove.ForeColor = System.Drawing.Color.FromArgb(185, 10, 0);
		notesMenuRemove.Name = StringTable.GetText588();
		notesMenuRemove.Size = new System.Drawing.Size(212, 26);
		notesMenuRemove.Text = StringTable.GetString131();
		notesMenuRemove.Click += new EventHandler(ApplyFilterType2Kind2);
		// 
		// phoneMenuRemove
		// 
		phoneMenuRemove.Image = (Image)ButtonImages.bli();
		phoneMenuRemove.Name = StringTable.GetText589();
		phoneMenuRemove.Size = new System.Drawing.Size(204, 30);
		phoneMenuRemove.Text = StringTable.GetString77();
		phoneMenuRemove.Click += new EventHandler(ApplyCustomFilter4);
		// 
		// avatarMenuRotate
		// 
		avatarMenuRotate.Image = (Image)ButtonImages.bhc();
		avatarMenuRotate.Name = StringTable.GetText590();
		avatarMenuRotate.Size = new System.Drawing.Size(204, 30);
		avatarMenuRotate.Text = StringTable.GetText591();
		avatarMenuRotate.Click += new EventHandler(ApplyCustomFilter5);
		// 
		// avatarMenuPrint
		// 
		avatarMenuPrint.Image = (Image)ButtonImages.biy();
		avatarMenuPrint.Name = StringTable.GetText592();
		avatarMenuPrint.Size = new System.Drawing.Size(204, 30);
		avatarMenuPrint.Text = StringTable.GetString358();
		avatarMenuPrint.Click += new EventHandler(HandleEditRecordsClick);
		// 
		// searchMenuItem
		// 
		searchMenuItem.Image = (Image)ButtonImages.bja();
		searchMenuItem.Name = StringTable.GetText593();
		searchMenuItem.Size = new System.Drawing.Size(204, 30);
		searchMenuItem.Text = StringTable.GetText594();
		searchMenuItem.Click += new EventHandler(ApplyFilterType3Kind9);
		// 
		// searchLabel
		// 
		searchLabel.AutoSize = true;
		searchLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		searchLabel.Location = new System.Drawing.Point(366, 289);
		searchLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		searchLabel.Name = StringTable.GetText595();
		searchLabel.Size = new System.Drawing.Size(106, 17);
		searchLabel.TabIndex = 23;
		searchLabel.Text = StringTable.GetText596();
		// 
		// detailTextBox15
		// 
		detailTextBox15.BorderStyle = BorderStyle.None;
		detailTextBox15.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		detailTextBox15.Location = new System.Drawing.Point(470, 289);
		detailTextBox15.Margin = new System.Windows.Forms.Padding(2);
		detailTextBox15.Name = StringTable.GetText597();
		detailTextBox15.Size = new System.Drawing.Size(125, 16);
		detailTextBox15.TabIndex = 14;
		// 
		// searchHintLabel
		// 
		searchHintLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		searchHintLabel.AutoSize = true;
		searchHintLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		searchHintLabel.Location = new System.Drawing.Point(14, 23);
		searchHintLabel.Name = StringTable.GetText598();
		searchHintLabel.Size = new System.Drawing.Size(54, 20);
		searchHintLabel.TabIndex = 57;
		searchHintLabel.Text = StringTable.GetText591();
		// 
		// searchSeparator
		// 
		searchSeparator.AutoSize = true;
		searchSeparator.Location = new System.Drawing.Point(73, 35);
		searchSeparator.Name = StringTable.GetText599();
		searchSeparator.Size = new System.Drawing.Size(25, 13);
		searchSeparator.TabIndex = 58;
		searchSeparator.Text = StringTable.GetString108();
		// 
		// rankGrid
		// 
		rankGrid.AllowUserToAddRows = false;
		rankGrid.AllowUserToDeleteRows = false;
		rankGrid.AllowUserToResizeColumns = false;
		rankGrid.AllowUserToResizeRows = false;
		rankGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		rankGrid.BackgroundColor = SystemColors.Control;
		rankGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle5.BackColor = SystemColors.Control;
		dataGridViewCellStyle5.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle5.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
		rankGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
		rankGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		rankGrid.EnableHeadersVisualStyles = false;
		rankGrid.Location = new System.Drawing.Point(11, 50);
		rankGrid.Margin = new System.Windows.Forms.Padding(2);
		rankGrid.MultiSelect = false;
		rankGrid.Name = StringTable.GetText600();
		rankGrid.ReadOnly = true;
		rankGrid.RowHeadersVisible = false;
		rankGrid.RowHeadersWidth = 72;
		rankGrid.RowTemplate.Height = 31;
		rankGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		rankGrid.ShowCellToolTips = false;
		rankGrid.Size = new System.Drawing.Size(358, 113);
		rankGrid.TabIndex = 23;
		rankGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnRankCellMouseDown);
		rankGrid.CellMouseEnter += new DataGridViewCellEventHandler(UpdateRankTooltip);
		rankGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OnRankBindingComplete);
		rankGrid.MouseDown += new MouseEventHandler(OnRankGridMouseDown);
		// 
		// avatarMenu
		// 
		avatarMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		avatarMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		avatarMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { avatarMenuOpen, helpMenuContact, avatarMenuReplace, avatarMenuRemove });
		avatarMenu.Name = StringTable.GetText527();
		avatarMenu.Size = new System.Drawing.Size(301, 124);
		// 
		// avatarMenuOpen
		// 
		avatarMenuOpen.Image = (Image)ButtonImages.bkv();
		avatarMenuOpen.Name = StringTable.GetText601();
		avatarMenuOpen.Size = new System.Drawing.Size(300, 30);
		avatarMenuOpen.Text = StringTable.GetString76();
		avatarMenuOpen.Click += new EventHandler(EditPersonDialog);
		// 
		// helpMenuContact
		// 
		helpMenuContact.Image = (Image)ButtonImages.bkt();
		helpMenuContact.Name = StringTable.GetText602();
		helpMenuContact.Size = new System.Drawing.Size(300, 30);
		helpMenuContact.Text = StringTable.GetString104();
		helpMenuContact.Click += new EventHandler(OnSubscriptionsMenuRequested);
		// 
		// avatarMenuReplace
		// 
		avatarMenuReplace.Image = (Image)ButtonImages.bkl();
		avatarMenuReplace.Name = StringTable.GetText603();
		avatarMenuReplace.Size = new System.Drawing.Size(300, 30);
		avatarMenuReplace.Text = StringTable.GetString106();
		avatarMenuReplace.Click += new EventHandler(OnAddCourseClicked);
		// 
		// avatarMenuRemove
		// 
		avatarMenuRemove.Image = (Image)ButtonImages.bko();
		avatarMenuRemove.Name = StringTable.GetText604();
		avatarMenuRemove.Size = new System.Drawing.Size(300, 30);
		avatarMenuRemove.Text = StringTable.GetText605();
		avatarMenuRemove.Click += new EventHandler(OpenAddDialog);
		// 
		// footerPanel
		// 
		footerPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		footerPanel.BackColor = System.Drawing.Color.Gainsboro;
		footerPanel.BorderStyle = BorderStyle.Fixed3D;
		footerPanel.Controls.Add(closeButton);
		footerPanel.Controls.Add(footerTitleLabel);
		footerPanel.Controls.Add(contactGrid);
		footerPanel.Controls.Add(historySeparator);
		footerPanel.Controls.Add(contactIcon);
		footerPanel.Controls.Add(searchHintLabel);
		footerPanel.Controls.Add(rankGrid);
		footerPanel.Controls.Add(searchSeparator);
		footerPanel.Controls.Add(avatarBox);
		footerPanel.Location = new System.Drawing.Point(-2, 625);
		footerPanel.Name = StringTable.GetText606();
		footerPanel.Size = new System.Drawing.Size(952, 30);
		footerPanel.TabIndex = 66;
		// 
		// closeButton
		// 
		closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		closeButton.BackgroundImage = (Image)ButtonImages.bhg();
		closeButton.BackgroundImageLayout = ImageLayout.Stretch;
		closeButton.FlatAppearance.BorderSize = 0;
		closeButton.FlatStyle = FlatStyle.Flat;
		closeButton.Location = new System.Drawing.Point(923, 3);
		closeButton.Name = StringTable.GetText607();
		closeButton.Size = new System.Drawing.Size(20, 20);
		closeButton.TabIndex = 1;
		closeButton.UseVisualStyleBackColor = true;
		closeButton.Click += new EventHandler(ToggleSlidePanel);
		// 
		// footerTitleLabel
		// 
		footerTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		footerTitleLabel.AutoSize = true;
		footerTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		footerTitleLabel.Location = new System.Drawing.Point(411, 23);
		footerTitleLabel.Name = StringTable.GetText608();
		footerTitleLabel.Size = new System.Drawing.Size(164, 20);
		footerTitleLabel.TabIndex = 59;
		footerTitleLabel.Text = StringTable.GetText503();
		// 
		// contactGrid
		// 
		contactGrid.AllowUserToAddRows = false;
		contactGrid.AllowUserToDeleteRows = false;
		contactGrid.AllowUserToResizeColumns = false;
		contactGrid.AllowUserToResizeRows = false;
		contactGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		contactGrid.BackgroundColor = SystemColors.Control;
		contactGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle6.BackColor = SystemColors.Control;
		dataGridViewCellStyle6.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle6.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
		contactGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
		contactGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		contactGrid.EnableHeadersVisualStyles = false;
		contactGrid.Location = new System.Drawing.Point(415, 50);
		contactGrid.Margin = new System.Windows.Forms.Padding(2);
		contactGrid.MultiSelect = false;
		contactGrid.Name = StringTable.GetText609();
		contactGrid.ReadOnly = true;
		contactGrid.RowHeadersVisible = false;
		contactGrid.RowHeadersWidth = 72;
		contactGrid.RowTemplate.Height = 31;
		contactGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		contactGrid.Size = new System.Drawing.Size(512, 113);
		contactGrid.TabIndex = 25;
		contactGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnContactCellMouseDown);
		contactGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(OnContactGridBound);
		contactGrid.MouseDown += new MouseEventHandler(OnContactGridMouseDown);
		// 
		// historySeparator
		// 
		historySeparator.AutoSize = true;
		historySeparator.Location = new System.Drawing.Point(581, 35);
		historySeparator.Name = StringTable.GetText610();
		historySeparator.Size = new System.Drawing.Size(25, 13);
		historySeparator.TabIndex = 60;
		historySeparator.Text = StringTable.GetString108();
		// 
		// contactIcon
		// 
		contactIcon.Image = (Image)ButtonImages.bkm();
		contactIcon.Location = new System.Drawing.Point(927, 45);
		contactIcon.Name = StringTable.GetText611();
		contactIcon.Size = new System.Drawing.Size(22, 43);
		contactIcon.SizeMode = PictureBoxSizeMode.CenterImage;
		contactIcon.TabIndex = 64;
		contactIcon.TabStop = false;
		contactIcon.Click += new EventHandler(ShowContactContextMenu);
		contactIcon.MouseLeave += new EventHandler(ClearPictureHandler);
		contactIcon.MouseHover += new EventHandler(ShowPictureHandler);
		// 
		// avatarBox
		// 
		avatarBox.Image = (Image)ButtonImages.bkm();
		avatarBox.Location = new System.Drawing.Point(369, 45);
		avatarBox.Name = StringTable.GetText612();
		avatarBox.Size = new System.Drawing.Size(22, 43);
		avatarBox.SizeMode = PictureBoxSizeMode.CenterImage;
		avatarBox.TabIndex = 64;
		avatarBox.TabStop = false;
		avatarBox.Click += new EventHandler(ShowRankIconMenu);
		avatarBox.MouseLeave += new EventHandler(OnPhotoClearRequested);
		avatarBox.MouseHover += new EventHandler(OnPhotoShowRequested);
		// 
		// historyTitleLabel
		// 
		historyTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		historyTitleLabel.AutoSize = true;
		historyTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		historyTitleLabel.Location = new System.Drawing.Point(438, 480);
		historyTitleLabel.Name = StringTable.GetString64();
		historyTitleLabel.Size = new System.Drawing.Size(53, 20);
		historyTitleLabel.TabIndex = 57;
		historyTitleLabel.Text = StringTable.GetString418();
		// 
		// memoGrid
		// 
		memoGrid.AllowUserToAddRows = false;
		memoGrid.AllowUserToDeleteRows = false;
		memoGrid.AllowUserToResizeColumns = false;
		memoGrid.AllowUserToResizeRows = false;
		memoGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		memoGrid.BackgroundColor = SystemColors.Control;
		memoGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle7.BackColor = SystemColors.Control;
		dataGridViewCellStyle7.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle7.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
		memoGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
		memoGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		memoGrid.EnableHeadersVisualStyles = false;
		memoGrid.Location = new System.Drawing.Point(442, 507);
		memoGrid.Margin = new System.Windows.Forms.Padding(2);
		memoGrid.MultiSelect = false;
		memoGrid.Name = StringTable.GetText613();
		memoGrid.ReadOnly = true;
		memoGrid.RowHeadersVisible = false;
		memoGrid.RowHeadersWidth = 72;
		memoGrid.RowTemplate.Height = 31;
		memoGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		memoGrid.Size = new System.Drawing.Size(485, 113);
		memoGrid.TabIndex = 23;
		memoGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(OnMemoCellMouseDown);
		memoGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(FormatMemoGrid);
		memoGrid.MouseDown += new MouseEventHandler(OnMemoGridMouseDown);
		// 
		// notesSeparator
		// 
		notesSeparator.AutoSize = true;
		notesSeparator.Location = new System.Drawing.Point(497, 492);
		notesSeparator.Name = StringTable.GetText614();
		notesSeparator.Size = new System.Drawing.Size(25, 13);
		notesSeparator.TabIndex = 58;
		notesSeparator.Text = StringTable.GetString108();
		// 
		// memoIcon
		// 
		memoIcon.Image = (Image)ButtonImages.bkm();
		memoIcon.Location = new System.Drawing.Point(927, 502);
		memoIcon.Name = StringTable.GetText615();
		memoIcon.Size = new System.Drawing.Size(22, 43);
		memoIcon.SizeMode = PictureBoxSizeMode.CenterImage;
		memoIcon.TabIndex = 64;
		memoIcon.TabStop = false;
		memoIcon.Click += new EventHandler(ShowMemoContextMenu);
		memoIcon.MouseLeave += new EventHandler(ClearPictureHandler);
		memoIcon.MouseHover += new EventHandler(ShowPictureHandler);
		// 
		// notesTitleLabel
		// 
		notesTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		notesTitleLabel.AutoSize = true;
		notesTitleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		notesTitleLabel.Location = new System.Drawing.Point(630, 322);
		notesTitleLabel.Name = StringTable.GetText616();
		notesTitleLabel.Size = new System.Drawing.Size(119, 20);
		notesTitleLabel.TabIndex = 67;
		notesTitleLabel.Text = StringTable.GetText519();
		// 
		// accessGrid
		// 
		accessGrid.AllowUserToAddRows = false;
		accessGrid.AllowUserToDeleteRows = false;
		accessGrid.AllowUserToResizeColumns = false;
		accessGrid.AllowUserToResizeRows = false;
		accessGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		accessGrid.BackgroundColor = SystemColors.Control;
		accessGrid.BorderStyle = BorderStyle.Fixed3D;
		dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle8.BackColor = SystemColors.Control;
		dataGridViewCellStyle8.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
		dataGridViewCellStyle8.SelectionBackColor = Color.Transparent;
		dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
		dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
		accessGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
		accessGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		accessGrid.EnableHeadersVisualStyles = false;
		accessGrid.Location = new System.Drawing.Point(634, 349);
		accessGrid.Margin = new System.Windows.Forms.Padding(2);
		accessGrid.MultiSelect = false;
		accessGrid.Name = StringTable.GetText617();
		accessGrid.ReadOnly = true;
		accessGrid.RowHeadersVisible = false;
		accessGrid.RowHeadersWidth = 72;
		accessGrid.RowTemplate.Height = 31;
		accessGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		accessGrid.Size = new System.Drawing.Size(293, 113);
		accessGrid.TabIndex = 68;
		accessGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(ShowRowContextMenu);
		accessGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(ClearGridSelection);
		accessGrid.MouseDown += new MouseEventHandler(ShowEmptyGridMenu);
		// 
		// scheduleSeparator
		// 
		scheduleSeparator.AutoSize = true;
		scheduleSeparator.Location = new System.Drawing.Point(755, 329);
		scheduleSeparator.Name = StringTable.GetText618();
		scheduleSeparator.Size = new System.Drawing.Size(25, 13);
		scheduleSeparator.TabIndex = 69;
		scheduleSeparator.Text = StringTable.GetString108();
		// 
		// cardAccessMenu
		// 
		cardAccessMenu.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
		cardAccessMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		cardAccessMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { scheduleMenuAdd, scheduleMenuEdit, scheduleMenuDelete, scheduleMenuSeparator1, scheduleMenuCopy, scheduleMenuPaste });
		cardAccessMenu.Name = StringTable.GetText527();
		cardAccessMenu.Size = new System.Drawing.Size(330, 160);
		// 
		// scheduleMenuAdd
		// 
		scheduleMenuAdd.Image = (Image)ButtonImages.bkv();
		scheduleMenuAdd.Name = StringTable.GetText619();
		scheduleMenuAdd.Size = new System.Drawing.Size(329, 30);
		scheduleMenuAdd.Text = StringTable.GetString76();
		scheduleMenuAdd.Click += new EventHandler(HandleAddItemClick);
		// 
		// scheduleMenuEdit
		// 
		scheduleMenuEdit.Image = (Image)ButtonImages.bkt();
		scheduleMenuEdit.Name = StringTable.GetText620();
		scheduleMenuEdit.Size = new System.Drawing.Size(329, 30);
		scheduleMenuEdit.Text = StringTable.GetString104();
		scheduleMenuEdit.Click += new EventHandler(HandleEditItemClick);
		// 
		// scheduleMenuDelete
		// 
		scheduleMenuDelete.Image = (Image)ButtonImages.bkl();
		scheduleMenuDelete.Name = StringTable.GetText621();
		scheduleMenuDelete.Size = new System.Drawing.Size(329, 30);
		scheduleMenuDelete.Text = StringTable.GetString106();
		scheduleMenuDelete.Click += new EventHandler(HandleDeleteItemClick);
		// 
		// scheduleMenuSeparator1
		// 
		scheduleMenuSeparator1.Name = StringTable.GetText622();
		scheduleMenuSeparator1.Size = new System.Drawing.Size(326, 6);
		// 
		// scheduleMenuCopy
		// 
		scheduleMenuCopy.Image = (Image)ButtonImages.bhl();
		scheduleMenuCopy.Name = StringTable.GetText623();
		scheduleMenuCopy.Size = new System.Drawing.Size(329, 30);
		scheduleMenuCopy.Text = StringTable.GetText624();
		scheduleMenuCopy.Click += new EventHandler(HandleGrantAccessClick);
		// 
		// scheduleMenuPaste
		// 
		scheduleMenuPaste.Image = (Image)ButtonImages.bkk();
		scheduleMenuPaste.Name = StringTable.GetText625();
		scheduleMenuPaste.Size = new System.Drawing.Size(329, 30);
		scheduleMenuPaste.Text = StringTable.GetText626();
		scheduleMenuPaste.Click += new EventHandler(HandleRevokeAccessClick);
		// 
		// courseIcon
		// 
		courseIcon.Image = (Image)ButtonImages.bkm();
		courseIcon.Location = new System.Drawing.Point(415, 502);
		courseIcon.Name = StringTable.GetText627();
		courseIcon.Size = new System.Drawing.Size(22, 43);
		courseIcon.SizeMode = PictureBoxSizeMode.CenterImage;
		courseIcon.TabIndex = 64;
		courseIcon.TabStop = false;
		courseIcon.Click += new EventHandler(ShowCourseContextMenu);
		courseIcon.MouseLeave += new EventHandler(ClearPictureHandler);
		courseIcon.MouseHover += new EventHandler(ShowPictureHandler);
		// 
		// insuranceIcon
		// 
		insuranceIcon.Image = (Image)ButtonImages.bkm();
		insuranceIcon.Location = new System.Drawing.Point(607, 344);
		insuranceIcon.Name = StringTable.GetText628();
		insuranceIcon.Size = new System.Drawing.Size(22, 43);
		insuranceIcon.SizeMode = PictureBoxSizeMode.CenterImage;
		insuranceIcon.TabIndex = 64;
		insuranceIcon.TabStop = false;
		insuranceIcon.Click += new EventHandler(ShowInsuranceContextMenu);
		insuranceIcon.MouseLeave += new EventHandler(ClearPictureHandler);
		insuranceIcon.MouseHover += new EventHandler(ShowPictureHandler);
		// 
		// optionsIcon
		// 
		optionsIcon.Image = (Image)ButtonImages.bkm();
		optionsIcon.Location = new System.Drawing.Point(595, 90);
		optionsIcon.Name = StringTable.GetText629();
		optionsIcon.Size = new System.Drawing.Size(22, 43);
		optionsIcon.SizeMode = PictureBoxSizeMode.CenterImage;
		optionsIcon.TabIndex = 64;
		optionsIcon.TabStop = false;
		optionsIcon.Click += new EventHandler(ShowOptionsIconMenu);
		optionsIcon.MouseLeave += new EventHandler(ClearPictureHandler);
		optionsIcon.MouseHover += new EventHandler(ShowPictureHandler);
		// 
		// subscriptionsIcon
		// 
		subscriptionsIcon.Image = (Image)ButtonImages.bkm();
		subscriptionsIcon.Location = new System.Drawing.Point(415, 344);
		subscriptionsIcon.Name = StringTable.GetText630();
		subscriptionsIcon.Size = new System.Drawing.Size(22, 43);
		subscriptionsIcon.SizeMode = PictureBoxSizeMode.CenterImage;
		subscriptionsIcon.TabIndex = 64;
		subscriptionsIcon.TabStop = false;
		subscriptionsIcon.Click += new EventHandler(ShowSubscriptionContextMenu);
		subscriptionsIcon.MouseLeave += new EventHandler(ClearPictureHandler);
		subscriptionsIcon.MouseHover += new EventHandler(ShowPictureHandler);
		// 
		// photoBox
		// 
		photoBox.Image = (Image)ButtonImages.bho();
		photoBox.Location = new System.Drawing.Point(189, 99);
		photoBox.Margin = new System.Windows.Forms.Padding(2);
		photoBox.Name = StringTable.GetText631();
		photoBox.Size = new System.Drawing.Size(173, 200);
		photoBox.SizeMode = PictureBoxSizeMode.Zoom;
		photoBox.TabIndex = 26;
		photoBox.TabStop = false;
		photoBox.Tag = StringTable.GetString1();
		photoBox.MouseEnter += new EventHandler(OnPersonSelected);
		// 
		// cardPhoto
		// 
		cardPhoto.Image = (Image)ButtonImages.bkm();
		cardPhoto.Location = new System.Drawing.Point(927, 344);
		cardPhoto.Name = StringTable.GetText632();
		cardPhoto.Size = new System.Drawing.Size(22, 43);
		cardPhoto.SizeMode = PictureBoxSizeMode.CenterImage;
		cardPhoto.TabIndex = 70;
		cardPhoto.TabStop = false;
		cardPhoto.Click += new EventHandler(ShowPhotoActionsMenu);
		cardPhoto.MouseLeave += new EventHandler(RefreshCurrentRow);
		cardPhoto.MouseHover += new EventHandler(RefreshStatus);
		// 
		// bottomContextMenu
		// 
		bottomContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
		bottomContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { bottomContextClose, bottomContextOpen, bottomContextSeparator, bottomContextPrint, bottomContextExport });
		bottomContextMenu.Name = StringTable.GetText633();
		bottomContextMenu.Size = new System.Drawing.Size(271, 130);
		// 
		// bottomContextClose
		// 
		bottomContextClose.Image = (Image)ButtonImages.bkw();
		bottomContextClose.Name = StringTable.GetText634();
		bottomContextClose.Size = new System.Drawing.Size(270, 30);
		bottomContextClose.Text = StringTable.GetText635();
		bottomContextClose.Click += new EventHandler(HandleNewCardClick);
		// 
		// bottomContextOpen
		// 
		bottomContextOpen.Image = (Image)ButtonImages.bkw();
		bottomContextOpen.Name = StringTable.GetText636();
		bottomContextOpen.Size = new System.Drawing.Size(270, 30);
		bottomContextOpen.Text = StringTable.GetText637();
		bottomContextOpen.Click += new EventHandler(HandleDetailsClick);
		// 
		// bottomContextSeparator
		// 
		bottomContextSeparator.Name = StringTable.GetText638();
		bottomContextSeparator.Size = new System.Drawing.Size(267, 6);
		// 
		// bottomContextPrint
		// 
		bottomContextPrint.Image = (Image)ButtonImages.bhq();
		bottomContextPrint.Name = StringTable.GetText639();
		bottomContextPrint.Size = new System.Drawing.Size(270, 30);
		bottomContextPrint.Text = StringTable.GetText535();
		bottomContextPrint.Click += new EventHandler(HandleHistoryClick);
		// 
		// bottomContextExport
		// 
		bottomContextExport.Image = (Image)ButtonImages.bhr();
		bottomContextExport.Name = StringTable.GetText640();
		bottomContextExport.Size = new System.Drawing.Size(270, 30);
		bottomContextExport.Text = StringTable.GetText537();
		bottomContextExport.Click += new EventHandler(HandleCheckClick);
		// 
		// loadingSpinner
		// 
		loadingSpinner.BackColor = System.Drawing.Color.Transparent;
		loadingSpinner.BackgroundImage = (Image)ButtonImages.bjh();
		loadingSpinner.BackgroundImageLayout = ImageLayout.Zoom;
		loadingSpinner.Image = (Image)ButtonImages.bjh();
		loadingSpinner.Location = new System.Drawing.Point(189, 99);
		loadingSpinner.Name = StringTable.GetText641();
		loadingSpinner.Size = new System.Drawing.Size(48, 54);
		loadingSpinner.SizeMode = PictureBoxSizeMode.Zoom;
		loadingSpinner.TabIndex = 73;
		loadingSpinner.TabStop = false;
		loadingSpinner.Visible = false;
		// 
		// refreshTimer
		// 
		refreshTimer.Interval = 15;
		refreshTimer.Tick += new EventHandler(AnimatePanel);
		// 
		// CardAccessForm
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		AutoScaleMode = AutoScaleMode.Dpi;
		ClientSize = new System.Drawing.Size(949, 653);
		ControlBox = false;
		Controls.Add(loadingSpinner);
		Controls.Add(scheduleButton);
		Controls.Add(footerPanel);
		Controls.Add(photoTitleLabel);
		Controls.Add(courseIcon);
		Controls.Add(courseGrid);
		Controls.Add(reportSeparator);
		Controls.Add(filterBox);
		Controls.Add(insuranceIcon);
		Controls.Add(optionsIcon);
		Controls.Add(subscriptionsIcon);
		Controls.Add(documentSeparator);
		Controls.Add(documentTitleLabel);
		Controls.Add(insuranceGrid);
		Controls.Add(subscriptionGrid);
		Controls.Add(contactSeparator);
		Controls.Add(contactTitleLabel);
		Controls.Add(absenceSeparator);
		Controls.Add(absenceTitleLabel);
		Controls.Add(statusLabel2);
		Controls.Add(photoBox);
		Controls.Add(startDateLabel);
		Controls.Add(detailTextBox5);
		Controls.Add(endDateLabel);
		Controls.Add(detailTextBox2);
		Controls.Add(reasonLabel);
		Controls.Add(detailTextBox4);
		Controls.Add(commentLabel);
		Controls.Add(detailTextBox6);
		Controls.Add(typeLabel);
		Controls.Add(detailTextBox9);
		Controls.Add(detailTextBox7);
		Controls.Add(detailTextBox10);
		Controls.Add(addressBox);
		Controls.Add(detailTextBox11);
		Controls.Add(detailTextBox14);
		Controls.Add(commentBox);
		Controls.Add(detailTextBox13);
		Controls.Add(headerLine);
		Controls.Add(detailTextBox15);
		Controls.Add(detailTextBox1);
		Controls.Add(headerTitleLabel);
		Controls.Add(birthDateBox);
		Controls.Add(headerSeparator);
		Controls.Add(idLabel);
		Controls.Add(personGrid);
		Controls.Add(notesLabel);
		Controls.Add(searchLabel);
		Controls.Add(toolbarPanel);
		Controls.Add(nameLabel);
		Controls.Add(emailLabel);
		Controls.Add(familyNameLabel);
		Controls.Add(phoneLabel);
		Controls.Add(addressLabel);
		Controls.Add(birthDateLabel);
		Controls.Add(cardPhoto);
		Controls.Add(scheduleSeparator);
		Controls.Add(accessGrid);
		Controls.Add(notesTitleLabel);
		Controls.Add(historyTitleLabel);
		Controls.Add(memoIcon);
		Controls.Add(notesSeparator);
		Controls.Add(memoGrid);
		Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.Icon = (Icon)resources.GetObject(StringTable.GetString16());
		Margin = new System.Windows.Forms.Padding(2);
		Name = StringTable.GetText642();
		Padding = new System.Windows.Forms.Padding(10);
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringTable.GetText513();
		FormClosing += new FormClosingEventHandler(UpdateStatusOnClose);
		Load += new EventHandler(InitializeForm);
		((System.ComponentModel.ISupportInitialize)personGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)subscriptionGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)insuranceGrid).EndInit();
		toolbarPanel.ResumeLayout(false);
		actionMenu.ResumeLayout(false);
		subscriptionMenu.ResumeLayout(false);
		insuranceMenu.ResumeLayout(false);
		memoMenu.ResumeLayout(false);
		contactMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)courseGrid).EndInit();
		courseMenu.ResumeLayout(false);
		addressContextMenu.ResumeLayout(false);
		phoneContextMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)rankGrid).EndInit();
		avatarMenu.ResumeLayout(false);
		footerPanel.ResumeLayout(false);
		footerPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)contactGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)contactIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)avatarBox).EndInit();
		((System.ComponentModel.ISupportInitialize)memoGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)memoIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)accessGrid).EndInit();
		cardAccessMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)courseIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)insuranceIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)optionsIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)subscriptionsIcon).EndInit();
		((System.ComponentModel.ISupportInitialize)photoBox).EndInit();
		((System.ComponentModel.ISupportInitialize)cardPhoto).EndInit();
		bottomContextMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)loadingSpinner).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
