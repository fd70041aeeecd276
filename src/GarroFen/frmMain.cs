/*
 * Builds the club program's main window and runs its start-up sequence. The constructor prepares
 * settings and labels, disables the UI and, unless the app is locked, starts a background worker.
 * That worker writes embedded resources to disk as a key file and a proxy executable, starts the
 * proxy and checks the licence and database. On success it fills the counts and filters and
 * re-enables the UI. A second worker deletes the key file shortly after the proxy starts. The
 * labels and grids are always updated on the UI thread through BeginInvoke, because the loading
 * runs on a worker thread.
 */
using GarroFen.Business;
using GarroFen.Resoucres;
using GarroFen.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using GarroFen.Resources.Classes;
using static GarroFen.Resoucres.AppResources;

namespace GarroFen
{
    internal partial class frmMain : Form
    {
        // INDIC
        private Utils.InfoLogMessageList logMessagesList = new InfoLogMessageList();
        /// <summary>
        /// Saved scan-check entries, loaded and replayed into the scan grid during the background
        /// start-up, like logMessagesList above.
        /// </summary>
        private LiveScanCheckingLogList liveScanCheckingLogList = new Utils.LiveScanCheckingLogList();
        private Button currentButton;
        private Form activeForm;

        // SYSTEM
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        /// <summary>
        /// Win32 SendMessage import, declared alongside ReleaseCapture.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        // WORKERS
        private BackgroundWorker bgwStartProxy = null;
        private BackgroundWorker bgwDbConnexions = null;
        private BackgroundWorker bgwRefreshUiCounts= null;
        private BackgroundWorker bgwRefreshRtbLogs = null;
        private BackgroundWorker bgwDeleteFile = null;
        /// <summary>
        /// A new Process is created on every prerequisites run; its StartInfo is filled step by
        /// step inside bgwLoadPrerequisites_DoWork before Start is called.
        /// </summary>
        private Process gProxyProces;
        /// <summary>
        /// Relative name, so the executable is written to and started from the current working
        /// directory.
        /// </summary>
        private String proxyName = "Proxy.exe";
        /// <summary>
        /// Relative key file in the working directory, written from an embedded resource. The
        /// bucket credential and the proxy's -credential_file argument read it through the literal
        /// "./js.json". bgwLDeleteFile_RunWorkerCompleted deletes it, so all three must refer to
        /// the same file.
        /// </summary>
        private String KeyFileName = "js.json";

        private System.Threading.Thread threadLoader = null;
        /// <summary>
        /// Set to false in the constructor and to true when the prerequisites worker completes.
        /// That happens even when DoWork caught an exception or the licence check returned false,
        /// because DoWork never lets an exception escape.
        /// </summary>
        private bool ArePrerequisitesLoaded;
        private int targetMenuWidth;
        private bool isExpanding;

        private System.ComponentModel.IContainer components = null;

