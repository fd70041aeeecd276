/*
 * Hosts one child screen at a time inside the desktop panel and drives the shell around it: title
 * bar, collapsible menu, window moves, a coloured log box, a grid of scan warnings and the
 * subscription and insurance count labels. OpenChildForm embeds a new child and remembers it in
 * activeForm; btnCloseChildForm_Click reads that child's refresh flags, closes it and returns to
 * the home state through Reset. Scan results enter through LiveScanChecking and log lines through
 * ShowLogs, and both may be called from worker threads because every control update is marshalled
 * onto the UI thread. Count refreshes each run on a new BackgroundWorker. Closing the window
 * releases the database connection, the QR scanner, the proxy process and its files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Linq.Expressions;
using GarroFen.Utils;
using Syncfusion.Windows.Forms;
using GarroFen.Resoucres;
using GarroFen.Properties;
using QRCoder;
using GarroFen.Forms;
using System.Data.SqlTypes;
using System.Diagnostics;
using GarroFen.Resources.Classes;

namespace GarroFen
{
    partial class frmMain : Form
    {
        /// <summary>
        /// Embeds childForm as a borderless, docked control of pnlDesktop and closes the previous
        /// child first, so at most one child stays live. Nothing happens when the active child has
        /// the same Name, so clicking a filter icon while a frmMembersDetails is already open keeps
        /// the current screen and its filter. aFilter wins over aFilters, and both are read only
        /// for frmMembersDetails. Any exception is reported in a message box and not rethrown.
        /// </summary>
        void OpenChildForm(Form childForm, object btnSender, Filter aFilter = null, List<Filter> aFilters = null){
            try{
                if (activeForm == null || activeForm.Name != childForm.Name){
                    if (activeForm != null)
                        activeForm.Close();
                    // activeForm must be set before Show so btnCloseChildForm_Click and the next
                    // call see this child.
                    activeForm = childForm;
                    // A form can only be added to another control's Controls collection when
                    // TopLevel is false; Add throws otherwise.
                    childForm.TopLevel = false;
                    childForm.FormBorderStyle = FormBorderStyle.None;
                    childForm.Dock = DockStyle.Fill;
                    pnlDesktop.Controls.Add(childForm);
                    pnlDesktop.Tag = childForm;
                    childForm.BringToFront();
                    // Pressing on the child's empty area drags the main window, as the title bar
                    // does.
                    childForm.MouseDown += moveFrm;
                    // Each close of a child starts the log and grid tidy-up in
                    // childForm_FormClosed.
                    childForm.FormClosed += childForm_FormClosed;

                    // The member screen also receives the subtitle label and the title bar width,
                    // so it can write its own subtitle into the shell.
                    if (childForm is frmMembersDetails)
                    {
                        if(aFilter != null){
                            (childForm as frmMembersDetails).Filter = aFilter;
                            (childForm as frmMembersDetails).ParentLabel = lblSubTitle;
                            (childForm as frmMembersDetails).ParentTitlePanelSize = pnlTitleBar.Size.Width;
                        }else if(aFilters != null){
                            (childForm as frmMembersDetails).Filters = aFilters;
                            (childForm as frmMembersDetails).ParentLabel = lblSubTitle;
                            (childForm as frmMembersDetails).ParentTitlePanelSize = pnlTitleBar.Size.Width;
                        }
                       

                        // Filter icons open the member screen as well, so the members menu button
                        // is highlighted instead of the clicked picture box.
                        ActivateButton(btnMembersDetails);
                    }
                    else
                    {
                        ActivateButton(btnSender);
                    }
                    childForm.Show();
                    lblTitle.Text = childForm.Text;
                    // Centres the title in the bar, for example a bar of 800 and a label of 200
                    // give Left = 300.
                    lblTitle.Left = (pnlTitleBar.Size.Width - lblTitle.Size.Width) / 2;
                }
            }
            catch (Exception ex){
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a new BackgroundWorker for each closed child. It only runs DoWork and has no
        /// completion handler, so nothing waits for it.
        /// </summary>
        void childForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            bgwRefreshRtbLogs = new BackgroundWorker();
            bgwRefreshRtbLogs.WorkerReportsProgress = true;
            bgwRefreshRtbLogs.WorkerSupportsCancellation = true;

            bgwRefreshRtbLogs.DoWork += new DoWorkEventHandler(bgwRefreshRtbLogs_DoWork);

            bgwRefreshRtbLogs.RunWorkerAsync();           
        }

        /// <summary>
        /// Runs on a worker thread, so every control change is queued to the UI thread with
        /// BeginInvoke and the method returns without waiting. Selections are cleared in both
        /// grids, and the log box is moved to its first character and then to its end, so the view
        /// always ends on the last log line.
        /// </summary>
        void bgwRefreshRtbLogs_DoWork(object sender, DoWorkEventArgs e)
        {
            dgwBirthdays.BeginInvoke((MethodInvoker)delegate ()
            {
                dgwBirthdays.ClearSelection();
            });
            dgwScanCheck.BeginInvoke((MethodInvoker)delegate ()
            {
                dgwScanCheck.ClearSelection();
            });
            if (rtbLogs.InvokeRequired)
            {
                rtbLogs.BeginInvoke((MethodInvoker)delegate ()
                {
                    rtbLogs.SelectionStart = 0;
                    rtbLogs.ScrollToCaret();
                    rtbLogs.SelectionStart = rtbLogs.Text.Length;
                    rtbLogs.ScrollToCaret();
                });
            }
            else
            {
                rtbLogs.SelectionStart = 0;
                rtbLogs.ScrollToCaret();
                rtbLogs.SelectionStart = rtbLogs.Text.Length;
                rtbLogs.ScrollToCaret();
            }
        }

        /// <summary>
        /// Reads and writes the subtitle text, for example from child screens. Like any WinForms
        /// control access, it must be called on the UI thread.
        /// </summary>
        public string LblSubTitle
        {
            get 
            { 
                return lblSubTitle.Text;
            }
            set
            {
                lblSubTitle.Text = value;
            }
        }
       
        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The empty Filter is ignored, because OpenChildForm only reads filters for
            // frmMembersDetails.
            OpenChildForm(new frmSettings(), sender, new Filter());
        }

        private void btnMembersDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu button opens the member list with no restriction: all members.
                Filter aUserAllMember = new Filter();
                aUserAllMember.FilterElement = FilterElement.Members;
                aUserAllMember.FilterType = FilterType.All;
                OpenChildForm(new frmMembersDetails(), sender, aUserAllMember);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }     

        private void btnHelp_Click(object sender, EventArgs e)
        {
            OpenChildForm(new frmHelp(), sender, new Filter()); 
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            OpenChildForm(new frmAbout(), sender, new Filter());
        }

        /// <summary>
        /// Before the child closes, its flags say whether it changed data behind the dashboard
        /// counts. Only the affected counts are refreshed, and both when frmSettings reports a
        /// change. Close raises FormClosed, which starts the log tidy-up. Dispose frees the
        /// embedded form, and clearing activeForm lets OpenChildForm open any screen next. Reset
        /// runs even when no child was open.
        /// </summary>
        private void btnCloseChildForm_Click(object sender, EventArgs e)
        {
            if (activeForm != null) 
            {
                if(activeForm != null)
                {
                    if(activeForm is frmMembersDetails)
                    {
                        if((activeForm as frmMembersDetails).NeedUpdateSubscriptionCount)
                        {
                            startRefreshUiCount(FilterElement.Subscription);
                        }
                        if ((activeForm as frmMembersDetails).NeedUpdateInsuranceCount)
                        {
                            startRefreshUiCount(FilterElement.Insurance);
                        }
                    }
                    if(activeForm is frmSettings)
                    {
                        if ((activeForm as frmSettings).NeedUpdateSubInsCount)
                        {
                            startRefreshUiCount(FilterElement.Subscription);
                            startRefreshUiCount(FilterElement.Insurance);
                        }
                    }
                    activeForm.Close();                   
                    activeForm.Dispose();
                    activeForm = null;
                }
            }                            
            Reset();
        }

        /// <summary>
        /// Puts the shell back to its home look: "Accueil" title, empty subtitle, default title bar
        /// and logo colours, no highlighted button and a hidden close button.
        /// </summary>
        void Reset()
        {
            DisableButton();
            lblTitle.Text = "Accueil";
            lblSubTitle.Text = "";
            pnlTitleBar.BackColor = Color.FromArgb(51, 51, 76);           
            pnlLogo.BackColor = Color.FromArgb(39, 39, 58);
            currentButton = null;
            btnCloseChildForm.Visible = false;
        }

        /// <summary>
        /// Lets a press on a panel or child form drag the whole borderless window. Mouse capture is
        /// released first so the message sent to this window's handle can take over the drag.
        /// </summary>
        private void moveFrm(object sender, MouseEventArgs e) 
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);            
        }

        private void pnlTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            moveFrm(sender, e);
        }

        private void pnlDesktop_MouseDown(object sender, MouseEventArgs e)
        {
            moveFrm(sender, e);
        }

        private void pnlLogo_MouseDown(object sender, MouseEventArgs e)
        {
            moveFrm(sender, e);
        }

        private void pnlMenu_MouseDown(object sender, MouseEventArgs e)
        {
            moveFrm(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing on open forms, so frmMain_FormClosing still does
            // its cleanup.
            Application.Exit();
        }

        private void btnMaxMinimise_Click(object sender, EventArgs e)
        {
            // Toggles between Normal and Maximized. Any state other than Normal, in practice
            // Maximized, goes back to Normal.
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;
            else
                WindowState = FormWindowState.Normal;
        }

        private void btnReduce_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;           
        }

        private void bntMenu_Click(object sender, EventArgs e)
        {
            resizeMenuPanel();
        }
        
        /// <summary>
        /// On the first run the menu is collapsed at once to 80 px with empty button texts, and no
        /// animation runs. Later calls only choose a target width and direction and start
        /// menuAnimationTimer. A width of exactly 80 expands to 220; any other width, including a
        /// value in the middle of an animation such as 150, collapses to 80. Texts are cleared only
        /// when collapsing and are not set here when expanding.
        /// </summary>
        private void resizeMenuPanel(bool isFirstRun = false)
        {
            if (isFirstRun)
            {
                btnMembersDetails.Text = "";
                btnSettings.Text = "";
                btnHelp.Text = "";
                btnAbout.Text = "";
                btnStock.Text = "";
                btnAccountBook.Text = "";
                pnlMenu.Width = 80;
                
            }
            else
            {
                if (pnlMenu.Width == 80)
                {
                    targetMenuWidth = 220;
                    isExpanding = true;
                }
                else
                {
                    targetMenuWidth = 80;
                    isExpanding = false;
                    btnMembersDetails.Text = "";
                    btnSettings.Text = "";
                    btnHelp.Text = "";
                    btnAbout.Text = "";
                    btnStock.Text = "";
                    btnAccountBook.Text = "";
                }
                menuAnimationTimer.Start();
            }
          }

        /// <summary>
        /// Each cleanup step has its own try, so a failure in one still lets the later ones run.
        /// The proxy process is stopped before its file is deleted, because Windows will not delete
        /// the executable of a running process.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {          
            try
            {
                if (AppResources.gDB_DataProvider.Connection.State == ConnectionState.Open)
                    AppResources.gDB_DataProvider.Connection.Close();
            }
            catch (Exception)
            {
                
            }
            try
            {
                // The QR scanner is stopped only if one was created.
                if (AppResources.QrScanner != null)
                {
                    AppResources.QrScanner.StopScanner();
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (gProxyProces != null)
                {
                    // Kill followed by WaitForExit makes sure the process has ended before the
                    // file deletion below. If either call throws, the process is looked up by name
                    // instead.
                    gProxyProces.Kill();
                    gProxyProces.WaitForExit();
                }
            }
            catch (Exception)
            {
                killProxyProcess();
            }
            try
            {
                if (File.Exists(proxyName))
                {
                    File.Delete(proxyName);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (File.Exists(KeyFileName))
                {
                    File.Delete(KeyFileName);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops the proxy by process name. GetProcessesByName expects a name without its
        /// extension, so the last four characters are cut off, for example "proxy.exe" gives
        /// "proxy". Only the first matching process is killed. A name shorter than four characters
        /// makes Substring throw, which is caught and shown in the message box.
        /// </summary>
        void killProxyProcess()
        {
            try
            {
                Process[] process = Process.GetProcessesByName(proxyName.Substring(0, proxyName.Length - 4)); //Taking the name without .exe
                if (process.Length != 0)
                {
                    process[0].Kill();
                    Thread.Sleep(2000); //Waiting that the process has been shut down
                }
                    
            }
            catch (Exception ex)
            {
                MessageBox.Show("Une erreur s'est produite lors de la fermeture du proxy. Veuillez redémarrer votre PC.\r\n Erreur : " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes leftover proxy and key files before start. Unlike the closing cleanup it has no
        /// try, so a locked or protected file makes the caller see the exception.
        /// </summary>
        void ClearBeforeStart()
        {
            if (File.Exists(proxyName))
            {
                File.Delete(proxyName);
            }
            if (File.Exists(KeyFileName))
            {
                File.Delete(KeyFileName);
            }
        }

        /// <summary>
        /// Appends one coloured line to the log box and can be called from any thread. Worker
        /// threads are queued to the UI thread without waiting, so lines from one thread keep their
        /// order. Default Color arguments are Color.Empty.
        /// </summary>
        public void ShowLogs(string aText, Color TextColor = new Color(), Color BackgroundLineColor = new Color(), Boolean reloadingOldLogs = false)
        {            
            if (rtbLogs.InvokeRequired)
            {
                rtbLogs.BeginInvoke((MethodInvoker)delegate ()
                {
                    AddLogMessage(aText, TextColor, BackgroundLineColor, reloadingOldLogs);
                });
            }
            else
            {
                AddLogMessage(aText, TextColor, BackgroundLineColor, reloadingOldLogs);
            }
        }

        /// <summary>
        /// Must run on the UI thread. The selection is placed at the very end before the colours
        /// are set, so they apply only to the appended text and never recolour existing lines.
        /// </summary>
        void AddLogMessage(string aText, Color TextColor, Color BackgroundLineColor, Boolean reloadingOldLogs = false)
        {               
            InfoLogMessage toAdd = new InfoLogMessage(aText, TextColor, BackgroundLineColor);
            // Every line is also stored in logMessagesList, passing reloadingOldLogs through
            // unchanged.
            logMessagesList.Add(toAdd, reloadingOldLogs);
            rtbLogs.SelectionStart = rtbLogs.TextLength; //Set the current caret position at the end
            rtbLogs.SelectionLength = 0; //Reset the current selected text
            rtbLogs.SelectionColor = TextColor;
            rtbLogs.SelectionBackColor = BackgroundLineColor;
            rtbLogs.AppendText(aText + Environment.NewLine); //Now add the text
            // Restores the default text colour so text typed or appended later is not drawn in
            // this line's colour.
            rtbLogs.SelectionColor = rtbLogs.ForeColor;
            rtbLogs.ScrollToCaret();
        }

        /// <summary>
        /// Builds the warning text for one scan, one "- " line per problem, and adds it to
        /// liveScanCheckingLogList and to the scan grid. firstIssue records whether a line already
        /// exists, so each later line is preceded by a newline and the text never starts with a
        /// blank line. Example: Abo with an expired subscription, expired insurance and memoHigh =
        /// 2 gives "- Abonnement", "- Assurance" and "- Mémo très important / Urgent !!" on three
        /// lines. With no problem the text is empty, but the row is still logged.
        /// </summary>
        public void LiveScanChecking(PresenceValidatorEnum aValidator, string aMemberID, string pPersonName, Validity pSubValidity, Validity pInsurValidity, bool pTooManyPresences, string NbParticipations, bool LongAbsenceMember, int memoMedium, int memoHigh, int memoCritical)
        {
            try
            {
                string infoToCheck = "";
                bool firstIssue = false;

                // A validator other than None means the member has a subscription type. None skips
                // every subscription and insurance check and reports only that no subscription is
                // valid.
                if (aValidator != PresenceValidatorEnum.None)
                {
                    switch (aValidator)
                    {
                        case PresenceValidatorEnum.Abo:
                            if(pSubValidity == Validity.Expired)
                            {
                                infoToCheck += "- Abonnement";
                                firstIssue = true;
                            }
                            break;
                        // For a place card (Cap), too many presences means the card is used up,
                        // and the count is shown on that line.
                        case PresenceValidatorEnum.Cap:
                            if (pTooManyPresences)
                            {
                                infoToCheck += "- Carte à places usée : " + NbParticipations;
                                firstIssue = true;
                            }
                            break;
                    }
                    // Expired insurance is reported for any validator other than None, whatever
                    // the subscription result.
                    if (pInsurValidity == Validity.Expired)
                    {
                        if (firstIssue)
                        {
                            infoToCheck += Environment.NewLine;
                        }
                        else
                        {
                            firstIssue = true;
                        }
                        infoToCheck += "- Assurance";
                    }

                    // For Abo, too many presences is only reported as a count. For Cap it was
                    // already reported in the switch above.
                    if (pTooManyPresences && aValidator == PresenceValidatorEnum.Abo)
                    {
                        if (firstIssue)
                        {
                            infoToCheck += Environment.NewLine;
                        }
                        else
                        {
                            firstIssue = true;
                        }
                        infoToCheck += "- Présences : " + NbParticipations;
                    }
                }
                else
                {
                    // firstIssue is always false at this point, so the newline branch is never
                    // taken and this is always the first line.
                    if (firstIssue)
                    {
                        infoToCheck += Environment.NewLine;
                    }
                    else
                    {
                        firstIssue = true;
                    }
                    infoToCheck += "- Aucune souscription valide";
                }
                if(LongAbsenceMember)
                {
                    if (firstIssue)
                    {
                        infoToCheck += Environment.NewLine;
                    }
                    else
                    {
                        firstIssue = true;
                    }
                    infoToCheck += "- Absent longue durée";
                }
                // Each memo level counts only when at least one memo of that level exists. The
                // three levels can add three separate lines.
                if (memoMedium > 0)
                {
                    if (firstIssue)
                    {
                        infoToCheck += Environment.NewLine;
                    }
                    else
                    {
                        firstIssue = true;
                    }
                    infoToCheck += "- Mémo important !";
                }
                if (memoHigh > 0)
                {
                    if (firstIssue)
                    {
                        infoToCheck += Environment.NewLine;
                    }
                    else
                    {
                        firstIssue = true;
                    }
                    infoToCheck += "- Mémo très important / Urgent !!";
                }
                if (memoCritical > 0)
                {
                    if (firstIssue)
                    {
                        infoToCheck += Environment.NewLine;
                    }
                    else
                    {
                        firstIssue = true;
                    }
                    infoToCheck += "- Mémo critique !!!";
                }
                LiveScanCheckingLog toAdd = new LiveScanCheckingLog(aMemberID, pPersonName, infoToCheck);
                liveScanCheckingLogList.Add(toAdd, false);
                showLiveScanCheckingLog(aMemberID, pPersonName, infoToCheck);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Always queues to the UI thread, so it is the same from any thread. It needs the grid's
        /// handle to exist. Cell values follow the grid column order: member ID, name, warnings.
        /// </summary>
        void showLiveScanCheckingLog(string pMemberID, string pPersonName, string pinfoToCheck)
        {
            dgwScanCheck.BeginInvoke((MethodInvoker)delegate ()
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgwScanCheck, pMemberID, pPersonName, pinfoToCheck);
                dgwScanCheck.Rows.Add(row);
                // Scrolls to the newest row. RowCount is at least 1 after the Add, so the index is
                // never negative.
                dgwScanCheck.FirstDisplayedScrollingRowIndex = dgwScanCheck.RowCount - 1;
                dgwScanCheck.ClearSelection();
            });
        }


        /// <summary>
        /// Maps a validity to a 24 px status icon. Any value not listed, including one added later,
        /// gets the transparent image.
        /// </summary>
        Image getImageFromValidity(Validity pValidity)
        {
            Image img = GarroFen.Properties.Resources.transparent_24;
            switch (pValidity)
            {
                case Validity.Valid:
                    img = GarroFen.Properties.Resources.valid_24;
                    break;
                case Validity.Expired:
                    img = GarroFen.Properties.Resources.cancel_24;
                    break;
                case Validity.SoonExpired:
                    img = GarroFen.Properties.Resources.warning_orange_24;
                    break;
                default:
                    img = GarroFen.Properties.Resources.transparent_24;
                    break;
            }
            return img;
        }

        private void rtbLogs_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the copy menu, shown at the pointer's screen position.
            if (e.Button == MouseButtons.Right)
            {                
                cmsCopy.Show(Cursor.Position);
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // The loader is started only when the IsLocked setting equals exactly that string.
            if (Properties.Settings.Default.IsLocked == "Nie")
            {
                startLoader();
            }
        }

        /// <summary>
        /// Runs DisplayLoader on a new thread, which marshals back to the UI thread with Invoke.
        /// threadLoader keeps the thread so the stop path can end it.
        /// </summary>
        public void startLoader()
        {
            threadLoader = new Thread(DisplayLoader);
            threadLoader.Start();
        }

        public void stopLoader()
        {
            SetLoading(false);
        }

        void DisplayLoader()
        {
            SetLoading(true);
        }       

        /// <summary>
        /// Both branches use Invoke, which blocks the caller until the UI thread has run the
        /// delegate. From the UI thread itself it runs at once, so stopLoader can be called from
        /// either side.
        /// </summary>
        void SetLoading(bool displayLoader)
        {
            try
            {
                if (displayLoader)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        picLoader.Visible = true;
                        Cursor = Cursors.WaitCursor;
                    });
                      
                }
                else
                {
                    Invoke((MethodInvoker)delegate
                    {
                        picLoader.Visible = false;
                        threadLoader.Abort();
                        Cursor = Cursors.Default;
                    });
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each call creates a new worker and overwrites bgwRefreshUiCounts. Two calls in a row, as
        /// after frmSettings, run two workers at the same time, and the field only refers to the
        /// last one. The element is passed as the worker argument and read back in DoWork.
        /// </summary>
        void startRefreshUiCount(FilterElement aUiCountElements)
        {
            bgwRefreshUiCounts = new BackgroundWorker();
            bgwRefreshUiCounts.WorkerReportsProgress = true;
            bgwRefreshUiCounts.WorkerSupportsCancellation = true;

            bgwRefreshUiCounts.DoWork += new DoWorkEventHandler(bgwRefreshCounts_DoWork);
            bgwRefreshUiCounts.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwRefreshCounts_RunWorkerCompleted);
            bgwRefreshUiCounts.ProgressChanged += new ProgressChangedEventHandler(bgwRefreshCounts_ProgressChanged);

            bgwRefreshUiCounts.RunWorkerAsync(aUiCountElements);
        }

        /// <summary>
        /// Runs on the worker thread. It shows the refresh icon, sets the four labels of the chosen
        /// element to placeholder "...", runs the count for that element, then shows a tick for 3 s
        /// and hides the icon. Label changes are queued with BeginInvoke, so the placeholders can
        /// appear after the count has started. Members changes no label but still shows the tick.
        /// </summary>
        void bgwRefreshCounts_DoWork(object sender, DoWorkEventArgs e)
        {
            FilterElement aCountElement = (FilterElement)e.Argument;

            if (pbRefresh.InvokeRequired)
            {
                pbRefresh.BeginInvoke((MethodInvoker)delegate ()
                {
                    pbRefresh.Visible = true;
                    pbRefresh.Image = GarroFen.Properties.Resources.refresh;
                });
            }
            else
            {
                pbRefresh.Visible = true;
                pbRefresh.Image = GarroFen.Properties.Resources.refresh;
            }

            switch (aCountElement)
            {
                case FilterElement.Subscription:
                    
                    if (lblValidSubscriptions.InvokeRequired)
                    {
                        lblValidSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblValidSubscriptions.Text = "Valides : ...";
                        });
                    }
                    else
                    {
                        lblValidSubscriptions.Text = "Valides : ...";
                    }
                    
                    if (lblSoonExpiredSubscriptions.InvokeRequired)
                    {
                        lblSoonExpiredSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblSoonExpiredSubscriptions.Text = "Expirants (J-7) : ...";
                        });
                    }
                    else
                    {
                        lblSoonExpiredSubscriptions.Text = "Expirants (J-7) : ...";
                    }
                    
                    if (lblExpiredRecentSubscriptions.InvokeRequired)
                    {
                        lblExpiredRecentSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblExpiredRecentSubscriptions.Text = "Expirés récemment : ...";
                        });
                    }
                    else
                    {
                        lblExpiredRecentSubscriptions.Text = "Expirés récemment : ...";
                    }

                    if (lblExpiredSubscriptions.InvokeRequired)
                    {
                        lblExpiredSubscriptions.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblExpiredSubscriptions.Text = "Expirés : ...";
                        });
                    }
                    else
                    {
                        lblExpiredSubscriptions.Text = "Expirés : ...";
                    }          
                    // Called directly on the worker thread, so it does not block the UI.
                    CountSubscriptions();                    
                    break;
                case FilterElement.Insurance:

                    if (lblValidInsurance.InvokeRequired)
                    {
                        lblValidInsurance.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblValidInsurance.Text = "Valides : ...";
                        });
                    }
                    else
                    {
                        lblValidInsurance.Text = "Valides : ...";
                    }
                    
                    if (lblSoonExpiredInsurance.InvokeRequired)
                    {
                        lblSoonExpiredInsurance.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblSoonExpiredInsurance.Text = "Expirants (J-7) : ...";
                        });
                    }
                    else
                    {
                        lblSoonExpiredInsurance.Text = "Expirants (J-7) : ...";
                    }
                    
                    if (lblExpiredRecentInsurance.InvokeRequired)
                    {
                        lblExpiredRecentInsurance.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblExpiredRecentInsurance.Text = "Expirés récemment : ...";
                        });
                    }
                    else
                    {
                        lblExpiredRecentInsurance.Text = "Expirés récemment : ...";
                    }

                    if (lblExpiredInsurance.InvokeRequired)
                    {
                        lblExpiredInsurance.BeginInvoke((MethodInvoker)delegate ()
                        {
                            lblExpiredInsurance.Text = "Expirés : ...";
                        });
                    }
                    else
                    {
                        lblExpiredInsurance.Text = "Expirés : ...";
                    }
                    CountInsurances();
                    break;
                case FilterElement.Members:  
                    break;
            }
            if (pbRefresh.InvokeRequired)
            {
                pbRefresh.BeginInvoke((MethodInvoker)delegate ()
                {
                    pbRefresh.Image = GarroFen.Properties.Resources.tick_mark;
                });
            }
            else
            {
                pbRefresh.Image = GarroFen.Properties.Resources.tick_mark;
            }
            // The sleep holds only the worker thread, so the tick stays visible for 3 s while the
            // window stays responsive.
            Thread.Sleep(3000);
            if (pbRefresh.InvokeRequired)
            {
                pbRefresh.BeginInvoke((MethodInvoker)delegate ()
                {
                    pbRefresh.Visible = false;
                });
            }
            else
            {
                pbRefresh.Visible = false;
            }
        }

        /// <summary>
        /// Nothing runs on completion, because DoWork itself hides the refresh icon.
        /// </summary>
        void bgwRefreshCounts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        void bgwRefreshCounts_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {         
        }

        /// <summary>
        /// Hover shows the black filter icon, and the matching leave handler restores the icon's
        /// colour. The sender check means only picture boxes are changed, and anything else is
        /// ignored.
        /// </summary>
        void changeFilterImageBlackWhite(object sender)
        {
            if(sender is PictureBox)
            {
                (sender as PictureBox).Image = GarroFen.Properties.Resources.filterBlack24;
            }
        }
        void changeFilterImageRed(object sender)
        {
            if (sender is PictureBox)
            {
                (sender as PictureBox).Image = GarroFen.Properties.Resources.filterRed24;
            }
        }

        void changeFilterImageGreen(object sender)
        {
            if (sender is PictureBox)
            {
                (sender as PictureBox).Image = GarroFen.Properties.Resources.filterGreen24;
            }
        }

        void changeFilterImageOrange(object sender)
        {
            if (sender is PictureBox)
            {
                (sender as PictureBox).Image = GarroFen.Properties.Resources.filterOrange24;
            }
        }

        /// <summary>
        /// Each coloured filter icon opens the member list filtered to one state: red for expired
        /// (Exp), orange for expiring within 7 days (ExpIn7d) and green for valid, for
        /// subscriptions here and for insurance in the Insu handlers.
        /// </summary>
        private void pbFilterSubRed_Click(object sender, EventArgs e)
        {
            Filter aFilter = new Filter();
            aFilter.FilterElement = FilterElement.Subscription;
            aFilter.FilterType = FilterType.Exp;
            OpenChildForm(new frmMembersDetails(), sender, aFilter);
        }

        private void pbFilterSubOrange_Click(object sender, EventArgs e)
        {
            Filter aFilter = new Filter();
            aFilter.FilterElement = FilterElement.Subscription;
            aFilter.FilterType = FilterType.ExpIn7d;
            OpenChildForm(new frmMembersDetails(), sender, aFilter);
        }

        private void pbFilterSubGreen_Click(object sender, EventArgs e)
        {
            Filter aFilter = new Filter();
            aFilter.FilterElement = FilterElement.Subscription;
            aFilter.FilterType = FilterType.Valid;
            OpenChildForm(new frmMembersDetails(), sender, aFilter);
        }
        /// <summary>
        /// All six filter icons share the same hover look. Only the leave handlers differ,
        /// restoring each icon's own colour.
        /// </summary>
        private void pbFilterSubGreen_MouseHover(object sender, EventArgs e)
        {
            changeFilterImageBlackWhite(sender);
        }

        private void pbFilterSubOrange_MouseHover(object sender, EventArgs e)
        {
            changeFilterImageBlackWhite(sender);
        }

        private void pbFilterSubRed_MouseHover(object sender, EventArgs e)
        {
            changeFilterImageBlackWhite(sender);
        }

        private void pbFilterInsuGreen_MouseHover(object sender, EventArgs e)
        {
            changeFilterImageBlackWhite(sender);
        }

        private void pbFilterInsuOrange_MouseHover(object sender, EventArgs e)
        {
            changeFilterImageBlackWhite(sender);
        }

        private void pbFilterInsuRed_MouseHover(object sender, EventArgs e)
        {
            changeFilterImageBlackWhite(sender);
        }

        /// <summary>
        /// The green subscription and insurance icons both go back to the green image, so the two
        /// groups stay consistent.
        /// </summary>
        private void pbFilterSubGreen_MouseLeave(object sender, EventArgs e)
        {
            changeFilterImageGreen(sender);
        }   
        
        private void pbFilterInsuGreen_MouseLeave(object sender, EventArgs e)
        {
            changeFilterImageGreen(sender);
        }

        private void pbFilterSubOrange_MouseLeave(object sender, EventArgs e)
        {
            changeFilterImageOrange(sender);
        }
        private void pbFilterInsuOrange_MouseLeave(object sender, EventArgs e)
        {
            changeFilterImageOrange(sender);
        }

        private void pbFilterInsuRed_MouseLeave(object sender, EventArgs e)
        {
            changeFilterImageRed(sender);
        }

        private void pbFilterSubRed_MouseLeave(object sender, EventArgs e)
        {
            changeFilterImageRed(sender);
        }

        /// <summary>
        /// Same mapping as the subscription icons, applied to insurance.
        /// </summary>
        private void pbFilterInsuGreen_Click(object sender, EventArgs e)
        {
            Filter aFilter = new Filter();
            aFilter.FilterElement = FilterElement.Insurance;
            aFilter.FilterType = FilterType.Valid;
            OpenChildForm(new frmMembersDetails(), sender, aFilter);
        }

        private void pbFilterInsuOrange_Click(object sender, EventArgs e)
        {
            Filter aFilter = new Filter();
            aFilter.FilterElement = FilterElement.Insurance;
            aFilter.FilterType = FilterType.ExpIn7d;
            OpenChildForm(new frmMembersDetails(), sender, aFilter);
        }

        private void pbFilterInsuRed_Click(object sender, EventArgs e)
        {
            Filter aFilter = new Filter();
            aFilter.FilterElement = FilterElement.Insurance;
            aFilter.FilterType = FilterType.Exp;
            OpenChildForm(new frmMembersDetails(), sender, aFilter);
        }

        /// <summary>
        /// Hover makes the count label look like a link: underlined, blue and with a hand cursor.
        /// The cursor is set on the whole form, so the leave handler must reset it.
        /// </summary>
        private void lblValidSubscriptions_MouseHover(object sender, EventArgs e)
        {
            lblValidSubscriptions.Font = new Font(lblValidSubscriptions.Font, FontStyle.Underline);
            lblValidSubscriptions.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        private void lblValidSubscriptions_MouseLeave(object sender, EventArgs e)
        {
            // Restores the regular font and the label's resting colour, green for valid counts.
            // The soon expired and recently expired labels go back to orange and red in their own
            // handlers.
            lblValidSubscriptions.Font = new Font(lblValidSubscriptions.Font, FontStyle.Regular);
            lblValidSubscriptions.ForeColor = Color.FromArgb(0, 124, 0);
            Cursor = Cursors.Default;
        }
        private void lblSoonExpiredSubscriptions_MouseHover(object sender, EventArgs e)
        {
            lblSoonExpiredSubscriptions.Font = new Font(lblSoonExpiredSubscriptions.Font, FontStyle.Underline);
            lblSoonExpiredSubscriptions.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// The leave handler must match the label's resting orange colour, otherwise the label
        /// keeps the hover look.
        /// </summary>
        private void lblSoonExpiredSubscriptions_MouseLeave(object sender, EventArgs e)
        {
            lblSoonExpiredSubscriptions.Font = new Font(lblSoonExpiredSubscriptions.Font, FontStyle.Regular);
            lblSoonExpiredSubscriptions.ForeColor = Color.FromArgb(241, 112, 48);
            Cursor = Cursors.Default;
        }
        private void lblExpiredRecentSubscriptions_MouseHover(object sender, EventArgs e)
        {
            lblExpiredRecentSubscriptions.Font = new Font(lblExpiredRecentSubscriptions.Font, FontStyle.Underline);
            lblExpiredRecentSubscriptions.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Recently expired subscriptions go back to the red resting colour.
        /// </summary>
        private void lblExpiredRecentSubscriptions_MouseLeave(object sender, EventArgs e)
        {
            lblExpiredRecentSubscriptions.Font = new Font(lblExpiredRecentSubscriptions.Font, FontStyle.Regular);
            lblExpiredRecentSubscriptions.ForeColor = Color.FromArgb(255, 61, 51);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same link look on hover as the other count labels.
        /// </summary>
        private void lblExpiredSubscriptions_MouseHover(object sender, EventArgs e)
        {
            lblExpiredSubscriptions.Font = new Font(lblExpiredSubscriptions.Font, FontStyle.Underline);
            lblExpiredSubscriptions.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }
    }
}
