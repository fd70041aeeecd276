/*
 * Code-behind for the member screen, which loads a filtered member list into resultDGW and shows
 * the selected member's data in the detail grids. The list loads either on a BackgroundWorker
 * (LoadMembers, bgwLoadMembers_DoWork) or synchronously (getAndShowMembers). Both paths pick the
 * query the same way: m_Filter if set, otherwise m_Filters. Both grey out long-absence rows unless
 * absentees are hidden, store the row count and refresh the subtitle. DataBindingComplete is false
 * while a grid is being rebound and true once binding ends. tsmi_Enable and tsmi_Disable switch
 * context menu items by index, depending on whether any member came back.
 */
using GarroFen.Business;
using GarroFen.Forms;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TableFields_Person = GarroFen.Database._DDLDB.TableFields_Person;

namespace GarroFen
{
    internal partial class frmMembersDetails : Form
    {
        /// <summary>
        /// False while resultDGW or the member data is being rebound. Each loading path sets it
        /// back to true when it ends.
        /// </summary>
        private bool DataBindingComplete = false;
        /// <summary>
        /// Fills resultDGW; started by LoadMembers, and calls SetLoading(false) once the work
        /// completes.
        /// </summary>
        BackgroundWorker bgwLoadMembers;
        /// <summary>
        /// Runs initUiPersonDatas off the UI thread, then sets DataBindingComplete and calls
        /// SetLoading(false) on completion.
        /// </summary>
        BackgroundWorker bgwLoadSelectedMembersData;

        /// <summary>
        /// Member selection state. The row indexes start at -1, which no grid row can have; the
        /// background load sets MemberRowSelectedNew to 0 when rows come back.
        /// </summary>
        private int m_SelectedMember = 0;
        private int m_SelectedMemberNext = 0;
        private int MemberRowSelectedOld = -1;
        private int MemberRowSelectedNew = -1;

        /// <summary>
        /// Public through the NeedUpdate properties so code outside this form can raise them; the
        /// constructor resets all three to false.
        /// </summary>
        private bool m_NeedUpdateSubscriptionCount = false;
        private bool m_NeedUpdateInsuranceCount = false;
        private bool m_NeedUpdatePlacesCardsCount = false;
        bool SelectFirstRow = true;

        /// <summary>
        /// Takes priority over m_Filters. When both are null, no query runs and the list comes back
        /// empty.
        /// </summary>
        private Filter m_Filter;

		private List<Filter> m_Filters;

		/// <summary>
		/// Number of rows in the last loaded binding source, 0 when nothing matched; it is stored
		/// before setFrmSubtitle runs.
		/// </summary>
		private int m_MembersCout = 0;

		private Label m_ParentLabel;
		private int m_ParentTitlePanelSize;

		/// <summary>
		/// Two fixed heights, 30 and 480 pixels, named for the closed and opened state of
		/// pnlMoreInfos.
		/// </summary>
		private const int m_pnlMoreInfosHeightClosed = 30;
		private const int m_pnlMoreInfosHeightOpened = 480;

		private BU_Person g_Person;
		private BU_MemberCard g_MemberCard;
		private BU_Address g_Address;
		private frmPresences Frm_frmPresences;

		private int targetMoreInfosHeight;
		private int targetMoreInfosTop;
		private bool isMoreInfoExpanding;

		private IContainer components = null;

