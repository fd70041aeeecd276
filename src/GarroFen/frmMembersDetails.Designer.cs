/*
 * Builds every control, grid, context menu and the timer of the member screen, then attaches
 * their events to the form's handlers.
 */
using App.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using Timer = System.Windows.Forms.Timer;

namespace GarroFen
{
    partial class frmMembersDetails
    {
		/// <summary>
		/// Layout and grid setup stay suspended until all properties are set, so any added control
		/// needs matching EndInit or ResumeLayout calls.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			System.Windows.Forms.ToolStripMenuItem tsmiDelPersonContact;
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMembersDetails));
			resultDGW = new DataGridView();
			lblBirthDate = new System.Windows.Forms.Label();
			lblMail = new System.Windows.Forms.Label();
			lblGsm = new System.Windows.Forms.Label();
			lblPhone = new System.Windows.Forms.Label();
			lblSex = new System.Windows.Forms.Label();
			lblPersonType = new System.Windows.Forms.Label();
			lblFamillyName = new System.Windows.Forms.Label();
			lblName = new System.Windows.Forms.Label();
			tbMail = new System.Windows.Forms.TextBox();
			tbGsm = new System.Windows.Forms.TextBox();
			tbPhone = new System.Windows.Forms.TextBox();
			tbPrenom = new System.Windows.Forms.TextBox();
			tbNom = new System.Windows.Forms.TextBox();
			tbBirthDate = new System.Windows.Forms.TextBox();
			tbPersonType = new System.Windows.Forms.TextBox();
			tbSexe = new System.Windows.Forms.TextBox();
			lblCountry = new System.Windows.Forms.Label();
			lblCity = new System.Windows.Forms.Label();
			lblPostalCode = new System.Windows.Forms.Label();
			lblBox = new System.Windows.Forms.Label();
			lblNumber = new System.Windows.Forms.Label();
			lblStreet = new System.Windows.Forms.Label();
			tbCountry = new System.Windows.Forms.TextBox();
			tbCity = new System.Windows.Forms.TextBox();
			tbPostalCode = new System.Windows.Forms.TextBox();
			tbBox = new System.Windows.Forms.TextBox();
			tbNumber = new System.Windows.Forms.TextBox();
			tbStreet = new System.Windows.Forms.TextBox();
			dgvSubscription = new DataGridView();
			dgvInsurance = new DataGridView();
			toolTip = new System.Windows.Forms.ToolTip(components);
			cbMembersName = new System.Windows.Forms.ComboBox();
			btnRank = new System.Windows.Forms.Button();
			btnCourse = new System.Windows.Forms.Button();
			btnPersonContact = new System.Windows.Forms.Button();
			btnFilter = new System.Windows.Forms.Button();
			btnMemo = new System.Windows.Forms.Button();
			btnDeleteMember = new System.Windows.Forms.Button();
			btnSubscription = new System.Windows.Forms.Button();
			btnClearCbMembersName = new System.Windows.Forms.Button();
			btnMembers = new System.Windows.Forms.Button();
			btnPresence = new System.Windows.Forms.Button();
			btnPrintMemberCard = new System.Windows.Forms.Button();
			bctCardPlaces = new System.Windows.Forms.Button();
			btnShop = new System.Windows.Forms.Button();
			btnCart = new System.Windows.Forms.Button();
			MainMenu = new System.Windows.Forms.Panel();
			panel2 = new System.Windows.Forms.Panel();
			panel1 = new System.Windows.Forms.Panel();
			pnblTmpSeparator = new System.Windows.Forms.Panel();
			cmsMembers = new ContextMenuStrip(components);
			ajouterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			éditerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			supprimerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			présencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ajouterUnePrésenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ajouterUnePrésenceRapideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			imprimerCarteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			absentsDeLongueDuréeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			cmsSubscription = new ContextMenuStrip(components);
			tsmiAddSubscription = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditSubscription = new System.Windows.Forms.ToolStripMenuItem();
			tsmiDelSubscription = new System.Windows.Forms.ToolStripMenuItem();
			cmsInsurance = new ContextMenuStrip(components);
			tsmiAddInsurence = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditInsurence = new System.Windows.Forms.ToolStripMenuItem();
			tsmiDelInsurence = new System.Windows.Forms.ToolStripMenuItem();
			cmsMemo = new ContextMenuStrip(components);
			tsmiAddMemo = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditMemo = new System.Windows.Forms.ToolStripMenuItem();
			tsmiDelMemo = new System.Windows.Forms.ToolStripMenuItem();
			cmsPersonContact = new ContextMenuStrip(components);
			tsmiAddPersonContact = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditPersonContact = new System.Windows.Forms.ToolStripMenuItem();
			lblSeparator1 = new System.Windows.Forms.Label();
			lblMembre = new System.Windows.Forms.Label();
			lblSeparator2 = new System.Windows.Forms.Label();
			lblSeparator3 = new System.Windows.Forms.Label();
			lblAddress = new System.Windows.Forms.Label();
			lblSeparator4 = new System.Windows.Forms.Label();
			lblSubscription = new System.Windows.Forms.Label();
			lblSeparator5 = new System.Windows.Forms.Label();
			lblInsurance = new System.Windows.Forms.Label();
			lblCourse = new System.Windows.Forms.Label();
			lblSeparator8 = new System.Windows.Forms.Label();
			dgvCourses = new DataGridView();
			cmsCourse = new ContextMenuStrip(components);
			tsmiCourseAdd = new System.Windows.Forms.ToolStripMenuItem();
			tsmiCourseDelete = new System.Windows.Forms.ToolStripMenuItem();
			tsmiCourseManage = new System.Windows.Forms.ToolStripMenuItem();
			cmsMemberLite = new ContextMenuStrip(components);
			toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			présencesToolStripMenuItemLite = new System.Windows.Forms.ToolStripMenuItem();
			ajouterUnePrésenceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			ajouterUnePrésenceRapideToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			imprimerCarteToolStripMenuItemLite = new System.Windows.Forms.ToolStripMenuItem();
			absentsDeLongueDuréeToolStripMenuItemLite = new System.Windows.Forms.ToolStripMenuItem();
			cmsFilters = new ContextMenuStrip(components);
			abonnementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			validesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			expirantsJ7ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			expirésRécemmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			expirésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			assurancesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			validesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			expirantsJ7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			expirésRécemmentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			expirésToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			coursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			gradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			filtresComposésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			annulerLeFiltreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			lblNumNat = new System.Windows.Forms.Label();
			tbNumNat = new System.Windows.Forms.TextBox();
			lblRank = new System.Windows.Forms.Label();
			lblSeparator9 = new System.Windows.Forms.Label();
			dgvRank = new DataGridView();
			cmsRank = new ContextMenuStrip(components);
			tsmiRankAdd = new System.Windows.Forms.ToolStripMenuItem();
			tsmiRankEdit = new System.Windows.Forms.ToolStripMenuItem();
			tsmiRankDelete = new System.Windows.Forms.ToolStripMenuItem();
			tsmiRankManage = new System.Windows.Forms.ToolStripMenuItem();
			pnlMoreInfos = new System.Windows.Forms.Panel();
			bntMoreInfoMenu = new System.Windows.Forms.Button();
			lblPersContact = new System.Windows.Forms.Label();
			dgvPersonContact = new DataGridView();
			lblSeparator7 = new System.Windows.Forms.Label();
			pbMoreContactPers = new System.Windows.Forms.PictureBox();
			pbMoreRank = new System.Windows.Forms.PictureBox();
			lblMemo = new System.Windows.Forms.Label();
			dgvMemo = new DataGridView();
			lblSeparator6 = new System.Windows.Forms.Label();
			pbMorMemo = new System.Windows.Forms.PictureBox();
			lblPlaceCards = new System.Windows.Forms.Label();
			dgvPlaceCards = new DataGridView();
			lblSeparator10 = new System.Windows.Forms.Label();
			cmsPlacesCards = new ContextMenuStrip(components);
			tsmiAddPlacesCards = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEditPlacesCards = new System.Windows.Forms.ToolStripMenuItem();
			tsmiDelPlacesCards = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			ajouterUnePlaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			supprimerUnePlaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			pbMoreCours = new System.Windows.Forms.PictureBox();
			pbMoreInsu = new System.Windows.Forms.PictureBox();
			pbMorMember = new System.Windows.Forms.PictureBox();
			pbMoreSub = new System.Windows.Forms.PictureBox();
			pbPhoto = new System.Windows.Forms.PictureBox();
			pbMorePlaceCards = new System.Windows.Forms.PictureBox();
			cmsPresences = new ContextMenuStrip(components);
			afficherLesPrésencesDaujrdhuiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			afficherLesPrésencesDeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			ajouterUnePrésenceÀToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ajouterRapidementUnePrésenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			pbAbsent = new System.Windows.Forms.PictureBox();
			menuAnimationTimer = new Timer(components);
			tsmiDelPersonContact = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)resultDGW).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgvSubscription).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgvInsurance).BeginInit();
			MainMenu.SuspendLayout();
			cmsMembers.SuspendLayout();
			cmsSubscription.SuspendLayout();
			cmsInsurance.SuspendLayout();
			cmsMemo.SuspendLayout();
			cmsPersonContact.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvCourses).BeginInit();
			cmsCourse.SuspendLayout();
			cmsMemberLite.SuspendLayout();
			cmsFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvRank).BeginInit();
			cmsRank.SuspendLayout();
			pnlMoreInfos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvPersonContact).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbMoreContactPers).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbMoreRank).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgvMemo).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbMorMemo).BeginInit();
			((System.ComponentModel.ISupportInitialize)dgvPlaceCards).BeginInit();
			cmsPlacesCards.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pbMoreCours).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbMoreInsu).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbMorMember).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbMoreSub).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbPhoto).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbMorePlaceCards).BeginInit();
			cmsPresences.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pbAbsent).BeginInit();
			SuspendLayout();
			// 
			// tsmiDelPersonContact
			// 
			tsmiDelPersonContact.Image = (Image)Properties.Resources.minus35;
			tsmiDelPersonContact.Name = StringTable.GetText470();
			tsmiDelPersonContact.Size = new System.Drawing.Size(162, 30);
			tsmiDelPersonContact.Text = StringTable.GetString106();
			tsmiDelPersonContact.Click += new System.EventHandler(tsmiDelPersonContact_Click);
			// 
			// resultDGW
			// 
			resultDGW.AllowUserToAddRows = false;
			resultDGW.AllowUserToDeleteRows = false;
			resultDGW.AllowUserToOrderColumns = true;
			resultDGW.AllowUserToResizeColumns = false;
			resultDGW.AllowUserToResizeRows = false;
			resultDGW.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			resultDGW.BackgroundColor = SystemColors.Control;
			resultDGW.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			resultDGW.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			resultDGW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resultDGW.EnableHeadersVisualStyles = false;
			resultDGW.Location = new System.Drawing.Point(8, 99);
			resultDGW.Margin = new System.Windows.Forms.Padding(2);
			resultDGW.MultiSelect = false;
			resultDGW.Name = StringTable.GetString101();
			resultDGW.ReadOnly = true;
			resultDGW.RowHeadersVisible = false;
			resultDGW.RowHeadersWidth = 72;
			resultDGW.RowTemplate.Height = 31;
			resultDGW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			resultDGW.Size = new System.Drawing.Size(166, 521);
			resultDGW.TabIndex = 6;
			resultDGW.CellEnter += new DataGridViewCellEventHandler(resultDGW_CellEnter);
			resultDGW.CellMouseDown += new DataGridViewCellMouseEventHandler(resultDGW_CellMouseDown);
			resultDGW.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(resultDGW_DataBindingComplete);
			resultDGW.SelectionChanged += new EventHandler(resultDGW_SelectionChanged);
			resultDGW.KeyDown += new KeyEventHandler(resultDGW_KeyDown);
			resultDGW.MouseDown += new MouseEventHandler(resultDGW_MouseDown);
			// 
			// lblBirthDate
			// 
			lblBirthDate.AutoSize = true;
			lblBirthDate.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblBirthDate.Location = new System.Drawing.Point(366, 145);
			lblBirthDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblBirthDate.Name = StringTable.GetText471();
			lblBirthDate.Size = new System.Drawing.Size(134, 17);
			lblBirthDate.TabIndex = 24;
			lblBirthDate.Text = StringTable.GetText472();
			// 
			// lblMail
			// 
			lblMail.AutoSize = true;
			lblMail.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblMail.Location = new System.Drawing.Point(366, 265);
			lblMail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblMail.Name = StringTable.GetText473();
			lblMail.Size = new System.Drawing.Size(55, 17);
			lblMail.TabIndex = 23;
			lblMail.Text = StringTable.GetText474();
			// 
			// lblGsm
			// 
			lblGsm.AutoSize = true;
			lblGsm.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblGsm.Location = new System.Drawing.Point(366, 241);
			lblGsm.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblGsm.Name = StringTable.GetText475();
			lblGsm.Size = new System.Drawing.Size(47, 17);
			lblGsm.TabIndex = 22;
			lblGsm.Text = StringTable.GetText476();
			// 
			// lblPhone
			// 
			lblPhone.AutoSize = true;
			lblPhone.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblPhone.Location = new System.Drawing.Point(366, 217);
			lblPhone.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblPhone.Name = StringTable.GetText477();
			lblPhone.Size = new System.Drawing.Size(84, 17);
			lblPhone.TabIndex = 20;
			lblPhone.Text = StringTable.GetText478();
			// 
			// lblSex
			// 
			lblSex.AutoSize = true;
			lblSex.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblSex.Location = new System.Drawing.Point(366, 193);
			lblSex.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblSex.Name = StringTable.GetText479();
			lblSex.Size = new System.Drawing.Size(56, 17);
			lblSex.TabIndex = 21;
			lblSex.Text = StringTable.GetText480();
			// 
			// lblPersonType
			// 
			lblPersonType.AutoSize = true;
			lblPersonType.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblPersonType.Location = new System.Drawing.Point(366, 169);
			lblPersonType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblPersonType.Name = StringTable.GetText481();
			lblPersonType.Size = new System.Drawing.Size(48, 17);
			lblPersonType.TabIndex = 19;
			lblPersonType.Text = StringTable.GetText482();
			// 
			// lblFamillyName
			// 
			lblFamillyName.AutoSize = true;
			lblFamillyName.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblFamillyName.Location = new System.Drawing.Point(366, 121);
			lblFamillyName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblFamillyName.Name = StringTable.GetText483();
			lblFamillyName.Size = new System.Drawing.Size(65, 17);
			lblFamillyName.TabIndex = 18;
			lblFamillyName.Text = StringTable.GetText484();
			// 
			// lblName
			// 
			lblName.AutoSize = true;
			lblName.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblName.Location = new System.Drawing.Point(366, 97);
			lblName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblName.Name = StringTable.GetText485();
			lblName.Size = new System.Drawing.Size(45, 17);
			lblName.TabIndex = 17;
			lblName.Text = StringTable.GetText486();
			// 
			// tbMail
			// 
			tbMail.BorderStyle = BorderStyle.None;
			tbMail.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbMail.Location = new System.Drawing.Point(470, 265);
			tbMail.Margin = new System.Windows.Forms.Padding(2);
			tbMail.Name = StringTable.GetText487();
			tbMail.Size = new System.Drawing.Size(125, 16);
			tbMail.TabIndex = 14;
			// 
			// tbGsm
			// 
			tbGsm.BorderStyle = BorderStyle.None;
			tbGsm.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbGsm.Location = new System.Drawing.Point(470, 241);
			tbGsm.Margin = new System.Windows.Forms.Padding(2);
			tbGsm.Name = StringTable.GetText488();
			tbGsm.Size = new System.Drawing.Size(125, 16);
			tbGsm.TabIndex = 13;
			// 
			// tbPhone
			// 
			tbPhone.BorderStyle = BorderStyle.None;
			tbPhone.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbPhone.Location = new System.Drawing.Point(470, 217);
			tbPhone.Margin = new System.Windows.Forms.Padding(2);
			tbPhone.Name = StringTable.GetText489();
			tbPhone.Size = new System.Drawing.Size(125, 16);
			tbPhone.TabIndex = 12;
			// 
			// tbPrenom
			// 
			tbPrenom.BorderStyle = BorderStyle.None;
			tbPrenom.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbPrenom.Location = new System.Drawing.Point(470, 121);
			tbPrenom.Margin = new System.Windows.Forms.Padding(2);
			tbPrenom.Name = StringTable.GetText490();
			tbPrenom.Size = new System.Drawing.Size(125, 16);
			tbPrenom.TabIndex = 8;
			// 
			// tbNom
			// 
			tbNom.BorderStyle = BorderStyle.None;
			tbNom.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbNom.Location = new System.Drawing.Point(470, 97);
			tbNom.Margin = new System.Windows.Forms.Padding(2);
			tbNom.Name = StringTable.GetText491();
			tbNom.Size = new System.Drawing.Size(125, 16);
			tbNom.TabIndex = 7;
			// 
			// tbBirthDate
			// 
			tbBirthDate.BorderStyle = BorderStyle.None;
			tbBirthDate.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbBirthDate.Location = new System.Drawing.Point(500, 145);
			tbBirthDate.Margin = new System.Windows.Forms.Padding(2);
			tbBirthDate.Name = StringTable.GetText492();
			tbBirthDate.Size = new System.Drawing.Size(95, 16);
			tbBirthDate.TabIndex = 9;
			// 
			// tbPersonType
			// 
			tbPersonType.BorderStyle = BorderStyle.None;
			tbPersonType.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbPersonType.Location = new System.Drawing.Point(470, 169);
			tbPersonType.Margin = new System.Windows.Forms.Padding(2);
			tbPersonType.Name = StringTable.GetText493();
			tbPersonType.Size = new System.Drawing.Size(125, 16);
			tbPersonType.TabIndex = 10;
			// 
			// tbSexe
			// 
			tbSexe.BorderStyle = BorderStyle.None;
			tbSexe.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbSexe.Location = new System.Drawing.Point(470, 193);
			tbSexe.Margin = new System.Windows.Forms.Padding(2);
			tbSexe.Name = StringTable.GetText494();
			tbSexe.Size = new System.Drawing.Size(125, 16);
			tbSexe.TabIndex = 11;
			// 
			// lblCountry
			// 
			lblCountry.AutoSize = true;
			lblCountry.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblCountry.Location = new System.Drawing.Point(641, 217);
			lblCountry.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCountry.Name = StringTable.GetString37();
			lblCountry.Size = new System.Drawing.Size(47, 17);
			lblCountry.TabIndex = 8;
			lblCountry.Text = StringTable.GetString38();
			// 
			// lblCity
			// 
			lblCity.AutoSize = true;
			lblCity.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblCity.Location = new System.Drawing.Point(641, 193);
			lblCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblCity.Name = StringTable.GetString35();
			lblCity.Size = new System.Drawing.Size(79, 17);
			lblCity.TabIndex = 9;
			lblCity.Text = StringTable.GetString36();
			// 
			// lblPostalCode
			// 
			lblPostalCode.AutoSize = true;
			lblPostalCode.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblPostalCode.Location = new System.Drawing.Point(641, 169);
			lblPostalCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblPostalCode.Name = StringTable.GetString33();
			lblPostalCode.Size = new System.Drawing.Size(91, 17);
			lblPostalCode.TabIndex = 10;
			lblPostalCode.Text = StringTable.GetString34();
			// 
			// lblBox
			// 
			lblBox.AutoSize = true;
			lblBox.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblBox.Location = new System.Drawing.Point(641, 145);
			lblBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblBox.Name = StringTable.GetString31();
			lblBox.Size = new System.Drawing.Size(90, 17);
			lblBox.TabIndex = 11;
			lblBox.Text = StringTable.GetString32();
			// 
			// lblNumber
			// 
			lblNumber.AutoSize = true;
			lblNumber.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblNumber.Location = new System.Drawing.Point(641, 121);
			lblNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblNumber.Name = StringTable.GetString29();
			lblNumber.Size = new System.Drawing.Size(66, 17);
			lblNumber.TabIndex = 12;
			lblNumber.Text = StringTable.GetString30();
			// 
			// lblStreet
			// 
			lblStreet.AutoSize = true;
			lblStreet.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblStreet.Location = new System.Drawing.Point(641, 97);
			lblStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			lblStreet.Name = StringTable.GetString27();
			lblStreet.Size = new System.Drawing.Size(42, 17);
			lblStreet.TabIndex = 13;
			lblStreet.Text = StringTable.GetString28();
			// 
			// tbCountry
			// 
			tbCountry.BorderStyle = BorderStyle.None;
			tbCountry.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbCountry.Location = new System.Drawing.Point(728, 217);
			tbCountry.Margin = new System.Windows.Forms.Padding(4);
			tbCountry.Name = StringTable.GetString26();
			tbCountry.Size = new System.Drawing.Size(199, 16);
			tbCountry.TabIndex = 20;
			// 
			// tbCity
			// 
			tbCity.BorderStyle = BorderStyle.None;
			tbCity.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbCity.Location = new System.Drawing.Point(728, 193);
			tbCity.Margin = new System.Windows.Forms.Padding(4);
			tbCity.Name = StringTable.GetString25();
			tbCity.Size = new System.Drawing.Size(199, 16);
			tbCity.TabIndex = 19;
			// 
			// tbPostalCode
			// 
			tbPostalCode.BorderStyle = BorderStyle.None;
			tbPostalCode.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbPostalCode.Location = new System.Drawing.Point(739, 169);
			tbPostalCode.Margin = new System.Windows.Forms.Padding(4);
			tbPostalCode.Name = StringTable.GetString24();
			tbPostalCode.Size = new System.Drawing.Size(188, 16);
			tbPostalCode.TabIndex = 18;
			// 
			// tbBox
			// 
			tbBox.BorderStyle = BorderStyle.None;
			tbBox.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbBox.Location = new System.Drawing.Point(739, 145);
			tbBox.Margin = new System.Windows.Forms.Padding(4);
			tbBox.Name = StringTable.GetString23();
			tbBox.Size = new System.Drawing.Size(188, 16);
			tbBox.TabIndex = 17;
			// 
			// tbNumber
			// 
			tbNumber.BorderStyle = BorderStyle.None;
			tbNumber.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbNumber.Location = new System.Drawing.Point(728, 121);
			tbNumber.Margin = new System.Windows.Forms.Padding(4);
			tbNumber.Name = StringTable.GetString22();
			tbNumber.Size = new System.Drawing.Size(199, 16);
			tbNumber.TabIndex = 16;
			// 
			// tbStreet
			// 
			tbStreet.BorderStyle = BorderStyle.None;
			tbStreet.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbStreet.Location = new System.Drawing.Point(728, 97);
			tbStreet.Margin = new System.Windows.Forms.Padding(4);
			tbStreet.Name = StringTable.GetString21();
			tbStreet.Size = new System.Drawing.Size(200, 16);
			tbStreet.TabIndex = 15;
			// 
			// dgvSubscription
			// 
			dgvSubscription.AllowUserToAddRows = false;
			dgvSubscription.AllowUserToDeleteRows = false;
			dgvSubscription.AllowUserToResizeColumns = false;
			dgvSubscription.AllowUserToResizeRows = false;
			dgvSubscription.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvSubscription.BackgroundColor = SystemColors.Control;
			dgvSubscription.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			dgvSubscription.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			dgvSubscription.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvSubscription.EnableHeadersVisualStyles = false;
			dgvSubscription.Location = new System.Drawing.Point(189, 349);
			dgvSubscription.Margin = new System.Windows.Forms.Padding(2);
			dgvSubscription.MultiSelect = false;
			dgvSubscription.Name = StringTable.GetText495();
			dgvSubscription.ReadOnly = true;
			dgvSubscription.RowHeadersVisible = false;
			dgvSubscription.RowHeadersWidth = 72;
			dgvSubscription.RowTemplate.Height = 31;
			dgvSubscription.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvSubscription.Size = new System.Drawing.Size(226, 113);
			dgvSubscription.TabIndex = 21;
			dgvSubscription.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvSubscription_CellMouseDown);
			dgvSubscription.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvSubscription_DataBindingComplete);
			dgvSubscription.MouseDown += new MouseEventHandler(dgvSubscription_MouseDown);
			// 
			// dgvInsurance
			// 
			dgvInsurance.AllowUserToAddRows = false;
			dgvInsurance.AllowUserToDeleteRows = false;
			dgvInsurance.AllowUserToOrderColumns = true;
			dgvInsurance.AllowUserToResizeColumns = false;
			dgvInsurance.AllowUserToResizeRows = false;
			dgvInsurance.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvInsurance.BackgroundColor = SystemColors.Control;
			dgvInsurance.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			dgvInsurance.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			dgvInsurance.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvInsurance.EnableHeadersVisualStyles = false;
			dgvInsurance.Location = new System.Drawing.Point(442, 349);
			dgvInsurance.Margin = new System.Windows.Forms.Padding(2);
			dgvInsurance.MultiSelect = false;
			dgvInsurance.Name = StringTable.GetText496();
			dgvInsurance.ReadOnly = true;
			dgvInsurance.RowHeadersVisible = false;
			dgvInsurance.RowHeadersWidth = 72;
			dgvInsurance.RowTemplate.Height = 31;
			dgvInsurance.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvInsurance.Size = new System.Drawing.Size(165, 113);
			dgvInsurance.TabIndex = 22;
			dgvInsurance.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvInsurance_CellMouseDown);
			dgvInsurance.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvInsurance_DataBindingComplete);
			dgvInsurance.MouseDown += new MouseEventHandler(dgvInsurance_MouseDown);
			// 
			// toolTip
			// 
			toolTip.AutoPopDelay = 15000;
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 100;
			// 
			// cbMembersName
			// 
			cbMembersName.DropDownWidth = 240;
			cbMembersName.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cbMembersName.FormattingEnabled = true;
			cbMembersName.Location = new System.Drawing.Point(8, 69);
			cbMembersName.Name = StringTable.GetText497();
			cbMembersName.Size = new System.Drawing.Size(140, 24);
			cbMembersName.TabIndex = 65;
			toolTip.SetToolTip(cbMembersName, StringTable.GetText498());
			cbMembersName.TextUpdate += new EventHandler(cbMembersName_TextUpdate);
			cbMembersName.SelectedValueChanged += new EventHandler(cbMembersName_SelectedValueChanged);
			cbMembersName.Click += new EventHandler(cbMembersName_Click);
			cbMembersName.Enter += new EventHandler(cbMembersName_Enter);
			// 
			// btnRank
			// 
			btnRank.BackgroundImage = (Image)Properties.Resources._040_military_rank;
			btnRank.BackgroundImageLayout = ImageLayout.Stretch;
			btnRank.FlatAppearance.BorderSize = 0;
			btnRank.FlatStyle = FlatStyle.Flat;
			btnRank.Location = new System.Drawing.Point(240, 0);
			btnRank.Name = StringTable.GetText499();
			btnRank.Size = new System.Drawing.Size(40, 40);
			btnRank.TabIndex = 3;
			toolTip.SetToolTip(btnRank, StringTable.GetText500());
			btnRank.UseVisualStyleBackColor = true;
			btnRank.Click += new EventHandler(btnRank_Click);
			// 
			// btnCourse
			// 
			btnCourse.BackgroundImage = (Image)Properties.Resources.readingBook35x35;
			btnCourse.BackgroundImageLayout = ImageLayout.Center;
			btnCourse.FlatAppearance.BorderSize = 0;
			btnCourse.FlatStyle = FlatStyle.Flat;
			btnCourse.Location = new System.Drawing.Point(194, 0);
			btnCourse.Name = StringTable.GetText501();
			btnCourse.Size = new System.Drawing.Size(40, 40);
			btnCourse.TabIndex = 3;
			toolTip.SetToolTip(btnCourse, StringTable.GetString77());
			btnCourse.UseVisualStyleBackColor = true;
			btnCourse.Click += new EventHandler(btnCourse_Click);
			// 
			// btnPersonContact
			// 
			btnPersonContact.BackgroundImage = (Image)Properties.Resources.headset35x35;
			btnPersonContact.BackgroundImageLayout = ImageLayout.Center;
			btnPersonContact.FlatAppearance.BorderSize = 0;
			btnPersonContact.FlatStyle = FlatStyle.Flat;
			btnPersonContact.Location = new System.Drawing.Point(286, 0);
			btnPersonContact.Name = StringTable.GetText502();
			btnPersonContact.Size = new System.Drawing.Size(40, 40);
			btnPersonContact.TabIndex = 4;
			toolTip.SetToolTip(btnPersonContact, StringTable.GetText503());
			btnPersonContact.UseVisualStyleBackColor = true;
			btnPersonContact.Click += new EventHandler(btnPersonContact_Click);
			// 
			// btnFilter
			// 
			btnFilter.BackgroundImage = (Image)Properties.Resources.FilterColor35x35;
			btnFilter.BackgroundImageLayout = ImageLayout.Center;
			btnFilter.FlatAppearance.BorderSize = 0;
			btnFilter.FlatStyle = FlatStyle.Flat;
			btnFilter.Location = new System.Drawing.Point(431, 0);
			btnFilter.Name = StringTable.GetText504();
			btnFilter.Size = new System.Drawing.Size(40, 40);
			btnFilter.TabIndex = 5;
			toolTip.SetToolTip(btnFilter, StringTable.GetText505());
			btnFilter.UseVisualStyleBackColor = true;
			btnFilter.Click += new EventHandler(btnFilter_Click);
			// 
			// btnMemo
			// 
			btnMemo.BackgroundImage = (Image)Properties.Resources.diary35x35;
			btnMemo.BackgroundImageLayout = ImageLayout.Center;
			btnMemo.FlatAppearance.BorderSize = 0;
			btnMemo.FlatStyle = FlatStyle.Flat;
			btnMemo.Location = new System.Drawing.Point(332, 0);
			btnMemo.Name = StringTable.GetText506();
			btnMemo.Size = new System.Drawing.Size(40, 40);
			btnMemo.TabIndex = 5;
			toolTip.SetToolTip(btnMemo, StringTable.GetText507());
			btnMemo.UseVisualStyleBackColor = true;
			btnMemo.Click += new EventHandler(btnMemo_Click);
			// 
			// btnDeleteMember
			// 
			btnDeleteMember.BackgroundImage = (Image)Properties.Resources.HealthInsurance35x35;
			btnDeleteMember.BackgroundImageLayout = ImageLayout.Center;
			btnDeleteMember.FlatAppearance.BorderSize = 0;
			btnDeleteMember.FlatStyle = FlatStyle.Flat;
			btnDeleteMember.Location = new System.Drawing.Point(148, 0);
			btnDeleteMember.Name = StringTable.GetText508();
			btnDeleteMember.Size = new System.Drawing.Size(40, 40);
			btnDeleteMember.TabIndex = 2;
			toolTip.SetToolTip(btnDeleteMember, StringTable.GetString391());
			btnDeleteMember.UseVisualStyleBackColor = true;
			btnDeleteMember.Click += new EventHandler(btnDeleteMember_Click);
			// 
			// btnSubscription
			// 
			btnSubscription.BackgroundImage = (Image)Properties.Resources.carte_abonnement;
			btnSubscription.BackgroundImageLayout = ImageLayout.Stretch;
			btnSubscription.FlatAppearance.BorderSize = 0;
			btnSubscription.FlatStyle = FlatStyle.Flat;
			btnSubscription.Location = new System.Drawing.Point(56, 0);
			btnSubscription.Name = StringTable.GetText509();
			btnSubscription.Size = new System.Drawing.Size(40, 40);
			btnSubscription.TabIndex = 1;
			toolTip.SetToolTip(btnSubscription, StringTable.GetString393());
			btnSubscription.UseVisualStyleBackColor = true;
			btnSubscription.Click += new EventHandler(btnEditMember_Click);
			// 
			// btnClearCbMembersName
			// 
			btnClearCbMembersName.BackgroundImage = (Image)Properties.Resources.eraserGom;
			btnClearCbMembersName.BackgroundImageLayout = ImageLayout.Stretch;
			btnClearCbMembersName.FlatAppearance.BorderSize = 0;
			btnClearCbMembersName.FlatStyle = FlatStyle.Flat;
			btnClearCbMembersName.Location = new System.Drawing.Point(151, 68);
			btnClearCbMembersName.Name = StringTable.GetText510();
			btnClearCbMembersName.Size = new System.Drawing.Size(23, 23);
			btnClearCbMembersName.TabIndex = 72;
			toolTip.SetToolTip(btnClearCbMembersName, StringTable.GetText511());
			btnClearCbMembersName.UseVisualStyleBackColor = false;
			btnClearCbMembersName.Click += new EventHandler(button1_Click);
			// 
			// btnMembers
			// 
			btnMembers.BackColor = SystemColors.Control;
			btnMembers.BackgroundImage = (Image)Properties.Resources.user35x35;
			btnMembers.BackgroundImageLayout = ImageLayout.Center;
			btnMembers.FlatAppearance.BorderSize = 0;
			btnMembers.FlatStyle = FlatStyle.Flat;
			btnMembers.Location = new System.Drawing.Point(10, 0);
			btnMembers.Name = StringTable.GetText512();
			btnMembers.Size = new System.Drawing.Size(40, 40);
			btnMembers.TabIndex = 0;
			toolTip.SetToolTip(btnMembers, StringTable.GetText513());
			btnMembers.UseVisualStyleBackColor = false;
			btnMembers.Click += new EventHandler(btnMembers_Click);
			// 
			// btnPresence
			// 
			btnPresence.BackgroundImage = (Image)Properties.Resources.presence_4_35x35;
			btnPresence.BackgroundImageLayout = ImageLayout.Stretch;
			btnPresence.FlatAppearance.BorderSize = 0;
			btnPresence.FlatStyle = FlatStyle.Flat;
			btnPresence.Location = new System.Drawing.Point(378, 0);
			btnPresence.Name = StringTable.GetText514();
			btnPresence.Size = new System.Drawing.Size(40, 40);
			btnPresence.TabIndex = 7;
			toolTip.SetToolTip(btnPresence, StringTable.GetText515());
			btnPresence.UseVisualStyleBackColor = true;
			btnPresence.Click += new EventHandler(btnPresence_Click);
			// 
			// btnPrintMemberCard
			// 
			btnPrintMemberCard.BackgroundImage = (Image)Properties.Resources.PrintMemberCard_35x35;
			btnPrintMemberCard.BackgroundImageLayout = ImageLayout.Center;
			btnPrintMemberCard.FlatAppearance.BorderSize = 0;
			btnPrintMemberCard.FlatStyle = FlatStyle.Flat;
			btnPrintMemberCard.Location = new System.Drawing.Point(484, 0);
			btnPrintMemberCard.Name = StringTable.GetText516();
			btnPrintMemberCard.Size = new System.Drawing.Size(40, 40);
			btnPrintMemberCard.TabIndex = 8;
			toolTip.SetToolTip(btnPrintMemberCard, StringTable.GetText517());
			btnPrintMemberCard.UseVisualStyleBackColor = true;
			btnPrintMemberCard.Visible = false;
			btnPrintMemberCard.Click += new EventHandler(btnPrintMemberCard_Click);
			// 
			// bctCardPlaces
			// 
			bctCardPlaces.BackgroundImage = (Image)Properties.Resources.carte_a_places;
			bctCardPlaces.BackgroundImageLayout = ImageLayout.Stretch;
			bctCardPlaces.FlatAppearance.BorderSize = 0;
			bctCardPlaces.FlatStyle = FlatStyle.Flat;
			bctCardPlaces.Location = new System.Drawing.Point(102, 0);
			bctCardPlaces.Name = StringTable.GetText518();
			bctCardPlaces.Size = new System.Drawing.Size(40, 40);
			bctCardPlaces.TabIndex = 9;
			toolTip.SetToolTip(bctCardPlaces, StringTable.GetText519());
			bctCardPlaces.UseVisualStyleBackColor = true;
			bctCardPlaces.Click += new EventHandler(bctCardPlaces_Click);
			// 
			// btnShop
			// 
			btnShop.BackgroundImage = (Image)Properties.Resources.shop35;
			btnShop.BackgroundImageLayout = ImageLayout.Center;
			btnShop.FlatAppearance.BorderSize = 0;
			btnShop.FlatStyle = FlatStyle.Flat;
			btnShop.Location = new System.Drawing.Point(842, 0);
			btnShop.Name = StringTable.GetText520();
			btnShop.Size = new System.Drawing.Size(40, 40);
			btnShop.TabIndex = 11;
			toolTip.SetToolTip(btnShop, StringTable.GetText521());
			btnShop.UseVisualStyleBackColor = true;
			btnShop.Visible = false;
			btnShop.Click += new EventHandler(btnShop_Click);
			// 
			// btnCart
			// 
			btnCart.BackgroundImage = (Image)Properties.Resources.cart_gris_empty35;
			btnCart.BackgroundImageLayout = ImageLayout.Center;
			btnCart.FlatAppearance.BorderSize = 0;
			btnCart.FlatStyle = FlatStyle.Flat;
			btnCart.Location = new System.Drawing.Point(888, 0);
			btnCart.Name = StringTable.GetText522();
			btnCart.Size = new System.Drawing.Size(40, 40);
			btnCart.TabIndex = 12;
			toolTip.SetToolTip(btnCart, StringTable.GetText521());
			btnCart.UseVisualStyleBackColor = true;
			btnCart.Visible = false;
			// 
			// MainMenu
			// 
			MainMenu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			MainMenu.Controls.Add(btnCart);
			MainMenu.Controls.Add(btnShop);
			MainMenu.Controls.Add(panel2);
			MainMenu.Controls.Add(bctCardPlaces);
			MainMenu.Controls.Add(btnPrintMemberCard);
			MainMenu.Controls.Add(btnPresence);
			MainMenu.Controls.Add(btnRank);
			MainMenu.Controls.Add(btnCourse);
			MainMenu.Controls.Add(panel1);
			MainMenu.Controls.Add(btnPersonContact);
			MainMenu.Controls.Add(btnFilter);
			MainMenu.Controls.Add(btnMemo);
			MainMenu.Controls.Add(btnDeleteMember);
			MainMenu.Controls.Add(btnSubscription);
			MainMenu.Controls.Add(pnblTmpSeparator);
			MainMenu.Controls.Add(btnMembers);
			MainMenu.Location = new System.Drawing.Point(8, 13);
			MainMenu.Name = StringTable.GetText523();
			MainMenu.Padding = new System.Windows.Forms.Padding(10);
			MainMenu.Size = new System.Drawing.Size(929, 40);
			MainMenu.TabIndex = 43;
			// 
			// panel2
			// 
			panel2.BorderStyle = BorderStyle.FixedSingle;
			panel2.Location = new System.Drawing.Point(835, 0);
			panel2.Name = StringTable.GetString356();
			panel2.Size = new System.Drawing.Size(1, 40);
			panel2.TabIndex = 10;
			panel2.Visible = false;
			// 
			// panel1
			// 
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Location = new System.Drawing.Point(424, 0);
			panel1.Name = StringTable.GetText524();
			panel1.Size = new System.Drawing.Size(1, 40);
			panel1.TabIndex = 6;
			// 
			// pnblTmpSeparator
			// 
			pnblTmpSeparator.BorderStyle = BorderStyle.FixedSingle;
			pnblTmpSeparator.Location = new System.Drawing.Point(477, 0);
			pnblTmpSeparator.Name = StringTable.GetText525();
			pnblTmpSeparator.Size = new System.Drawing.Size(1, 40);
			pnblTmpSeparator.TabIndex = 9;
			pnblTmpSeparator.Visible = false;
			// 
			// cmsMembers
			// 
			cmsMembers.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsMembers.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsMembers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ajouterToolStripMenuItem, éditerToolStripMenuItem, supprimerToolStripMenuItem1, toolStripSeparator3, présencesToolStripMenuItem, ajouterUnePrésenceToolStripMenuItem, ajouterUnePrésenceRapideToolStripMenuItem, toolStripSeparator2, imprimerCarteToolStripMenuItem, absentsDeLongueDuréeToolStripMenuItem });
			cmsMembers.Name = StringTable.GetText527();
			cmsMembers.Size = new System.Drawing.Size(320, 256);
			cmsMembers.Text = StringTable.GetText468();
			// 
			// ajouterToolStripMenuItem
			// 
			ajouterToolStripMenuItem.Image = (Image)Properties.Resources.plus35;
			ajouterToolStripMenuItem.Name = StringTable.GetText528();
			ajouterToolStripMenuItem.Size = new System.Drawing.Size(319, 30);
			ajouterToolStripMenuItem.Text = StringTable.GetString76();
			ajouterToolStripMenuItem.Click += new EventHandler(ajouterToolStripMenuItem_Click);
			// 
			// éditerToolStripMenuItem
			// 
			éditerToolStripMenuItem.Image = (Image)Properties.Resources.pencil35;
			éditerToolStripMenuItem.Name = StringTable.GetText529();
			éditerToolStripMenuItem.Size = new System.Drawing.Size(319, 30);
			éditerToolStripMenuItem.Text = StringTable.GetString104();
			éditerToolStripMenuItem.Click += new EventHandler(éditerToolStripMenuItem_Click);
			// 
			// supprimerToolStripMenuItem1
			// 
			supprimerToolStripMenuItem1.Image = (Image)Properties.Resources.minus35;
			supprimerToolStripMenuItem1.Name = StringTable.GetText530();
			supprimerToolStripMenuItem1.Size = new System.Drawing.Size(319, 30);
			supprimerToolStripMenuItem1.Text = StringTable.GetString106();
			supprimerToolStripMenuItem1.Click += new EventHandler(supprimerToolStripMenuItem1_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = StringTable.GetText531();
			toolStripSeparator3.Size = new System.Drawing.Size(316, 6);
			// 
			// présencesToolStripMenuItem
			// 
			présencesToolStripMenuItem.Enabled = false;
			présencesToolStripMenuItem.Image = (Image)Properties.Resources.presence_4;
			présencesToolStripMenuItem.Name = StringTable.GetText532();
			présencesToolStripMenuItem.Size = new System.Drawing.Size(319, 30);
			présencesToolStripMenuItem.Text = StringTable.GetText533();
			présencesToolStripMenuItem.Click += new EventHandler(présencesToolStripMenuItem_Click_1);
			// 
			// ajouterUnePrésenceToolStripMenuItem
			// 
			ajouterUnePrésenceToolStripMenuItem.Enabled = false;
			ajouterUnePrésenceToolStripMenuItem.Image = (Image)Properties.Resources.calendar_add_blue;
			ajouterUnePrésenceToolStripMenuItem.Name = StringTable.GetText534();
			ajouterUnePrésenceToolStripMenuItem.Size = new System.Drawing.Size(319, 30);
			ajouterUnePrésenceToolStripMenuItem.Text = StringTable.GetText535();
			ajouterUnePrésenceToolStripMenuItem.Click += new EventHandler(ajouterUnePrésenceToolStripMenuItem_Click);
			// 
			// ajouterUnePrésenceRapideToolStripMenuItem
			// 
			ajouterUnePrésenceRapideToolStripMenuItem.Enabled = false;
			ajouterUnePrésenceRapideToolStripMenuItem.Image = (Image)Properties.Resources.calendar_add_Now;
			ajouterUnePrésenceRapideToolStripMenuItem.Name = StringTable.GetText536();
			ajouterUnePrésenceRapideToolStripMenuItem.Size = new System.Drawing.Size(319, 30);
			ajouterUnePrésenceRapideToolStripMenuItem.Text = StringTable.GetText537();
			ajouterUnePrésenceRapideToolStripMenuItem.Click += new EventHandler(ajouterUnePrésenceRapideToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = StringTable.GetText538();
			toolStripSeparator2.Size = new System.Drawing.Size(316, 6);
			// 
			// imprimerCarteToolStripMenuItem
			// 
			imprimerCarteToolStripMenuItem.Enabled = false;
			imprimerCarteToolStripMenuItem.Image = (Image)Properties.Resources.memberCard;
			imprimerCarteToolStripMenuItem.Name = StringTable.GetText539();
			imprimerCarteToolStripMenuItem.Size = new System.Drawing.Size(319, 30);
			imprimerCarteToolStripMenuItem.Text = StringTable.GetText540();
			imprimerCarteToolStripMenuItem.Click += new EventHandler(imprimerCarteToolStripMenuItem_Click);
			// 
			// absentsDeLongueDuréeToolStripMenuItem
			// 
			absentsDeLongueDuréeToolStripMenuItem.Enabled = false;
			absentsDeLongueDuréeToolStripMenuItem.Image = (Image)Properties.Resources.ghost;
			absentsDeLongueDuréeToolStripMenuItem.Name = StringTable.GetText541();
			absentsDeLongueDuréeToolStripMenuItem.Size = new System.Drawing.Size(319, 30);
			absentsDeLongueDuréeToolStripMenuItem.Text = StringTable.GetText468();
			absentsDeLongueDuréeToolStripMenuItem.Click += new EventHandler(absentsDeLongueDuréeToolStripMenuItem_Click_1);
			// 
			// cmsSubscription
			// 
			cmsSubscription.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsSubscription.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsSubscription.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAddSubscription, tsmiEditSubscription, tsmiDelSubscription });
			cmsSubscription.Name = StringTable.GetText527();
			cmsSubscription.Size = new System.Drawing.Size(163, 94);
			// 
			// tsmiAddSubscription
			// 
			tsmiAddSubscription.Image = (Image)Properties.Resources.plus35;
			tsmiAddSubscription.Name = StringTable.GetText542();
			tsmiAddSubscription.Size = new System.Drawing.Size(162, 30);
			tsmiAddSubscription.Text = StringTable.GetString76();
			tsmiAddSubscription.Click += new EventHandler(tsmiAddSubscription_Click);
			// 
			// tsmiEditSubscription
			// 
			tsmiEditSubscription.Image = (Image)Properties.Resources.pencil35;
			tsmiEditSubscription.Name = StringTable.GetText543();
			tsmiEditSubscription.Size = new System.Drawing.Size(162, 30);
			tsmiEditSubscription.Text = StringTable.GetString104();
			tsmiEditSubscription.Click += new EventHandler(tsmiEditSubscription_Click);
			// 
			// tsmiDelSubscription
			// 
			tsmiDelSubscription.Image = (Image)Properties.Resources.minus35;
			tsmiDelSubscription.Name = StringTable.GetText544();
			tsmiDelSubscription.Size = new System.Drawing.Size(162, 30);
			tsmiDelSubscription.Text = StringTable.GetString106();
			tsmiDelSubscription.Click += new EventHandler(tsmiDelSubscription_Click);
			// 
			// cmsInsurance
			// 
			cmsInsurance.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsInsurance.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsInsurance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAddInsurence, tsmiEditInsurence, tsmiDelInsurence });
			cmsInsurance.Name = StringTable.GetText527();
			cmsInsurance.Size = new System.Drawing.Size(163, 94);
			// 
			// tsmiAddInsurence
			// 
			tsmiAddInsurence.Image = (Image)Properties.Resources.plus35;
			tsmiAddInsurence.Name = StringTable.GetText545();
			tsmiAddInsurence.Size = new System.Drawing.Size(162, 30);
			tsmiAddInsurence.Text = StringTable.GetString76();
			tsmiAddInsurence.Click += new EventHandler(tsmiAddInsurence_Click);
			// 
			// tsmiEditInsurence
			// 
			tsmiEditInsurence.Image = (Image)Properties.Resources.pencil35;
			tsmiEditInsurence.Name = StringTable.GetText546();
			tsmiEditInsurence.Size = new System.Drawing.Size(162, 30);
			tsmiEditInsurence.Text = StringTable.GetString104();
			tsmiEditInsurence.Click += new EventHandler(tsmiEditInsurence_Click);
			// 
			// tsmiDelInsurence
			// 
			tsmiDelInsurence.Image = (Image)Properties.Resources.minus35;
			tsmiDelInsurence.Name = StringTable.GetText547();
			tsmiDelInsurence.Size = new System.Drawing.Size(162, 30);
			tsmiDelInsurence.Text = StringTable.GetString106();
			tsmiDelInsurence.Click += new EventHandler(tsmiDelInsurence_Click);
			// 
			// cmsMemo
			// 
			cmsMemo.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsMemo.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsMemo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAddMemo, tsmiEditMemo, tsmiDelMemo });
			cmsMemo.Name = StringTable.GetText527();
			cmsMemo.Size = new System.Drawing.Size(163, 94);
			// 
			// tsmiAddMemo
			// 
			tsmiAddMemo.Image = (Image)Properties.Resources.plus35;
			tsmiAddMemo.Name = StringTable.GetText548();
			tsmiAddMemo.Size = new System.Drawing.Size(162, 30);
			tsmiAddMemo.Text = StringTable.GetString76();
			tsmiAddMemo.Click += new EventHandler(tsmiAddMemo_Click);
			// 
			// tsmiEditMemo
			// 
			tsmiEditMemo.Image = (Image)Properties.Resources.pencil35;
			tsmiEditMemo.Name = StringTable.GetText549();
			tsmiEditMemo.Size = new System.Drawing.Size(162, 30);
			tsmiEditMemo.Text = StringTable.GetString104();
			tsmiEditMemo.Click += new EventHandler(tsmiEditMemo_Click);
			// 
			// tsmiDelMemo
			// 
			tsmiDelMemo.Image = (Image)Properties.Resources.minus35;
			tsmiDelMemo.Name = StringTable.GetText550();
			tsmiDelMemo.Size = new System.Drawing.Size(162, 30);
			tsmiDelMemo.Text = StringTable.GetString106();
			tsmiDelMemo.Click += new EventHandler(tsmiDelMemo_Click);
			// 
			// cmsPersonContact
			// 
			cmsPersonContact.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsPersonContact.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsPersonContact.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAddPersonContact, tsmiEditPersonContact, tsmiDelPersonContact });
			cmsPersonContact.Name = StringTable.GetText527();
			cmsPersonContact.Size = new System.Drawing.Size(163, 94);
			// 
			// tsmiAddPersonContact
			// 
			tsmiAddPersonContact.Image = (Image)Properties.Resources.plus35;
			tsmiAddPersonContact.Name = StringTable.GetText551();
			tsmiAddPersonContact.Size = new System.Drawing.Size(162, 30);
			tsmiAddPersonContact.Text = StringTable.GetString76();
			tsmiAddPersonContact.Click += new EventHandler(tsmiAddPersonContact_Click);
			// 
			// tsmiEditPersonContact
			// 
			tsmiEditPersonContact.Image = (Image)Properties.Resources.pencil35;
			tsmiEditPersonContact.Name = StringTable.GetText552();
			tsmiEditPersonContact.Size = new System.Drawing.Size(162, 30);
			tsmiEditPersonContact.Text = StringTable.GetString104();
			tsmiEditPersonContact.Click += new EventHandler(tsmiEditPersonContact_Click);
			// 
			// lblSeparator1
			// 
			lblSeparator1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSeparator1.AutoSize = true;
			lblSeparator1.Location = new System.Drawing.Point(5, 60);
			lblSeparator1.Name = StringTable.GetString107();
			lblSeparator1.Size = new System.Drawing.Size(25, 13);
			lblSeparator1.TabIndex = 48;
			lblSeparator1.Text = StringTable.GetString108();
			// 
			// lblMembre
			// 
			lblMembre.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblMembre.AutoSize = true;
			lblMembre.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblMembre.Location = new System.Drawing.Point(185, 70);
			lblMembre.Name = StringTable.GetText553();
			lblMembre.Size = new System.Drawing.Size(67, 20);
			lblMembre.TabIndex = 49;
			lblMembre.Text = StringTable.GetText554();
			// 
			// lblSeparator2
			// 
			lblSeparator2.AutoSize = true;
			lblSeparator2.Location = new System.Drawing.Point(258, 80);
			lblSeparator2.Name = StringTable.GetText555();
			lblSeparator2.Size = new System.Drawing.Size(25, 13);
			lblSeparator2.TabIndex = 50;
			lblSeparator2.Text = StringTable.GetString108();
			// 
			// lblSeparator3
			// 
			lblSeparator3.AutoSize = true;
			lblSeparator3.Location = new System.Drawing.Point(711, 80);
			lblSeparator3.Name = StringTable.GetText556();
			lblSeparator3.Size = new System.Drawing.Size(25, 13);
			lblSeparator3.TabIndex = 52;
			lblSeparator3.Text = StringTable.GetString108();
			// 
			// lblAddress
			// 
			lblAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblAddress.AutoSize = true;
			lblAddress.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblAddress.Location = new System.Drawing.Point(637, 70);
			lblAddress.Name = StringTable.GetText557();
			lblAddress.Size = new System.Drawing.Size(68, 20);
			lblAddress.TabIndex = 51;
			lblAddress.Text = StringTable.GetString47();
			// 
			// lblSeparator4
			// 
			lblSeparator4.AutoSize = true;
			lblSeparator4.Location = new System.Drawing.Point(300, 334);
			lblSeparator4.Name = StringTable.GetText558();
			lblSeparator4.Size = new System.Drawing.Size(25, 13);
			lblSeparator4.TabIndex = 54;
			lblSeparator4.Text = StringTable.GetString108();
			// 
			// lblSubscription
			// 
			lblSubscription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblSubscription.AutoSize = true;
			lblSubscription.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblSubscription.Location = new System.Drawing.Point(185, 322);
			lblSubscription.Name = StringTable.GetText559();
			lblSubscription.Size = new System.Drawing.Size(109, 20);
			lblSubscription.TabIndex = 53;
			lblSubscription.Text = StringTable.GetString393();
			// 
			// lblSeparator5
			// 
			lblSeparator5.AutoSize = true;
			lblSeparator5.Location = new System.Drawing.Point(537, 334);
			lblSeparator5.Name = StringTable.GetText560();
			lblSeparator5.Size = new System.Drawing.Size(25, 13);
			lblSeparator5.TabIndex = 56;
			lblSeparator5.Text = StringTable.GetString108();
			// 
			// lblInsurance
			// 
			lblInsurance.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblInsurance.AutoSize = true;
			lblInsurance.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblInsurance.Location = new System.Drawing.Point(438, 322);
			lblInsurance.Name = StringTable.GetText561();
			lblInsurance.Size = new System.Drawing.Size(93, 20);
			lblInsurance.TabIndex = 55;
			lblInsurance.Text = StringTable.GetString391();
			// 
			// lblCourse
			// 
			lblCourse.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblCourse.AutoSize = true;
			lblCourse.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblCourse.Location = new System.Drawing.Point(185, 480);
			lblCourse.Name = StringTable.GetString72();
			lblCourse.Size = new System.Drawing.Size(51, 20);
			lblCourse.TabIndex = 53;
			lblCourse.Text = StringTable.GetString77();
			// 
			// lblSeparator8
			// 
			lblSeparator8.AutoSize = true;
			lblSeparator8.Location = new System.Drawing.Point(242, 492);
			lblSeparator8.Name = StringTable.GetText562();
			lblSeparator8.Size = new System.Drawing.Size(25, 13);
			lblSeparator8.TabIndex = 54;
			lblSeparator8.Text = StringTable.GetString108();
			// 
			// dgvCourses
			// 
			dgvCourses.AllowUserToAddRows = false;
			dgvCourses.AllowUserToDeleteRows = false;
			dgvCourses.AllowUserToResizeColumns = false;
			dgvCourses.AllowUserToResizeRows = false;
			dgvCourses.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvCourses.BackgroundColor = SystemColors.Control;
			dgvCourses.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			dgvCourses.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			dgvCourses.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvCourses.EnableHeadersVisualStyles = false;
			dgvCourses.Location = new System.Drawing.Point(189, 507);
			dgvCourses.Margin = new System.Windows.Forms.Padding(2);
			dgvCourses.MultiSelect = false;
			dgvCourses.Name = StringTable.GetText563();
			dgvCourses.ReadOnly = true;
			dgvCourses.RowHeadersVisible = false;
			dgvCourses.RowHeadersWidth = 72;
			dgvCourses.RowTemplate.Height = 31;
			dgvCourses.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvCourses.Size = new System.Drawing.Size(226, 113);
			dgvCourses.TabIndex = 24;
			dgvCourses.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvCourses_CellMouseDown);
			dgvCourses.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvCourses_DataBindingComplete);
			dgvCourses.MouseDown += new MouseEventHandler(dgvCourses_MouseDown);
			// 
			// cmsCourse
			// 
			cmsCourse.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsCourse.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsCourse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiCourseAdd, tsmiCourseDelete, tsmiCourseManage });
			cmsCourse.Name = StringTable.GetText527();
			cmsCourse.Size = new System.Drawing.Size(292, 94);
			// 
			// tsmiCourseAdd
			// 
			tsmiCourseAdd.Image = (Image)Properties.Resources.plus35;
			tsmiCourseAdd.Name = StringTable.GetText564();
			tsmiCourseAdd.Size = new System.Drawing.Size(291, 30);
			tsmiCourseAdd.Text = StringTable.GetString76();
			tsmiCourseAdd.Click += new EventHandler(tsmiCourseAdd_Click);
			// 
			// tsmiCourseDelete
			// 
			tsmiCourseDelete.Image = (Image)Properties.Resources.minus35;
			tsmiCourseDelete.Name = StringTable.GetText565();
			tsmiCourseDelete.Size = new System.Drawing.Size(291, 30);
			tsmiCourseDelete.Text = StringTable.GetString106();
			tsmiCourseDelete.Click += new EventHandler(tsmiCourseDelete_Click);
			// 
			// tsmiCourseManage
			// 
			tsmiCourseManage.Image = (Image)Properties.Resources.mortarboard35;
			tsmiCourseManage.Name = StringTable.GetText566();
			tsmiCourseManage.Size = new System.Drawing.Size(291, 30);
			tsmiCourseManage.Text = StringTable.GetText567();
			tsmiCourseManage.Click += new EventHandler(tsmiCourseManage_Click);
			// 
			// cmsMemberLite
			// 
			cmsMemberLite.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsMemberLite.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsMemberLite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem3, toolStripSeparator4, présencesToolStripMenuItemLite, ajouterUnePrésenceToolStripMenuItem1, ajouterUnePrésenceRapideToolStripMenuItem1, toolStripSeparator5, imprimerCarteToolStripMenuItemLite, absentsDeLongueDuréeToolStripMenuItemLite });
			cmsMemberLite.Name = StringTable.GetText527();
			cmsMemberLite.Size = new System.Drawing.Size(320, 226);
			cmsMemberLite.Opening += new System.ComponentModel.CancelEventHandler(cmsMemberLite_Opening);
			// 
			// toolStripMenuItem2
			// 
			toolStripMenuItem2.Image = (Image)Properties.Resources.pencil35;
			toolStripMenuItem2.Name = StringTable.GetText568();
			toolStripMenuItem2.Size = new System.Drawing.Size(319, 30);
			toolStripMenuItem2.Text = StringTable.GetString104();
			toolStripMenuItem2.Click += new EventHandler(toolStripMenuItem2_Click);
			// 
			// toolStripMenuItem3
			// 
			toolStripMenuItem3.Image = (Image)Properties.Resources.minus35;
			toolStripMenuItem3.Name = StringTable.GetText569();
			toolStripMenuItem3.Size = new System.Drawing.Size(319, 30);
			toolStripMenuItem3.Text = StringTable.GetString106();
			toolStripMenuItem3.Click += new EventHandler(toolStripMenuItem3_Click);
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = StringTable.GetText570();
			toolStripSeparator4.Size = new System.Drawing.Size(316, 6);
			// 
			// présencesToolStripMenuItemLite
			// 
			présencesToolStripMenuItemLite.Enabled = false;
			présencesToolStripMenuItemLite.Image = (Image)Properties.Resources.presence_4;
			présencesToolStripMenuItemLite.Name = StringTable.GetText571();
			présencesToolStripMenuItemLite.Size = new System.Drawing.Size(319, 30);
			présencesToolStripMenuItemLite.Text = StringTable.GetText533();
			présencesToolStripMenuItemLite.Click += new EventHandler(présencesToolStripMenuItem_Click);
			// 
			// ajouterUnePrésenceToolStripMenuItem1
			// 
			ajouterUnePrésenceToolStripMenuItem1.Enabled = false;
			ajouterUnePrésenceToolStripMenuItem1.Image = (Image)Properties.Resources.calendar_add_blue;
			ajouterUnePrésenceToolStripMenuItem1.Name = StringTable.GetText572();
			ajouterUnePrésenceToolStripMenuItem1.Size = new System.Drawing.Size(319, 30);
			ajouterUnePrésenceToolStripMenuItem1.Text = StringTable.GetText535();
			ajouterUnePrésenceToolStripMenuItem1.Click += new EventHandler(ajouterUnePrésenceToolStripMenuItem1_Click);
			// 
			// ajouterUnePrésenceRapideToolStripMenuItem1
			// 
			ajouterUnePrésenceRapideToolStripMenuItem1.Enabled = false;
			ajouterUnePrésenceRapideToolStripMenuItem1.Image = (Image)Properties.Resources.calendar_add_Now;
			ajouterUnePrésenceRapideToolStripMenuItem1.Name = StringTable.GetText573();
			ajouterUnePrésenceRapideToolStripMenuItem1.Size = new System.Drawing.Size(319, 30);
			ajouterUnePrésenceRapideToolStripMenuItem1.Text = StringTable.GetText537();
			ajouterUnePrésenceRapideToolStripMenuItem1.Click += new EventHandler(ajouterUnePrésenceRapideToolStripMenuItem1_Click);
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = StringTable.GetText574();
			toolStripSeparator5.Size = new System.Drawing.Size(316, 6);
			// 
			// imprimerCarteToolStripMenuItemLite
			// 
			imprimerCarteToolStripMenuItemLite.Enabled = false;
			imprimerCarteToolStripMenuItemLite.Image = (Image)Properties.Resources.memberCard;
			imprimerCarteToolStripMenuItemLite.Name = StringTable.GetText575();
			imprimerCarteToolStripMenuItemLite.Size = new System.Drawing.Size(319, 30);
			imprimerCarteToolStripMenuItemLite.Text = StringTable.GetText540();
			imprimerCarteToolStripMenuItemLite.Click += new EventHandler(imprimerCarteToolStripMenuItem1_Click);
			// 
			// absentsDeLongueDuréeToolStripMenuItemLite
			// 
			absentsDeLongueDuréeToolStripMenuItemLite.Enabled = false;
			absentsDeLongueDuréeToolStripMenuItemLite.Image = (Image)Properties.Resources.ghost;
			absentsDeLongueDuréeToolStripMenuItemLite.Name = StringTable.GetText576();
			absentsDeLongueDuréeToolStripMenuItemLite.Size = new System.Drawing.Size(319, 30);
			absentsDeLongueDuréeToolStripMenuItemLite.Text = StringTable.GetText468();
			absentsDeLongueDuréeToolStripMenuItemLite.Click += new EventHandler(absentsDeLongueDuréeToolStripMenuItem_Click);
			// 
			// cmsFilters
			// 
			cmsFilters.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsFilters.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsFilters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { abonnementsToolStripMenuItem, assurancesToolStripMenuItem, coursToolStripMenuItem, gradeToolStripMenuItem, filtresComposésToolStripMenuItem, annulerLeFiltreToolStripMenuItem });
			cmsFilters.Name = StringTable.GetText577();
			cmsFilters.Size = new System.Drawing.Size(205, 184);
			// 
			// abonnementsToolStripMenuItem
			// 
			abonnementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { validesToolStripMenuItem, expirantsJ7ToolStripMenuItem1, expirésRécemmentToolStripMenuItem, expirésToolStripMenuItem });
			abonnementsToolStripMenuItem.Image = (Image)Properties.Resources.memberCard35x35;
			abonnementsToolStripMenuItem.Name = StringTable.GetText578();
			abonnementsToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
			abonnementsToolStripMenuItem.Text = StringTable.GetString393();
			// 
			// validesToolStripMenuItem
			// 
			validesToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(0, 124, 0);
			validesToolStripMenuItem.Name = StringTable.GetText579();
			validesToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
			validesToolStripMenuItem.Text = StringTable.GetString127();
			validesToolStripMenuItem.Click += new EventHandler(validesToolStripMenuItem_Click);
			// 
			// expirantsJ7ToolStripMenuItem1
			// 
			expirantsJ7ToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(241, 112, 48);
			expirantsJ7ToolStripMenuItem1.Name = StringTable.GetText580();
			expirantsJ7ToolStripMenuItem1.Size = new System.Drawing.Size(212, 26);
			expirantsJ7ToolStripMenuItem1.Text = StringTable.GetString128();
			expirantsJ7ToolStripMenuItem1.Click += new EventHandler(expirantsJ7ToolStripMenuItem1_Click);
			// 
			// expirésRécemmentToolStripMenuItem
			// 
			expirésRécemmentToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(255, 61, 51);
			expirésRécemmentToolStripMenuItem.Name = StringTable.GetText581();
			expirésRécemmentToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
			expirésRécemmentToolStripMenuItem.Text = StringTable.GetText582();
			expirésRécemmentToolStripMenuItem.Click += new EventHandler(expirésRécemmentToolStripMenuItem_Click);
			// 
			// expirésToolStripMenuItem
			// 
			expirésToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(185, 10, 0);
			expirésToolStripMenuItem.Name = StringTable.GetText583();
			expirésToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
			expirésToolStripMenuItem.Text = StringTable.GetString131();
			expirésToolStripMenuItem.Click += new EventHandler(expirésToolStripMenuItem_Click);
			// 
			// assurancesToolStripMenuItem
			// 
			assurancesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { validesToolStripMenuItem1, expirantsJ7ToolStripMenuItem, expirésRécemmentToolStripMenuItem1, expirésToolStripMenuItem1 });
			assurancesToolStripMenuItem.Image = (Image)Properties.Resources.HealthInsurance35x35;
			assurancesToolStripMenuItem.Name = StringTable.GetText584();
			assurancesToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
			assurancesToolStripMenuItem.Text = StringTable.GetString391();
			// 
			// validesToolStripMenuItem1
			// 
			validesToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(0, 124, 0);
			validesToolStripMenuItem1.Name = StringTable.GetText585();
			validesToolStripMenuItem1.Size = new System.Drawing.Size(212, 26);
			validesToolStripMenuItem1.Text = StringTable.GetString127();
			validesToolStripMenuItem1.Click += new EventHandler(validesToolStripMenuItem1_Click);
			// 
			// expirantsJ7ToolStripMenuItem
			// 
			expirantsJ7ToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(241, 112, 48);
			expirantsJ7ToolStripMenuItem.Name = StringTable.GetText586();
			expirantsJ7ToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
			expirantsJ7ToolStripMenuItem.Text = StringTable.GetString128();
			expirantsJ7ToolStripMenuItem.Click += new EventHandler(expirantsJ7ToolStripMenuItem_Click);
			// 
			// expirésRécemmentToolStripMenuItem1
			// 
			expirésRécemmentToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(255, 61, 51);
			expirésRécemmentToolStripMenuItem1.Name = StringTable.GetText587();
			expirésRécemmentToolStripMenuItem1.Size = new System.Drawing.Size(212, 26);
			expirésRécemmentToolStripMenuItem1.Text = StringTable.GetText582();
			expirésRécemmentToolStripMenuItem1.Click += new EventHandler(expirésRécemmentToolStripMenuItem1_Click);
			// 
			// expirésToolStripMenuItem1
			// 
			expirésToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(185, 10, 0);
			expirésToolStripMenuItem1.Name = StringTable.GetText588();
			expirésToolStripMenuItem1.Size = new System.Drawing.Size(212, 26);
			expirésToolStripMenuItem1.Text = StringTable.GetString131();
			expirésToolStripMenuItem1.Click += new EventHandler(expirésToolStripMenuItem1_Click);
			// 
			// coursToolStripMenuItem
			// 
			coursToolStripMenuItem.Image = (Image)Properties.Resources.readingBook35x35;
			coursToolStripMenuItem.Name = StringTable.GetText589();
			coursToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
			coursToolStripMenuItem.Text = StringTable.GetString77();
			coursToolStripMenuItem.Click += new EventHandler(coursToolStripMenuItem_Click);
			// 
			// gradeToolStripMenuItem
			// 
			gradeToolStripMenuItem.Image = (Image)Properties.Resources._040_military_rank;
			gradeToolStripMenuItem.Name = StringTable.GetText590();
			gradeToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
			gradeToolStripMenuItem.Text = StringTable.GetText591();
			gradeToolStripMenuItem.Click += new EventHandler(gradeToolStripMenuItem_Click);
			// 
			// filtresComposésToolStripMenuItem
			// 
			filtresComposésToolStripMenuItem.Image = (Image)Properties.Resources.filter_multi;
			filtresComposésToolStripMenuItem.Name = StringTable.GetText592();
			filtresComposésToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
			filtresComposésToolStripMenuItem.Text = StringTable.GetString358();
			filtresComposésToolStripMenuItem.Click += new EventHandler(filtresComposésToolStripMenuItem_Click);
			// 
			// annulerLeFiltreToolStripMenuItem
			// 
			annulerLeFiltreToolStripMenuItem.Image = (Image)Properties.Resources.FilterCancel512x512;
			annulerLeFiltreToolStripMenuItem.Name = StringTable.GetText593();
			annulerLeFiltreToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
			annulerLeFiltreToolStripMenuItem.Text = StringTable.GetText594();
			annulerLeFiltreToolStripMenuItem.Click += new EventHandler(annulerLeFiltreToolStripMenuItem_Click);
			// 
			// lblNumNat
			// 
			lblNumNat.AutoSize = true;
			lblNumNat.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblNumNat.Location = new System.Drawing.Point(366, 289);
			lblNumNat.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			lblNumNat.Name = StringTable.GetText595();
			lblNumNat.Size = new System.Drawing.Size(106, 17);
			lblNumNat.TabIndex = 23;
			lblNumNat.Text = StringTable.GetText596();
			// 
			// tbNumNat
			// 
			tbNumNat.BorderStyle = BorderStyle.None;
			tbNumNat.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			tbNumNat.Location = new System.Drawing.Point(470, 289);
			tbNumNat.Margin = new System.Windows.Forms.Padding(2);
			tbNumNat.Name = StringTable.GetText597();
			tbNumNat.Size = new System.Drawing.Size(125, 16);
			tbNumNat.TabIndex = 14;
			// 
			// lblRank
			// 
			lblRank.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblRank.AutoSize = true;
			lblRank.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblRank.Location = new System.Drawing.Point(14, 23);
			lblRank.Name = StringTable.GetText598();
			lblRank.Size = new System.Drawing.Size(54, 20);
			lblRank.TabIndex = 57;
			lblRank.Text = StringTable.GetText591();
			// 
			// lblSeparator9
			// 
			lblSeparator9.AutoSize = true;
			lblSeparator9.Location = new System.Drawing.Point(73, 35);
			lblSeparator9.Name = StringTable.GetText599();
			lblSeparator9.Size = new System.Drawing.Size(25, 13);
			lblSeparator9.TabIndex = 58;
			lblSeparator9.Text = StringTable.GetString108();
			// 
			// dgvRank
			// 
			dgvRank.AllowUserToAddRows = false;
			dgvRank.AllowUserToDeleteRows = false;
			dgvRank.AllowUserToResizeColumns = false;
			dgvRank.AllowUserToResizeRows = false;
			dgvRank.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvRank.BackgroundColor = SystemColors.Control;
			dgvRank.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
			dgvRank.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			dgvRank.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvRank.EnableHeadersVisualStyles = false;
			dgvRank.Location = new System.Drawing.Point(11, 50);
			dgvRank.Margin = new System.Windows.Forms.Padding(2);
			dgvRank.MultiSelect = false;
			dgvRank.Name = StringTable.GetText600();
			dgvRank.ReadOnly = true;
			dgvRank.RowHeadersVisible = false;
			dgvRank.RowHeadersWidth = 72;
			dgvRank.RowTemplate.Height = 31;
			dgvRank.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvRank.ShowCellToolTips = false;
			dgvRank.Size = new System.Drawing.Size(358, 113);
			dgvRank.TabIndex = 23;
			dgvRank.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvRank_CellMouseDown);
			dgvRank.CellMouseEnter += new DataGridViewCellEventHandler(dgvRank_CellMouseEnter);
			dgvRank.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvRank_DataBindingComplete);
			dgvRank.MouseDown += new MouseEventHandler(dgvRank_MouseDown);
			// 
			// cmsRank
			// 
			cmsRank.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsRank.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsRank.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiRankAdd, tsmiRankEdit, tsmiRankDelete, tsmiRankManage });
			cmsRank.Name = StringTable.GetText527();
			cmsRank.Size = new System.Drawing.Size(301, 124);
			// 
			// tsmiRankAdd
			// 
			tsmiRankAdd.Image = (Image)Properties.Resources.plus35;
			tsmiRankAdd.Name = StringTable.GetText601();
			tsmiRankAdd.Size = new System.Drawing.Size(300, 30);
			tsmiRankAdd.Text = StringTable.GetString76();
			tsmiRankAdd.Click += new EventHandler(tsmiRankAdd_Click);
			// 
			// tsmiRankEdit
			// 
			tsmiRankEdit.Image = (Image)Properties.Resources.pencil35;
			tsmiRankEdit.Name = StringTable.GetText602();
			tsmiRankEdit.Size = new System.Drawing.Size(300, 30);
			tsmiRankEdit.Text = StringTable.GetString104();
			tsmiRankEdit.Click += new EventHandler(tsmiRankEdit_Click);
			// 
			// tsmiRankDelete
			// 
			tsmiRankDelete.Image = (Image)Properties.Resources.minus35;
			tsmiRankDelete.Name = StringTable.GetText603();
			tsmiRankDelete.Size = new System.Drawing.Size(300, 30);
			tsmiRankDelete.Text = StringTable.GetString106();
			tsmiRankDelete.Click += new EventHandler(tsmiRankDelete_Click);
			// 
			// tsmiRankManage
			// 
			tsmiRankManage.Image = (Image)Properties.Resources.mortarboard35;
			tsmiRankManage.Name = StringTable.GetText604();
			tsmiRankManage.Size = new System.Drawing.Size(300, 30);
			tsmiRankManage.Text = StringTable.GetText605();
			tsmiRankManage.Click += new EventHandler(tsmiRankManage_Click);
			// 
			// pnlMoreInfos
			// 
			pnlMoreInfos.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			pnlMoreInfos.BackColor = System.Drawing.Color.Gainsboro;
			pnlMoreInfos.BorderStyle = BorderStyle.Fixed3D;
			pnlMoreInfos.Controls.Add(bntMoreInfoMenu);
			pnlMoreInfos.Controls.Add(lblPersContact);
			pnlMoreInfos.Controls.Add(dgvPersonContact);
			pnlMoreInfos.Controls.Add(lblSeparator7);
			pnlMoreInfos.Controls.Add(pbMoreContactPers);
			pnlMoreInfos.Controls.Add(lblRank);
			pnlMoreInfos.Controls.Add(dgvRank);
			pnlMoreInfos.Controls.Add(lblSeparator9);
			pnlMoreInfos.Controls.Add(pbMoreRank);
			pnlMoreInfos.Location = new System.Drawing.Point(-2, 625);
			pnlMoreInfos.Name = StringTable.GetText606();
			pnlMoreInfos.Size = new System.Drawing.Size(952, 30);
			pnlMoreInfos.TabIndex = 66;
			// 
			// bntMoreInfoMenu
			// 
			bntMoreInfoMenu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bntMoreInfoMenu.BackgroundImage = (Image)Properties.Resources._045_up_chevron;
			bntMoreInfoMenu.BackgroundImageLayout = ImageLayout.Stretch;
			bntMoreInfoMenu.FlatAppearance.BorderSize = 0;
			bntMoreInfoMenu.FlatStyle = FlatStyle.Flat;
			bntMoreInfoMenu.Location = new System.Drawing.Point(923, 3);
			bntMoreInfoMenu.Name = StringTable.GetText607();
			bntMoreInfoMenu.Size = new System.Drawing.Size(20, 20);
			bntMoreInfoMenu.TabIndex = 1;
			bntMoreInfoMenu.UseVisualStyleBackColor = true;
			bntMoreInfoMenu.Click += new EventHandler(bntMoreInfoMenu_Click);
			// 
			// lblPersContact
			// 
			lblPersContact.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblPersContact.AutoSize = true;
			lblPersContact.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblPersContact.Location = new System.Drawing.Point(411, 23);
			lblPersContact.Name = StringTable.GetText608();
			lblPersContact.Size = new System.Drawing.Size(164, 20);
			lblPersContact.TabIndex = 59;
			lblPersContact.Text = StringTable.GetText503();
			// 
			// dgvPersonContact
			// 
			dgvPersonContact.AllowUserToAddRows = false;
			dgvPersonContact.AllowUserToDeleteRows = false;
			dgvPersonContact.AllowUserToResizeColumns = false;
			dgvPersonContact.AllowUserToResizeRows = false;
			dgvPersonContact.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvPersonContact.BackgroundColor = SystemColors.Control;
			dgvPersonContact.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			dgvPersonContact.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			dgvPersonContact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvPersonContact.EnableHeadersVisualStyles = false;
			dgvPersonContact.Location = new System.Drawing.Point(415, 50);
			dgvPersonContact.Margin = new System.Windows.Forms.Padding(2);
			dgvPersonContact.MultiSelect = false;
			dgvPersonContact.Name = StringTable.GetText609();
			dgvPersonContact.ReadOnly = true;
			dgvPersonContact.RowHeadersVisible = false;
			dgvPersonContact.RowHeadersWidth = 72;
			dgvPersonContact.RowTemplate.Height = 31;
			dgvPersonContact.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvPersonContact.Size = new System.Drawing.Size(512, 113);
			dgvPersonContact.TabIndex = 25;
			dgvPersonContact.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvPersonContact_CellMouseDown);
			dgvPersonContact.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvPersonContact_DataBindingComplete);
			dgvPersonContact.MouseDown += new MouseEventHandler(dgvPersonContact_MouseDown);
			// 
			// lblSeparator7
			// 
			lblSeparator7.AutoSize = true;
			lblSeparator7.Location = new System.Drawing.Point(581, 35);
			lblSeparator7.Name = StringTable.GetText610();
			lblSeparator7.Size = new System.Drawing.Size(25, 13);
			lblSeparator7.TabIndex = 60;
			lblSeparator7.Text = StringTable.GetString108();
			// 
			// pbMoreContactPers
			// 
			pbMoreContactPers.Image = (Image)Properties.Resources.more;
			pbMoreContactPers.Location = new System.Drawing.Point(927, 45);
			pbMoreContactPers.Name = StringTable.GetText611();
			pbMoreContactPers.Size = new System.Drawing.Size(22, 43);
			pbMoreContactPers.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMoreContactPers.TabIndex = 64;
			pbMoreContactPers.TabStop = false;
			pbMoreContactPers.Click += new EventHandler(pbMoreContactPers_Click);
			pbMoreContactPers.MouseLeave += new EventHandler(pbMoreSub_MouseLeave);
			pbMoreContactPers.MouseHover += new EventHandler(pbMoreSub_MouseHover);
			// 
			// pbMoreRank
			// 
			pbMoreRank.Image = (Image)Properties.Resources.more;
			pbMoreRank.Location = new System.Drawing.Point(369, 45);
			pbMoreRank.Name = StringTable.GetText612();
			pbMoreRank.Size = new System.Drawing.Size(22, 43);
			pbMoreRank.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMoreRank.TabIndex = 64;
			pbMoreRank.TabStop = false;
			pbMoreRank.Click += new EventHandler(pbMoreRank_Click);
			pbMoreRank.MouseLeave += new EventHandler(pbMoreRank_MouseLeave);
			pbMoreRank.MouseHover += new EventHandler(pbMoreRank_MouseHover);
			// 
			// lblMemo
			// 
			lblMemo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblMemo.AutoSize = true;
			lblMemo.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblMemo.Location = new System.Drawing.Point(438, 480);
			lblMemo.Name = StringTable.GetString64();
			lblMemo.Size = new System.Drawing.Size(53, 20);
			lblMemo.TabIndex = 57;
			lblMemo.Text = StringTable.GetString418();
			// 
			// dgvMemo
			// 
			dgvMemo.AllowUserToAddRows = false;
			dgvMemo.AllowUserToDeleteRows = false;
			dgvMemo.AllowUserToResizeColumns = false;
			dgvMemo.AllowUserToResizeRows = false;
			dgvMemo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvMemo.BackgroundColor = SystemColors.Control;
			dgvMemo.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = SystemColors.Control;
			dataGridViewCellStyle7.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle7.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
			dgvMemo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
			dgvMemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvMemo.EnableHeadersVisualStyles = false;
			dgvMemo.Location = new System.Drawing.Point(442, 507);
			dgvMemo.Margin = new System.Windows.Forms.Padding(2);
			dgvMemo.MultiSelect = false;
			dgvMemo.Name = StringTable.GetText613();
			dgvMemo.ReadOnly = true;
			dgvMemo.RowHeadersVisible = false;
			dgvMemo.RowHeadersWidth = 72;
			dgvMemo.RowTemplate.Height = 31;
			dgvMemo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvMemo.Size = new System.Drawing.Size(485, 113);
			dgvMemo.TabIndex = 23;
			dgvMemo.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvMemo_CellMouseDown);
			dgvMemo.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvMemo_DataBindingComplete);
			dgvMemo.MouseDown += new MouseEventHandler(dgvMemo_MouseDown);
			// 
			// lblSeparator6
			// 
			lblSeparator6.AutoSize = true;
			lblSeparator6.Location = new System.Drawing.Point(497, 492);
			lblSeparator6.Name = StringTable.GetText614();
			lblSeparator6.Size = new System.Drawing.Size(25, 13);
			lblSeparator6.TabIndex = 58;
			lblSeparator6.Text = StringTable.GetString108();
			// 
			// pbMorMemo
			// 
			pbMorMemo.Image = (Image)Properties.Resources.more;
			pbMorMemo.Location = new System.Drawing.Point(927, 502);
			pbMorMemo.Name = StringTable.GetText615();
			pbMorMemo.Size = new System.Drawing.Size(22, 43);
			pbMorMemo.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMorMemo.TabIndex = 64;
			pbMorMemo.TabStop = false;
			pbMorMemo.Click += new EventHandler(pbMorMemo_Click);
			pbMorMemo.MouseLeave += new EventHandler(pbMoreSub_MouseLeave);
			pbMorMemo.MouseHover += new EventHandler(pbMoreSub_MouseHover);
			// 
			// lblPlaceCards
			// 
			lblPlaceCards.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblPlaceCards.AutoSize = true;
			lblPlaceCards.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblPlaceCards.Location = new System.Drawing.Point(630, 322);
			lblPlaceCards.Name = StringTable.GetText616();
			lblPlaceCards.Size = new System.Drawing.Size(119, 20);
			lblPlaceCards.TabIndex = 67;
			lblPlaceCards.Text = StringTable.GetText519();
			// 
			// dgvPlaceCards
			// 
			dgvPlaceCards.AllowUserToAddRows = false;
			dgvPlaceCards.AllowUserToDeleteRows = false;
			dgvPlaceCards.AllowUserToResizeColumns = false;
			dgvPlaceCards.AllowUserToResizeRows = false;
			dgvPlaceCards.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			dgvPlaceCards.BackgroundColor = SystemColors.Control;
			dgvPlaceCards.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = Color.Transparent;
			dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
			dgvPlaceCards.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			dgvPlaceCards.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvPlaceCards.EnableHeadersVisualStyles = false;
			dgvPlaceCards.Location = new System.Drawing.Point(634, 349);
			dgvPlaceCards.Margin = new System.Windows.Forms.Padding(2);
			dgvPlaceCards.MultiSelect = false;
			dgvPlaceCards.Name = StringTable.GetText617();
			dgvPlaceCards.ReadOnly = true;
			dgvPlaceCards.RowHeadersVisible = false;
			dgvPlaceCards.RowHeadersWidth = 72;
			dgvPlaceCards.RowTemplate.Height = 31;
			dgvPlaceCards.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvPlaceCards.Size = new System.Drawing.Size(293, 113);
			dgvPlaceCards.TabIndex = 68;
			dgvPlaceCards.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvPlaceCards_CellMouseDown);
			dgvPlaceCards.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvPlaceCards_DataBindingComplete);
			dgvPlaceCards.MouseDown += new MouseEventHandler(dgvPlaceCards_MouseDown);
			// 
			// lblSeparator10
			// 
			lblSeparator10.AutoSize = true;
			lblSeparator10.Location = new System.Drawing.Point(755, 329);
			lblSeparator10.Name = StringTable.GetText618();
			lblSeparator10.Size = new System.Drawing.Size(25, 13);
			lblSeparator10.TabIndex = 69;
			lblSeparator10.Text = StringTable.GetString108();
			// 
			// cmsPlacesCards
			// 
			cmsPlacesCards.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
			cmsPlacesCards.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsPlacesCards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiAddPlacesCards, tsmiEditPlacesCards, tsmiDelPlacesCards, toolStripSeparator1, ajouterUnePlaceToolStripMenuItem, supprimerUnePlaceToolStripMenuItem });
			cmsPlacesCards.Name = StringTable.GetText527();
			cmsPlacesCards.Size = new System.Drawing.Size(330, 160);
			// 
			// tsmiAddPlacesCards
			// 
			tsmiAddPlacesCards.Image = (Image)Properties.Resources.plus35;
			tsmiAddPlacesCards.Name = StringTable.GetText619();
			tsmiAddPlacesCards.Size = new System.Drawing.Size(329, 30);
			tsmiAddPlacesCards.Text = StringTable.GetString76();
			tsmiAddPlacesCards.Click += new EventHandler(toolStripMenuItem1_Click);
			// 
			// tsmiEditPlacesCards
			// 
			tsmiEditPlacesCards.Image = (Image)Properties.Resources.pencil35;
			tsmiEditPlacesCards.Name = StringTable.GetText620();
			tsmiEditPlacesCards.Size = new System.Drawing.Size(329, 30);
			tsmiEditPlacesCards.Text = StringTable.GetString104();
			tsmiEditPlacesCards.Click += new EventHandler(tsmiEditPlacesCards_Click);
			// 
			// tsmiDelPlacesCards
			// 
			tsmiDelPlacesCards.Image = (Image)Properties.Resources.minus35;
			tsmiDelPlacesCards.Name = StringTable.GetText621();
			tsmiDelPlacesCards.Size = new System.Drawing.Size(329, 30);
			tsmiDelPlacesCards.Text = StringTable.GetString106();
			tsmiDelPlacesCards.Click += new EventHandler(tsmiDelPlacesCards_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = StringTable.GetText622();
			toolStripSeparator1.Size = new System.Drawing.Size(326, 6);
			// 
			// ajouterUnePlaceToolStripMenuItem
			// 
			ajouterUnePlaceToolStripMenuItem.Image = (Image)Properties.Resources.add;
			ajouterUnePlaceToolStripMenuItem.Name = StringTable.GetText623();
			ajouterUnePlaceToolStripMenuItem.Size = new System.Drawing.Size(329, 30);
			ajouterUnePlaceToolStripMenuItem.Text = StringTable.GetText624();
			ajouterUnePlaceToolStripMenuItem.Click += new EventHandler(ajouterUnePlaceToolStripMenuItem_Click);
			// 
			// supprimerUnePlaceToolStripMenuItem
			// 
			supprimerUnePlaceToolStripMenuItem.Image = (Image)Properties.Resources.minus__1_;
			supprimerUnePlaceToolStripMenuItem.Name = StringTable.GetText625();
			supprimerUnePlaceToolStripMenuItem.Size = new System.Drawing.Size(329, 30);
			supprimerUnePlaceToolStripMenuItem.Text = StringTable.GetText626();
			supprimerUnePlaceToolStripMenuItem.Click += new EventHandler(supprimerUnePlaceToolStripMenuItem_Click);
			// 
			// pbMoreCours
			// 
			pbMoreCours.Image = (Image)Properties.Resources.more;
			pbMoreCours.Location = new System.Drawing.Point(415, 502);
			pbMoreCours.Name = StringTable.GetText627();
			pbMoreCours.Size = new System.Drawing.Size(22, 43);
			pbMoreCours.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMoreCours.TabIndex = 64;
			pbMoreCours.TabStop = false;
			pbMoreCours.Click += new EventHandler(pbMoreCours_Click);
			pbMoreCours.MouseLeave += new EventHandler(pbMoreSub_MouseLeave);
			pbMoreCours.MouseHover += new EventHandler(pbMoreSub_MouseHover);
			// 
			// pbMoreInsu
			// 
			pbMoreInsu.Image = (Image)Properties.Resources.more;
			pbMoreInsu.Location = new System.Drawing.Point(607, 344);
			pbMoreInsu.Name = StringTable.GetText628();
			pbMoreInsu.Size = new System.Drawing.Size(22, 43);
			pbMoreInsu.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMoreInsu.TabIndex = 64;
			pbMoreInsu.TabStop = false;
			pbMoreInsu.Click += new EventHandler(pbMoreInsu_Click);
			pbMoreInsu.MouseLeave += new EventHandler(pbMoreSub_MouseLeave);
			pbMoreInsu.MouseHover += new EventHandler(pbMoreSub_MouseHover);
			// 
			// pbMorMember
			// 
			pbMorMember.Image = (Image)Properties.Resources.more;
			pbMorMember.Location = new System.Drawing.Point(595, 90);
			pbMorMember.Name = StringTable.GetText629();
			pbMorMember.Size = new System.Drawing.Size(22, 43);
			pbMorMember.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMorMember.TabIndex = 64;
			pbMorMember.TabStop = false;
			pbMorMember.Click += new EventHandler(pbMorMember_Click);
			pbMorMember.MouseLeave += new EventHandler(pbMoreSub_MouseLeave);
			pbMorMember.MouseHover += new EventHandler(pbMoreSub_MouseHover);
			// 
			// pbMoreSub
			// 
			pbMoreSub.Image = (Image)Properties.Resources.more;
			pbMoreSub.Location = new System.Drawing.Point(415, 344);
			pbMoreSub.Name = StringTable.GetText630();
			pbMoreSub.Size = new System.Drawing.Size(22, 43);
			pbMoreSub.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMoreSub.TabIndex = 64;
			pbMoreSub.TabStop = false;
			pbMoreSub.Click += new EventHandler(pbMoreSub_Click);
			pbMoreSub.MouseLeave += new EventHandler(pbMoreSub_MouseLeave);
			pbMoreSub.MouseHover += new EventHandler(pbMoreSub_MouseHover);
			// 
			// pbPhoto
			// 
			pbPhoto.Image = (Image)Properties.Resources.BlankProfileFoto;
			pbPhoto.Location = new System.Drawing.Point(189, 99);
			pbPhoto.Margin = new System.Windows.Forms.Padding(2);
			pbPhoto.Name = StringTable.GetText631();
			pbPhoto.Size = new System.Drawing.Size(173, 200);
			pbPhoto.SizeMode = PictureBoxSizeMode.Zoom;
			pbPhoto.TabIndex = 26;
			pbPhoto.TabStop = false;
			pbPhoto.Tag = StringTable.GetString1();
			pbPhoto.MouseEnter += new EventHandler(pbPhoto_MouseEnter);
			// 
			// pbMorePlaceCards
			// 
			pbMorePlaceCards.Image = (Image)Properties.Resources.more;
			pbMorePlaceCards.Location = new System.Drawing.Point(927, 344);
			pbMorePlaceCards.Name = StringTable.GetText632();
			pbMorePlaceCards.Size = new System.Drawing.Size(22, 43);
			pbMorePlaceCards.SizeMode = PictureBoxSizeMode.CenterImage;
			pbMorePlaceCards.TabIndex = 70;
			pbMorePlaceCards.TabStop = false;
			pbMorePlaceCards.Click += new EventHandler(pbMorePlaceCards_Click);
			pbMorePlaceCards.MouseLeave += new EventHandler(pbMorePlaceCards_MouseLeave);
			pbMorePlaceCards.MouseHover += new EventHandler(pbMorePlaceCards_MouseHover);
			// 
			// cmsPresences
			// 
			cmsPresences.ImageScalingSize = new System.Drawing.Size(24, 24);
			cmsPresences.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { afficherLesPrésencesDaujrdhuiToolStripMenuItem, afficherLesPrésencesDeToolStripMenuItem, toolStripSeparator6, ajouterUnePrésenceÀToolStripMenuItem, ajouterRapidementUnePrésenceToolStripMenuItem });
			cmsPresences.Name = StringTable.GetText633();
			cmsPresences.Size = new System.Drawing.Size(271, 130);
			// 
			// afficherLesPrésencesDaujrdhuiToolStripMenuItem
			// 
			afficherLesPrésencesDaujrdhuiToolStripMenuItem.Image = (Image)Properties.Resources.presence_4;
			afficherLesPrésencesDaujrdhuiToolStripMenuItem.Name = StringTable.GetText634();
			afficherLesPrésencesDaujrdhuiToolStripMenuItem.Size = new System.Drawing.Size(270, 30);
			afficherLesPrésencesDaujrdhuiToolStripMenuItem.Text = StringTable.GetText635();
			afficherLesPrésencesDaujrdhuiToolStripMenuItem.Click += new EventHandler(afficherLesPrésencesDaujrdhuiToolStripMenuItem_Click);
			// 
			// afficherLesPrésencesDeToolStripMenuItem
			// 
			afficherLesPrésencesDeToolStripMenuItem.Image = (Image)Properties.Resources.presence_4;
			afficherLesPrésencesDeToolStripMenuItem.Name = StringTable.GetText636();
			afficherLesPrésencesDeToolStripMenuItem.Size = new System.Drawing.Size(270, 30);
			afficherLesPrésencesDeToolStripMenuItem.Text = StringTable.GetText637();
			afficherLesPrésencesDeToolStripMenuItem.Click += new EventHandler(afficherLesPrésencesDeToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = StringTable.GetText638();
			toolStripSeparator6.Size = new System.Drawing.Size(267, 6);
			// 
			// ajouterUnePrésenceÀToolStripMenuItem
			// 
			ajouterUnePrésenceÀToolStripMenuItem.Image = (Image)Properties.Resources.calendar_add_blue;
			ajouterUnePrésenceÀToolStripMenuItem.Name = StringTable.GetText639();
			ajouterUnePrésenceÀToolStripMenuItem.Size = new System.Drawing.Size(270, 30);
			ajouterUnePrésenceÀToolStripMenuItem.Text = StringTable.GetText535();
			ajouterUnePrésenceÀToolStripMenuItem.Click += new EventHandler(ajouterUnePrésenceÀToolStripMenuItem_Click);
			// 
			// ajouterRapidementUnePrésenceToolStripMenuItem
			// 
			ajouterRapidementUnePrésenceToolStripMenuItem.Image = (Image)Properties.Resources.calendar_add_Now;
			ajouterRapidementUnePrésenceToolStripMenuItem.Name = StringTable.GetText640();
			ajouterRapidementUnePrésenceToolStripMenuItem.Size = new System.Drawing.Size(270, 30);
			ajouterRapidementUnePrésenceToolStripMenuItem.Text = StringTable.GetText537();
			ajouterRapidementUnePrésenceToolStripMenuItem.Click += new EventHandler(ajouterRapidementUnePrésenceToolStripMenuItem_Click);
			// 
			// pbAbsent
			// 
			pbAbsent.BackColor = System.Drawing.Color.Transparent;
			pbAbsent.BackgroundImage = (Image)Properties.Resources.ghost;
			pbAbsent.BackgroundImageLayout = ImageLayout.Zoom;
			pbAbsent.Image = (Image)Properties.Resources.ghost;
			pbAbsent.Location = new System.Drawing.Point(189, 99);
			pbAbsent.Name = StringTable.GetText641();
			pbAbsent.Size = new System.Drawing.Size(48, 54);
			pbAbsent.SizeMode = PictureBoxSizeMode.Zoom;
			pbAbsent.TabIndex = 73;
			pbAbsent.TabStop = false;
			pbAbsent.Visible = false;
			// 
			// menuAnimationTimer
			// 
			menuAnimationTimer.Interval = 15;
			menuAnimationTimer.Tick += new EventHandler(menuAnimationTimer_Tick);
			// 
			// frmMembersDetails
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(949, 653);
			ControlBox = false;
			Controls.Add(pbAbsent);
			Controls.Add(btnClearCbMembersName);
			Controls.Add(pnlMoreInfos);
			Controls.Add(lblCourse);
			Controls.Add(pbMoreCours);
			Controls.Add(dgvCourses);
			Controls.Add(lblSeparator8);
			Controls.Add(cbMembersName);
			Controls.Add(pbMoreInsu);
			Controls.Add(pbMorMember);
			Controls.Add(pbMoreSub);
			Controls.Add(lblSeparator5);
			Controls.Add(lblInsurance);
			Controls.Add(dgvInsurance);
			Controls.Add(dgvSubscription);
			Controls.Add(lblSeparator4);
			Controls.Add(lblSubscription);
			Controls.Add(lblSeparator3);
			Controls.Add(lblAddress);
			Controls.Add(lblCountry);
			Controls.Add(pbPhoto);
			Controls.Add(lblCity);
			Controls.Add(tbNom);
			Controls.Add(lblPostalCode);
			Controls.Add(tbGsm);
			Controls.Add(lblBox);
			Controls.Add(tbPrenom);
			Controls.Add(lblNumber);
			Controls.Add(tbBirthDate);
			Controls.Add(lblStreet);
			Controls.Add(tbCountry);
			Controls.Add(tbPersonType);
			Controls.Add(tbCity);
			Controls.Add(tbPhone);
			Controls.Add(tbPostalCode);
			Controls.Add(tbStreet);
			Controls.Add(tbBox);
			Controls.Add(tbNumber);
			Controls.Add(lblSeparator2);
			Controls.Add(tbNumNat);
			Controls.Add(tbMail);
			Controls.Add(lblMembre);
			Controls.Add(tbSexe);
			Controls.Add(lblSeparator1);
			Controls.Add(lblBirthDate);
			Controls.Add(resultDGW);
			Controls.Add(lblName);
			Controls.Add(lblNumNat);
			Controls.Add(MainMenu);
			Controls.Add(lblMail);
			Controls.Add(lblFamillyName);
			Controls.Add(lblGsm);
			Controls.Add(lblPersonType);
			Controls.Add(lblSex);
			Controls.Add(lblPhone);
			Controls.Add(pbMorePlaceCards);
			Controls.Add(lblSeparator10);
			Controls.Add(dgvPlaceCards);
			Controls.Add(lblPlaceCards);
			Controls.Add(lblMemo);
			Controls.Add(pbMorMemo);
			Controls.Add(lblSeparator6);
			Controls.Add(dgvMemo);
			Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Icon = (Icon)resources.GetObject(StringTable.GetString16());
			Margin = new System.Windows.Forms.Padding(2);
			Name = StringTable.GetText642();
			Padding = new System.Windows.Forms.Padding(10);
			StartPosition = FormStartPosition.CenterScreen;
			Text = StringTable.GetText513();
			FormClosing += new FormClosingEventHandler(frmMembersDetails_FormClosing);
			Load += new EventHandler(frmMembersDetails_Load);
			((System.ComponentModel.ISupportInitialize)resultDGW).EndInit();
			((System.ComponentModel.ISupportInitialize)dgvSubscription).EndInit();
			((System.ComponentModel.ISupportInitialize)dgvInsurance).EndInit();
			MainMenu.ResumeLayout(false);
			cmsMembers.ResumeLayout(false);
			cmsSubscription.ResumeLayout(false);
			cmsInsurance.ResumeLayout(false);
			cmsMemo.ResumeLayout(false);
			cmsPersonContact.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvCourses).EndInit();
			cmsCourse.ResumeLayout(false);
			cmsMemberLite.ResumeLayout(false);
			cmsFilters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvRank).EndInit();
			cmsRank.ResumeLayout(false);
			pnlMoreInfos.ResumeLayout(false);
			pnlMoreInfos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dgvPersonContact).EndInit();
			((System.ComponentModel.ISupportInitialize)pbMoreContactPers).EndInit();
			((System.ComponentModel.ISupportInitialize)pbMoreRank).EndInit();
			((System.ComponentModel.ISupportInitialize)dgvMemo).EndInit();
			((System.ComponentModel.ISupportInitialize)pbMorMemo).EndInit();
			((System.ComponentModel.ISupportInitialize)dgvPlaceCards).EndInit();
			cmsPlacesCards.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pbMoreCours).EndInit();
			((System.ComponentModel.ISupportInitialize)pbMoreInsu).EndInit();
			((System.ComponentModel.ISupportInitialize)pbMorMember).EndInit();
			((System.ComponentModel.ISupportInitialize)pbMoreSub).EndInit();
			((System.ComponentModel.ISupportInitialize)pbPhoto).EndInit();
			((System.ComponentModel.ISupportInitialize)pbMorePlaceCards).EndInit();
			cmsPresences.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pbAbsent).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
    }
}