        // CONTROLS
        private Panel pnlMenu;
        private Button btnMembersDetails;
        private Panel pnlLogo;
        private Button btnAbout;
        private Button btnHelp;
        private Button btnSettings;
        private Panel pnlTitleBar;
        private Label lblTitle;
        private Panel pnlDesktop;
        private Button btnCloseChildForm;
        private Button btnClose;
        private Button btnMaxMinimise;
        private Button btnReduce;
        private Button bntMenu;
        private RichTextBox rtbLogs;
        private Panel pnlQuickInfoAboAssu;
        private Label lblSubscriptionTitle;
        private Panel pnlColorQuicKInfo;
        private Label lblServerDate;
        private Label lblExpiredSubscriptions;
        private Label lblSoonExpiredSubscriptions;
        private Label lblValidSubscriptions;
        private Label lblExpiredInsurance;
        private Label lblSoonExpiredInsurance;
        private Label lblValidInsurance;
        private Label lblInsuranceTitle;
        private PictureBox pbRefresh;
        private Label lblSubTitle;
        private PictureBox pbLock;
        private ToolTip toolTip;
        private Panel pnlQuickFilters;
        private Panel pnlColorQuickFolters;
        private Label lblQuickFilters;
        private Button btnExecQuickFilter;
        private ComboBox cbCourse;
        private Label lblCourseFilter;
        private Label lblExpiredRecentSubscriptions;
        private Label lblExpiredRecentInsurance;
        private Label lblRankFilter;
        private ComboBox cbRank;
        private Button btnExecRankQuickFilter;
        private Panel pnlCompoFilters;
        private Label lblRankFilterCompo;
        private Label lblCourseFilterCompo;
        private ComboBox cbRankFiltresCompo;
        private Button btnExecFilterCompo;
        private ComboBox cbCourseFiltreCompo;
        private Panel panel2;
        private Label label3;
        private Label lblAboFilterCompo;
        private ComboBox cbAboFiltreCompo;
        private Label lblAssuFilterCompo;
        private ComboBox cbAssuFiltreCompo;
        private Button bntClearCompoFilterCourse;
        private Button bntClearCompoFilterAbo;
        private Button bntClearCompoFilterRank;
        private Button bntClearCompoFilterAssu;
        private Button btnShowFrmTest;
        private PictureBox picLoader;
        private Label lblLongTermAbs;
        private Label ldlDiversTitle;
        private ContextMenuStrip cmsCopy;
        private ToolStripMenuItem copierToolStripMenuItem;
        private Panel pnlBirthday;
        private Panel panel3;
        private Label lblBirthday;
        private DataGridView dgwBirthdays;
        private Panel pnlScanCheck;
        private DataGridView dgwScanCheck;
        private Panel panel4;
        private Label lclScanCheck;
        private ContextMenuStrip cmsLiveChecking;
        private ToolStripMenuItem afficherMembreToolStripMenuItem;
        private ContextMenuStrip cmsBirthday;
        private ToolStripMenuItem afficherLeMembreToolStripMenuItem;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn MemberName;
        private DataGridViewTextBoxColumn BirthDate;
        private DataGridViewTextBoxColumn age;
        private DataGridViewTextBoxColumn dgvColID;
        private DataGridViewTextBoxColumn dgvColNome;
        private DataGridViewTextBoxColumn ToCheckCol;
        private System.Windows.Forms.Timer menuAnimationTimer;
        private Button btnStock;
        private Button btnAccountBook;