		private DataGridView resultDGW;
		private PictureBox pbPhoto;
		private Label lblBirthDate;
		private Label lblMail;
		private Label lblGsm;
		private Label lblPhone;
		private Label lblSex;
		private Label lblPersonType;
		private Label lblFamillyName;
		private Label lblName;
		private TextBox tbMail;
		private TextBox tbGsm;
		private TextBox tbPhone;
		private TextBox tbPrenom;
		private TextBox tbNom;
		private TextBox tbBirthDate;
		private TextBox tbPersonType;
		private TextBox tbSexe;
		private Label lblCountry;
		private Label lblCity;
		private Label lblPostalCode;
		private Label lblBox;
		private Label lblNumber;
		private Label lblStreet;
		private TextBox tbCountry;
		private TextBox tbCity;
		private TextBox tbPostalCode;
		private TextBox tbBox;
		private TextBox tbNumber;
		private TextBox tbStreet;
		private DataGridView dgvSubscription;
		private DataGridView dgvInsurance;
		private ToolTip toolTip;
		private Panel MainMenu;
		private Button btnMembers;
		private Button btnSubscription;
		private ContextMenuStrip cmsMembers;
		private Button btnDeleteMember;
		private ToolStripMenuItem ajouterToolStripMenuItem;
		private ToolStripMenuItem éditerToolStripMenuItem;
		private ToolStripMenuItem supprimerToolStripMenuItem1;
		private ContextMenuStrip cmsSubscription;
		private ToolStripMenuItem tsmiAddSubscription;
		private ToolStripMenuItem tsmiEditSubscription;
		private ToolStripMenuItem tsmiDelSubscription;
		private ContextMenuStrip cmsInsurance;
		private ToolStripMenuItem tsmiAddInsurence;
		private ToolStripMenuItem tsmiEditInsurence;
		private ToolStripMenuItem tsmiDelInsurence;
		private Button btnMemo;
		private ContextMenuStrip cmsMemo;
		private ToolStripMenuItem tsmiAddMemo;
		private ToolStripMenuItem tsmiEditMemo;
		private ToolStripMenuItem tsmiDelMemo;
		private Button btnPersonContact;
		private ContextMenuStrip cmsPersonContact;
		private ToolStripMenuItem tsmiAddPersonContact;
		private ToolStripMenuItem tsmiEditPersonContact;
		private Label lblSeparator1;
		private Label lblMembre;
		private Label lblSeparator2;
		private Label lblSeparator3;
		private Label lblAddress;
		private Label lblSeparator4;
		private Label lblSubscription;
		private Label lblSeparator5;
		private Label lblInsurance;
		private Label lblCourse;
		private Label lblSeparator8;
		private DataGridView dgvCourses;
		private Button btnCourse;
		private ContextMenuStrip cmsCourse;
		private ToolStripMenuItem tsmiCourseAdd;
		private ToolStripMenuItem tsmiCourseDelete;
		private ToolStripMenuItem tsmiCourseManage;
		private PictureBox pbMoreSub;
		private PictureBox pbMoreInsu;
		private PictureBox pbMoreCours;
		private PictureBox pbMorMember;
		private ContextMenuStrip cmsMemberLite;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private Button btnFilter;
		private ContextMenuStrip cmsFilters;
		private ToolStripMenuItem abonnementsToolStripMenuItem;
		private ToolStripMenuItem assurancesToolStripMenuItem;
		private ToolStripMenuItem coursToolStripMenuItem;
		private ToolStripMenuItem validesToolStripMenuItem;
		private ToolStripMenuItem validesToolStripMenuItem1;
		private ToolStripMenuItem expirantsJ7ToolStripMenuItem1;
		private ToolStripMenuItem expirantsJ7ToolStripMenuItem;
		private ToolStripMenuItem expirésToolStripMenuItem;
		private ToolStripMenuItem expirésToolStripMenuItem1;
		private Panel panel1;
		private ToolStripMenuItem annulerLeFiltreToolStripMenuItem;
		private ComboBox cbMembersName;
		private ToolStripMenuItem expirésRécemmentToolStripMenuItem;
		private ToolStripMenuItem expirésRécemmentToolStripMenuItem1;
		private Label lblNumNat;
		private TextBox tbNumNat;
		private Label lblRank;
		private Label lblSeparator9;
		private DataGridView dgvRank;
		private PictureBox pbMoreRank;
		private ContextMenuStrip cmsRank;
		private ToolStripMenuItem tsmiRankAdd;
		private ToolStripMenuItem tsmiRankDelete;
		private ToolStripMenuItem tsmiRankManage;
		private ToolStripMenuItem gradeToolStripMenuItem;
		private Button btnRank;
		private ToolStripMenuItem filtresComposésToolStripMenuItem;
		private Panel pnlMoreInfos;
		private Button bntMoreInfoMenu;
		private Label lblPersContact;
		private DataGridView dgvPersonContact;
		private Label lblSeparator7;
		private PictureBox pbMoreContactPers;
		private Label lblMemo;
		private DataGridView dgvMemo;
		private Label lblSeparator6;
		private PictureBox pbMorMemo;
		private Label lblPlaceCards;
		private DataGridView dgvPlaceCards;
		private Label lblSeparator10;
		private PictureBox pbMorePlaceCards;
		private ContextMenuStrip cmsPlacesCards;
		private ToolStripMenuItem tsmiAddPlacesCards;
		private ToolStripMenuItem tsmiEditPlacesCards;
		private ToolStripMenuItem tsmiDelPlacesCards;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem ajouterUnePlaceToolStripMenuItem;
		private ToolStripMenuItem supprimerUnePlaceToolStripMenuItem;
		private Button btnClearCbMembersName;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem imprimerCarteToolStripMenuItem;
		private ToolStripMenuItem imprimerCarteToolStripMenuItemLite;
		private ToolStripMenuItem présencesToolStripMenuItemLite;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem présencesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private Button btnPresence;
		private Button btnPrintMemberCard;
		private Panel pnblTmpSeparator;
		private ToolStripMenuItem ajouterUnePrésenceToolStripMenuItem;
		private ToolStripMenuItem ajouterUnePrésenceRapideToolStripMenuItem;
		private ToolStripMenuItem ajouterUnePrésenceToolStripMenuItem1;
		private ToolStripMenuItem ajouterUnePrésenceRapideToolStripMenuItem1;
		private ContextMenuStrip cmsPresences;
		private ToolStripMenuItem afficherLesPrésencesDeToolStripMenuItem;
		private ToolStripMenuItem afficherLesPrésencesDaujrdhuiToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem ajouterUnePrésenceÀToolStripMenuItem;
		private ToolStripMenuItem ajouterRapidementUnePrésenceToolStripMenuItem;
		private Button bctCardPlaces;
		private ToolStripMenuItem absentsDeLongueDuréeToolStripMenuItemLite;
		private ToolStripMenuItem absentsDeLongueDuréeToolStripMenuItem;
		private ToolStripMenuItem tsmiRankEdit;
		private PictureBox pbAbsent;
		private System.Windows.Forms.Timer menuAnimationTimer;
		private Button btnShop;
		private Panel panel2;
		private Button btnCart;

