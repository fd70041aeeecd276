/*
 * Loads the people matching either one search criterion (changeSet) or a list of criteria
 * (changeHistory) into personGrid. It can do this on loadWorker (StartLoading, then
 * LoadPersonsWork, then OnLoadPersonsCompleted) or directly on the calling thread through
 * ReloadGrid, which can also take a ready BindingSource. Both paths hide the id and long-absence
 * columns, set the name headers, shade long-absence rows grey when those people are not hidden,
 * store the row count and rebuild the search summary on memoButton through UpdateSummaryText. When
 * the grid finishes binding, OnPersonGridBindingComplete selects row 0, re-enables the menus and
 * refills filterBox from the grid rows. A second worker, detailsWorker, runs InvokeLayoutUpdate to
 * show a wait message. The constructor must run first, because it creates both workers and wires
 * their handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Database.Commands;
using App.Text;

namespace Dialogs
{
    internal partial class CardAccessForm : Form
    {
        /// <summary>
        /// Set to false while personGrid is being rebound. It is set back to true when a load ends
        /// or when detailsWorker completes.
        /// </summary>
        private bool arrowKeysAllowed = false;

        /// <summary>
        /// Created in the constructor and started only by StartLoading. RunWorkerAsync throws if
        /// the worker is still busy, so StartLoading must not be called again before
        /// OnLoadPersonsCompleted has run.
        /// </summary>
        private BackgroundWorker loadWorker = null;

        /// <summary>
        /// Created in the constructor. Its DoWork runs RunLayoutWork, and its completion sets
        /// arrowKeysAllowed back to true and clears the busy state.
        /// </summary>
        private BackgroundWorker detailsWorker = null;

        /// <summary>
        /// Number placed in the wait message that InvokeLayoutUpdate writes on memoButton, between
        /// two string-table texts.
        /// </summary>
        private int layoutVersion;

        private int defaultRowIndex;

        /// <summary>
        /// Backing field for GetRefreshing and SetRefreshing. The constructor clears it.
        /// </summary>
        private bool isDirty;

        /// <summary>
        /// Backing field for GetFiltering and SetFiltering. The constructor clears it.
        /// </summary>
        private bool isFiltering;

        /// <summary>
        /// Backing field for GetEditing and SetEditing. The constructor clears it.
        /// </summary>
        private bool isEditing;

        /// <summary>
        /// When true, OnPersonGridBindingComplete calls SelectPerson with the id of the first row.
        /// The constructor sets it to true.
        /// </summary>
        private bool autoSelectFirst;

        /// <summary>
        /// Single search criterion. When it is non-null, both load paths query with it and ignore
        /// changeHistory.
        /// </summary>
        private SearchCriteria changeSet = null;

        /// <summary>
        /// List of criteria, used for loading only while changeSet is null. In UpdateSummaryText a
        /// list of two or more is appended after any changeSet text, while a list of exactly one
        /// replaces it.
        /// </summary>
        private List<SearchCriteria> changeHistory = null;

        /// <summary>
        /// Reset to 0 each time a non-empty binding completes.
        /// </summary>
        private int previousRow = -1;

        /// <summary>
        /// Reset to 0 whenever a load returns at least one row and again when binding completes.
        /// </summary>
        private int contextRowIndex = -1;

        /// <summary>
        /// Row count of the last binding. It is 0 when nothing matched, and each load overwrites
        /// it.
        /// </summary>
        private int personCount = 0;

        /// <summary>
        /// Label handed out and replaced through GetCountLabel and SetCountLabel.
        /// </summary>
        private Label statusLabel = null;

        private int displayIndex;

        private const int RowHeight = 30;

        private const int MaxPanelHeight = 480;

        private ProfileRecord card = null;

        private UserAccount currentAccount = null;

        private Department config = null;

        private PresenceCalendarForm cardDetailForm = null;

        private int panelTargetHeight = 0;

        private int panelTargetTop = 0;

        private bool isDirty2 = false;

        /// <summary>
        /// List of people. Its DataSource is cleared and then replaced on every load, and its
        /// hidden Id and IsLongAbsence columns are still read from the cells.
        /// </summary>
        private DataGridView personGrid;

        /// <summary>
        /// Hosts loadingSpinner as a child control, so the spinner is positioned relative to this
        /// box.
        /// </summary>
        private PictureBox photoBox;

        private Label idLabel;

        private Label nameLabel;

        private Label familyNameLabel;

        private Label birthDateLabel;

        private Label addressLabel;

        private Label phoneLabel;

        private Label emailLabel;

        private Label notesLabel;

        private TextBox detailTextBox1;

        private TextBox detailTextBox2;

        private TextBox addressBox;

        private TextBox detailTextBox4;

        private TextBox detailTextBox5;

        private TextBox detailTextBox6;

        private TextBox detailTextBox7;

        private TextBox birthDateBox;

        private Label statusLabel2;

        private Label startDateLabel;

        private Label endDateLabel;

        private Label reasonLabel;

        private Label commentLabel;

        private Label typeLabel;

        private TextBox detailTextBox9;

        private TextBox detailTextBox10;

        private TextBox detailTextBox11;

        private TextBox commentBox;

        private TextBox detailTextBox13;

        private TextBox detailTextBox14;

        private DataGridView subscriptionGrid;

        private DataGridView insuranceGrid;

        private ToolTip cellToolTip;

        /// <summary>
        /// Shown only while UpdateSummaryText has a summary to display or while InvokeLayoutUpdate
        /// shows its wait message.
        /// </summary>
        private Panel toolbarPanel;

        private Button addButton;

        private Button editButton;

        /// <summary>
        /// Only items 1 and 2 are switched by EnableMenuItems and DisableMenuItems. Item 0 keeps
        /// its designer state.
        /// </summary>
        private ContextMenuStrip actionMenu;

        private Button insuranceButton;

        private ToolStripMenuItem personMenuOpen;

        private ToolStripMenuItem personMenuEdit;

        private ToolStripMenuItem personMenuDelete;

        private ContextMenuStrip subscriptionMenu;

        private ToolStripMenuItem absenceMenuAdd;

        private ToolStripMenuItem absenceMenuEdit;

        private ToolStripMenuItem absenceMenuRemove;

        private ContextMenuStrip insuranceMenu;

        private ToolStripMenuItem contactMenuAdd;

        private ToolStripMenuItem contactMenuEdit;

        private ToolStripMenuItem contactMenuRemove;

        /// <summary>
        /// Its Text carries either the search summary or the wait message, each behind a
        /// string-table prefix.
        /// </summary>
        private Button memoButton;

        private ContextMenuStrip memoMenu;

        private ToolStripMenuItem documentMenuOpen;

        private ToolStripMenuItem documentMenuAdd;

        private ToolStripMenuItem documentMenuRemove;

        private Button contactButton;

        private ContextMenuStrip contactMenu;

        private ToolStripMenuItem reportMenuRun;

        private ToolStripMenuItem reportMenuSave;

        private Label headerSeparator;

        private Label headerTitleLabel;

        private Label headerLine;

        private Label absenceSeparator;

        private Label absenceTitleLabel;

        private Label contactSeparator;

        private Label contactTitleLabel;

        private Label documentSeparator;

        private Label documentTitleLabel;

        private Label photoTitleLabel;

        private Label reportSeparator;

        private DataGridView courseGrid;

        private Button courseButton;

        private ContextMenuStrip courseMenu;

        private ToolStripMenuItem photoMenuAdd;

        private ToolStripMenuItem photoMenuReplace;

        private ToolStripMenuItem photoMenuRemove;

        private PictureBox subscriptionsIcon;

        private PictureBox insuranceIcon;

        private PictureBox documentsIcon;

        private PictureBox optionsIcon;

        private ContextMenuStrip addressContextMenu;

        private ToolStripMenuItem addressMenuAdd;

        private ToolStripMenuItem addressMenuEdit;

        private Button addressButton;

        private ContextMenuStrip phoneContextMenu;

        private ToolStripMenuItem phoneMenuAdd;

        private ToolStripMenuItem phoneMenuEdit;

        private ToolStripMenuItem phoneMenuRemove;

        private ToolStripMenuItem emailMenuAdd;

        private ToolStripMenuItem emailMenuEdit;

        private ToolStripMenuItem emailMenuRemove;

        private ToolStripMenuItem notesMenuAdd;

        private ToolStripMenuItem notesMenuEdit;

        private ToolStripMenuItem notesMenuRemove;

        private Panel searchPanel;

        private ToolStripMenuItem searchMenuItem;

        /// <summary>
        /// Person picker rebuilt by PopulatePersonComboBox from the current grid rows, with one
        /// leading placeholder entry.
        /// </summary>
        private ComboBox filterBox;

        private ToolStripMenuItem headerMenuItem;

        private ToolStripMenuItem footerMenuItem;

        private Label searchLabel;

        private TextBox detailTextBox15;

        private Label searchHintLabel;

        private Label searchSeparator;

        private DataGridView rankGrid;

        private PictureBox avatarBox;

        private ContextMenuStrip avatarContextMenu;

        private ToolStripMenuItem avatarMenuOpen;

        private ToolStripMenuItem avatarMenuReplace;

        private ToolStripMenuItem avatarMenuRemove;

        private ToolStripMenuItem avatarMenuRotate;

        private Button avatarButton;

        private ToolStripMenuItem avatarMenuPrint;

        private Panel footerPanel;

        private Button closeButton;

        private Label footerTitleLabel;

        private DataGridView contactGrid;

        private Label historySeparator;

        private PictureBox contactIcon;

        private Label historyTitleLabel;

        private DataGridView memoGrid;

        private Label notesSeparator;

        private PictureBox memoIcon;

        private Label notesTitleLabel;

        private DataGridView accessGrid;

        private Label scheduleSeparator;

        private PictureBox cardPhoto;

        /// <summary>
        /// EnableMenuItems and DisableMenuItems switch items 0, 1, 2, 4 and 5. Index 3 is never
        /// touched.
        /// </summary>
        private ContextMenuStrip cardAccessMenu;

        private ToolStripMenuItem scheduleMenuAdd;

        private ToolStripMenuItem scheduleMenuEdit;

        private ToolStripMenuItem scheduleMenuDelete;

        private ToolStripSeparator scheduleMenuSeparator1;

        private ToolStripMenuItem scheduleMenuCopy;

        private ToolStripMenuItem scheduleMenuPaste;

        private Button scheduleButton;

        private ToolStripSeparator scheduleMenuSeparator2;

        private ToolStripMenuItem scheduleMenuPrint;

        private ToolStripMenuItem scheduleMenuExport;

        private ToolStripMenuItem scheduleMenuRefresh;

        private ToolStripSeparator scheduleMenuSeparator3;

        private ToolStripSeparator scheduleMenuSeparator4;

        private ToolStripMenuItem scheduleMenuSettings;

        private ToolStripSeparator scheduleMenuSeparator5;

        private Button menuButton;

        private Button cancelButton;

        private Panel bottomPanel;

        private ToolStripMenuItem bottomMenuAdd;

        private ToolStripMenuItem bottomMenuEdit;

        private ToolStripMenuItem bottomMenuDelete;

        private ToolStripMenuItem bottomMenuRefresh;

        private ContextMenuStrip bottomContextMenu;

        private ToolStripMenuItem bottomContextOpen;

        private ToolStripMenuItem bottomContextClose;

        private ToolStripSeparator bottomContextSeparator;

        private ToolStripMenuItem bottomContextPrint;

        private ToolStripMenuItem bottomContextExport;

        private Button actionsButton;

        private ToolStripMenuItem helpMenuAbout;

        private ToolStripMenuItem helpMenuHelp;

        private ToolStripMenuItem helpMenuContact;

        /// <summary>
        /// Reparented into photoBox by the constructor.
        /// </summary>
        private PictureBox loadingSpinner;

        private Timer refreshTimer;

        private Button backButton;

        private Panel sidePanel;

        private Button settingsButton;

        /// <summary>
        /// Returns isDirty, the field that SetRefreshing writes.
        /// </summary>
        public bool GetRefreshing()
        {
            return this.isDirty;
        }

        public void SetRefreshing(bool value)
        {
            this.isDirty = value;
        }

        public bool GetFiltering()
        {
            return this.isFiltering;
        }

        public void SetFiltering(bool value)
        {
            this.isFiltering = value;
        }

        public bool GetEditing()
        {
            return this.isEditing;
        }

        public void SetEditing(bool value)
        {
            this.isEditing = value;
        }

        /// <summary>
        /// Returns changeSet, the single criterion that takes precedence over the list when
        /// loading.
        /// </summary>
        internal SearchCriteria GetSinglePerson()
        {
            return this.changeSet;
        }

        /// <summary>
        /// Set this before StartLoading or ReloadGrid. A non-null value makes the loaders ignore
        /// the list set through SetPersonList.
        /// </summary>
        internal void SetSinglePerson(SearchCriteria value)
        {
            this.changeSet = value;
        }

        internal List<SearchCriteria> GetPersonList()
        {
            return this.changeHistory;
        }

        /// <summary>
        /// The list is only queried while the single criterion is null, so clearing that criterion
        /// first is needed for this list to take effect.
        /// </summary>
        internal void SetPersonList(List<SearchCriteria> value)
        {
            this.changeHistory = value;
        }

        public int GetPersonCount()
        {
            return this.personCount;
        }

        /// <summary>
        /// The next load overwrites this value with the new row count.
        /// </summary>
        public void SetPersonCount(int value)
        {
            this.personCount = value;
        }

        public Label GetCountLabel()
        {
            return this.statusLabel;
        }

        public void SetCountLabel(Label value)
        {
            this.statusLabel = value;
        }

        public int GetDisplayIndex()
        {
            return this.displayIndex;
        }

        public void SetDisplayIndex(int value)
        {
            this.displayIndex = value;
        }

        /// <summary>
        /// Container for designer components. It is null unless InitializeComponent assigns it.
        /// </summary>
        private IContainer components = null;

        public CardAccessForm()
        {
            // Must come first, because every later line uses controls that InitializeComponent
            // creates.
            this.InitializeComponent();
            this.SetRefreshing(false);
            this.SetFiltering(false);
            this.SetEditing(false);
            // Makes the first completed binding select the first person automatically.
            this.autoSelectFirst = true;
            // Builds the menu text from a string-table prefix, the severity label of the current
            // log level and a suffix. The footer item gets the same text.
            this.headerMenuItem.Text = StringTable.GetString129() + CommonHelpers.GetSeverityLabel(CommonHelpers.LogSettings.GetLogLevel()) + StringTable.GetString130();
            this.footerMenuItem.Text = StringTable.GetString129() + CommonHelpers.GetSeverityLabel(CommonHelpers.LogSettings.GetLogLevel()) + StringTable.GetString130();
            // As a child of photoBox, the spinner's (0,0) location is photoBox's top-left corner,
            // and its transparent background lets the photo show through.
            this.photoBox.Controls.Add(this.loadingSpinner);
            this.loadingSpinner.Location = new Point(0, 0);
            this.loadingSpinner.BackColor = Color.Transparent;
            // Progress and cancellation are both enabled, although the progress handler does
            // nothing.
            this.loadWorker = new BackgroundWorker();
            this.loadWorker.WorkerReportsProgress = true;
            this.loadWorker.WorkerSupportsCancellation = true;
            this.loadWorker.DoWork += new DoWorkEventHandler(this.LoadPersonsWork);
            this.loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnLoadPersonsCompleted);
            this.loadWorker.ProgressChanged += new ProgressChangedEventHandler(this.OnLoadPersonsProgress);
            // Same setup as loadWorker, but DoWork runs RunLayoutWork.
            this.detailsWorker = new BackgroundWorker();
            this.detailsWorker.WorkerReportsProgress = true;
            this.detailsWorker.WorkerSupportsCancellation = true;
            this.detailsWorker.DoWork += new DoWorkEventHandler(this.RunLayoutWork);
            this.detailsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnLayoutWorkCompleted);
            this.detailsWorker.ProgressChanged += new ProgressChangedEventHandler(this.OnLayoutWorkProgress);
        }

        /// <summary>
        /// Runs on a worker thread, so InvokeLayoutUpdate has to marshal its control changes to the
        /// UI thread with Invoke.
        /// </summary>
        private void RunLayoutWork(object sender, DoWorkEventArgs e)
        {
            this.InvokeLayoutUpdate();
        }

        /// <summary>
        /// Evenement lancé après le chargement des données de l'interface utilisateur à partir de la base de données depuis un Thread
        /// </summary>
        private void OnLayoutWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the worker was started from the UI thread, this runs back on that thread, which
            // re-allows arrow keys and clears the busy state.
            this.arrowKeysAllowed = true;
            this.SetBusyState(false);
        }

        /// <summary>
        /// Evenement lancé pendant le chargement des données de l'interface utilisateur à partir de la base de données depuis un Thread
        /// </summary>
        private void OnLayoutWorkProgress(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Met à jour les données de l'interface utilisateur à partir de la base de données depuis un Thread
        /// </summary>
        private void LoadPersonsWork(object sender, DoWorkEventArgs e)
        {
            // Any exception in the query or the setup is caught here and shown in a message box.
            // The worker therefore always completes normally and OnLoadPersonsCompleted always
            // runs.
            try
            {
                BindingSource bindings = null;
                ProfileRecord record = new ProfileRecord();
                // Starts as an empty BindingSource. If both criteria are null, no query runs,
                // Count stays 0 and the menus are disabled.
                bindings = new BindingSource();
                if (this.changeSet != null)
                {
                    // The long-absence setting is passed to the query. When it is off,
                    // long-absence people come back and are shaded below instead.
                    record.TryGetBindings(out bindings, this.changeSet, CommonHelpers.LogSettings.HideLongAbsences());
                }
                else if (this.changeHistory != null)
                {
                    record.TryGetBindings(out bindings, this.changeHistory, CommonHelpers.LogSettings.HideLongAbsences());
                }

                if (bindings.Count > 0)
                {
                    // Blocks arrow-key handling until the count and summary below are updated.
                    this.arrowKeysAllowed = false;
                    this.contextRowIndex = 0;
                    // BeginInvoke queues the grid setup on the UI thread and returns at once. The
                    // count, the summary and arrowKeysAllowed below can therefore be set before
                    // the grid is actually rebound.
                    personGrid.BeginInvoke((Delegate)((MethodInvoker)delegate ()
        {
            // Assigning the data source makes the grid bind, which leads to
            // OnPersonGridBindingComplete selecting row 0 and filling the picker.
            personGrid.DataSource = bindings;
            // Id and IsLongAbsence are hidden from view but stay readable from the cells, for
            // selection, the picker and the grey shading.
            personGrid.Columns[DatabaseSchema.TableFields_Person.Id.ToString()].Visible = false;
            personGrid.Columns[DatabaseSchema.TableFields_Person.IsLongAbsence.ToString()].Visible = false;
            personGrid.Columns[DatabaseSchema.TableFields_Person.Name.ToString()].HeaderText = StringTable.GetString332();
            personGrid.Columns[DatabaseSchema.TableFields_Person.FamillyName.ToString()].HeaderText = StringTable.GetString403();
            // Sorting is turned off on both name columns, so the rows keep the order of the
            // binding.
            personGrid.Columns[DatabaseSchema.TableFields_Person.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
            personGrid.Columns[DatabaseSchema.TableFields_Person.FamillyName.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Shading applies only when long absences are shown. When they are hidden, the setting
            // is sent to the query and no row is shaded here.
            if (!CommonHelpers.LogSettings.HideLongAbsences())
            {
                foreach (DataGridViewRow row
                in (IEnumerable)this.personGrid.Rows)
                {
                    // Convert.ToBoolean returns false for a null cell value. Example: a row whose
                    // flag is true gets background RGB (224,224,224), a light grey.
                    if (Convert.ToBoolean(row.Cells[DatabaseSchema.TableFields_Person.IsLongAbsence.ToString()].Value))
                        row.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                }
            }
        }));
                    // Marshaled to the UI thread right after queuing the grid setup. Binding
                    // completion enables the same items again on the UI thread.
                    Invoke(new MethodInvoker(this.EnableMenuItems));
                }
                else
                {
                    // With no matching person, the per-person actions in every menu are switched
                    // off.
                    Invoke(new MethodInvoker(this.DisableMenuItems));
                }

                this.personCount = bindings.Count;
                // UpdateSummaryText marshals its control changes with Invoke, so it can be called
                // from this worker thread.
                this.UpdateSummaryText();
                this.arrowKeysAllowed = true;
            }
            catch (Exception ex)
            {
                // The error text is a string-table prefix, a line break and the exception message.
                // The caption is the executing assembly's name, and the Hand icon marks it as an
                // error.
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Active les éléments de l'interface utilisateur
        /// </summary>
        private void EnableMenuItems()
        {
            // Items are addressed by position. Reordering or inserting items in any of these menus
            // changes which action gets switched, and DisableMenuItems must keep exactly the same
            // list.
            this.actionMenu.Items[1].Enabled = true;
            this.actionMenu.Items[2].Enabled = true;
            this.addressContextMenu.Items[0].Enabled = true;
            this.addressContextMenu.Items[1].Enabled = true;
            this.insuranceMenu.Items[0].Enabled = true;
            this.insuranceMenu.Items[1].Enabled = true;
            this.insuranceMenu.Items[2].Enabled = true;
            this.memoMenu.Items[0].Enabled = true;
            this.memoMenu.Items[1].Enabled = true;
            this.memoMenu.Items[2].Enabled = true;
            this.contactMenu.Items[0].Enabled = true;
            this.contactMenu.Items[1].Enabled = true;
            this.contactMenu.Items[2].Enabled = true;
            this.courseMenu.Items[0].Enabled = true;
            this.courseMenu.Items[1].Enabled = true;
            this.subscriptionMenu.Items[0].Enabled = true;
            this.subscriptionMenu.Items[1].Enabled = true;
            this.subscriptionMenu.Items[2].Enabled = true;
            this.avatarContextMenu.Items[0].Enabled = true;
            this.avatarContextMenu.Items[1].Enabled = true;
            this.avatarContextMenu.Items[2].Enabled = true;
            this.cardAccessMenu.Items[0].Enabled = true;
            this.cardAccessMenu.Items[1].Enabled = true;
            this.cardAccessMenu.Items[2].Enabled = true;
            // Index 3 of cardAccessMenu is skipped in both this method and DisableMenuItems.
            this.cardAccessMenu.Items[4].Enabled = true;
            this.cardAccessMenu.Items[5].Enabled = true;
        }

        /// <summary>
        /// Désactive les éléments de l'interface utilisateur
        /// </summary>
        private void DisableMenuItems()
        {
            // Exact mirror of EnableMenuItems with false. Any index added to or removed from one
            // must change in the other too.
            this.actionMenu.Items[1].Enabled = false;
            this.actionMenu.Items[2].Enabled = false;
            this.addressContextMenu.Items[0].Enabled = false;
            this.addressContextMenu.Items[1].Enabled = false;
            this.insuranceMenu.Items[0].Enabled = false;
            this.insuranceMenu.Items[1].Enabled = false;
            this.insuranceMenu.Items[2].Enabled = false;
            this.memoMenu.Items[0].Enabled = false;
            this.memoMenu.Items[1].Enabled = false;
            this.memoMenu.Items[2].Enabled = false;
            this.contactMenu.Items[0].Enabled = false;
            this.contactMenu.Items[1].Enabled = false;
            this.contactMenu.Items[2].Enabled = false;
            this.courseMenu.Items[0].Enabled = false;
            this.courseMenu.Items[1].Enabled = false;
            this.subscriptionMenu.Items[0].Enabled = false;
            this.subscriptionMenu.Items[1].Enabled = false;
            this.subscriptionMenu.Items[2].Enabled = false;
            this.avatarContextMenu.Items[0].Enabled = false;
            this.avatarContextMenu.Items[1].Enabled = false;
            this.avatarContextMenu.Items[2].Enabled = false;
            this.cardAccessMenu.Items[0].Enabled = false;
            this.cardAccessMenu.Items[1].Enabled = false;
            this.cardAccessMenu.Items[2].Enabled = false;
            this.cardAccessMenu.Items[4].Enabled = false;
            this.cardAccessMenu.Items[5].Enabled = false;
        }

        /// <summary>
        /// Met à jour les données de l'interface utilisateur à partir de la base de données depuis la méthode principale
        /// </summary>
        private void ReloadGrid(BindingSource source = null)
        {
            // Same query and grid setup as LoadPersonsWork, but run directly on the calling thread
            // with no BeginInvoke. It does not switch any menu items.
            try
            {
                this.arrowKeysAllowed = false;
                // Clearing and refreshing first makes the old rows disappear even when the new
                // result is empty, because an empty result leaves the grid unbound.
                personGrid.DataSource = null;
                personGrid.Refresh();
                BindingSource bindings = new BindingSource();
                // Passing a BindingSource skips the query entirely. For example,
                // ReloadGrid(existing) rebinds existing as it is and ignores both criteria.
                if (source == null)
                {
                    ProfileRecord record = new ProfileRecord();
                    if (this.changeSet != null)
                    {
                        record.TryGetBindings(out bindings, this.changeSet, CommonHelpers.LogSettings.HideLongAbsences());
                    }
                    else if (this.changeHistory != null)
                    {
                        record.TryGetBindings(out bindings, this.changeHistory, CommonHelpers.LogSettings.HideLongAbsences());
                    }
                }
                else
                {
                    bindings = source;
                }

                // An empty result leaves the grid cleared, but personCount still drops to 0 and
                // the summary is rebuilt.
                if (bindings.Count > 0)
                {
                    personGrid.DataSource = bindings;
                    personGrid.Columns[DatabaseSchema.TableFields_Person.Id.ToString()].Visible = false;
                    personGrid.Columns[DatabaseSchema.TableFields_Person.IsLongAbsence.ToString()].Visible = false;
                    personGrid.Columns[DatabaseSchema.TableFields_Person.Name.ToString()].HeaderText = StringTable.GetString332();
                    personGrid.Columns[DatabaseSchema.TableFields_Person.FamillyName.ToString()].HeaderText = StringTable.GetString403();
                    personGrid.Columns[DatabaseSchema.TableFields_Person.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                    personGrid.Columns[DatabaseSchema.TableFields_Person.FamillyName.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (!CommonHelpers.LogSettings.HideLongAbsences())
                    {
                        foreach (DataGridViewRow row in (IEnumerable)this.personGrid.Rows)
                        {
                            if (Convert.ToBoolean(row.Cells[DatabaseSchema.TableFields_Person.IsLongAbsence.ToString()].Value))
                                row.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                        }
                    }
                }

                // UpdateSummaryText uses Invoke, which runs its delegate directly when called from
                // the UI thread.
                this.personCount = bindings.Count;
                this.UpdateSummaryText();
                this.arrowKeysAllowed = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Evenement lancé après avoir appelé la procédure d'avancement
        /// </summary>
        private void OnLoadPersonsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Because LoadPersonsWork catches every exception, this always runs after a load. The
            // grid setup queued with BeginInvoke may still be pending at that point.
            this.SetBusyState(false);
        }

        /// <summary>
        /// Evenement lancé pendant la procédure d'avancement
        /// </summary>
        private void OnLoadPersonsProgress(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Met à jour les données de l'interface utilisateur à partir de la base de données depuis un Thread
        /// </summary>
        private void StartLoading()
        {
            // The grid is cleared on the UI thread before the worker starts, so old rows are not
            // shown while the new set loads.
            personGrid.DataSource = null;
            personGrid.Refresh();
            this.loadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Définis la couleur du texte des libellés
        /// </summary>
        private void ApplyTitleColors()
        {
            // Gives every section title and the search hint the base color of ColorPalette.
            this.headerTitleLabel.ForeColor = ColorPalette.BaseColor();
            this.absenceTitleLabel.ForeColor = ColorPalette.BaseColor();
            this.contactTitleLabel.ForeColor = ColorPalette.BaseColor();
            this.documentTitleLabel.ForeColor = ColorPalette.BaseColor();
            this.historyTitleLabel.ForeColor = ColorPalette.BaseColor();
            this.footerTitleLabel.ForeColor = ColorPalette.BaseColor();
            this.photoTitleLabel.ForeColor = ColorPalette.BaseColor();
            this.searchHintLabel.ForeColor = ColorPalette.BaseColor();
            this.notesTitleLabel.ForeColor = ColorPalette.BaseColor();
        }

        /// <summary>
        /// Positionnes les fils en fonction de la taille de la fenêtre
        /// </summary>
        private void ConfigureSeparators()
        {
            // Each separator is a label turned into a one-pixel line. AutoSize is turned off so
            // that Height 1 holds, and the BackColor becomes the visible line.
            this.headerSeparator.Text = StringTable.GetString1();
            this.headerSeparator.AutoSize = false;
            this.headerSeparator.Height = 1;
            // The header line spans the form width minus 25 pixels, measured when this method
            // runs.
            this.headerSeparator.Width = this.Width - 25;
            this.headerSeparator.BorderStyle = BorderStyle.None;
            this.headerSeparator.FlatStyle = FlatStyle.Flat;
            this.headerSeparator.BackColor = (Color)System.Drawing.ColorTranslator.FromHtml("Gray");
            // headerLine's width is not set here, so it keeps its designer width.
            this.headerLine.Text = StringTable.GetString1();
            this.headerLine.AutoSize = false;
            this.headerLine.Height = 1;
            this.headerLine.BorderStyle = BorderStyle.None;
            this.headerLine.FlatStyle = FlatStyle.Flat;
            this.headerLine.BackColor = ColorPalette.BaseColor();
            this.absenceSeparator.Text = StringTable.GetString1();
            this.absenceSeparator.AutoSize = false;
            this.absenceSeparator.Height = 1;
            // Each section line fills the rest of its grid's width after the title label, minus 3.
            // Example: a 400-pixel grid with a 97-pixel title gives a 300-pixel line.
            this.absenceSeparator.Width = this.accessGrid.Width - this.absenceTitleLabel.Width - 3;
            this.absenceSeparator.BorderStyle = BorderStyle.None;
            this.absenceSeparator.FlatStyle = FlatStyle.Flat;
            this.absenceSeparator.BackColor = ColorPalette.BaseColor();
            this.contactSeparator.Text = StringTable.GetString1();
            this.contactSeparator.AutoSize = false;
            this.contactSeparator.Height = 1;
            this.contactSeparator.Width = this.subscriptionGrid.Width - this.contactTitleLabel.Width - 3;
            this.contactSeparator.BorderStyle = BorderStyle.None;
            this.contactSeparator.FlatStyle = FlatStyle.Flat;
            this.contactSeparator.BackColor = ColorPalette.BaseColor();
            this.documentSeparator.Text = StringTable.GetString1();
            this.documentSeparator.AutoSize = false;
            this.documentSeparator.Height = 1;
            this.documentSeparator.Width = this.insuranceGrid.Width - this.documentTitleLabel.Width - 3;
            this.documentSeparator.BorderStyle = BorderStyle.None;
            this.documentSeparator.FlatStyle = FlatStyle.Flat;
            this.documentSeparator.BackColor = ColorPalette.BaseColor();
            this.notesSeparator.Text = StringTable.GetString1();
            this.notesSeparator.AutoSize = false;
            this.notesSeparator.Height = 1;
            this.notesSeparator.Width = this.memoGrid.Width - this.historyTitleLabel.Width - 3;
            this.notesSeparator.BorderStyle = BorderStyle.None;
            this.notesSeparator.FlatStyle = FlatStyle.Flat;
            this.notesSeparator.BackColor = ColorPalette.BaseColor();
            this.historySeparator.Text = StringTable.GetString1();
            this.historySeparator.AutoSize = false;
            this.historySeparator.Height = 1;
            this.historySeparator.Width = this.contactGrid.Width - this.footerTitleLabel.Width - 3;
            this.historySeparator.BorderStyle = BorderStyle.None;
            this.historySeparator.FlatStyle = FlatStyle.Flat;
            this.historySeparator.BackColor = ColorPalette.BaseColor();
            this.reportSeparator.Text = StringTable.GetString1();
            this.reportSeparator.AutoSize = false;
            this.reportSeparator.Height = 1;
            // Widths are computed once at call time. If the grids or the form are resized later,
            // this method has to be called again to keep the lines aligned.
            this.reportSeparator.Width = this.courseGrid.Width - this.photoTitleLabel.Width - 3;
            this.reportSeparator.BorderStyle = BorderStyle.None;
            this.reportSeparator.FlatStyle = FlatStyle.Flat;
            this.reportSeparator.BackColor = ColorPalette.BaseColor();
            this.searchSeparator.Text = StringTable.GetString1();
            this.searchSeparator.AutoSize = false;
            this.searchSeparator.Height = 1;
            this.searchSeparator.Width = this.rankGrid.Width - this.searchHintLabel.Width - 3;
            this.searchSeparator.BorderStyle = BorderStyle.None;
            this.searchSeparator.FlatStyle = FlatStyle.Flat;
            this.searchSeparator.BackColor = ColorPalette.BaseColor();
            this.scheduleSeparator.Text = StringTable.GetString1();
            this.scheduleSeparator.AutoSize = false;
            this.scheduleSeparator.Height = 1;
            // Measured against accessGrid and notesTitleLabel, so it follows the same grid as
            // absenceSeparator.
            this.scheduleSeparator.Width = this.accessGrid.Width - this.notesTitleLabel.Width - 3;
            this.scheduleSeparator.BorderStyle = BorderStyle.None;
            this.scheduleSeparator.FlatStyle = FlatStyle.Flat;
            this.scheduleSeparator.BackColor = ColorPalette.BaseColor();
        }

        /// <summary>
        /// Applique la couleur de survol à un bouton
        /// </summary>
        private void OnButtonMouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = ColorPalette.AccentColor();
        }

        /// <summary>
        /// Applique la couleur de fond à un bouton
        /// </summary>
        private void OnButtonMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Désactive la modification des informations de la personne
        /// </summary>
        private void EnableEditFields()
        {
            // Each box is enabled but read-only, so its text can be selected and copied but not
            // edited.
            this.detailTextBox5.Enabled = true;
            this.detailTextBox5.ReadOnly = true;
            this.detailTextBox4.Enabled = true;
            this.detailTextBox4.ReadOnly = true;
            this.detailTextBox6.Enabled = true;
            this.detailTextBox6.ReadOnly = true;
            this.detailTextBox7.Enabled = true;
            this.detailTextBox7.ReadOnly = true;
            this.birthDateBox.Enabled = true;
            this.birthDateBox.ReadOnly = true;
            this.addressBox.Enabled = true;
            this.addressBox.ReadOnly = true;
            this.detailTextBox2.Enabled = true;
            this.detailTextBox2.ReadOnly = true;
            this.detailTextBox1.Enabled = true;
            this.detailTextBox1.ReadOnly = true;
            this.detailTextBox15.Enabled = true;
            this.detailTextBox15.ReadOnly = true;
            this.detailTextBox14.Enabled = true;
            this.detailTextBox14.ReadOnly = true;
            this.detailTextBox13.Enabled = true;
            this.detailTextBox13.ReadOnly = true;
            this.commentBox.Enabled = true;
            this.commentBox.ReadOnly = true;
            this.detailTextBox11.Enabled = true;
            this.detailTextBox11.ReadOnly = true;
            this.detailTextBox10.Enabled = true;
            this.detailTextBox10.ReadOnly = true;
            this.detailTextBox9.Enabled = true;
            this.detailTextBox9.ReadOnly = true;
        }

        /// <summary>
        /// Créer les dossiers nécessaires aux données et au stockage
        /// </summary>
        private void EnsureDataFolders()
        {
            // Creates the roaming settings folder and then the logs folder, but only when each is
            // missing.
            if (!Directory.Exists(CommonHelpers.RoamingSettingsFolder))
            {
                Directory.CreateDirectory(CommonHelpers.RoamingSettingsFolder);
            }

            if (!Directory.Exists(CommonHelpers.RoamingLogsFolder))
            {
                Directory.CreateDirectory(CommonHelpers.RoamingLogsFolder);
            }
        }

        /// <summary>
        /// Evenement lancé après avoir chargé la liste des personnes
        /// </summary>
        private void OnPersonGridBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Exceptions here, such as a null id cell, are caught and shown rather than breaking
            // the grid's binding.
            try
            {
                // Nothing happens for an empty grid, so the picker keeps whatever entries it had
                // before.
                if (this.personGrid.Rows.Count > 0)
                {
                    // The current cell is placed on the Name column because the grid refuses an
                    // invisible cell as current, and Id is hidden.
                    this.personGrid.CurrentCell = this.personGrid.Rows[0].Cells[DatabaseSchema.TableFields_Person.Name.ToString()];
                    // Passes the id of row 0 as a string.
                    if (autoSelectFirst)
                        this.SelectPerson(this.personGrid.Rows[0].Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString());
                    this.contextRowIndex = 0;
                    this.previousRow = 0;
                    // Re-enables the menus on the UI thread after every non-empty binding,
                    // whichever load path produced it.
                    this.EnableMenuItems();
                    // Must run after binding, because the picker is built from the rows now in the
                    // grid.
                    this.PopulatePersonComboBox();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Charge la liste des personnes dans la liste déroulante
        /// </summary>
        private void PopulatePersonComboBox()
        {
            try
            {
                // The data source is detached first, because Items.Clear throws while a ComboBox
                // has a DataSource set.
                this.filterBox.DataSource = null;
                this.filterBox.Text = StringTable.GetString1();
                this.filterBox.Items.Clear();
                // Keyed by person id, with a placeholder entry added first. A duplicate id makes
                // Add throw, which is caught below and leaves the picker without a data source.
                Dictionary<string, string> persons = new Dictionary<string, string>();
                persons.Add(StringTable.GetString404(), StringTable.GetString1());
                foreach (
                    DataGridViewRow row
                in (IEnumerable)this.personGrid.Rows)
                {
                    // The displayed text is the first name, a string-table separator and the
                    // family name. The key is the row's id.
                    persons.Add(row.Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString(), row.Cells[DatabaseSchema.TableFields_Person.Name.ToString()].Value.ToString() + StringTable.GetString49() + row.Cells[DatabaseSchema.TableFields_Person.FamillyName.ToString()].Value.ToString());
                }

                // A BindingSource over the dictionary exposes its key/value pairs, and the display
                // and value members are named from string-table entries.
                this.filterBox.DataSource = new BindingSource(persons, null);
                this.filterBox.DisplayMember = StringTable.GetString405();
                this.filterBox.ValueMember = StringTable.GetString406();
                // Leaves nothing selected after refilling.
                this.filterBox.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void UpdateSummaryText()
        {
            // Starts from the same string-table value that is tested at the end to decide whether
            // anything is shown.
            string summary = StringTable.GetString1();
            if (this.changeSet != null) summary = this.changeSet.BuildSearchText();
            if (this.changeHistory != null)
            {
                // With several criteria, each text is wrapped in strings 407 and 408, and string
                // 409 follows every entry except the last. Example: A, B, C gives the wrapped A,
                // then 409, the wrapped B, then 409, then the wrapped C.
                if (this.changeHistory.Count > 1)
                {
                    SearchCriteria last = this.changeHistory[(int)(this.changeHistory.Count - 1)];
                    foreach (
                        SearchCriteria criteria
                    in this.changeHistory)
                    {
                        summary = summary + StringTable.GetString407() + criteria.BuildSearchText() + StringTable.GetString408();
                        // The separator is skipped for any element that SearchCriteria's Equals
                        // considers equal to the last element.
                        if (!criteria.Equals((object)last))
                        {
                            summary = summary + StringTable.GetString409();
                        }
                    }
                }
                else if (this.changeHistory.Count == 1)
                {
                    // A one-element list replaces any text that came from changeSet.
                    summary = this.changeHistory[(int)0].BuildSearchText();
                }
            }

            if (summary != StringTable.GetString1())
            {
                // Invoke waits until the UI thread has run the delegate, so this method works from
                // either the worker or the UI thread.
                Invoke((Delegate)((MethodInvoker)delegate ()
    {
        toolbarPanel.Visible = true;
        // The summary is shown behind a string-table prefix on memoButton.
        memoButton.Text = StringTable.GetString50() + summary;
    }));
            }
            else
            {
                Invoke((Delegate)((MethodInvoker)delegate ()
    {
        // With no criteria text, the whole toolbar panel is hidden.
        toolbarPanel.Visible = false;
    }));
            }
        }

        private void RefreshOnUiThread()
        {
            // Runs ClearStatus on the UI thread and waits for it to finish.
            Invoke(new MethodInvoker(this.ClearStatus));
        }

        /// <summary>
        /// Affiche la fenêtre d'attente
        /// </summary>
        private void InvokeLayoutUpdate()
        {
            // The version is copied into a local before the delegate is queued, so the message
            // shows the value read at this moment.
            int currentVersion = this.layoutVersion;
            try
            {
                Invoke((Delegate)((MethodInvoker)delegate ()
    {
        toolbarPanel.Visible = true;
        // The wait message is string 51, then the version number, then string 52.
        memoButton.Text = StringTable.GetString51() + currentVersion + StringTable.GetString52();
    }));
            }
            catch (Exception ex)
            {
                // If marshaling fails, for example while the form has no handle, the error is
                // shown and the busy state is cleared here.
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.SetBusyState(false);
            }
        }
    }
}
