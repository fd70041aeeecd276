/*
 * Settings dialog that shows the values held in AppResources.SettingsMgr and saves each change at
 * once through saveToXml, with no separate save button. The constructor builds the controls and
 * copies every stored value into them while m_loadSettings is true, and only then clears that
 * flag. Setting Checked or SelectedIndex from code fires the same handlers as a user click, so
 * every handler tests the flag and loading never writes anything back. The scanner, DYMO printer
 * and eID sections keep their enable checkboxes, choice lists and red warning icons in step, and
 * the scanner port handler also restarts the shared AppResources.QrScanner. Filter changes raise
 * NeedUpdateSubInsCount for the code that opened the form.
 */
using GarroFen.Properties;
using GarroFen.Resoucres;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace GarroFen
{
    /// <summary>
    /// Form with six tab pages. All persistent state lives in AppResources.SettingsMgr and
    /// Settings.Default; the form itself keeps only the load flag and the change marker.
    /// </summary>
    internal class frmSettings : Form
    {
        /// <summary>
        /// True from construction until the constructor has copied every stored value into the
        /// controls. While it is true, handlers skip saving and scanner restarts. It must be
        /// cleared last, after every Checked and SelectedIndex assignment, or those assignments
        /// would be saved as if the user had made them.
        /// </summary>
        private bool m_loadSettings = true;
        /// <summary>
        /// Backing field for NeedUpdateSubInsCount. Only the three expiry-period radio handlers and
        /// the long-absence checkbox set it to true, and nothing in this form sets it back to
        /// false.
        /// </summary>
        private bool m_NeedUpdateSubscriptionCount;

        /// <summary>
        /// Lets the opener learn, after the dialog closes, whether a filter that affects
        /// subscription counts was changed. Assignments made during load do not set it, because
        /// those handlers are gated by m_loadSettings.
        /// </summary>
        public bool NeedUpdateSubInsCount
        {
            get => m_NeedUpdateSubscriptionCount;
            set => m_NeedUpdateSubscriptionCount = value;
        }

        /// <summary>
        /// Builds the controls, then copies each stored setting into them in a fixed order: lock
        /// state, debug and logs, expiry period, scan priority, scanner port, DYMO printer, eID
        /// reader, long absence. An exception ends the whole sequence at the catch below, so
        /// settings after the failing step keep the values set in InitializeComponent.
        /// </summary>
        public frmSettings()
        {
            try
            {
                // InitializeComponent must come first. It creates every control used below and
                // attaches the event handlers, so from here on each property assignment also runs
                // the matching handler.
                InitializeComponent();
                // Separator widths are computed from the form width and the label positions set by
                // InitializeComponent, so this call cannot move before it.
                initialiseSeparators();

                NeedUpdateSubInsCount = false;

                // When the stored lock value equals this literal, the folder, management,
                // peripheral-enable, filter and logging controls are disabled. The login reset
                // button and the scan priority list stay usable. Values are still loaded into the
                // disabled controls below, so they show the current state.
                if (Settings.Default.IsLocked == "Tak")
                {
                    btnDownloadDirOpen.Enabled = false;
                    btnClearDownloadDir.Enabled = false;
                    btnCoursesTitleManager.Enabled = false;
                    btnCoursesManager.Enabled = false;
                    cbEnableBarreCodeReader.Enabled = false;
                    cbEnableEidCardReader.Enabled = false;
                    cbEnableDymoPrinter.Enabled = false;
                    btnRanksManager.Enabled = false;
                    cbEnableDebugingMode.Enabled = false;
                    cbEnableLogs.Enabled = false;
                    rbExpLess1m.Enabled = false;
                    rbExpLess2m.Enabled = false;
                    rbExpLess3m.Enabled = false;
                    cbIsLongAbsence.Enabled = false;
                    btnOpenLogDir.Enabled = false;
                }

                // Only true values are pushed. Both checkboxes start unchecked, so a false setting
                // needs no assignment and fires no handler.
                if (AppResources.SettingsMgr.EnableDebug)
                {
                    cbEnableDebugingMode.Checked = true;
                }

                if (AppResources.SettingsMgr.EnableLogs)
                {
                    cbEnableLogs.Checked = true;
                }

                // ExpLessXm selects one of three radio buttons. rbExpLess1m is already checked by
                // InitializeComponent, so checking 2m or 3m unchecks it and fires both handlers,
                // and the flag keeps both of them silent.
                switch (AppResources.SettingsMgr.ExpLessXm)
                {
                    case 1:
                        rbExpLess1m.Checked = true;
                        break;

                    case 2:
                        rbExpLess2m.Checked = true;
                        break;

                    case 3:
                        rbExpLess3m.Checked = true;
                        break;

                    // Any value outside 1 to 3, for example 0 from a settings file that never
                    // stored it, shows the one-month option and then writes the settings out.
                    default:
                        rbExpLess1m.Checked = true;
                        AppResources.SettingsMgr.ExpLessXm = 1;
                        AppResources.SettingsMgr.saveToXml();
                        break;
                }

                // ScanPriority holds the list index as text, as saved by
                // cbScanPriority_SelectedIndexChanged: "0" selects Abonnement and "1" selects
                // Carte X places. Non-numeric text makes Convert.ToInt32 throw, and an index past
                // the two items makes SelectedIndex throw. Both end in the catch below.
                if ((AppResources.SettingsMgr.ScanPriority != "") && (AppResources.SettingsMgr.ScanPriority != null))
                {
                    cbScanPriority.SelectedIndex = Convert.ToInt32(AppResources.SettingsMgr.ScanPriority);
                }
                else
                {
                    // A null or empty value falls back to the first entry. Because the flag is
                    // still set, that choice is not saved during load.
                    cbScanPriority.SelectedIndex = 0;
                }

                // Makes the explanation label match the selected priority before the form is
                // shown.
                setScanPriorityInfoText();

                // With the scanner enabled, the port list is filled from the ports the system
                // currently reports, and the saved port is looked up in it. Four outcomes follow:
                // the saved port is found (no warning); the saved port is missing from a non-empty
                // list; a port is saved but no ports exist; or no port was ever saved.
                if (AppResources.SettingsMgr.UseScanner)
                {
                    cbEnableBarreCodeReader.Checked = true;
                    cbQrScanPortCom.Enabled = true;
                    btnReloadPortsCom.Visible = true;
                    btnDeviceMgr.Visible = true;
                    LoadQrScanPortsCom();
                    if (AppResources.SettingsMgr.QrScannerPortCom != "")
                    {
                        if (cbQrScanPortCom.Items.Count > 0)
                        {
                            // FindStringExact returns -1 when the saved name is not in the list; a
                            // saved COM3 with only COM4 present gives -1. Assigning the index
                            // fires cbQrScanPortCom_SelectedIndexChanged, but with the flag set it
                            // neither saves nor restarts the scanner.
                            cbQrScanPortCom.SelectedIndex = cbQrScanPortCom.FindStringExact(AppResources.SettingsMgr.QrScannerPortCom);
                            if (cbQrScanPortCom.SelectedIndex == -1)
                            {
                                pbWarningPortCom.Visible = true;
                                btnReloadPortsCom.Visible = true;
                                toolTip.SetToolTip(pbWarningPortCom, "Le lecteur semble avoir changé de port COM.");
                            }
                        }
                        else
                        {
                            // A saved port with an empty list leaves the combo with no selection
                            // and only shows the warning.
                            pbWarningPortCom.Visible = true;
                            btnReloadPortsCom.Visible = true;
                            toolTip.SetToolTip(pbWarningPortCom, "Le lecteur semble ne pas être correctement connecté au PC.");
                        }
                    }
                    else
                    {
                        // No port was ever saved, so the warning is shown whether or not ports
                        // exist; only its tooltip text differs.
                        if (cbQrScanPortCom.Items.Count > 0)
                        {
                            pbWarningPortCom.Visible = true;
                            btnReloadPortsCom.Visible = true;
                            toolTip.SetToolTip(pbWarningPortCom, "Sélectionnez le port COM de votre scanner de code barre/QR.");
                        }
                        else
                        {
                            pbWarningPortCom.Visible = true;
                            btnReloadPortsCom.Visible = true;
                            toolTip.SetToolTip(pbWarningPortCom, "Aucun appareil détecté.");
                            // With an empty list the index is already -1, so this assignment
                            // causes no handler call.
                            cbQrScanPortCom.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    // Scanner disabled: the port list is greyed out and the reload and Device
                    // Manager buttons stay hidden, so no ports are enumerated.
                    cbQrScanPortCom.Enabled = false;
                    btnReloadPortsCom.Visible = false;
                    btnDeviceMgr.Visible = false;
                }

                // The printer list is filled only when DYMO printing is enabled, so the DYMO
                // framework is not called otherwise.
                if (AppResources.SettingsMgr.UseDymo)
                {
                    cbEnableDymoPrinter.Checked = true;
                    cbDymoPrinter.Enabled = true;
                    loadAndShowDymoPrinter();
                }
                else
                {
                    cbDymoPrinter.Enabled = false;
                }

                if (AppResources.SettingsMgr.UseEIDReader)
                {
                    cbEnableEidCardReader.Checked = true;
                    cbIdCardReaderCompatibility.Enabled = true;
                    // An empty compatibility value defaults to index 1, the Windows 10 & 11 entry.
                    // Because the handler is gated by the flag, this default is only shown; it is
                    // saved only once the user picks an entry. Saved text that is not in the list
                    // gives -1 and no selection.
                    if (AppResources.SettingsMgr.EIDReaderCompatibility != "")
                    {
                        cbIdCardReaderCompatibility.SelectedIndex = cbIdCardReaderCompatibility.FindStringExact(AppResources.SettingsMgr.EIDReaderCompatibility);
                    }
                    else
                    {
                        cbIdCardReaderCompatibility.SelectedIndex = 1;
                    }
                }
                else
                {
                    cbIdCardReaderCompatibility.Enabled = false;
                }

                // Last value loaded before the flag is cleared. Checking the box fires
                // cbIsLongAbsence_CheckedChanged, and the flag keeps it from saving or raising
                // NeedUpdateSubInsCount.
                if (AppResources.SettingsMgr.HideLongTermAbsentees)
                {
                    cbIsLongAbsence.Checked = true;
                }

                // From here on, every handler treats control changes as user input and saves them.
                m_loadSettings = false;
            }
            catch (Exception ex)
            {
                // A failure at any loading step is shown once, with the assembly name as caption,
                // and the form still opens with the controls filled so far.
                m_loadSettings = false;
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Called from the Load event. It first refreshes the file-count label, then colours the
        /// buttons of each page and tints the section headings with the theme's primary colour.
        /// </summary>
        private void LoadTheme()
        {
            countFiles();

            SetThemeBtnColor(tpManagement.Controls);

            SetThemeBtnColor(tbFilter.Controls);

            SetThemeBtnColor(tpFolder.Controls);

            SetThemeBtnColor(tcSettings.Controls);

            SetThemeBtnColor(tpConnection.Controls);

            SetThemeBtnColor(tpPerfiericals.Controls);

            SetThemeBtnColor(lblIdCardReader.Controls);

            SetThemeBtnColor(tpOther.Controls);


            lblDownloadDirectory.ForeColor = Resources.Classes.ThemeColor.PrimaryColor;
            lblLoginDatas.ForeColor = Resources.Classes.ThemeColor.PrimaryColor;
            lblManagement.ForeColor = Resources.Classes.ThemeColor.PrimaryColor;
            lblDivers.ForeColor = Resources.Classes.ThemeColor.PrimaryColor;
            lblFilters.ForeColor = Resources.Classes.ThemeColor.PrimaryColor;
            lblScanner.ForeColor = Resources.Classes.ThemeColor.PrimaryColor;
            lblDymoPrinterName.ForeColor = Resources.Classes.ThemeColor.PrimaryColor;
        }

        /// <summary>
        /// Styles only the immediate children of the given collection, and only controls whose
        /// runtime type is exactly Button. A subclass of Button, or a button nested inside another
        /// container, is left untouched.
        /// </summary>
        private void SetThemeBtnColor(Control.ControlCollection aCC)
        {
            foreach (Control L_aCtrl in aCC)
            {
                if (L_aCtrl.GetType() == typeof(Button))
                {
                    Button L_btn = (Button)L_aCtrl;
                    L_btn.BackColor = Resources.Classes.ThemeColor.PrimaryColor;
                    L_btn.ForeColor = System.Drawing.Color.White;
                    L_btn.FlatAppearance.BorderColor = Resources.Classes.ThemeColor.SecondaryColor;
                }
            }
        }

        /// <summary>
        /// The theme colours every button on the peripherals page, including the two small icon
        /// buttons. Resetting their background to the system control colour afterwards keeps their
        /// images on a neutral background, so these lines must run after LoadTheme.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            LoadTheme();
            btnReloadPortsCom.BackColor = System.Drawing.SystemColors.Control;
            btnDeviceMgr.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Turns each placeholder label into a 2-pixel sunken line: the text is removed, AutoSize
        /// is turned off so Height and Width hold, and the width stops 30 pixels short of the
        /// form's right edge. For example, with a form width of 951 and a label at Left 195, the
        /// line is 726 pixels wide. The labels are anchored left and right, so they keep that
        /// margin when the form is resized.
        /// </summary>
        private void initialiseSeparators()
        {
            lblSeparator1.Text = "";
            lblSeparator1.AutoSize = false;
            lblSeparator1.Height = 2;
            lblSeparator1.Width = this.Width - lblSeparator1.Left - 30;
            lblSeparator1.BorderStyle = BorderStyle.Fixed3D;

            lblSeparator2.Text = "";
            lblSeparator2.AutoSize = false;
            lblSeparator2.Height = 2;
            lblSeparator2.Width = this.Width - lblSeparator2.Left - 30;
            lblSeparator2.BorderStyle = BorderStyle.Fixed3D;

            lblSeparator3.Text = "";
            lblSeparator3.AutoSize = false;
            lblSeparator3.Height = 2;
            lblSeparator3.Width = this.Width - lblSeparator3.Left - 30;
            lblSeparator3.BorderStyle = BorderStyle.Fixed3D;

            lblSeparator4.Text = "";
            lblSeparator4.AutoSize = false;
            lblSeparator4.Height = 2;
            lblSeparator4.Width = this.Width - lblSeparator4.Left - 30;
            lblSeparator4.BorderStyle = BorderStyle.Fixed3D;

            lblSeparator5.Text = "";
            lblSeparator5.AutoSize = false;
            lblSeparator5.Height = 2;
            lblSeparator5.Width = this.Width - lblSeparator5.Left - 30;
            lblSeparator5.BorderStyle = BorderStyle.Fixed3D;

            lblSeparator6.Text = "";
            lblSeparator6.AutoSize = false;
            lblSeparator6.Height = 2;
            lblSeparator6.Width = this.Width - lblSeparator6.Left - 30;
            lblSeparator6.BorderStyle = BorderStyle.Fixed3D;

            lblSeparator7.Text = "";
            lblSeparator7.AutoSize = false;
            lblSeparator7.Height = 2;
            lblSeparator7.Width = this.Width - lblSeparator7.Left - 30;
            lblSeparator7.BorderStyle = BorderStyle.Fixed3D;

            lblSeparator8.Text = "";
            lblSeparator8.AutoSize = false;
            lblSeparator8.Height = 2;
            lblSeparator8.Width = this.Width - lblSeparator8.Left - 30;
            lblSeparator8.BorderStyle = BorderStyle.Fixed3D;


            lblSeparatorIdCardReader.Text = "";
            lblSeparatorIdCardReader.AutoSize = false;
            lblSeparatorIdCardReader.Height = 2;
            lblSeparatorIdCardReader.Width = this.Width - lblSeparatorIdCardReader.Left - 30;
            lblSeparatorIdCardReader.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Process.Start on a directory path opens it in Windows Explorer. This opens gAppDataPath,
        /// while the count and clear actions work on gNewLocalSubDirectoryPhotoPath and
        /// gNewLocalSubDirectoryFilesPath.
        /// </summary>
        private void btnDownloadDirOpen_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(AppResources.gAppDataPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClearDownloadDir_Click(object sender, EventArgs e)
        {
            CleatPhotoCache();
        }

        /// <summary>
        /// After confirmation, deletes every file directly inside the photo folder. EnumerateFiles
        /// without a search option does not go into subfolders, and the folder itself is kept. A
        /// missing folder throws before the loop, and a file that cannot be deleted stops the loop
        /// with the earlier deletions already done. Both cases reach the catch, which restores the
        /// cursor before reporting.
        /// </summary>
        private void CleatPhotoCache()
        {
            try
            {
                string msg = "Confirmez le nettoyage du cache photo ?" + Environment.NewLine + Environment.NewLine + "Continuer ? ";

                DialogResult dlgResult = MessageBox.Show(msg, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(AppResources.gNewLocalSubDirectoryPhotoPath);

                    Cursor = Cursors.WaitCursor;

                    foreach (System.IO.FileInfo file in dirInfo.EnumerateFiles())
                    {
                        file.Delete();
                    }

                    Cursor = Cursors.Arrow;

                    // Refreshes the count label before the confirmation message appears, so it
                    // already shows the emptied photo folder.
                    countFiles();

                    msg = "Le cache photo a été nettoyé.";
                    MessageBox.Show(msg, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show("Delete Photos: \r\n" + ex.Message.ToString(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void countFiles()
        {
            lblDownloadDirCount.Text = countDownloadDirectoryFiles();
        }

        /// <summary>
        /// Counts files recursively under the photo folder and the other-files folder; a folder
        /// that does not exist counts as 0 instead of throwing. With 12 photos and 3 other files,
        /// the label reads "... contient actuellement 12 photo(s) et 3 fichier(s)."
        /// </summary>
        private string countDownloadDirectoryFiles()
        {
            string uiMessage = "Le répertoire de téléchargement contient actuellement {0} photo(s) et {1} fichier(s).";
            int filesPhotosCount = 0;
            if (System.IO.Directory.Exists(AppResources.gNewLocalSubDirectoryPhotoPath))
            {
                filesPhotosCount = System.IO.Directory.GetFiles(AppResources.gNewLocalSubDirectoryPhotoPath, "*", System.IO.SearchOption.AllDirectories).Length;
            }

            int filesOtherCount = 0;
            if (System.IO.Directory.Exists(AppResources.gNewLocalSubDirectoryFilesPath))
            {
                filesOtherCount = System.IO.Directory.GetFiles(AppResources.gNewLocalSubDirectoryFilesPath, "*", System.IO.SearchOption.AllDirectories).Length;
            }

            return string.Format(uiMessage, filesPhotosCount, filesOtherCount);
        }

        /// <summary>
        /// After confirmation, clears the stored licence, login and password, but only when
        /// SettingsFileNewExist reports the new settings file. Otherwise only the lock value below
        /// is changed.
        /// </summary>
        private void btnResetLoginDatas_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "Confirmez la réinitialisation des données de connexion ?";

                DialogResult dlgResult = MessageBox.Show(msg, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Yes)
                {
                    if (AppResources.SettingsMgr.SettingsFileNewExist())
                    {
                        AppResources.SettingsMgr.Licence = null;
                        AppResources.SettingsMgr.Login = null;
                        AppResources.SettingsMgr.Password = null;
                        AppResources.SettingsMgr.saveToXml();
                    }

                    // Always replaces the lock value with a literal different from the one the
                    // constructor tests, so the controls are no longer disabled the next time this
                    // form opens. Settings.Default.Save makes this survive a restart.
                    Settings.Default.IsLocked = "Nie";
                    Settings.Default.Save();

                    MessageBox.Show("Les données ont été supprimées. Elles vous seront redemandés au prochain démarrage de l'application. ", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (frmCourseListViewer lFrmCourseListViewer = new frmCourseListViewer())
            {
                lFrmCourseListViewer.ShowDialog();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            using (frmCourseTitleListViewer lFrmCourseTitleListViewer = new frmCourseTitleListViewer())
            {
                lFrmCourseTitleListViewer.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the course title list as a modal dialog; this form waits until it closes.
        /// </summary>
        private void btnCoursesTitleManager_Click(object sender, EventArgs e)
        {
            using (frmCourseTitleListViewer lFrmCourseTitleListViewer = new frmCourseTitleListViewer())
            {
                lFrmCourseTitleListViewer.ShowDialog();
            }
        }

        private void btnCoursesManager_Click(object sender, EventArgs e)
        {
            using (frmCourseListViewer lFrmCourseListViewer = new frmCourseListViewer())
            {
                lFrmCourseListViewer.ShowDialog();
            }
        }

        /// <summary>
        /// Only user-made changes are written; during load the flag stops the freshly read value
        /// from being written straight back.
        /// </summary>
        private void cbEnableDebugingMode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.EnableDebug = cbEnableDebugingMode.Checked;
                    AppResources.SettingsMgr.saveToXml();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbEnableLogs_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.EnableLogs = cbEnableLogs.Checked;
                    AppResources.SettingsMgr.saveToXml();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button that loses the check and the one that gains it,
        /// so the Checked test lets only the newly selected button save. Switching from one to
        /// three months runs the 1m handler (Checked is false, so nothing happens) and then the 3m
        /// handler, which stores 3, saves once and marks the subscription count for refresh.
        /// </summary>
        private void rbExpLess1m_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings && rbExpLess1m.Checked)
                {
                    AppResources.SettingsMgr.ExpLessXm = 1;
                    AppResources.SettingsMgr.saveToXml();
                    NeedUpdateSubInsCount = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rbExpLess2m_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings && rbExpLess2m.Checked)
                {
                    AppResources.SettingsMgr.ExpLessXm = 2;
                    AppResources.SettingsMgr.saveToXml();
                    NeedUpdateSubInsCount = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void rbExpLess3m_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings && rbExpLess3m.Checked)
                {
                    AppResources.SettingsMgr.ExpLessXm = 3;
                    AppResources.SettingsMgr.saveToXml();
                    NeedUpdateSubInsCount = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRanksManager_Click(object sender, EventArgs e)
        {
            using (frmRankListViewer lFrmRankListViewer = new frmRankListViewer())
            {
                lFrmRankListViewer.ShowDialog();
            }
        }

        /// <summary>
        /// Saves UseScanner first, then updates the port section. Enabling rebuilds the port list;
        /// a rebuilt list has no selection, so the warning icon shows until a port is picked. When
        /// disabling with a port selected, setting the index to -1 runs
        /// cbQrScanPortCom_SelectedIndexChanged with the flag off: the stored port becomes empty
        /// and any running scanner is stopped before the controls are greyed out and hidden.
        /// </summary>
        private void cbEnableBarreCodeReader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.UseScanner = cbEnableBarreCodeReader.Checked;
                    AppResources.SettingsMgr.saveToXml();

                    if (cbEnableBarreCodeReader.Checked)
                    {
                        cbQrScanPortCom.Enabled = true;
                        btnReloadPortsCom.Visible = true;
                        btnDeviceMgr.Visible = true;
                        LoadQrScanPortsCom();

                        if (cbQrScanPortCom.SelectedIndex == -1)
                        {
                            pbWarningPortCom.Visible = true;
                        }
                    }
                    else
                    {
                        cbQrScanPortCom.SelectedIndex = -1;
                        cbQrScanPortCom.Enabled = false;
                        btnReloadPortsCom.Visible = false;
                        pbWarningPortCom.Visible = false;
                        btnDeviceMgr.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like the scanner toggle, but for the eID reader. Enabling shows the warning when
        /// no compatibility entry is selected, and disabling hides it. The selected entry itself is
        /// left unchanged.
        /// </summary>
        private void cbEnableEidCardReader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.UseEIDReader = cbEnableEidCardReader.Checked;
                    AppResources.SettingsMgr.saveToXml();

                    if (cbEnableEidCardReader.Checked)
                    {
                        cbIdCardReaderCompatibility.Enabled = true;
                        if (cbIdCardReaderCompatibility.SelectedIndex == -1)
                        {
                            pbWarningEidReader.Visible = true;
                        }
                    }
                    else
                    {
                        cbIdCardReaderCompatibility.Enabled = false;
                        pbWarningEidReader.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Besides saving, this filter change raises NeedUpdateSubInsCount, the same as a change of
        /// expiry period.
        /// </summary>
        private void cbIsLongAbsence_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.HideLongTermAbsentees = cbIsLongAbsence.Checked;
                    AppResources.SettingsMgr.saveToXml();
                    NeedUpdateSubInsCount = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks that the log folder exists before opening it; a missing folder produces an
        /// information message instead of an error from Process.Start.
        /// </summary>
        private void btnOpenLogDir_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(AppResources.gAppLogsPath))
                {
                    System.Diagnostics.Process.Start(AppResources.gAppLogsPath);
                }
                else
                {
                    MessageBox.Show("Le répertoire des logs n'a pas encore été créé.", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the printer list, then selects the saved printer by exact model name. An empty
        /// saved name, or a name no longer among the connected printers, leaves no selection and
        /// shows the warning icon with its tooltip. cbDymoPrinter_SelectedIndexChanged hides the
        /// icon again once a printer is picked.
        /// </summary>
        private void loadAndShowDymoPrinter()
        {
            LoadDymoPrinter();
            if (AppResources.SettingsMgr.DymoPrinterName != "")
            {
                cbDymoPrinter.SelectedIndex = cbDymoPrinter.FindStringExact(AppResources.SettingsMgr.DymoPrinterName);
            }
            else
            {
                cbDymoPrinter.SelectedIndex = -1;
            }

            if (cbDymoPrinter.SelectedIndex == -1)
            {
                pbWarningDymoPrinter.Visible = true;
                toolTip.SetToolTip(pbWarningDymoPrinter, "Aucune imprimante sélectionnée.");
            }
        }

        /// <summary>
        /// Enumerates the printers known to the DYMO Label Framework and lists the model names of
        /// LabelWriter printers that report being connected; other printer types and disconnected
        /// printers are skipped. Any exception from the framework ends the enumeration and is
        /// reported with a request to check the DYMO driver installation.
        /// </summary>
        private void LoadDymoPrinter()
        {
            try
            {
                cbDymoPrinter.Items.Clear();
                DYMO.Label.Framework.Printers lPrinters = new DYMO.Label.Framework.Printers();
                foreach (DYMO.Label.Framework.IPrinter printer in lPrinters)
                {
                    if (printer is DYMO.Label.Framework.ILabelWriterPrinter)
                    {
                        if (printer.IsConnected)
                        {
                            cbDymoPrinter.Items.Add(printer.ModelName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string lMsg = "Svp, vérifiez l'installation des pilotes de votre imprimante DYMO";
                lMsg += Environment.NewLine + Environment.NewLine + "Erreur : " + ex.Message;
                MessageBox.Show(lMsg, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the port list with the names SerialPort.GetPortNames returns, in the order
        /// returned. Clearing first drops any previous selection, and if no ports are found the
        /// list is left empty.
        /// </summary>
        private void LoadQrScanPortsCom()
        {
            cbQrScanPortCom.Items.Clear();

            string[] lSerialPorts;
            lSerialPorts = SerialPort.GetPortNames();

            foreach (string port in lSerialPorts)
            {
                cbQrScanPortCom.Items.Add(port);
            }
        }

        /// <summary>
        /// Saves the chosen model name only for user changes. The warning icon is hidden whenever a
        /// printer is selected, including the selection made during load.
        /// </summary>
        private void cbDymoPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.DymoPrinterName = cbDymoPrinter.SelectedItem.ToString();
                    AppResources.SettingsMgr.saveToXml();
                }

                if (cbDymoPrinter.SelectedIndex != -1)
                {
                    pbWarningDymoPrinter.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When the flag is off, saves the chosen port first, or an empty string when nothing is
        /// selected, and then rebuilds the shared scanner. With scanning enabled, any running
        /// AppResources.QrScanner is stopped and replaced by a new one started on that port, and a
        /// message confirms the port. An empty port only stops the existing scanner.
        /// </summary>
        private void cbQrScanPortCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_loadSettings)
            {
                AppResources.SettingsMgr.QrScannerPortCom = cbQrScanPortCom.SelectedItem == null ? "" : cbQrScanPortCom.SelectedItem.ToString();
                AppResources.SettingsMgr.saveToXml();

                if (AppResources.SettingsMgr.QrScannerPortCom != "")
                {
                    try
                    {
                        if (AppResources.SettingsMgr.UseScanner)
                        {
                            if (AppResources.QrScanner != null)
                            {
                                AppResources.QrScanner.StopScanner();
                            }
                            AppResources.QrScanner = new Resources.Classes.QrScanner(AppResources.SettingsMgr.QrScannerPortCom);
                            AppResources.QrScanner.StartScanner();
                            MessageBox.Show("Scanner de code barre/QR initialisé sur le port : " + AppResources.SettingsMgr.QrScannerPortCom, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from creating or starting the scanner are shown here. By this
                        // point the new port has already been saved to the settings.
                        MessageBox.Show("Contrôlez le scanner QR, erreur détectée: " + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if (AppResources.QrScanner != null)
                    {
                        AppResources.QrScanner.StopScanner();
                    }
                }
            }

            // Runs even during load: hides the port warning as soon as any port is selected.
            if (pbWarningPortCom.Visible && (cbQrScanPortCom.SelectedIndex != -1))
            {
                pbWarningPortCom.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the list from the ports currently present and confirms with a message. No port
        /// is selected afterwards, so one must be picked to run the selection handler and start the
        /// scanner.
        /// </summary>
        private void btnReloadPortsCom_Click(object sender, EventArgs e)
        {
            LoadQrScanPortsCom();
            MessageBox.Show("Port COM rechargés.", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Saves UseDymo. When enabled, the printer list is turned on and reloaded with the saved
        /// selection and any warning; when disabled, it is greyed out and the warning hidden.
        /// </summary>
        private void cbEnableDymoPrinter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.UseDymo = cbEnableDymoPrinter.Checked;
                    AppResources.SettingsMgr.saveToXml();

                    if (cbEnableDymoPrinter.Checked)
                    {
                        cbEnableDymoPrinter.Checked = true;
                        cbDymoPrinter.Enabled = true;
                        loadAndShowDymoPrinter();
                    }
                    else
                    {
                        cbDymoPrinter.Enabled = false;
                        pbWarningDymoPrinter.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the selected entry's text, not its index, because the constructor matches that
        /// text with FindStringExact. The warning icon is hidden once an entry is selected.
        /// </summary>
        private void cbIdCardReaderCompatibility_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.EIDReaderCompatibility = cbIdCardReaderCompatibility.SelectedItem.ToString();
                    AppResources.SettingsMgr.saveToXml();
                }

                if (pbWarningEidReader.Visible && (cbIdCardReaderCompatibility.SelectedIndex != -1))
                {
                    pbWarningEidReader.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The explanation label updates on every change, including the one made during load. The
        /// index is saved as text, "0" or "1", only for user changes, and the constructor reads it
        /// back.
        /// </summary>
        private void cbScanPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                setScanPriorityInfoText();
                if (!m_loadSettings)
                {
                    AppResources.SettingsMgr.ScanPriority = cbScanPriority.SelectedIndex.ToString();
                    AppResources.SettingsMgr.saveToXml();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Index 0 explains that attendance is charged to the subscription first, which keeps the
        /// places on the pass; index 1 explains that it is deducted from the pass first. Any other
        /// index, such as -1, clears the label. Line breaks are added by hand because the AutoSize
        /// label does not wrap.
        /// </summary>
        private void setScanPriorityInfoText()
        {
            if (cbScanPriority.SelectedIndex == 0)
            {
                lblScanPriorityInfo.Text = "Si le membre dispose d'un abonnement et d'une carte à places valides, lors"
                                + Environment.NewLine
                                + "de l'ajout d'une présence (manuelle ou lors d'un scan de la carte du membre),"
                                + Environment.NewLine
                                + "la présence sera prioritairement mise sur l'abonnement conservant ainsi les"
                                + Environment.NewLine
                                + "places de la carte à places.";
            }
            else if (cbScanPriority.SelectedIndex == 1)
            {
                lblScanPriorityInfo.Text = "Si le membre dispose d'un abonnement et d'une carte à places valides, lors "
                                + Environment.NewLine
                                + "de l'ajout d'une présence (manuelle ou lors d'un scan de la carte du membre),"
                                + Environment.NewLine
                                + "la présence sera prioritairement déduite de la carte à places.";
            }
            else
            {
                lblScanPriorityInfo.Text = "";
            }
        }

        /// <summary>
        /// Starts the management console with devmgmt.msc. The form neither waits for the process
        /// nor keeps it. The button is visible only while the scanner section is enabled.
        /// </summary>
        private void btnDeviceMgr_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo
            {
                FileName = "mmc.exe",
                Arguments = "devmgmt.msc" // Gestionnaire de périphériques
            };

            System.Diagnostics.Process process = new System.Diagnostics.Process
            {
                StartInfo = startInfo
            };

            process.Start();
        }

        /// <summary>
        /// Container for the non-control components created in InitializeComponent, here the
        /// tooltip, so they are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only on an explicit Dispose; base.Dispose then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, places them on the six tab pages and attaches all event handlers.
        /// The item order defines the indexes used elsewhere: in cbScanPriority, Abonnement is 0
        /// and Carte X places is 1; in cbIdCardReaderCompatibility, Windows 10 &amp; 11 is 1.
        /// rbExpLess1m starts checked; the warning icons, the reload button and the Device Manager
        /// button start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.btnDownloadDirOpen = new System.Windows.Forms.Button();
            this.btnClearDownloadDir = new System.Windows.Forms.Button();
            this.lblDownloadDirectory = new System.Windows.Forms.Label();
            this.lblSeparator1 = new System.Windows.Forms.Label();
            this.lblDownloadDirOpen = new System.Windows.Forms.Label();
            this.lblClearDownloadDir = new System.Windows.Forms.Label();
            this.lblDownloadDirCount = new System.Windows.Forms.Label();
            this.lblLoginDatas = new System.Windows.Forms.Label();
            this.lblSeparator2 = new System.Windows.Forms.Label();
            this.lblResetLoginDatas = new System.Windows.Forms.Label();
            this.btnResetLoginDatas = new System.Windows.Forms.Button();
            this.lblManagement = new System.Windows.Forms.Label();
            this.lblSeparator3 = new System.Windows.Forms.Label();
            this.lblCoursesTitleManager = new System.Windows.Forms.Label();
            this.btnCoursesTitleManager = new System.Windows.Forms.Button();
            this.btnCoursesManager = new System.Windows.Forms.Button();
            this.lblCoursesManager = new System.Windows.Forms.Label();
            this.lblSeparator4 = new System.Windows.Forms.Label();
            this.lblDivers = new System.Windows.Forms.Label();
            this.lblEnableDebugingMode = new System.Windows.Forms.Label();
            this.cbEnableDebugingMode = new System.Windows.Forms.CheckBox();
            this.lblFilters = new System.Windows.Forms.Label();
            this.lblSeparator5 = new System.Windows.Forms.Label();
            this.lblExpLessXmInfo = new System.Windows.Forms.Label();
            this.rbExpLess1m = new System.Windows.Forms.RadioButton();
            this.rbExpLess2m = new System.Windows.Forms.RadioButton();
            this.rbExpLess3m = new System.Windows.Forms.RadioButton();
            this.btnRanksManager = new System.Windows.Forms.Button();
            this.lblRanksManager = new System.Windows.Forms.Label();
            this.lblSeparator6 = new System.Windows.Forms.Label();
            this.lblScanner = new System.Windows.Forms.Label();
            this.cbEnableBarreCodeReader = new System.Windows.Forms.CheckBox();
            this.lblEnableBarreCodeReader = new System.Windows.Forms.Label();
            this.lblIsLongAbsence = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cbIsLongAbsence = new System.Windows.Forms.CheckBox();
            this.cbEnableLogs = new System.Windows.Forms.CheckBox();
            this.lblEnablelogs = new System.Windows.Forms.Label();
            this.btnOpenLogDir = new System.Windows.Forms.Button();
            this.lblOpenLogDir = new System.Windows.Forms.Label();
            this.tcSettings = new System.Windows.Forms.TabControl();
            this.tpManagement = new System.Windows.Forms.TabPage();
            this.lblScanPriorityInfo = new System.Windows.Forms.Label();
            this.cbScanPriority = new System.Windows.Forms.ComboBox();
            this.lblScanPriority = new System.Windows.Forms.Label();
            this.lblGesPresences = new System.Windows.Forms.Label();
            this.lblSeparator8 = new System.Windows.Forms.Label();
            this.tbFilter = new System.Windows.Forms.TabPage();
            this.tpFolder = new System.Windows.Forms.TabPage();
            this.tpConnection = new System.Windows.Forms.TabPage();
            this.tpPerfiericals = new System.Windows.Forms.TabPage();
            this.btnDeviceMgr = new System.Windows.Forms.Button();
            this.pbWarningEidReader = new System.Windows.Forms.PictureBox();
            this.lblEnableEidCardReader = new System.Windows.Forms.Label();
            this.cbEnableEidCardReader = new System.Windows.Forms.CheckBox();
            this.cbIdCardReaderCompatibility = new System.Windows.Forms.ComboBox();
            this.lbIIdCardReaderCompatibility = new System.Windows.Forms.Label();
            this.lblIdCardReader = new System.Windows.Forms.Label();
            this.lblSeparatorIdCardReader = new System.Windows.Forms.Label();
            this.pbWarningDymoPrinter = new System.Windows.Forms.PictureBox();
            this.lblDymoModel = new System.Windows.Forms.Label();
            this.lblEnableDymoPrinter = new System.Windows.Forms.Label();
            this.cbEnableDymoPrinter = new System.Windows.Forms.CheckBox();
            this.btnReloadPortsCom = new System.Windows.Forms.Button();
            this.pbWarningPortCom = new System.Windows.Forms.PictureBox();
            this.lblQrScanPortCom = new System.Windows.Forms.Label();
            this.cbQrScanPortCom = new System.Windows.Forms.ComboBox();
            this.cbDymoPrinter = new System.Windows.Forms.ComboBox();
            this.lblDymoPrinterName = new System.Windows.Forms.Label();
            this.lblSeparator7 = new System.Windows.Forms.Label();
            this.tpOther = new System.Windows.Forms.TabPage();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tcSettings.SuspendLayout();
            this.tpManagement.SuspendLayout();
            this.tbFilter.SuspendLayout();
            this.tpFolder.SuspendLayout();
            this.tpConnection.SuspendLayout();
            this.tpPerfiericals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningEidReader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningDymoPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningPortCom)).BeginInit();
            this.tpOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDownloadDirOpen
            // 
            this.btnDownloadDirOpen.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnDownloadDirOpen.FlatAppearance.BorderSize = 0;
            this.btnDownloadDirOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadDirOpen.Location = new System.Drawing.Point(372, 73);
            this.btnDownloadDirOpen.Name = "btnDownloadDirOpen";
            this.btnDownloadDirOpen.Size = new System.Drawing.Size(100, 40);
            this.btnDownloadDirOpen.TabIndex = 0;
            this.btnDownloadDirOpen.Text = "Ouvrir";
            this.btnDownloadDirOpen.UseVisualStyleBackColor = true;
            this.btnDownloadDirOpen.Click += new System.EventHandler(this.btnDownloadDirOpen_Click);
            // 
            // btnClearDownloadDir
            // 
            this.btnClearDownloadDir.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnClearDownloadDir.FlatAppearance.BorderSize = 0;
            this.btnClearDownloadDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearDownloadDir.Location = new System.Drawing.Point(372, 119);
            this.btnClearDownloadDir.Name = "btnClearDownloadDir";
            this.btnClearDownloadDir.Size = new System.Drawing.Size(100, 40);
            this.btnClearDownloadDir.TabIndex = 1;
            this.btnClearDownloadDir.Text = "Vider";
            this.btnClearDownloadDir.UseVisualStyleBackColor = true;
            this.btnClearDownloadDir.Click += new System.EventHandler(this.btnClearDownloadDir_Click);
            // 
            // lblDownloadDirectory
            // 
            this.lblDownloadDirectory.AutoSize = true;
            this.lblDownloadDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadDirectory.Location = new System.Drawing.Point(11, 8);
            this.lblDownloadDirectory.Name = "lblDownloadDirectory";
            this.lblDownloadDirectory.Size = new System.Drawing.Size(178, 17);
            this.lblDownloadDirectory.TabIndex = 2;
            this.lblDownloadDirectory.Text = "Dossier de téléchargement";
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator1.AutoSize = true;
            this.lblSeparator1.Location = new System.Drawing.Point(195, 18);
            this.lblSeparator1.Name = "lblSeparator1";
            this.lblSeparator1.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator1.TabIndex = 3;
            this.lblSeparator1.Text = "------";
            // 
            // lblDownloadDirOpen
            // 
            this.lblDownloadDirOpen.AutoSize = true;
            this.lblDownloadDirOpen.Location = new System.Drawing.Point(51, 85);
            this.lblDownloadDirOpen.Name = "lblDownloadDirOpen";
            this.lblDownloadDirOpen.Size = new System.Drawing.Size(246, 17);
            this.lblDownloadDirOpen.TabIndex = 4;
            this.lblDownloadDirOpen.Text = "Ouvrir le dossier de téléchargement : ";
            // 
            // lblClearDownloadDir
            // 
            this.lblClearDownloadDir.AutoSize = true;
            this.lblClearDownloadDir.Location = new System.Drawing.Point(51, 131);
            this.lblClearDownloadDir.Name = "lblClearDownloadDir";
            this.lblClearDownloadDir.Size = new System.Drawing.Size(315, 17);
            this.lblClearDownloadDir.TabIndex = 4;
            this.lblClearDownloadDir.Text = "Vider le contenu du dossier de téléchargement : ";
            // 
            // lblDownloadDirCount
            // 
            this.lblDownloadDirCount.AutoSize = true;
            this.lblDownloadDirCount.Location = new System.Drawing.Point(26, 50);
            this.lblDownloadDirCount.Name = "lblDownloadDirCount";
            this.lblDownloadDirCount.Size = new System.Drawing.Size(512, 17);
            this.lblDownloadDirCount.TabIndex = 4;
            this.lblDownloadDirCount.Text = "Le répertoire de téléchargement contient actuellement X photo(s) et Y fichier(s).";
            // 
            // lblLoginDatas
            // 
            this.lblLoginDatas.AutoSize = true;
            this.lblLoginDatas.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoginDatas.Location = new System.Drawing.Point(11, 8);
            this.lblLoginDatas.Name = "lblLoginDatas";
            this.lblLoginDatas.Size = new System.Drawing.Size(153, 17);
            this.lblLoginDatas.TabIndex = 2;
            this.lblLoginDatas.Text = "Données de connexion";
            // 
            // lblSeparator2
            // 
            this.lblSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator2.AutoSize = true;
            this.lblSeparator2.Location = new System.Drawing.Point(170, 18);
            this.lblSeparator2.Name = "lblSeparator2";
            this.lblSeparator2.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator2.TabIndex = 3;
            this.lblSeparator2.Text = "------";
            // 
            // lblResetLoginDatas
            // 
            this.lblResetLoginDatas.AutoSize = true;
            this.lblResetLoginDatas.Location = new System.Drawing.Point(51, 50);
            this.lblResetLoginDatas.Name = "lblResetLoginDatas";
            this.lblResetLoginDatas.Size = new System.Drawing.Size(258, 17);
            this.lblResetLoginDatas.TabIndex = 4;
            this.lblResetLoginDatas.Text = "Réinitialiser les données de connexion :";
            // 
            // btnResetLoginDatas
            // 
            this.btnResetLoginDatas.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnResetLoginDatas.FlatAppearance.BorderSize = 0;
            this.btnResetLoginDatas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetLoginDatas.Location = new System.Drawing.Point(315, 38);
            this.btnResetLoginDatas.Name = "btnResetLoginDatas";
            this.btnResetLoginDatas.Size = new System.Drawing.Size(100, 40);
            this.btnResetLoginDatas.TabIndex = 2;
            this.btnResetLoginDatas.Text = "Réinitialiser";
            this.btnResetLoginDatas.UseVisualStyleBackColor = true;
            this.btnResetLoginDatas.Click += new System.EventHandler(this.btnResetLoginDatas_Click);
            // 
            // lblManagement
            // 
            this.lblManagement.AutoSize = true;
            this.lblManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManagement.Location = new System.Drawing.Point(11, 8);
            this.lblManagement.Name = "lblManagement";
            this.lblManagement.Size = new System.Drawing.Size(57, 17);
            this.lblManagement.TabIndex = 2;
            this.lblManagement.Text = "Gestion";
            // 
            // lblSeparator3
            // 
            this.lblSeparator3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator3.AutoSize = true;
            this.lblSeparator3.Location = new System.Drawing.Point(74, 18);
            this.lblSeparator3.Name = "lblSeparator3";
            this.lblSeparator3.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator3.TabIndex = 3;
            this.lblSeparator3.Text = "------";
            // 
            // lblCoursesTitleManager
            // 
            this.lblCoursesTitleManager.AutoSize = true;
            this.lblCoursesTitleManager.Location = new System.Drawing.Point(51, 50);
            this.lblCoursesTitleManager.Name = "lblCoursesTitleManager";
            this.lblCoursesTitleManager.Size = new System.Drawing.Size(123, 17);
            this.lblCoursesTitleManager.TabIndex = 4;
            this.lblCoursesTitleManager.Text = "Intitulés de cours :";
            // 
            // btnCoursesTitleManager
            // 
            this.btnCoursesTitleManager.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCoursesTitleManager.FlatAppearance.BorderSize = 0;
            this.btnCoursesTitleManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoursesTitleManager.Location = new System.Drawing.Point(218, 38);
            this.btnCoursesTitleManager.Name = "btnCoursesTitleManager";
            this.btnCoursesTitleManager.Size = new System.Drawing.Size(100, 40);
            this.btnCoursesTitleManager.TabIndex = 3;
            this.btnCoursesTitleManager.Text = "Ouvrir";
            this.btnCoursesTitleManager.UseVisualStyleBackColor = true;
            this.btnCoursesTitleManager.Click += new System.EventHandler(this.btnCoursesTitleManager_Click);
            // 
            // btnCoursesManager
            // 
            this.btnCoursesManager.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCoursesManager.FlatAppearance.BorderSize = 0;
            this.btnCoursesManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoursesManager.Location = new System.Drawing.Point(218, 84);
            this.btnCoursesManager.Name = "btnCoursesManager";
            this.btnCoursesManager.Size = new System.Drawing.Size(100, 40);
            this.btnCoursesManager.TabIndex = 4;
            this.btnCoursesManager.Text = "Ouvrir";
            this.btnCoursesManager.UseVisualStyleBackColor = true;
            this.btnCoursesManager.Click += new System.EventHandler(this.btnCoursesManager_Click);
            // 
            // lblCoursesManager
            // 
            this.lblCoursesManager.AutoSize = true;
            this.lblCoursesManager.Location = new System.Drawing.Point(51, 96);
            this.lblCoursesManager.Name = "lblCoursesManager";
            this.lblCoursesManager.Size = new System.Drawing.Size(78, 17);
            this.lblCoursesManager.TabIndex = 4;
            this.lblCoursesManager.Text = "Les cours :";
            // 
            // lblSeparator4
            // 
            this.lblSeparator4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator4.AutoSize = true;
            this.lblSeparator4.Location = new System.Drawing.Point(65, 18);
            this.lblSeparator4.Name = "lblSeparator4";
            this.lblSeparator4.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator4.TabIndex = 6;
            this.lblSeparator4.Text = "------";
            // 
            // lblDivers
            // 
            this.lblDivers.AutoSize = true;
            this.lblDivers.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDivers.Location = new System.Drawing.Point(11, 8);
            this.lblDivers.Name = "lblDivers";
            this.lblDivers.Size = new System.Drawing.Size(48, 17);
            this.lblDivers.TabIndex = 5;
            this.lblDivers.Text = "Divers";
            // 
            // lblEnableDebugingMode
            // 
            this.lblEnableDebugingMode.AutoSize = true;
            this.lblEnableDebugingMode.Location = new System.Drawing.Point(49, 50);
            this.lblEnableDebugingMode.Name = "lblEnableDebugingMode";
            this.lblEnableDebugingMode.Size = new System.Drawing.Size(219, 17);
            this.lblEnableDebugingMode.TabIndex = 7;
            this.lblEnableDebugingMode.Text = "Activer les options de débogage :";
            // 
            // cbEnableDebugingMode
            // 
            this.cbEnableDebugingMode.AutoSize = true;
            this.cbEnableDebugingMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableDebugingMode.Location = new System.Drawing.Point(307, 52);
            this.cbEnableDebugingMode.Name = "cbEnableDebugingMode";
            this.cbEnableDebugingMode.Size = new System.Drawing.Size(15, 14);
            this.cbEnableDebugingMode.TabIndex = 5;
            this.cbEnableDebugingMode.UseVisualStyleBackColor = true;
            this.cbEnableDebugingMode.CheckedChanged += new System.EventHandler(this.cbEnableDebugingMode_CheckedChanged);
            // 
            // lblFilters
            // 
            this.lblFilters.AutoSize = true;
            this.lblFilters.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilters.Location = new System.Drawing.Point(11, 8);
            this.lblFilters.Name = "lblFilters";
            this.lblFilters.Size = new System.Drawing.Size(46, 17);
            this.lblFilters.TabIndex = 5;
            this.lblFilters.Text = "Filtres";
            // 
            // lblSeparator5
            // 
            this.lblSeparator5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator5.AutoSize = true;
            this.lblSeparator5.Location = new System.Drawing.Point(63, 18);
            this.lblSeparator5.Name = "lblSeparator5";
            this.lblSeparator5.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator5.TabIndex = 6;
            this.lblSeparator5.Text = "------";
            // 
            // lblExpLessXmInfo
            // 
            this.lblExpLessXmInfo.AutoSize = true;
            this.lblExpLessXmInfo.Location = new System.Drawing.Point(51, 50);
            this.lblExpLessXmInfo.Name = "lblExpLessXmInfo";
            this.lblExpLessXmInfo.Size = new System.Drawing.Size(227, 17);
            this.lblExpLessXmInfo.TabIndex = 7;
            this.lblExpLessXmInfo.Text = "Période des expirations récentes : ";
            // 
            // rbExpLess1m
            // 
            this.rbExpLess1m.AutoSize = true;
            this.rbExpLess1m.Checked = true;
            this.rbExpLess1m.Location = new System.Drawing.Point(307, 48);
            this.rbExpLess1m.Name = "rbExpLess1m";
            this.rbExpLess1m.Size = new System.Drawing.Size(67, 21);
            this.rbExpLess1m.TabIndex = 8;
            this.rbExpLess1m.TabStop = true;
            this.rbExpLess1m.Text = "1 mois";
            this.rbExpLess1m.UseVisualStyleBackColor = true;
            this.rbExpLess1m.CheckedChanged += new System.EventHandler(this.rbExpLess1m_CheckedChanged);
            // 
            // rbExpLess2m
            // 
            this.rbExpLess2m.AutoSize = true;
            this.rbExpLess2m.Location = new System.Drawing.Point(380, 48);
            this.rbExpLess2m.Name = "rbExpLess2m";
            this.rbExpLess2m.Size = new System.Drawing.Size(67, 21);
            this.rbExpLess2m.TabIndex = 8;
            this.rbExpLess2m.Text = "2 mois";
            this.rbExpLess2m.UseVisualStyleBackColor = true;
            this.rbExpLess2m.CheckedChanged += new System.EventHandler(this.rbExpLess2m_CheckedChanged);
            // 
            // rbExpLess3m
            // 
            this.rbExpLess3m.AutoSize = true;
            this.rbExpLess3m.Location = new System.Drawing.Point(453, 48);
            this.rbExpLess3m.Name = "rbExpLess3m";
            this.rbExpLess3m.Size = new System.Drawing.Size(67, 21);
            this.rbExpLess3m.TabIndex = 8;
            this.rbExpLess3m.Text = "3 mois";
            this.rbExpLess3m.UseVisualStyleBackColor = true;
            this.rbExpLess3m.CheckedChanged += new System.EventHandler(this.rbExpLess3m_CheckedChanged);
            // 
            // btnRanksManager
            // 
            this.btnRanksManager.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnRanksManager.FlatAppearance.BorderSize = 0;
            this.btnRanksManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRanksManager.Location = new System.Drawing.Point(218, 130);
            this.btnRanksManager.Name = "btnRanksManager";
            this.btnRanksManager.Size = new System.Drawing.Size(100, 40);
            this.btnRanksManager.TabIndex = 4;
            this.btnRanksManager.Text = "Ouvrir";
            this.btnRanksManager.UseVisualStyleBackColor = true;
            this.btnRanksManager.Click += new System.EventHandler(this.btnRanksManager_Click);
            // 
            // lblRanksManager
            // 
            this.lblRanksManager.AutoSize = true;
            this.lblRanksManager.Location = new System.Drawing.Point(51, 142);
            this.lblRanksManager.Name = "lblRanksManager";
            this.lblRanksManager.Size = new System.Drawing.Size(87, 17);
            this.lblRanksManager.TabIndex = 4;
            this.lblRanksManager.Text = "Les grades :";
            // 
            // lblSeparator6
            // 
            this.lblSeparator6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator6.AutoSize = true;
            this.lblSeparator6.Location = new System.Drawing.Point(173, 127);
            this.lblSeparator6.Name = "lblSeparator6";
            this.lblSeparator6.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator6.TabIndex = 10;
            this.lblSeparator6.Text = "------";
            // 
            // lblScanner
            // 
            this.lblScanner.AutoSize = true;
            this.lblScanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanner.Location = new System.Drawing.Point(13, 117);
            this.lblScanner.Name = "lblScanner";
            this.lblScanner.Size = new System.Drawing.Size(154, 17);
            this.lblScanner.TabIndex = 9;
            this.lblScanner.Text = "Scanner de code barre";
            // 
            // cbEnableBarreCodeReader
            // 
            this.cbEnableBarreCodeReader.AutoSize = true;
            this.cbEnableBarreCodeReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableBarreCodeReader.Location = new System.Drawing.Point(330, 150);
            this.cbEnableBarreCodeReader.Name = "cbEnableBarreCodeReader";
            this.cbEnableBarreCodeReader.Size = new System.Drawing.Size(15, 14);
            this.cbEnableBarreCodeReader.TabIndex = 11;
            this.cbEnableBarreCodeReader.UseVisualStyleBackColor = true;
            this.cbEnableBarreCodeReader.CheckedChanged += new System.EventHandler(this.cbEnableBarreCodeReader_CheckedChanged);
            // 
            // lblEnableBarreCodeReader
            // 
            this.lblEnableBarreCodeReader.AutoSize = true;
            this.lblEnableBarreCodeReader.Location = new System.Drawing.Point(52, 147);
            this.lblEnableBarreCodeReader.Name = "lblEnableBarreCodeReader";
            this.lblEnableBarreCodeReader.Size = new System.Drawing.Size(272, 17);
            this.lblEnableBarreCodeReader.TabIndex = 12;
            this.lblEnableBarreCodeReader.Text = "Activer la fonction lecteur de code barre : ";
            // 
            // lblIsLongAbsence
            // 
            this.lblIsLongAbsence.AutoSize = true;
            this.lblIsLongAbsence.Location = new System.Drawing.Point(51, 80);
            this.lblIsLongAbsence.Name = "lblIsLongAbsence";
            this.lblIsLongAbsence.Size = new System.Drawing.Size(369, 17);
            this.lblIsLongAbsence.TabIndex = 13;
            this.lblIsLongAbsence.Text = "Ne pas prendre en compte les absents de longue durée :";
            // 
            // cbIsLongAbsence
            // 
            this.cbIsLongAbsence.AutoSize = true;
            this.cbIsLongAbsence.Location = new System.Drawing.Point(453, 82);
            this.cbIsLongAbsence.Name = "cbIsLongAbsence";
            this.cbIsLongAbsence.Size = new System.Drawing.Size(15, 14);
            this.cbIsLongAbsence.TabIndex = 14;
            this.cbIsLongAbsence.UseVisualStyleBackColor = true;
            this.cbIsLongAbsence.CheckedChanged += new System.EventHandler(this.cbIsLongAbsence_CheckedChanged);
            // 
            // cbEnableLogs
            // 
            this.cbEnableLogs.AutoSize = true;
            this.cbEnableLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableLogs.Location = new System.Drawing.Point(307, 82);
            this.cbEnableLogs.Name = "cbEnableLogs";
            this.cbEnableLogs.Size = new System.Drawing.Size(15, 14);
            this.cbEnableLogs.TabIndex = 15;
            this.cbEnableLogs.UseVisualStyleBackColor = true;
            this.cbEnableLogs.CheckedChanged += new System.EventHandler(this.cbEnableLogs_CheckedChanged);
            // 
            // lblEnablelogs
            // 
            this.lblEnablelogs.AutoSize = true;
            this.lblEnablelogs.Location = new System.Drawing.Point(49, 80);
            this.lblEnablelogs.Name = "lblEnablelogs";
            this.lblEnablelogs.Size = new System.Drawing.Size(111, 17);
            this.lblEnablelogs.TabIndex = 16;
            this.lblEnablelogs.Text = "Activer les logs :";
            // 
            // btnOpenLogDir
            // 
            this.btnOpenLogDir.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnOpenLogDir.FlatAppearance.BorderSize = 0;
            this.btnOpenLogDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenLogDir.Location = new System.Drawing.Point(307, 111);
            this.btnOpenLogDir.Name = "btnOpenLogDir";
            this.btnOpenLogDir.Size = new System.Drawing.Size(100, 40);
            this.btnOpenLogDir.TabIndex = 17;
            this.btnOpenLogDir.Text = "Ouvrir";
            this.btnOpenLogDir.UseVisualStyleBackColor = true;
            this.btnOpenLogDir.Click += new System.EventHandler(this.btnOpenLogDir_Click);
            // 
            // lblOpenLogDir
            // 
            this.lblOpenLogDir.AutoSize = true;
            this.lblOpenLogDir.Location = new System.Drawing.Point(49, 123);
            this.lblOpenLogDir.Name = "lblOpenLogDir";
            this.lblOpenLogDir.Size = new System.Drawing.Size(177, 17);
            this.lblOpenLogDir.TabIndex = 18;
            this.lblOpenLogDir.Text = "Ouvrir le dossier des logs :";
            // 
            // tcSettings
            // 
            this.tcSettings.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcSettings.Controls.Add(this.tpManagement);
            this.tcSettings.Controls.Add(this.tbFilter);
            this.tcSettings.Controls.Add(this.tpFolder);
            this.tcSettings.Controls.Add(this.tpConnection);
            this.tcSettings.Controls.Add(this.tpPerfiericals);
            this.tcSettings.Controls.Add(this.tpOther);
            this.tcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSettings.ItemSize = new System.Drawing.Size(48, 35);
            this.tcSettings.Location = new System.Drawing.Point(0, 0);
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedIndex = 0;
            this.tcSettings.Size = new System.Drawing.Size(935, 680);
            this.tcSettings.TabIndex = 19;
            // 
            // tpManagement
            // 
            this.tpManagement.Controls.Add(this.lblScanPriorityInfo);
            this.tpManagement.Controls.Add(this.cbScanPriority);
            this.tpManagement.Controls.Add(this.lblScanPriority);
            this.tpManagement.Controls.Add(this.lblGesPresences);
            this.tpManagement.Controls.Add(this.lblSeparator8);
            this.tpManagement.Controls.Add(this.lblManagement);
            this.tpManagement.Controls.Add(this.btnCoursesTitleManager);
            this.tpManagement.Controls.Add(this.btnCoursesManager);
            this.tpManagement.Controls.Add(this.btnRanksManager);
            this.tpManagement.Controls.Add(this.lblSeparator3);
            this.tpManagement.Controls.Add(this.lblCoursesTitleManager);
            this.tpManagement.Controls.Add(this.lblCoursesManager);
            this.tpManagement.Controls.Add(this.lblRanksManager);
            this.tpManagement.Location = new System.Drawing.Point(4, 39);
            this.tpManagement.Name = "tpManagement";
            this.tpManagement.Padding = new System.Windows.Forms.Padding(3);
            this.tpManagement.Size = new System.Drawing.Size(927, 637);
            this.tpManagement.TabIndex = 0;
            this.tpManagement.Text = "Gestion";
            this.tpManagement.UseVisualStyleBackColor = true;
            // 
            // lblScanPriorityInfo
            // 
            this.lblScanPriorityInfo.AutoSize = true;
            this.lblScanPriorityInfo.Location = new System.Drawing.Point(372, 206);
            this.lblScanPriorityInfo.Name = "lblScanPriorityInfo";
            this.lblScanPriorityInfo.Size = new System.Drawing.Size(31, 17);
            this.lblScanPriorityInfo.TabIndex = 36;
            this.lblScanPriorityInfo.Text = "Info";
            // 
            // cbScanPriority
            // 
            this.cbScanPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScanPriority.FormattingEnabled = true;
            this.cbScanPriority.Items.AddRange(new object[] {
            "Abonnement",
            "Carte X places"});
            this.cbScanPriority.Location = new System.Drawing.Point(218, 203);
            this.cbScanPriority.Name = "cbScanPriority";
            this.cbScanPriority.Size = new System.Drawing.Size(143, 24);
            this.cbScanPriority.TabIndex = 35;
            this.cbScanPriority.SelectedIndexChanged += new System.EventHandler(this.cbScanPriority_SelectedIndexChanged);
            // 
            // lblScanPriority
            // 
            this.lblScanPriority.AutoSize = true;
            this.lblScanPriority.Location = new System.Drawing.Point(51, 206);
            this.lblScanPriority.Name = "lblScanPriority";
            this.lblScanPriority.Size = new System.Drawing.Size(61, 17);
            this.lblScanPriority.TabIndex = 34;
            this.lblScanPriority.Text = "Priorité :";
            // 
            // lblGesPresences
            // 
            this.lblGesPresences.AutoSize = true;
            this.lblGesPresences.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGesPresences.Location = new System.Drawing.Point(11, 179);
            this.lblGesPresences.Name = "lblGesPresences";
            this.lblGesPresences.Size = new System.Drawing.Size(75, 17);
            this.lblGesPresences.TabIndex = 5;
            this.lblGesPresences.Text = "Présences";
            // 
            // lblSeparator8
            // 
            this.lblSeparator8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator8.AutoSize = true;
            this.lblSeparator8.Location = new System.Drawing.Point(92, 184);
            this.lblSeparator8.Name = "lblSeparator8";
            this.lblSeparator8.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator8.TabIndex = 6;
            this.lblSeparator8.Text = "------";
            // 
            // tbFilter
            // 
            this.tbFilter.Controls.Add(this.lblFilters);
            this.tbFilter.Controls.Add(this.lblIsLongAbsence);
            this.tbFilter.Controls.Add(this.cbIsLongAbsence);
            this.tbFilter.Controls.Add(this.lblSeparator5);
            this.tbFilter.Controls.Add(this.lblExpLessXmInfo);
            this.tbFilter.Controls.Add(this.rbExpLess1m);
            this.tbFilter.Controls.Add(this.rbExpLess2m);
            this.tbFilter.Controls.Add(this.rbExpLess3m);
            this.tbFilter.Location = new System.Drawing.Point(4, 39);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tbFilter.Size = new System.Drawing.Size(927, 637);
            this.tbFilter.TabIndex = 1;
            this.tbFilter.Text = "Filtres";
            this.tbFilter.UseVisualStyleBackColor = true;
            // 
            // tpFolder
            // 
            this.tpFolder.Controls.Add(this.lblDownloadDirectory);
            this.tpFolder.Controls.Add(this.lblClearDownloadDir);
            this.tpFolder.Controls.Add(this.btnDownloadDirOpen);
            this.tpFolder.Controls.Add(this.lblDownloadDirCount);
            this.tpFolder.Controls.Add(this.btnClearDownloadDir);
            this.tpFolder.Controls.Add(this.lblSeparator1);
            this.tpFolder.Controls.Add(this.lblDownloadDirOpen);
            this.tpFolder.Location = new System.Drawing.Point(4, 39);
            this.tpFolder.Name = "tpFolder";
            this.tpFolder.Padding = new System.Windows.Forms.Padding(3);
            this.tpFolder.Size = new System.Drawing.Size(927, 637);
            this.tpFolder.TabIndex = 4;
            this.tpFolder.Text = "Dossiers";
            this.tpFolder.UseVisualStyleBackColor = true;
            // 
            // tpConnection
            // 
            this.tpConnection.Controls.Add(this.lblLoginDatas);
            this.tpConnection.Controls.Add(this.lblResetLoginDatas);
            this.tpConnection.Controls.Add(this.btnResetLoginDatas);
            this.tpConnection.Controls.Add(this.lblSeparator2);
            this.tpConnection.Location = new System.Drawing.Point(4, 39);
            this.tpConnection.Name = "tpConnection";
            this.tpConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tpConnection.Size = new System.Drawing.Size(927, 637);
            this.tpConnection.TabIndex = 5;
            this.tpConnection.Text = "Connexion";
            this.tpConnection.UseVisualStyleBackColor = true;
            // 
            // tpPerfiericals
            // 
            this.tpPerfiericals.BackColor = System.Drawing.SystemColors.Control;
            this.tpPerfiericals.Controls.Add(this.btnDeviceMgr);
            this.tpPerfiericals.Controls.Add(this.pbWarningEidReader);
            this.tpPerfiericals.Controls.Add(this.lblEnableEidCardReader);
            this.tpPerfiericals.Controls.Add(this.cbEnableEidCardReader);
            this.tpPerfiericals.Controls.Add(this.cbIdCardReaderCompatibility);
            this.tpPerfiericals.Controls.Add(this.lbIIdCardReaderCompatibility);
            this.tpPerfiericals.Controls.Add(this.lblIdCardReader);
            this.tpPerfiericals.Controls.Add(this.lblSeparatorIdCardReader);
            this.tpPerfiericals.Controls.Add(this.pbWarningDymoPrinter);
            this.tpPerfiericals.Controls.Add(this.lblDymoModel);
            this.tpPerfiericals.Controls.Add(this.lblEnableDymoPrinter);
            this.tpPerfiericals.Controls.Add(this.cbEnableDymoPrinter);
            this.tpPerfiericals.Controls.Add(this.btnReloadPortsCom);
            this.tpPerfiericals.Controls.Add(this.pbWarningPortCom);
            this.tpPerfiericals.Controls.Add(this.lblQrScanPortCom);
            this.tpPerfiericals.Controls.Add(this.cbQrScanPortCom);
            this.tpPerfiericals.Controls.Add(this.cbDymoPrinter);
            this.tpPerfiericals.Controls.Add(this.lblDymoPrinterName);
            this.tpPerfiericals.Controls.Add(this.lblSeparator7);
            this.tpPerfiericals.Controls.Add(this.lblScanner);
            this.tpPerfiericals.Controls.Add(this.lblSeparator6);
            this.tpPerfiericals.Controls.Add(this.lblEnableBarreCodeReader);
            this.tpPerfiericals.Controls.Add(this.cbEnableBarreCodeReader);
            this.tpPerfiericals.Location = new System.Drawing.Point(4, 39);
            this.tpPerfiericals.Name = "tpPerfiericals";
            this.tpPerfiericals.Padding = new System.Windows.Forms.Padding(3);
            this.tpPerfiericals.Size = new System.Drawing.Size(927, 637);
            this.tpPerfiericals.TabIndex = 2;
            this.tpPerfiericals.Text = "Périphériques";
            // 
            // btnDeviceMgr
            // 
            this.btnDeviceMgr.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeviceMgr.BackgroundImage = global::GarroFen.Properties.Resources.devices;
            this.btnDeviceMgr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeviceMgr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeviceMgr.Location = new System.Drawing.Point(370, 174);
            this.btnDeviceMgr.Name = "btnDeviceMgr";
            this.btnDeviceMgr.Size = new System.Drawing.Size(23, 23);
            this.btnDeviceMgr.TabIndex = 34;
            this.btnDeviceMgr.UseVisualStyleBackColor = true;
            this.btnDeviceMgr.Visible = false;
            this.btnDeviceMgr.Click += new System.EventHandler(this.btnDeviceMgr_Click);
            // 
            // pbWarningEidReader
            // 
            this.pbWarningEidReader.BackgroundImage = global::GarroFen.Properties.Resources.warning_red;
            this.pbWarningEidReader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbWarningEidReader.Location = new System.Drawing.Point(370, 272);
            this.pbWarningEidReader.Name = "pbWarningEidReader";
            this.pbWarningEidReader.Size = new System.Drawing.Size(23, 23);
            this.pbWarningEidReader.TabIndex = 30;
            this.pbWarningEidReader.TabStop = false;
            this.pbWarningEidReader.Visible = false;
            // 
            // lblEnableEidCardReader
            // 
            this.lblEnableEidCardReader.AutoSize = true;
            this.lblEnableEidCardReader.Location = new System.Drawing.Point(54, 244);
            this.lblEnableEidCardReader.Name = "lblEnableEidCardReader";
            this.lblEnableEidCardReader.Size = new System.Drawing.Size(256, 17);
            this.lblEnableEidCardReader.TabIndex = 29;
            this.lblEnableEidCardReader.Text = "Activer la fonction lecteur de carte eID :";
            // 
            // cbEnableEidCardReader
            // 
            this.cbEnableEidCardReader.AutoSize = true;
            this.cbEnableEidCardReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableEidCardReader.Location = new System.Drawing.Point(330, 246);
            this.cbEnableEidCardReader.Name = "cbEnableEidCardReader";
            this.cbEnableEidCardReader.Size = new System.Drawing.Size(15, 14);
            this.cbEnableEidCardReader.TabIndex = 28;
            this.cbEnableEidCardReader.UseVisualStyleBackColor = true;
            this.cbEnableEidCardReader.CheckedChanged += new System.EventHandler(this.cbEnableEidCardReader_CheckedChanged);
            // 
            // cbIdCardReaderCompatibility
            // 
            this.cbIdCardReaderCompatibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIdCardReaderCompatibility.FormattingEnabled = true;
            this.cbIdCardReaderCompatibility.Items.AddRange(new object[] {
            "Windows 10",
            "Windows 10 & 11"});
            this.cbIdCardReaderCompatibility.Location = new System.Drawing.Point(221, 271);
            this.cbIdCardReaderCompatibility.Name = "cbIdCardReaderCompatibility";
            this.cbIdCardReaderCompatibility.Size = new System.Drawing.Size(143, 24);
            this.cbIdCardReaderCompatibility.TabIndex = 27;
            this.cbIdCardReaderCompatibility.SelectedIndexChanged += new System.EventHandler(this.cbIdCardReaderCompatibility_SelectedIndexChanged);
            // 
            // lbIIdCardReaderCompatibility
            // 
            this.lbIIdCardReaderCompatibility.AutoSize = true;
            this.lbIIdCardReaderCompatibility.Location = new System.Drawing.Point(54, 274);
            this.lbIIdCardReaderCompatibility.Name = "lbIIdCardReaderCompatibility";
            this.lbIIdCardReaderCompatibility.Size = new System.Drawing.Size(96, 17);
            this.lbIIdCardReaderCompatibility.TabIndex = 26;
            this.lbIIdCardReaderCompatibility.Text = "Compatibilité :";
            // 
            // lblIdCardReader
            // 
            this.lblIdCardReader.AutoSize = true;
            this.lblIdCardReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdCardReader.Location = new System.Drawing.Point(13, 214);
            this.lblIdCardReader.Name = "lblIdCardReader";
            this.lblIdCardReader.Size = new System.Drawing.Size(138, 17);
            this.lblIdCardReader.TabIndex = 24;
            this.lblIdCardReader.Text = "Lecteur de carte EID";
            // 
            // lblSeparatorIdCardReader
            // 
            this.lblSeparatorIdCardReader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparatorIdCardReader.AutoSize = true;
            this.lblSeparatorIdCardReader.Location = new System.Drawing.Point(157, 224);
            this.lblSeparatorIdCardReader.Name = "lblSeparatorIdCardReader";
            this.lblSeparatorIdCardReader.Size = new System.Drawing.Size(38, 17);
            this.lblSeparatorIdCardReader.TabIndex = 25;
            this.lblSeparatorIdCardReader.Text = "------";
            // 
            // pbWarningDymoPrinter
            // 
            this.pbWarningDymoPrinter.BackgroundImage = global::GarroFen.Properties.Resources.warning_red;
            this.pbWarningDymoPrinter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbWarningDymoPrinter.Location = new System.Drawing.Point(370, 78);
            this.pbWarningDymoPrinter.Name = "pbWarningDymoPrinter";
            this.pbWarningDymoPrinter.Size = new System.Drawing.Size(23, 23);
            this.pbWarningDymoPrinter.TabIndex = 23;
            this.pbWarningDymoPrinter.TabStop = false;
            this.pbWarningDymoPrinter.Visible = false;
            // 
            // lblDymoModel
            // 
            this.lblDymoModel.AutoSize = true;
            this.lblDymoModel.Location = new System.Drawing.Point(54, 80);
            this.lblDymoModel.Name = "lblDymoModel";
            this.lblDymoModel.Size = new System.Drawing.Size(161, 17);
            this.lblDymoModel.TabIndex = 22;
            this.lblDymoModel.Text = "Modèle de l'imprimante :";
            // 
            // lblEnableDymoPrinter
            // 
            this.lblEnableDymoPrinter.AutoSize = true;
            this.lblEnableDymoPrinter.Location = new System.Drawing.Point(54, 50);
            this.lblEnableDymoPrinter.Name = "lblEnableDymoPrinter";
            this.lblEnableDymoPrinter.Size = new System.Drawing.Size(248, 17);
            this.lblEnableDymoPrinter.TabIndex = 21;
            this.lblEnableDymoPrinter.Text = "Activer la fonction d'impression DYMO";
            // 
            // cbEnableDymoPrinter
            // 
            this.cbEnableDymoPrinter.AutoSize = true;
            this.cbEnableDymoPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbEnableDymoPrinter.Location = new System.Drawing.Point(330, 52);
            this.cbEnableDymoPrinter.Name = "cbEnableDymoPrinter";
            this.cbEnableDymoPrinter.Size = new System.Drawing.Size(15, 14);
            this.cbEnableDymoPrinter.TabIndex = 20;
            this.cbEnableDymoPrinter.UseVisualStyleBackColor = true;
            this.cbEnableDymoPrinter.CheckedChanged += new System.EventHandler(this.cbEnableDymoPrinter_CheckedChanged);
            // 
            // btnReloadPortsCom
            // 
            this.btnReloadPortsCom.BackgroundImage = global::GarroFen.Properties.Resources.refresh;
            this.btnReloadPortsCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReloadPortsCom.Location = new System.Drawing.Point(399, 175);
            this.btnReloadPortsCom.Name = "btnReloadPortsCom";
            this.btnReloadPortsCom.Size = new System.Drawing.Size(23, 23);
            this.btnReloadPortsCom.TabIndex = 19;
            this.btnReloadPortsCom.UseVisualStyleBackColor = true;
            this.btnReloadPortsCom.Visible = false;
            this.btnReloadPortsCom.Click += new System.EventHandler(this.btnReloadPortsCom_Click);
            // 
            // pbWarningPortCom
            // 
            this.pbWarningPortCom.BackgroundImage = global::GarroFen.Properties.Resources.warning_red;
            this.pbWarningPortCom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbWarningPortCom.Location = new System.Drawing.Point(428, 175);
            this.pbWarningPortCom.Name = "pbWarningPortCom";
            this.pbWarningPortCom.Size = new System.Drawing.Size(23, 23);
            this.pbWarningPortCom.TabIndex = 18;
            this.pbWarningPortCom.TabStop = false;
            this.pbWarningPortCom.Visible = false;
            // 
            // lblQrScanPortCom
            // 
            this.lblQrScanPortCom.AutoSize = true;
            this.lblQrScanPortCom.Location = new System.Drawing.Point(54, 177);
            this.lblQrScanPortCom.Name = "lblQrScanPortCom";
            this.lblQrScanPortCom.Size = new System.Drawing.Size(77, 17);
            this.lblQrScanPortCom.TabIndex = 17;
            this.lblQrScanPortCom.Text = "Port COM :";
            // 
            // cbQrScanPortCom
            // 
            this.cbQrScanPortCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQrScanPortCom.FormattingEnabled = true;
            this.cbQrScanPortCom.Location = new System.Drawing.Point(221, 174);
            this.cbQrScanPortCom.Name = "cbQrScanPortCom";
            this.cbQrScanPortCom.Size = new System.Drawing.Size(143, 24);
            this.cbQrScanPortCom.TabIndex = 16;
            this.cbQrScanPortCom.SelectedIndexChanged += new System.EventHandler(this.cbQrScanPortCom_SelectedIndexChanged);
            // 
            // cbDymoPrinter
            // 
            this.cbDymoPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDymoPrinter.FormattingEnabled = true;
            this.cbDymoPrinter.Location = new System.Drawing.Point(221, 77);
            this.cbDymoPrinter.Name = "cbDymoPrinter";
            this.cbDymoPrinter.Size = new System.Drawing.Size(143, 24);
            this.cbDymoPrinter.TabIndex = 15;
            this.cbDymoPrinter.SelectedIndexChanged += new System.EventHandler(this.cbDymoPrinter_SelectedIndexChanged);
            // 
            // lblDymoPrinterName
            // 
            this.lblDymoPrinterName.AutoSize = true;
            this.lblDymoPrinterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDymoPrinterName.Location = new System.Drawing.Point(13, 8);
            this.lblDymoPrinterName.Name = "lblDymoPrinterName";
            this.lblDymoPrinterName.Size = new System.Drawing.Size(117, 17);
            this.lblDymoPrinterName.TabIndex = 13;
            this.lblDymoPrinterName.Text = "Imprimante Dymo";
            // 
            // lblSeparator7
            // 
            this.lblSeparator7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeparator7.AutoSize = true;
            this.lblSeparator7.Location = new System.Drawing.Point(136, 18);
            this.lblSeparator7.Name = "lblSeparator7";
            this.lblSeparator7.Size = new System.Drawing.Size(38, 17);
            this.lblSeparator7.TabIndex = 14;
            this.lblSeparator7.Text = "------";
            // 
            // tpOther
            // 
            this.tpOther.Controls.Add(this.lblDivers);
            this.tpOther.Controls.Add(this.lblOpenLogDir);
            this.tpOther.Controls.Add(this.lblSeparator4);
            this.tpOther.Controls.Add(this.btnOpenLogDir);
            this.tpOther.Controls.Add(this.lblEnableDebugingMode);
            this.tpOther.Controls.Add(this.cbEnableLogs);
            this.tpOther.Controls.Add(this.cbEnableDebugingMode);
            this.tpOther.Controls.Add(this.lblEnablelogs);
            this.tpOther.Location = new System.Drawing.Point(4, 39);
            this.tpOther.Name = "tpOther";
            this.tpOther.Padding = new System.Windows.Forms.Padding(3);
            this.tpOther.Size = new System.Drawing.Size(927, 637);
            this.tpOther.TabIndex = 3;
            this.tpOther.Text = "Divers";
            this.tpOther.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(935, 680);
            this.ControlBox = false;
            this.Controls.Add(this.tcSettings);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Paramètres";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.tcSettings.ResumeLayout(false);
            this.tpManagement.ResumeLayout(false);
            this.tpManagement.PerformLayout();
            this.tbFilter.ResumeLayout(false);
            this.tbFilter.PerformLayout();
            this.tpFolder.ResumeLayout(false);
            this.tpFolder.PerformLayout();
            this.tpConnection.ResumeLayout(false);
            this.tpConnection.PerformLayout();
            this.tpPerfiericals.ResumeLayout(false);
            this.tpPerfiericals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningEidReader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningDymoPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarningPortCom)).EndInit();
            this.tpOther.ResumeLayout(false);
            this.tpOther.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnDownloadDirOpen;
        private System.Windows.Forms.Button btnClearDownloadDir;
        private System.Windows.Forms.Label lblDownloadDirectory;
        private System.Windows.Forms.Label lblSeparator1;
        private System.Windows.Forms.Label lblDownloadDirOpen;
        private System.Windows.Forms.Label lblClearDownloadDir;
        private System.Windows.Forms.Label lblDownloadDirCount;
        private System.Windows.Forms.Label lblLoginDatas;
        private System.Windows.Forms.Label lblSeparator2;
        private System.Windows.Forms.Label lblResetLoginDatas;
        private System.Windows.Forms.Button btnResetLoginDatas;
        private System.Windows.Forms.Label lblManagement;
        private System.Windows.Forms.Label lblSeparator3;
        private System.Windows.Forms.Label lblCoursesTitleManager;
        private System.Windows.Forms.Button btnCoursesTitleManager;
        private System.Windows.Forms.Button btnCoursesManager;
        private System.Windows.Forms.Label lblCoursesManager;
        private System.Windows.Forms.Label lblSeparator4;
        private System.Windows.Forms.Label lblDivers;
        private System.Windows.Forms.Label lblEnableDebugingMode;
        private System.Windows.Forms.CheckBox cbEnableDebugingMode;
        private System.Windows.Forms.Label lblFilters;
        private System.Windows.Forms.Label lblSeparator5;
        private System.Windows.Forms.Label lblExpLessXmInfo;
        /// <summary>
        /// Checked by default, so it is the option shown whenever ExpLessXm holds no valid value.
        /// </summary>
        private System.Windows.Forms.RadioButton rbExpLess1m;
        private System.Windows.Forms.RadioButton rbExpLess2m;
        private System.Windows.Forms.RadioButton rbExpLess3m;
        private System.Windows.Forms.Button btnRanksManager;
        private System.Windows.Forms.Label lblRanksManager;
        private System.Windows.Forms.Label lblSeparator6;
        private System.Windows.Forms.Label lblScanner;
        private System.Windows.Forms.CheckBox cbEnableBarreCodeReader;
        private System.Windows.Forms.Label lblEnableBarreCodeReader;
        private System.Windows.Forms.Label lblIsLongAbsence;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox cbIsLongAbsence;
        private System.Windows.Forms.CheckBox cbEnableLogs;
        private System.Windows.Forms.Label lblEnablelogs;
        private System.Windows.Forms.Button btnOpenLogDir;
        private System.Windows.Forms.Label lblOpenLogDir;
        private System.Windows.Forms.TabControl tcSettings;
        private System.Windows.Forms.TabPage tpManagement;
        private System.Windows.Forms.TabPage tbFilter;
        private System.Windows.Forms.TabPage tpPerfiericals;
        private System.Windows.Forms.TabPage tpOther;
        private System.Windows.Forms.TabPage tpFolder;
        private System.Windows.Forms.TabPage tpConnection;
        private System.Windows.Forms.Label lblDymoPrinterName;
        private System.Windows.Forms.Label lblSeparator7;
        private System.Windows.Forms.ComboBox cbDymoPrinter;
        private System.Windows.Forms.Label lblQrScanPortCom;
        /// <summary>
        /// Holds the names from SerialPort.GetPortNames; its text, not its index, is what gets
        /// stored in QrScannerPortCom.
        /// </summary>
        private System.Windows.Forms.ComboBox cbQrScanPortCom;
        /// <summary>
        /// Shown for a missing, unmatched or unchosen port; hidden when a port is selected or the
        /// scanner is disabled.
        /// </summary>
        private System.Windows.Forms.PictureBox pbWarningPortCom;
        /// <summary>
        /// Shared tooltip; the texts on the warning icons are set at run time to say why each icon
        /// is shown.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnReloadPortsCom;
        private System.Windows.Forms.Label lblEnableDymoPrinter;
        private System.Windows.Forms.CheckBox cbEnableDymoPrinter;
        private System.Windows.Forms.Label lblDymoModel;
        /// <summary>
        /// Shown when no printer is selected; hidden by selecting a printer or by turning off DYMO
        /// printing.
        /// </summary>
        private System.Windows.Forms.PictureBox pbWarningDymoPrinter;
        private System.Windows.Forms.Label lblIdCardReader;
        private System.Windows.Forms.Label lblSeparatorIdCardReader;
        private System.Windows.Forms.Label lbIIdCardReaderCompatibility;
        private System.Windows.Forms.ComboBox cbIdCardReaderCompatibility;
        private System.Windows.Forms.Label lblEnableEidCardReader;
        private System.Windows.Forms.CheckBox cbEnableEidCardReader;
        /// <summary>
        /// Shown only when the eID reader is enabled at run time with no compatibility entry
        /// selected.
        /// </summary>
        private System.Windows.Forms.PictureBox pbWarningEidReader;
        private System.Windows.Forms.Button btnDeviceMgr;
        private System.Windows.Forms.Label lblGesPresences;
        private System.Windows.Forms.Label lblSeparator8;
        private System.Windows.Forms.Label lblScanPriorityInfo;
        /// <summary>
        /// A drop-down list, so only its two entries can be chosen; its index is stored as text in
        /// ScanPriority.
        /// </summary>
        private System.Windows.Forms.ComboBox cbScanPriority;
        private System.Windows.Forms.Label lblScanPriority;
    }
}