		public bool NeedUpdateSubscriptionCount
		{
			get { return m_NeedUpdateSubscriptionCount; }
			set { m_NeedUpdateSubscriptionCount = value; }
		}

		public bool NeedUpdateInsuranceCount
		{
			get { return m_NeedUpdateInsuranceCount; }
			set { m_NeedUpdateInsuranceCount = value; }
		}

		public bool NeedUpdatePlacesCardsCount
		{
			get { return m_NeedUpdatePlacesCardsCount; }
			set { m_NeedUpdatePlacesCardsCount = value; }
		}

		internal Filter Filter
		{
			get { return m_Filter; }
			set { m_Filter = value; }
		}

		internal List<Filter> Filters
		{
			get { return m_Filters; }
			set { m_Filters = value; }
		}

		public int MembersCout
		{
			get { return m_MembersCout; }
			set { m_MembersCout = value; }
		}

		public Label ParentLabel
		{
			get { return m_ParentLabel; }
			set { m_ParentLabel = value; }
		}

		public int ParentTitlePanelSize
		{
			get { return m_ParentTitlePanelSize; }
			set { m_ParentTitlePanelSize = value; }
		}

		/// <summary>
		/// Builds the designer controls, resets the update flags, labels the recent-expiry menus
		/// from settings, overlays the absence badge on the photo and wires both background
		/// workers.
		/// </summary>
		public frmMembersDetails()
		{
			InitializeComponent();
			NeedUpdateSubscriptionCount = false;
			NeedUpdateInsuranceCount = false;
			NeedUpdatePlacesCardsCount = false;
			SelectFirstRow = true;

			// Both filter menus (main and lite) show the same label: the string that
			// ByteToRecentExpString returns for the ExpLessXm setting, wrapped in "Expirés
			// récemment (M+" and ")".
			expirésRécemmentToolStripMenuItem.Text = "Expirés récemment (M+" + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + ")";
			expirésRécemmentToolStripMenuItem1.Text = "Expirés récemment (M+" + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + ")";

			// Making pbAbsent a child of pbPhoto lets its transparent background show the photo,
			// because Windows Forms draws transparency from the parent. Point (0,0) is then the
			// photo's top-left corner.
			pbPhoto.Controls.Add(pbAbsent);
			pbAbsent.Location = new Point(0, 0);
			pbAbsent.BackColor = Color.Transparent;

			// Both workers accept progress reports and cancellation, but their ProgressChanged
			// handlers are empty.
			bgwLoadMembers = new BackgroundWorker();
			bgwLoadMembers.WorkerReportsProgress = true;
			bgwLoadMembers.WorkerSupportsCancellation = true;
			bgwLoadMembers.DoWork += new DoWorkEventHandler(bgwLoadMembers_DoWork);
			bgwLoadMembers.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwLoadMembers_RunWorkerCompleted);
			bgwLoadMembers.ProgressChanged += new ProgressChangedEventHandler(bgwLoadMembers_ProgressChanged);

			
			bgwLoadSelectedMembersData = new BackgroundWorker();
			bgwLoadSelectedMembersData.WorkerReportsProgress = true;
			bgwLoadSelectedMembersData.WorkerSupportsCancellation = true;
			bgwLoadSelectedMembersData.DoWork += new DoWorkEventHandler(bgwPLoadSelectedMembersData_DoWork);
			bgwLoadSelectedMembersData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwLoadSelectedMembersData_RunWorkerCompleted);
			bgwLoadSelectedMembersData.ProgressChanged += new ProgressChangedEventHandler(bgwLoadSelectedMembersData_ProgressChanged);
		}

		/// <summary>
		/// Background : executé lorsque le thread est lancé
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwPLoadSelectedMembersData_DoWork(object sender, DoWorkEventArgs e)
		{
				// Runs on the worker thread, so any control that initUiPersonDatas touches is
				// reached from outside the UI thread.
				initUiPersonDatas();
		}

		/// <summary>
		/// Background : executé à la fin du process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwLoadSelectedMembersData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Raised after initUiPersonDatas returns; marks binding as finished before the loading
			// state is cleared.
			if (e.Error != null)
			{
				MessageBox.Show("Erreur : " + Environment.NewLine + e.Error.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			DataBindingComplete = true;
			SetLoading(false);
		}

		/// <summary>
		/// Background : executé lorsque le Report progress
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwLoadSelectedMembersData_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{

		}

		/// <summary>
		/// Background : executé lorsque le thread est lancé
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwLoadMembers_DoWork(object sender, DoWorkEventArgs e)
		{
			// Any exception while querying or binding ends up in the catch below, which shows the
			// message and stops the load; the flags and count are then left as they were.
			try
			{
				BU_Person bU_Person = new BU_Person();
				BindingSource bindingSource = new BindingSource();

				// getWithFilter and getWithFilters assign bindingSource through out. If neither
				// filter is set, the empty BindingSource created above stays, Count is 0 and the
				// menus are disabled.
				if (m_Filter != null)
				{
					bU_Person.getWithFilter(out bindingSource, m_Filter, AppResources.SettingsMgr.HideLongTermAbsentees);
				}
				else if (m_Filters != null)
				{
					bU_Person.getWithFilters(out bindingSource, m_Filters, AppResources.SettingsMgr.HideLongTermAbsentees);
				}

				if (bindingSource.Count > 0)
				{
					DataBindingComplete = false;
					// Points the pending selection at the first row of the new list.
					MemberRowSelectedNew = 0;

					// The grid belongs to the UI thread, so the binding runs there with
					// Invoke. This method waits for it before going on to the menu, count
					// and subtitle steps.
					resultDGW.Invoke((MethodInvoker)delegate ()
					{
						resultDGW.DataSource = bindingSource;

						// Columns are looked up by the TableFields_Person member names. The
						// composed-filter query has no IsLongAbsence column, so it is only hidden,
						// and read for the greying below, when the result has it.
						resultDGW.Columns[TableFields_Person.Id.ToString()].Visible = false;
						if (resultDGW.Columns.Contains(TableFields_Person.IsLongAbsence.ToString())) resultDGW.Columns[TableFields_Person.IsLongAbsence.ToString()].Visible = false;

						resultDGW.Columns[TableFields_Person.Name.ToString()].HeaderText = "Nom";
						resultDGW.Columns[TableFields_Person.FamillyName.ToString()].HeaderText = "Prénom";

						resultDGW.Columns[TableFields_Person.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
						resultDGW.Columns[TableFields_Person.FamillyName.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

						// Only long-absence rows get the grey background (224,224,224), and only
						// when absentees are shown. A null cell converts to false and keeps the
						// default colour.
						if (!AppResources.SettingsMgr.HideLongTermAbsentees && resultDGW.Columns.Contains(TableFields_Person.IsLongAbsence.ToString()))
						{
							foreach (DataGridViewRow dataGridViewRow in resultDGW.Rows)
							{
								if (Convert.ToBoolean(dataGridViewRow.Cells[TableFields_Person.IsLongAbsence.ToString()].Value))
								{
									dataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
								}
							}
						}

					});

					// At least one member came back, so the member-dependent menu items become
					// available; with none they are disabled.
					resultDGW.Invoke((MethodInvoker)delegate () { tsmi_Enable(); });
				}
				else
				{
					resultDGW.Invoke((MethodInvoker)delegate () { tsmi_Disable(); });
				}

				// Count is stored before setFrmSubtitle so the header is built after the new total
				// is in place.
				m_MembersCout = bindingSource.Count;

				//Update Header
				resultDGW.Invoke((MethodInvoker)delegate () { setFrmSubtitle(); });

				DataBindingComplete = true;
			}
			catch (Exception ex)
			{
				// The caption is the running assembly's name and the text is the exception
				// message.
				MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Items are addressed by position, so reordering or inserting entries in these menus
		/// changes which ones are toggled. tsmi_Disable uses the same positions and must stay in
		/// step.
		/// </summary>
		private void tsmi_Enable()
		{
			cmsMembers.Items[1].Enabled = true;
			cmsMembers.Items[2].Enabled = true;

			cmsMemberLite.Items[0].Enabled = true;
			cmsMemberLite.Items[1].Enabled = true;

			cmsInsurance.Items[0].Enabled = true;
			cmsInsurance.Items[1].Enabled = true;
			cmsInsurance.Items[2].Enabled = true;

			cmsMemo.Items[0].Enabled = true;
			cmsMemo.Items[1].Enabled = true;
			cmsMemo.Items[2].Enabled = true;

			cmsPersonContact.Items[0].Enabled = true;
			cmsPersonContact.Items[1].Enabled = true;
			cmsPersonContact.Items[2].Enabled = true;

			cmsCourse.Items[0].Enabled = true;
			cmsCourse.Items[1].Enabled = true;

			cmsSubscription.Items[0].Enabled = true;
			cmsSubscription.Items[1].Enabled = true;
			cmsSubscription.Items[2].Enabled = true;

			cmsRank.Items[0].Enabled = true;
			cmsRank.Items[1].Enabled = true;
			cmsRank.Items[2].Enabled = true;

			// Position 3 in cmsPlacesCards is skipped; positions 0 to 2 and 4 to 5 are switched.
			cmsPlacesCards.Items[0].Enabled = true;
			cmsPlacesCards.Items[1].Enabled = true;
			cmsPlacesCards.Items[2].Enabled = true;
			cmsPlacesCards.Items[4].Enabled = true;
			cmsPlacesCards.Items[5].Enabled = true;

		}
		/// <summary>
		/// Mirror of tsmi_Enable with the same menu positions; called when the query returns no
		/// member.
		/// </summary>
		private void tsmi_Disable()
		{
			cmsMembers.Items[1].Enabled = false;
			cmsMembers.Items[2].Enabled = false;

			cmsMemberLite.Items[0].Enabled = false;
			cmsMemberLite.Items[1].Enabled = false;

			cmsInsurance.Items[0].Enabled = false;
			cmsInsurance.Items[1].Enabled = false;
			cmsInsurance.Items[2].Enabled = false;

			cmsMemo.Items[0].Enabled = false;
			cmsMemo.Items[1].Enabled = false;
			cmsMemo.Items[2].Enabled = false;

			cmsPersonContact.Items[0].Enabled = false;
			cmsPersonContact.Items[1].Enabled = false;
			cmsPersonContact.Items[2].Enabled = false;

			cmsCourse.Items[0].Enabled = false;
			cmsCourse.Items[1].Enabled = false;

			cmsSubscription.Items[0].Enabled = false;
			cmsSubscription.Items[1].Enabled = false;
			cmsSubscription.Items[2].Enabled = false;

			cmsRank.Items[0].Enabled = false;
			cmsRank.Items[1].Enabled = false;
			cmsRank.Items[2].Enabled = false;

			cmsPlacesCards.Items[0].Enabled = false; 
			cmsPlacesCards.Items[1].Enabled = false;
			cmsPlacesCards.Items[2].Enabled = false;
			cmsPlacesCards.Items[4].Enabled = false;
			cmsPlacesCards.Items[5].Enabled = false;

		}

		
		/// <summary>
		/// Synchronous load on the calling thread. Pass a BindingSource to show it as it is, or
		/// null to query with m_Filter or m_Filters. Unlike the worker path, it leaves menu states
		/// and MemberRowSelectedNew untouched.
		/// </summary>
		private void getAndShowMembers(BindingSource pBindingSource = null)
		{
			try
			{
				DataBindingComplete = false;

				// Unbinding first empties the grid, so an empty result leaves no rows from the
				// previous list.
				resultDGW.DataSource = null;
				resultDGW.Refresh();

				BindingSource bindingSource = new BindingSource();
				if (pBindingSource == null)
				{
					BU_Person bU_Person = new BU_Person();
					if (m_Filter != null)
					{
						bU_Person.getWithFilter(out bindingSource, m_Filter, AppResources.SettingsMgr.HideLongTermAbsentees);
					}
					else if (m_Filters != null)
					{
						bU_Person.getWithFilters(out bindingSource, m_Filters, AppResources.SettingsMgr.HideLongTermAbsentees);
					}

				}
				else
				{
					// A supplied source is bound directly and no query runs, even if filters are
					// set.
					bindingSource = pBindingSource;
				}

				//dataBindingCommplete == false donc pas de recalcul de la ligne selectionnée ni du traitement de l'evenement
				if (bindingSource.Count > 0)
				{
					// When the count is 0 nothing is bound and the grid stays cleared, but the
					// count and subtitle below still update to zero.
					resultDGW.DataSource = bindingSource;

					resultDGW.Columns[TableFields_Person.Id.ToString()].Visible = false;
					if (resultDGW.Columns.Contains(TableFields_Person.IsLongAbsence.ToString())) resultDGW.Columns[TableFields_Person.IsLongAbsence.ToString()].Visible = false;

					resultDGW.Columns[TableFields_Person.Name.ToString()].HeaderText = "Nom";
					resultDGW.Columns[TableFields_Person.FamillyName.ToString()].HeaderText = "Prénom";

					resultDGW.Columns[TableFields_Person.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
					resultDGW.Columns[TableFields_Person.FamillyName.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;


					// Same greying rule as the background load: rows flagged IsLongAbsence get a
					// grey background only when absentees are shown.
					if (!AppResources.SettingsMgr.HideLongTermAbsentees && resultDGW.Columns.Contains(TableFields_Person.IsLongAbsence.ToString()))
					{
						foreach (DataGridViewRow dataGridViewRow in resultDGW.Rows)
						{
							if (Convert.ToBoolean(dataGridViewRow.Cells[TableFields_Person.IsLongAbsence.ToString()].Value))
							{
								dataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
							}
						}
					}
					
				}

				m_MembersCout = bindingSource.Count;

				//Update Header
				setFrmSubtitle();

				// Set only on success; if an exception is caught, the flag stays false after the
				// error box.
				DataBindingComplete = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Background : executé à la fin du process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwLoadMembers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Only clears the loading state. Grid binding happens in DoWork through Invoke.
			SetLoading(false);
		}

		/// <summary>
		/// Background : executé lorsque le reportProgress est lancé
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void bgwLoadMembers_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			
		}

		/// <summary>
		/// Lance le chargement de la liste des membres en arrière-plan
		/// </summary>
		private void LoadMembers()
		{
			// Clears the grid on the UI thread before the worker starts, so stale rows are gone
			// while the query runs.
			resultDGW.DataSource = null;
			resultDGW.Refresh();

			// RunWorkerAsync throws InvalidOperationException if the worker is still busy, so a
			// second call during a load fails.
			bgwLoadMembers.RunWorkerAsync();
		}

		/// <summary>
		/// Gives every section title the theme's secondary colour; the values are read when this
		/// method is called.
		/// </summary>
		private void LoadTheme()
		{
			lblMembre.ForeColor = ThemeColor.SecondaryColor;
			lblAddress.ForeColor = ThemeColor.SecondaryColor;
			lblSubscription.ForeColor = ThemeColor.SecondaryColor;
			lblInsurance.ForeColor = ThemeColor.SecondaryColor;
			lblMemo.ForeColor = ThemeColor.SecondaryColor;
			lblPersContact.ForeColor = ThemeColor.SecondaryColor;
			lblCourse.ForeColor = ThemeColor.SecondaryColor;
			lblRank.ForeColor = ThemeColor.SecondaryColor;
			lblPlaceCards.ForeColor = ThemeColor.SecondaryColor;
		}

		/// <summary>
		/// Initialisation de tous les séparateurs du tableau de bord
		/// </summary>
		private void initialiseSeparators()
        {
			// Each separator label becomes a one-pixel line: no text, no auto-size, height 1, flat
			// and filled with a back colour. Only the first one is grey and sized from the form
			// width (minus 25).
			lblSeparator1.Text = "";
			lblSeparator1.AutoSize = false;
			lblSeparator1.Height = 1;
			// Widths are computed once, when this method runs, so they follow the sizes at that
			// moment and not later resizes.
			lblSeparator1.Width = this.Width-25;
			lblSeparator1.BorderStyle = BorderStyle.None;
			lblSeparator1.FlatStyle = FlatStyle.Flat;
			lblSeparator1.BackColor = Color.Gray;

			// No width is set here, so this line keeps its designer width.
			lblSeparator2.Text = "";
			lblSeparator2.AutoSize = false;
			lblSeparator2.Height = 1;
			lblSeparator2.BorderStyle = BorderStyle.None;
			lblSeparator2.FlatStyle = FlatStyle.Flat;
			lblSeparator2.BackColor = ThemeColor.SecondaryColor;

			lblSeparator3.Text = "";
			lblSeparator3.AutoSize = false;
			lblSeparator3.Height = 1;
			// Unlike the other sections, this width pairs dgvPlaceCards with lblAddress.
			lblSeparator3.Width = dgvPlaceCards.Width-lblAddress.Width-3;
			lblSeparator3.BorderStyle = BorderStyle.None;
			lblSeparator3.FlatStyle = FlatStyle.Flat;
			lblSeparator3.BackColor = ThemeColor.SecondaryColor;

			lblSeparator4.Text = "";
			lblSeparator4.AutoSize = false;
			lblSeparator4.Height = 1;
			// Grid width minus title width minus 3 lets the line fill the space beside its title;
			// for example a 400-pixel grid and a 100-pixel label give 297.
			lblSeparator4.Width = dgvSubscription.Width - lblSubscription.Width -3;
			lblSeparator4.BorderStyle = BorderStyle.None;
			lblSeparator4.FlatStyle = FlatStyle.Flat;
			lblSeparator4.BackColor = ThemeColor.SecondaryColor;


			lblSeparator5.Text = "";
			lblSeparator5.AutoSize = false;
			lblSeparator5.Height = 1;
			lblSeparator5.Width = dgvInsurance.Width - lblInsurance.Width-3;
			lblSeparator5.BorderStyle = BorderStyle.None;
			lblSeparator5.FlatStyle = FlatStyle.Flat;
			lblSeparator5.BackColor = ThemeColor.SecondaryColor;

			lblSeparator6.Text = "";
			lblSeparator6.AutoSize = false;
			lblSeparator6.Height = 1;
			lblSeparator6.Width = dgvMemo.Width - lblMemo.Width-3;
			lblSeparator6.BorderStyle = BorderStyle.None;
			lblSeparator6.FlatStyle = FlatStyle.Flat;
			lblSeparator6.BackColor = ThemeColor.SecondaryColor;

			lblSeparator7.Text = "";
			lblSeparator7.AutoSize = false;
			lblSeparator7.Height = 1;
			lblSeparator7.Width = dgvPersonContact.Width - lblPersContact.Width-3;
			lblSeparator7.BorderStyle = BorderStyle.None;
			lblSeparator7.FlatStyle = FlatStyle.Flat;
			lblSeparator7.BackColor = ThemeColor.SecondaryColor;

			lblSeparator8.Text = "";
			lblSeparator8.AutoSize = false;
			lblSeparator8.Height = 1;
			lblSeparator8.Width = dgvCourses.Width - lblCourse.Width - 3;
			lblSeparator8.BorderStyle = BorderStyle.None;
			lblSeparator8.FlatStyle = FlatStyle.Flat;
			lblSeparator8.BackColor = ThemeColor.SecondaryColor;

			lblSeparator9.Text = "";
			lblSeparator9.AutoSize = false;
			lblSeparator9.Height = 1;
			lblSeparator9.Width = dgvRank.Width - lblRank.Width - 3;
			lblSeparator9.BorderStyle = BorderStyle.None;
			lblSeparator9.FlatStyle = FlatStyle.Flat;
			lblSeparator9.BackColor = ThemeColor.SecondaryColor;

			lblSeparator10.Text = "";
			lblSeparator10.AutoSize = false;
			lblSeparator10.Height = 1;
			lblSeparator10.Width = dgvPlaceCards.Width - lblPlaceCards.Width - 3;
			lblSeparator10.BorderStyle = BorderStyle.None;
			lblSeparator10.FlatStyle = FlatStyle.Flat;
			lblSeparator10.BackColor = ThemeColor.SecondaryColor;
		}

		/// <summary>
		/// Casts sender to Button, so it must be wired only to button events or the cast throws. It
		/// sets the hover colour to the primary theme colour, and nothing here restores the colour
		/// afterwards.
		/// </summary>
		private void OnMouseEnterButton(object sender, EventArgs e)
		{
			((Button)sender).BackColor = ThemeColor.PrimaryColor;
		}
	}
}