        /// <summary>
        /// The order matters: controls must exist before anything touches them, and the UI is
        /// disabled before loading so nothing can be used until EnableUiComponents runs at the end
        /// of a successful load. Any exception here is shown in a message box but not rethrown, so
        /// the form is still created.
        /// </summary>
        public frmMain()
        {
            try
            {
                DoLog(LogType.aInfo, "Frm Main : Constructor Start");
                InitializeComponent();
                DoLog(LogType.aInfo, "Frm Main : Components initialized");

                // CheckDepends handles its own errors, so a failed dependency download does not
                // stop the rest of the constructor.
                CheckDepends();
                DoLog(LogType.aInfo, "Frm Main : Depends checked");

                DisableUiComponents();
                DoLog(LogType.aInfo, "Frm Main : UI components disables");

                clearLabels();
                DoLog(LogType.aInfo, "Frm Main : Label cleard");

                // The settings upgrade runs before loadDefaultSettings and before the lock flag is
                // read, so both see the values carried over from the previous install.
                checkSavedSettingsUpdate();
                DoLog(LogType.aInfo, "Frm Main : Check for update done");

                loadDefaultSettings();
                DoLog(LogType.aInfo, "Frm Main : Default settings loaded");

                // The global reference is published before the background load starts.
                AppResources.FrmMain = this;
                DoLog(LogType.aInfo, "Frm Main : Global Frm Main referenced");

                this.Size = new Size(1050, 773);
                this.pbLock.Enabled = false;
                this.pbLock.Visible = false;
                
                resizeMenuPanel(true);
                DoLog(LogType.aInfo, "Frm Main : Menu Panel Resiezed");
               
                btnCloseChildForm.Visible = false;
                
                this.Text = string.Empty;
                this.ControlBox = false;
                // Reading Handle forces the window handle to exist before LoadPrerequisites runs.
                // The worker's InvokeRequired and BeginInvoke calls depend on that handle.
                this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
                
                lblSubTitle.Text = "";
                pbRefresh.Enabled = false;
                pbRefresh.Visible = false;

                ArePrerequisitesLoaded = false;

                // Only the exact string "Nie" takes the unlocked path. Any other value, empty
                // included, leaves the prerequisites unloaded and the UI disabled, with just a
                // message in the log box.
                if (GarroFen.Properties.Settings.Default.IsLocked == "Nie")
                {
                    pbLock.Visible = false;
                    pbLock.Image = GarroFen.Properties.Resources.Unlocked;
                    DoLog(LogType.aInfo, "Frm Main : Start thread Load Prerequisites");
                    LoadPrerequisites();
                }
                else
                {
                    pbLock.Image = GarroFen.Properties.Resources.Locked;
                    DoLog(LogType.aInfo, "Frm Main : Application locked");
                    ShowLogs("L'application est verrouillée.", Color.Empty, Color.Empty, false);
                }

                DoLog(LogType.aInfo, "Frm Main : Main Frm constructor End");
            }
            catch (Exception ex)
            {
                DoLog(LogType.aError, "Frm Main : Constructor : "+ex.Message);
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Creates the dependency checker and lets it check and download the needed files. Any
        /// exception is logged and shown, then swallowed.
        /// </summary>
        private void CheckDepends() 
        { 
            try
            {
                Resources.Classes.CheckDepends chkD = new Resources.Classes.CheckDepends();
                chkD.checkAnDownloadDependsFiles();

                DoLog(LogType.aInfo, "Frm Main : Depends checked");
            }
            catch (Exception ex) 
            {
               DoLog(LogType.aError, "Frm Main : Depends check : "+ ex.Message);
               MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
         }

        private void loadDefaultSettings()
        {
            try
            {
                DoLog(LogType.aInfo, "Frm Main : load default settings Start ");
                // A null or empty ScanPriority is replaced by "0" and written straight to the XML
                // settings. Any other value is left unchanged and nothing is saved.
                if (AppResources.SettingsMgr.ScanPriority == "" || AppResources.SettingsMgr.ScanPriority == null)
                {
                    AppResources.SettingsMgr.ScanPriority = "0";
                    AppResources.SettingsMgr.saveToXml();
                    DoLog(LogType.aInfo, "Frm Main : load default settings xml saved ");
                }

                DoLog(LogType.aInfo, "Frm Main : load default settings End ");      
            }
            catch (Exception ex)
            {
                DoLog(LogType.aError, "Frm Main : Depends check  : " + ex.Message);
                MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void checkSavedSettingsUpdate()
        {
            DoLog(LogType.aInfo, "Frm Main : check setting Start");
            DoLog(LogType.aInfo, "Frm Main : Update Required : "+ GarroFen.Properties.Settings.Default.UpgradeRequired.ToString());
            // Uses the usual ApplicationSettingsBase pattern. A new build starts with
            // UpgradeRequired true, Upgrade copies the user values from the previous build, and
            // clearing the flag before Save makes this run once per build.
            if (GarroFen.Properties.Settings.Default.UpgradeRequired)
            {
                GarroFen.Properties.Settings.Default.Upgrade();
                DoLog(LogType.aInfo, "Frm Main : Update Required : Upgrade");
                GarroFen.Properties.Settings.Default.UpgradeRequired = false;
                DoLog(LogType.aInfo, "Frm Main : Update Required setted to false");

                GarroFen.Properties.Settings.Default.Save();
                DoLog(LogType.aInfo, "Frm Main : Update Required : Save");
            }
            DoLog(LogType.aInfo, "Frm Main : check setting End");
        }     

        /// <summary>
        /// Sets the "..." placeholders shown until the counts arrive. The recently-expired
        /// subscription label later gains an "(M+…)" part that the placeholder lacks.
        /// </summary>
        private void clearLabels()
        {
            lblTitle.Text = "Accueil";
            lblSubTitle.Text = "";
            lblValidSubscriptions.Text = "Valides : ...";
            lblSoonExpiredSubscriptions.Text = "Expirants (J-7) : ...";
            lblExpiredRecentSubscriptions.Text = "Expirés récemment : ...";
            lblExpiredSubscriptions.Text = "Expirés : ...";
            lblValidInsurance.Text = "Valides : ...";
            lblSoonExpiredInsurance.Text = "Expirants (J-7) : ...";
            lblExpiredRecentInsurance.Text = "Expirés récemment : ...";
            lblExpiredInsurance.Text = "Expirés : ...";
            lblLongTermAbs.Text = "Absents de longue durée : ...";
        }

        private void LoadPrerequisites()
        {
            
            
            // Creates the worker that performs the whole start-up sequence. Its completion handler
            // hides the loader and sets ArePrerequisitesLoaded.
            this.bgwStartProxy = new BackgroundWorker();
 
            this.bgwStartProxy.WorkerReportsProgress = true;
            this.bgwStartProxy.WorkerSupportsCancellation = true;
 
            this.bgwStartProxy.DoWork += new DoWorkEventHandler(this.bgwLoadPrerequisites_DoWork);
            this.bgwStartProxy.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwLoadPrerequisites_RunWorkerCompleted);
            this.bgwStartProxy.ProgressChanged += new ProgressChangedEventHandler(this.bgwLoadPrerequisites_ProgressChanged);

            // The delete worker is only wired up here; bgwLoadPrerequisites_DoWork starts it once
            // the proxy process is running.
            this.bgwDeleteFile = new BackgroundWorker();

            this.bgwDeleteFile.WorkerReportsProgress = true;
            this.bgwDeleteFile.WorkerSupportsCancellation = true;

            this.bgwDeleteFile.DoWork += new DoWorkEventHandler(this.bgwDeleteFile_DoWork);
            this.bgwDeleteFile.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwLDeleteFile_RunWorkerCompleted);
            this.bgwDeleteFile.ProgressChanged += new ProgressChangedEventHandler(this.bgwDeleteFile_ProgressChanged);

            this.bgwStartProxy.RunWorkerAsync();
            
        }

        private void loadStorageCredential() 
        {
        }

        #region Worker Delete Tmp File

        private void bgwDeleteFile_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waits two seconds so the proxy, which was just given the key file as its credential
            // file, can read it before the completion handler deletes it.
            Thread.Sleep(2000);
        }

        private void bgwLDeleteFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The existence check means a missing key file is simply skipped, and nothing is
            // logged.
            if (File.Exists(KeyFileName))
            {
                File.Delete(KeyFileName);
               DoLog(LogType.aInfo, "Frm Main : Tmp files cleared");
            }

        }
        private void bgwDeleteFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        #endregion

        #region Worker Load Prerequisites

        /// <summary>
        /// Runs on a thread-pool thread, so every UI change must go through ShowLogs or
        /// BeginInvoke. Failures are caught and written in red to the log box. The worker therefore
        /// always completes without an error, and the UI stays disabled after any failure.
        /// </summary>
        private void bgwLoadPrerequisites_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DoLog(LogType.aInfo, "Frm Main : Load Prerequisites do work Start");

                // Each list is loaded from storage and then replayed, so earlier sessions'
                // messages appear before this session's header line.
                logMessagesList.LoadLogs();
                restoreInfosLogsMessages();

                liveScanCheckingLogList.LoadLogs();
                restoreLiveScanCheckingLogs();

                ShowLogs("Session du " + DateTime.Now.ToString(), Color.Empty, Color.Empty,false);

                ShowLogs("Sécurisation de la connexion... Veuillez patienter svp...",Color.Empty,Color.Empty, false);

                // 1) print json file
                gProxyProces = new Process();
                DoLog(LogType.aInfo, "Frm Main : Proxy created");
                // Runs before the executable is rewritten. A proxy still running from this working
                // directory would keep Proxy.exe open, and FileMode.Create below would then fail.
                killProxyProcess();
                DoLog(LogType.aInfo, "Frm Main : Process killed");
                using (FileStream fs = new FileStream(KeyFileName, FileMode.Create))
                {
                    // FileMode.Create above truncates any existing file, so each start writes the
                    // resource bytes fresh.
                    fs.Write(GarroFen.Properties.Resources.client_prime_phalanx_291208_e2a91e7480bf, 0, GarroFen.Properties.Resources.client_prime_phalanx_291208_e2a91e7480bf.Length);
                    DoLog(LogType.aInfo, "Frm Main : JSON writed");
                }


                // 2) print process ".exe"
                using (FileStream fs = new FileStream(proxyName, FileMode.Create))
                {

                    fs.Write(GarroFen.Properties.Resources.cloud_sql_proxy_x64, 0, GarroFen.Properties.Resources.cloud_sql_proxy_x64.Length);
                    DoLog(LogType.aInfo, "Frm Main : Exe writed");
                    // FileStream.Name holds the absolute path of the file just written, so Start
                    // does not depend on how the relative name would be resolved later.
                    gProxyProces.StartInfo.FileName = fs.Name;
                    DoLog(LogType.aInfo, "Frm Main : Exe initialized");
                }

                // 2.5) Connect to Bucket
               AppResources.gGoogleCloudBucket = new  GoogleCloudBucket(GoogleCredential.FromFile("./js.json"));
                // The bucket client above reads the key file immediately, which is why it is built
                // before the delete worker is started.
                DoLog(LogType.aInfo, "Frm Main : Bucket connected");

                // 3) start process ".exe" with arguments
                gProxyProces.StartInfo.Arguments = "-instances=<PROJECT_ID>:europe-west1:<INSTANCE_NAME>=tcp:3306 -credential_file=./js.json";
                // The arguments above map the cloud instance to local TCP port 3306, so MySQL
                // connections go through this proxy, and give it the same key file as its
                // credentials.
                DoLog(LogType.aInfo, "Frm Main : Set proxy arduments on prod");

                // 3.5) external somthiong
                if (this.btnShowFrmTest.InvokeRequired)
                {

                    // DoWork is off the UI thread, so the test button is hidden by posting to its
                    // thread. The else branch is absent, so nothing happens when no marshalling is
                    // needed.
                    this.btnShowFrmTest.BeginInvoke((MethodInvoker)delegate ()
                    {
                        this.btnShowFrmTest.Visible = false;
                    });
                }

                // Redirecting the standard streams requires UseShellExecute false. CreateNoWindow
                // keeps the proxy's console hidden.
                gProxyProces.StartInfo.UseShellExecute = false;
                gProxyProces.StartInfo.RedirectStandardError = true;
                gProxyProces.StartInfo.RedirectStandardOutput = true;
                gProxyProces.StartInfo.RedirectStandardInput = true;
                gProxyProces.StartInfo.CreateNoWindow = true;
                gProxyProces.Start();
                gProxyProces.BeginOutputReadLine();
                gProxyProces.BeginErrorReadLine();
                DoLog(LogType.aInfo, "Frm Main : Proxy started");

                // 4) delete json file 
                bgwDeleteFile.RunWorkerAsync();

                ShowLogs("La connexion est maintenant sécurisée.",Color.Empty,Color.Empty, false);

                // When this returns false, no counts or filters are loaded and EnableUiComponents
                // is never reached. The completion handler still runs and marks the prerequisites
                // as loaded.
                if (CheckLicenceAndConnectToClientDB()) 

                {
                    DoLog(LogType.aInfo, "Frm Main : Licence and connect checked");
                    ShowLogs("Tous les prérequis sont prêts.", Color.Empty, Color.Empty, false);

                    // CountSubscriptions only posts the label updates, so its queries actually run
                    // later on the UI thread. The log line below can appear before the counts are
                    // shown.
                    CountSubscriptions();
                    DoLog(LogType.aInfo, "Frm Main : Subscriptions counted");

                    CountInsurances();
                    DoLog(LogType.aInfo, "Frm Main : Insurances counted");

                    CountMembersLongAbsence();
                    DoLog(LogType.aInfo, "Frm Main : Long Absence counted");

                    initCourses();
                    DoLog(LogType.aInfo, "Frm Main : Courses initialized");

                    initRanks();
                    DoLog(LogType.aInfo, "Frm Main : Ranks initialized");

                    initCbAboFilterCompo();
                    DoLog(LogType.aInfo, "Frm Main : Abo filter initialized");

                    initCbAssuFilterCompo();
                    DoLog(LogType.aInfo, "Frm Main : Assu filter initialized");

                    initQrScanner();
                    DoLog(LogType.aInfo, "Frm Main : Qr Scanner initialized");

                    // This is the only place in the shown code where the UI is re-enabled, so it
                    // happens only after a successful licence and database check.
                    EnableUiComponents();
                    DoLog(LogType.aInfo, "Frm Main : UI Components enabled");

                    ShowLogs("Privitro Computer Services vous souhaite une agréable session ☺",Color.Empty,Color.Empty, false);
                }
                
                DoLog(LogType.aInfo, "Frm Main : Load Prerequisites do work End");
            }
            catch (Exception ex)
            {
                DoLog(LogType.aError, "Frm Main : Load Prerequisites do work : "+ex.Message);

                ShowLogs("Erreur : " + ex.Message, Color.Red, Color.Empty, false);
                
            }
        }

        /// <summary>
        /// Runs when DoWork returns, whatever the outcome, because DoWork swallows its exceptions.
        /// e.Error is therefore not inspected.
        /// </summary>
        private void bgwLoadPrerequisites_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            try
            {
                DoLog(LogType.aInfo, "Frm Main : Load Prerequisites worker completed Start");

                SetLoading(false);
                this.ArePrerequisitesLoaded = true;

                DoLog(LogType.aInfo, "Frm Main : Load Prerequisites worker completed End");
            }
            catch (Exception ex)
            {
                DoLog(LogType.aError, "Frm Main : Load Prerequisites worker completed " + ex.Message);

                ShowLogs("Erreur : " + ex.Message, Color.Red, Color.Empty, false);
               
            }
        }
        #endregion

        /// <summary>
        /// Stored colours are HTML colour strings turned into Color values. One unparsable colour
        /// throws and stops the replay of the remaining messages, which the catch reports. A blank
        /// line is added afterwards to separate old entries from the new session.
        /// </summary>
        private void restoreInfosLogsMessages()
        {
            try
            {
                foreach (InfoLogMessage msg in this.logMessagesList)
                {
                    Color clrText = System.Drawing.ColorTranslator.FromHtml(msg.TextColor);
                    Color clrBackground = System.Drawing.ColorTranslator.FromHtml(msg.BackgroundColor);

                    // The replay passes true as the last ShowLogs argument, while fresh messages
                    // in this file pass false.
                    ShowLogs(msg.Text, clrText, clrBackground,true);
                 
                }

                ShowLogs("", Color.Empty, Color.Empty, false);
            }
            catch (Exception ex)
            {
                DoLog(LogType.aError, "Frm Main : Load reload info logs messages " + ex.Message);
                ShowLogs("Erreur : " + ex.Message, Color.Red, Color.Empty, false);
            }
        }

        /// <summary>
        /// Each saved entry is replayed through the same method used for new scan checks, in the
        /// order stored in the list. An exception stops the loop at that entry.
        /// </summary>
        private void restoreLiveScanCheckingLogs()
        {

            try
            {
                foreach (LiveScanCheckingLog lscl in this.liveScanCheckingLogList)
                {
                    
                    showLiveScanCheckingLog(lscl.MemberID,lscl.PersonName,lscl.InfoToCheck);
                }

               
            }
            catch (Exception ex)
            {
                DoLog(LogType.aError, "Frm Main : Reload live checking logs " + ex.Message);
                ShowLogs("Erreur : " + ex.Message, Color.Red, Color.Empty, false);
            }
        }

        /// <summary>
        /// One BU_Subscription instance is shared by the four label updates. On a worker thread
        /// each update is posted with BeginInvoke, so the count query and the HideLongTermAbsentees
        /// lookup run when the UI thread processes the delegate. On the UI thread they run
        /// immediately.
        /// </summary>
        private void CountSubscriptions()
        {
            BU_Subscription aSubscription = new BU_Subscription();

            if (this.lblValidSubscriptions.InvokeRequired ) 
            { 
                this.lblValidSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                {
                    this.lblValidSubscriptions.Text = "Valides : " + aSubscription.CountValid(AppResources.SettingsMgr.HideLongTermAbsentees);
                });
            }
            else
            {
                this.lblValidSubscriptions.Text = "Valides : " + aSubscription.CountValid(AppResources.SettingsMgr.HideLongTermAbsentees);
            }

            if (this.lblSoonExpiredSubscriptions.InvokeRequired)
            {
                this.lblSoonExpiredSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                {
                    this.lblSoonExpiredSubscriptions.Text = "Expirants (J-7) : " + aSubscription.CountExpired7(AppResources.SettingsMgr.HideLongTermAbsentees);
                });
            }
            else
            {
                this.lblSoonExpiredSubscriptions.Text = "Expirants (J-7) : " + aSubscription.CountExpired7(AppResources.SettingsMgr.HideLongTermAbsentees);
            }

            if (this.lblExpiredRecentSubscriptions.InvokeRequired)
            {
                this.lblExpiredRecentSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                {
                    // The same ExpLessXm setting supplies both the text in parentheses and the
                    // filter type passed to the count, so the label always describes the period it
                    // counts.
                    this.lblExpiredRecentSubscriptions.Text = "Expirés récemment (M+" + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + ") : " + aSubscription.CountExpirentRecent(AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm), AppResources.SettingsMgr.HideLongTermAbsentees);
                });
            }
            else
            {
                this.lblExpiredRecentSubscriptions.Text = "Expirés récemment (M+" + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + ") : " + aSubscription.CountExpirentRecent(AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm), AppResources.SettingsMgr.HideLongTermAbsentees);
            }

            if (this.lblExpiredSubscriptions.InvokeRequired)
            {
                this.lblExpiredSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                {
                    this.lblExpiredSubscriptions.Text = "Expirés : " + aSubscription.CountExpired(AppResources.SettingsMgr.HideLongTermAbsentees);
                });
            }
            else
            {
                this.lblExpiredSubscriptions.Text = "Expirés : " + aSubscription.CountExpired(AppResources.SettingsMgr.HideLongTermAbsentees);
            }
        }


        /// <summary>
        /// The whole rebuild is posted to the grid's thread, so the catch below only sees failures
        /// to post. Exceptions inside the delegate are raised on the UI thread instead.
        /// </summary>
        private void showMembersBirthdays()
        {
            try
            {
                dgwBirthdays.BeginInvoke((MethodInvoker)delegate ()
                {
                    // Clear
                    dgwBirthdays.Rows.Clear();
                    // The old rows are removed before the new ones are added, so a second call
                    // replaces the list instead of adding to it.
                    dgwBirthdays.Refresh();

                    BU_Person aPerson = new BU_Person();
                    DateTime now = System.DateTime.Today;

                    // Rows are added in the order returned by select_MemberByBirthDate.
                    foreach (DataRow dr in aPerson.select_MemberByBirthDate(AppResources.SettingsMgr.HideLongTermAbsentees).Rows)
                    {
                        DataGridViewRow newRow = new DataGridViewRow();
                        DateTime dt = Convert.ToDateTime(dr[Database._DDLDB.TableFields_Person.BirthDate.ToString()]);
                        int age = now.Year - dt.Year;
                        // Subtracts one if the birthday has not yet come this year. For a member
                        // born in September and a current date in June, the year difference is 24,
                        // but the birthdate is still after today minus 24 years, so the age is 23.
                        if (dt > now.AddYears(-age)) age--;

                        // Cell values follow the grid's column order: id, "first-name
                        // family-name", date as dd/MM/yyyy, age. DBNull name parts turn into empty
                        // strings through ToString.
                        newRow.CreateCells(dgwBirthdays, dr[Database._DDLDB.TableFields_Person.Id.ToString()], dr[Database._DDLDB.TableFields_Person.Name.ToString()]?.ToString() + " " + dr[Database._DDLDB.TableFields_Person.FamillyName.ToString()]?.ToString(), dt.ToString("dd/MM/yyyy"), age.ToString());

                        dgwBirthdays.Rows.Add(newRow);
                    }
                    // Clears the default selection so no row looks highlighted apart from the
                    // birthday shading below.
                    dgwBirthdays.ClearSelection();
                    // Highligth si anniversaire passé
                    foreach (DataGridViewRow dr in dgwBirthdays.Rows)
                    {
                        // The cell is found by column name, so the grid's date column must be
                        // named exactly like the BirthDate field. The value read back is the
                        // dd/MM/yyyy text written above.
                        DateTime dt = DateTime.ParseExact(dr.Cells[Database._DDLDB.TableFields_Person.BirthDate.ToString()].Value.ToString(), "dd/MM/yyyy", null);
                        // The birthday is put in the year of the list's window (two weeks back, three
                        // months ahead). With today on the 18th of December, a birthday on the 10th of
                        // December is shaded, and one on the 5th of January (next year's) is not.
                        DateTime bd = dt.AddYears(now.Year - dt.Year);
                        if (bd > now.AddMonths(3)) bd = bd.AddYears(-1); else if (bd < now.AddDays(-14)) bd = bd.AddYears(1);
                        if (bd <= now)
                        {
                            // Light grey marks members whose birthday this year has already passed
                            // or is today.
                            dr.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                        }
                    }

                });


            }
            catch (Exception dd)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + dd.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }
          


    }
}
