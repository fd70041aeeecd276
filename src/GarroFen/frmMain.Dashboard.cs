/*
 * Drives the club's main dashboard: it lists birthdays with ages, fills the insurance and
 * long-absence counters, binds the course, rank, subscription and insurance filter combos, starts
 * the optional barcode/QR scanner and runs the licence login that picks the database. Most UI
 * changes check InvokeRequired and are queued with BeginInvoke, so the methods can be called from
 * background threads. Shared state lives in the static AppResources: settings, the database
 * provider, licence data and the scanner. CheckLicenceAndConnectToClientDB is the only code here
 * that points AppResources.gDB_DataProvider at the client database, and it does so only after a
 * successful login.
 */
using GarroFen.Database;
using GarroFen.Properties;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using GarroFen.Business;
using static GarroFen.Resources.Classes.ThemeColor;

namespace GarroFen
{
    internal partial class frmMain : Form
    {
        #region "Init ui"

        #region "Methods"

        /// <summary>
        /// Builds one grid row for a person: id, full name, birth date as dd/MM/yyyy and current
        /// age, then shades the row by where the birthday falls in the current year. The row is
        /// built on the calling thread and added only on the UI thread, so a background worker can
        /// call this once per person.
        /// </summary>
        public void MemberBirthdayPrensent(BU_Person pPerson)
        {
            try
            {
                DataGridViewRow row = new DataGridViewRow();
                DateTime aDateOfBirth = Convert.ToDateTime(pPerson.BirthDate);
                var today = DateTime.Today;
                // Age is the year difference, minus one if this year's birthday is still ahead.
                // Example: born 15 March, today 10 March, year difference 24: today minus 24 years
                // is 10 March of the birth year, the birth date is later, so the age shown is 23.
                var age = today.Year - aDateOfBirth.Year;
                if (aDateOfBirth > today.AddYears(-age)) age--;

                row.CreateCells(dgwBirthdays, new object?[] { pPerson.Id, $"{pPerson.Prenom} {pPerson.Nom}", aDateOfBirth.ToString("dd/MM/yyyy"), age.ToString() });

                // Birthdays already past this calendar year get light grey, today's gets orange,
                // and upcoming ones keep the grid's default colour; only month and day are
                // compared, the year plays no part.
                if (aDateOfBirth.Month < today.Month || (aDateOfBirth.Month == today.Month && aDateOfBirth.Day < today.Day))
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
                }
                else if (aDateOfBirth.Month == today.Month && aDateOfBirth.Day == today.Day)
                {
                    row.DefaultCellStyle.BackColor = Color.Orange;
                }

                // Invoke, unlike the BeginInvoke used elsewhere in this form, blocks the caller
                // until the row is added, the grid re-sorted on the BirthDate column and the
                // selection cleared, so consecutive calls add their rows one after another.
                this.Invoke(new MethodInvoker(() =>
                {
                    dgwBirthdays.Rows.Add(row);
                    dgwBirthdays.Sort(dgwBirthdays.Columns["BirthDate"], System.ComponentModel.ListSortDirection.Ascending);
                    dgwBirthdays.ClearSelection();
                }));
            }
            catch (Exception ex)
            {
                // Any failure, including a birth date Convert.ToDateTime cannot parse, skips this
                // person's row and shows the message in a box on the calling thread.
                MessageBox.Show($"Erreur : {Environment.NewLine}{ex.Message}", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the four insurance counters from one BU_Insurance instance, each honouring the
        /// HideLongTermAbsentees setting. Off the UI thread, each label update is queued with
        /// BeginInvoke and the count query sits inside the queued lambda, so the database work then
        /// runs on the UI thread and this method returns before any label changes.
        /// </summary>
        private void CountInsurances()
        {
            BU_Insurance aInsurance = new BU_Insurance();

            if (lblValidInsurance.InvokeRequired)
            {
                lblValidInsurance.BeginInvoke(new MethodInvoker(() =>
                {
                    lblValidInsurance.Text = $"Valides : {aInsurance.CountValid(AppResources.SettingsMgr.HideLongTermAbsentees)}";
                }));
            }
            else
            {
                lblValidInsurance.Text = $"Valides : {aInsurance.CountValid(AppResources.SettingsMgr.HideLongTermAbsentees)}";
            }
            if (lblSoonExpiredInsurance.InvokeRequired)
            {
                lblSoonExpiredInsurance.BeginInvoke(new MethodInvoker(() =>
                {
                    lblSoonExpiredInsurance.Text = $"Expirants (J-7) : {aInsurance.CountExpired7(AppResources.SettingsMgr.HideLongTermAbsentees)}";
                }));
            }
            else
            {
                lblSoonExpiredInsurance.Text = $"Expirants (J-7) : {aInsurance.CountExpired7(AppResources.SettingsMgr.HideLongTermAbsentees)}";
            }

            if (lblExpiredRecentInsurance.InvokeRequired)
            {
                lblExpiredRecentInsurance.BeginInvoke(new MethodInvoker(() =>
                {
                    // The recently-expired window comes from the ExpLessXm setting, converted once
                    // into the label text and again into the filter type passed to
                    // CountExpirentRecent, so label and count read the same setting.
                    lblExpiredRecentInsurance.Text = $"Expirés récemment (M+{AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm)}) : {aInsurance.CountExpirentRecent(AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm), AppResources.SettingsMgr.HideLongTermAbsentees)}";
                }));
            }
            else
            {
                lblExpiredRecentInsurance.Text = $"Expirés récemment (M+{AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm)}) : {aInsurance.CountExpirentRecent(AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm), AppResources.SettingsMgr.HideLongTermAbsentees)}";
            }

            if (lblExpiredInsurance.InvokeRequired)
            {
                lblExpiredInsurance.BeginInvoke(new MethodInvoker(() =>
                {
                    lblExpiredInsurance.Text = $"Expirés : {aInsurance.CountExpired(AppResources.SettingsMgr.HideLongTermAbsentees)}";
                }));
            }
            else
            {
                lblExpiredInsurance.Text = $"Expirés : {aInsurance.CountExpired(AppResources.SettingsMgr.HideLongTermAbsentees)}";
            }
        }

        /// <summary>
        /// Same marshalling as the insurance counters, but the long-absence count takes no
        /// HideLongTermAbsentees filter.
        /// </summary>
        private void CountMembersLongAbsence()
        {
            BU_Person aPerson = new BU_Person();

            if (lblLongTermAbs.InvokeRequired)
            {
                lblLongTermAbs.BeginInvoke(new MethodInvoker(() =>
                {
                    lblLongTermAbs.Text = $"Absents de longue durée : {aPerson.CountIsLongAbsence()}";
                }));
            }
            else
            {
                lblLongTermAbs.Text = $"Absents de longue durée : {aPerson.CountIsLongAbsence()}";
            }
        }

        /// <summary>
        /// Binds the course list to the quick-filter combo and the composite-filter combo. Each
        /// combo runs its own select_all query into the shared dt variable; a failed query disables
        /// that combo instead of binding it. Both switch to owner drawing with cbCourse_DrawItem,
        /// and each call adds another DrawItem subscription, so a second call would attach the
        /// handler twice.
        /// </summary>
        private void initCourses()
        {
            DataTable dt;
            BU_Course m_Course = new BU_Course();

            #region "p_CoursesQuickF"

            //p_CoursesQuickF
            if (cbCourse.InvokeRequired)
            {
                cbCourse.BeginInvoke(new MethodInvoker(() =>
                {
                    if (m_Course.select_all(out dt))
                    {
                        // DisplayMember and ValueMember are set before DataSource so the combo
                        // binds with the right fields from the start.
                        cbCourse.DisplayMember = m_Course.DisplayFieldName();
                        cbCourse.ValueMember = m_Course.ValueFieldName();
                        cbCourse.DataSource = dt;
                        cbCourse.DrawMode = DrawMode.OwnerDrawFixed;
                        cbCourse.DrawItem += cbCourse_DrawItem;
                    }
                    else
                    {
                        cbCourse.Enabled = false;
                    }
                }));
            }
            else
            {
                if (m_Course.select_all(out dt))
                {
                    cbCourse.DisplayMember = m_Course.DisplayFieldName();
                    cbCourse.ValueMember = m_Course.ValueFieldName();
                    cbCourse.DataSource = dt;
                    cbCourse.DrawMode = DrawMode.OwnerDrawFixed;
                    cbCourse.DrawItem += cbCourse_DrawItem;
                }
                else
                {
                    cbCourse.Enabled = false;
                }
            }
            #endregion

            #region "p_CoursesCompoF"

            //p_CoursesCompoF
            if (cbCourseFiltreCompo.InvokeRequired)
            {
                cbCourseFiltreCompo.BeginInvoke(new MethodInvoker(() =>
                {
                    if (m_Course.select_all(out dt))
                    {
                        cbCourseFiltreCompo.DisplayMember = m_Course.DisplayFieldName();
                        cbCourseFiltreCompo.ValueMember = m_Course.ValueFieldName();
                        cbCourseFiltreCompo.DataSource = dt;
                        cbCourseFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                        cbCourseFiltreCompo.DrawItem += cbCourse_DrawItem;
                        // The composite filter starts with nothing selected, so no course filter
                        // applies until the user picks one; the quick-filter combo keeps the first
                        // row that binding selects.
                        cbCourseFiltreCompo.SelectedIndex = -1;
                    }
                    else
                    {
                        cbCourseFiltreCompo.Enabled = false;
                    }
                }));
            }
            else
            {
                if (m_Course.select_all(out dt))
                {
                    cbCourseFiltreCompo.DisplayMember = m_Course.DisplayFieldName();
                    cbCourseFiltreCompo.ValueMember = m_Course.ValueFieldName();
                    cbCourseFiltreCompo.DataSource = dt;
                    cbCourseFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                    cbCourseFiltreCompo.DrawItem += cbCourse_DrawItem;
                    cbCourseFiltreCompo.SelectedIndex = -1;
                }
                else
                {
                    cbCourseFiltreCompo.Enabled = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Same pattern as initCourses for ranks: two separate select_all queries feed the quick
        /// and composite rank combos, a failed query disables its combo, and both are drawn by
        /// cbRank_DrawItem.
        /// </summary>
        private void initRanks()
        {
            DataTable dt;
            BU_Rank m_Rank = new BU_Rank();

            #region "p_RanksQuickF"

            //p_RanksQuickF
            if (cbRank.InvokeRequired)
            {
                cbRank.BeginInvoke(new MethodInvoker(() =>
                {
                    if (m_Rank.select_all(out dt))
                    {
                        cbRank.DisplayMember = m_Rank.DisplayFieldName();
                        cbRank.ValueMember = m_Rank.ValueFieldName();
                        cbRank.DataSource = dt;
                        cbRank.DrawMode = DrawMode.OwnerDrawFixed;
                        cbRank.DrawItem += cbRank_DrawItem;
                    }
                    else
                    {
                        cbRank.Enabled = false;
                    }
                }));
            }
            else
            {
                if (m_Rank.select_all(out dt))
                {
                    cbRank.DisplayMember = m_Rank.DisplayFieldName();
                    cbRank.ValueMember = m_Rank.ValueFieldName();
                    cbRank.DataSource = dt;
                    cbRank.DrawMode = DrawMode.OwnerDrawFixed;
                    cbRank.DrawItem += cbRank_DrawItem;
                }
                else
                {
                    cbRank.Enabled = false;
                }
            }
            #endregion

            #region "p_RanksCompoF"

            //p_RanksCompoF
            if (cbRankFiltresCompo.InvokeRequired)
            {
                cbRankFiltresCompo.BeginInvoke(new MethodInvoker(() =>
                {
                    if (m_Rank.select_all(out dt))
                    {
                        cbRankFiltresCompo.DisplayMember = m_Rank.DisplayFieldName();
                        cbRankFiltresCompo.ValueMember = m_Rank.ValueFieldName();
                        cbRankFiltresCompo.DataSource = dt;
                        cbRankFiltresCompo.DrawMode = DrawMode.OwnerDrawFixed;
                        cbRankFiltresCompo.DrawItem += cbRank_DrawItem;
                        cbRankFiltresCompo.SelectedIndex = -1;
                    }
                    else
                    {
                        cbRankFiltresCompo.Enabled = false;
                    }
                }));
            }
            else
            {
                if (m_Rank.select_all(out dt))
                {
                    cbRankFiltresCompo.DisplayMember = m_Rank.DisplayFieldName();
                    cbRankFiltresCompo.ValueMember = m_Rank.ValueFieldName();
                    cbRankFiltresCompo.DataSource = dt;
                    cbRankFiltresCompo.DrawMode = DrawMode.OwnerDrawFixed;
                    cbRankFiltresCompo.DrawItem += cbRank_DrawItem;
                    cbRankFiltresCompo.SelectedIndex = -1;
                }
                else
                {
                    cbRankFiltresCompo.Enabled = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Fills the subscription composite filter with four fixed labels in the order of the
        /// insurance counters: 0 valid, 1 expiring within 7 days, 2 recently expired, 3 expired.
        /// Items are appended, so calling it again would duplicate them; SelectedIndex -1 leaves no
        /// filter chosen.
        /// </summary>
        private void initCbAboFilterCompo()
        {
            if (cbAboFiltreCompo.InvokeRequired)
            {
                //CompoF
                cbAboFiltreCompo.BeginInvoke(new MethodInvoker(() =>
                {
                    cbAboFiltreCompo.Items.Add("Valides");
                    cbAboFiltreCompo.Items.Add("Expirants (J-7)");
                    // The third label embeds the ExpLessXm window text as it is when this runs;
                    // the stored string does not change if the setting changes later.
                    cbAboFiltreCompo.Items.Add($"Expirés récemment (M+{AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm)})");
                    cbAboFiltreCompo.Items.Add("Expirés");
                    cbAboFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                    cbAboFiltreCompo.DrawItem += cbAboFiltreCompo_DrawItem;
                    cbAboFiltreCompo.SelectedIndex = -1;
                }));
            }
            else
            {
                //CompoF
                cbAboFiltreCompo.Items.Add("Valides");
                cbAboFiltreCompo.Items.Add("Expirants (J-7)");
                cbAboFiltreCompo.Items.Add($"Expirés récemment (M+{AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm)})");
                cbAboFiltreCompo.Items.Add("Expirés");
                cbAboFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                cbAboFiltreCompo.DrawItem += cbAboFiltreCompo_DrawItem;
                cbAboFiltreCompo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Same four labels and order as the subscription filter, for the insurance composite
        /// filter, drawn by its own handler.
        /// </summary>
        private void initCbAssuFilterCompo()
        {
            if (cbAssuFiltreCompo.InvokeRequired)
            {
                //CompoF
                cbAssuFiltreCompo.BeginInvoke(new MethodInvoker(() =>
                {
                    cbAssuFiltreCompo.Items.Add("Valides");
                    cbAssuFiltreCompo.Items.Add("Expirants (J-7)");
                    cbAssuFiltreCompo.Items.Add($"Expirés récemment (M+{AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm)})");
                    cbAssuFiltreCompo.Items.Add("Expirés");
                    cbAssuFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                    cbAssuFiltreCompo.DrawItem += cbAssuFiltreCompo_DrawItem;
                    cbAssuFiltreCompo.SelectedIndex = -1;
                }));
            }
            else
            {
                //CompoF
                cbAssuFiltreCompo.Items.Add("Valides");
                cbAssuFiltreCompo.Items.Add("Expirants (J-7)");
                cbAssuFiltreCompo.Items.Add($"Expirés récemment (M+{AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm)})");
                cbAssuFiltreCompo.Items.Add("Expirés");
                cbAssuFiltreCompo.DrawMode = DrawMode.OwnerDrawFixed;
                cbAssuFiltreCompo.DrawItem += cbAssuFiltreCompo_DrawItem;
                cbAssuFiltreCompo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Starts the barcode/QR scanner only when the UseScanner setting is on, opening it on the
        /// configured COM port and keeping the instance in AppResources.QrScanner for the rest of
        /// the application. Any exception while creating or starting it is logged and shown in red
        /// in the log panel, and the form carries on.
        /// </summary>
        private void initQrScanner()
        {
            try
            {
                AppResources.DoLog(LogType.aInfo, $"Frm Main : init qr scanner Start");
                if (AppResources.SettingsMgr.UseScanner)
                {
                    AppResources.QrScanner = new QrScanner(AppResources.SettingsMgr.QrScannerPortCom);

                    AppResources.DoLog(LogType.aInfo, $"Frm Main : qr scanner created");
                    AppResources.DoLog(LogType.aInfo, $"Frm Main : qr scanner thread start");
                    AppResources.QrScanner.StartScanner();
                    ShowLogs($"Scanner de code barre/QR initialisé.");
                }
                AppResources.DoLog(LogType.aInfo, $"Frm Main : init qr scanner End");
            }
            catch (Exception ex)
            {
                AppResources.DoLog(LogType.aError, $"Frm Main : init qr scanner  : {ex.Message}");
                ShowLogs($"Contrôlez le scanner QR, erreur détectée : {ex.Message}", Color.Red);
            }
        }
        #endregion
        #endregion
        #region "Combobox events"

        /// <summary>
        /// Owner-draw handler shared by both course combos. It reads the text from cbCourse's items
        /// at e.Index, whichever combo raised the event, so both combos must hold the same rows in
        /// the same order. Index -1, raised when no item is being drawn from the list, draws
        /// nothing.
        /// </summary>
        private void cbCourse_DrawItem(object? sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                BU_Course m_Course = new BU_Course();

                e.DrawBackground();
                DataRowView? drv = cbCourse.Items[e.Index] as DataRowView;
                // The text is the display column named by BU_Course, the same field bound as
                // DisplayMember in initCourses; a brush in the item's fore colour keeps selected
                // items readable on the highlight background.
                string itemText = drv[m_Course.DisplayFieldName()].ToString()!;
                using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(itemText, e.Font!, brush, e.Bounds);
            }
        }

        /// <summary>
        /// Same as cbCourse_DrawItem for ranks: both rank combos draw their text from cbRank's
        /// items by index.
        /// </summary>
        private void cbRank_DrawItem(object? sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                BU_Rank m_Rank = new BU_Rank();

                e.DrawBackground();
                DataRowView? drv = cbRank.Items[e.Index] as DataRowView;
                string itemText = drv[m_Rank.DisplayFieldName()].ToString()!;
                using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(itemText, e.Font!, brush, e.Bounds);
            }
        }

        /// <summary>
        /// Draws the fixed filter labels with the standard background and focus rectangle, but
        /// always in black, so the text stays black even on a selected row's highlight.
        /// </summary>
        private void cbAboFiltreCompo_DrawItem(object? sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                int Index = e.Index >= 0 ? e.Index : 0;
                Brush myBrush = Brushes.Black;
                e.DrawBackground();
                e.Graphics.DrawString(cbAboFiltreCompo.Items[Index].ToString()!, e.Font!, myBrush, e.Bounds, StringFormat.GenericDefault);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Same as the subscription filter handler, reading from cbAssuFiltreCompo's own items.
        /// </summary>
        private void cbAssuFiltreCompo_DrawItem(object? sender, DrawItemEventArgs e)
        {
            if (e.Index > -1)
            {
                int Index = e.Index >= 0 ? e.Index : 0;
                Brush myBrush = Brushes.Black;
                e.DrawBackground();
                e.Graphics.DrawString(cbAssuFiltreCompo.Items[Index].ToString()!, e.Font!, myBrush, e.Bounds, StringFormat.GenericDefault);
                e.DrawFocusRectangle();
            }
        }

        #endregion
        #region "Events"

        private void bgwLoadPrerequisites_ProgressChanged(object? sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        #endregion
        #region "Status Taskbar"

        /// <summary>
        /// Creates a fresh BackgroundWorker on every call, wires its work, completion and progress
        /// handlers and starts it; progress and completion events come back on the calling thread
        /// when it has a Windows Forms synchronisation context, such as the UI thread.
        /// </summary>
        private void ConnectToTheDbs()
        {
            bgwDbConnexions = new System.ComponentModel.BackgroundWorker();
            bgwDbConnexions.WorkerReportsProgress = true;
            bgwDbConnexions.WorkerSupportsCancellation = true;
            bgwDbConnexions.DoWork += bgwConnectToTheDbs_DoWork;
            bgwDbConnexions.RunWorkerCompleted += bgwConnectToTheDbs_RunWorkerCompleted;
            bgwDbConnexions.ProgressChanged += bgwConnectToTheDbs_ProgressChanged;
            bgwDbConnexions.RunWorkerAsync();
        }

        private void bgwConnectToTheDbs_DoWork(object? sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Logs in against the central database with the stored login, password and licence, then
        /// acts on the returned code. Only code 0 returns true: it stores the licence data, cloud
        /// storage locations and server date, runs the update check and points
        /// AppResources.gDB_DataProvider at the client database. Every other outcome returns false
        /// without a client-database provider, except code 100, which ends the process.
        /// </summary>
        private bool CheckLicenceAndConnectToClientDB()
        {
            bool bReturn = false;

            try
            {
                AppResources.DoLog(LogType.aInfo, $"Frm Main : Check licence and connect Start");

                //Charge les informations de la base cetnrale
                AppResources.gDB_DataProvider = new DB_DataProvider(Westwind.Utilities.DataAccessProviderTypes.MySql, DbConnexion.Central);
                // The central provider is placed in the shared AppResources.gDB_DataProvider just
                // before LogMeIn; straight after, its connection is disposed and the field
                // cleared, so the global provider points at the central database only for the
                // login call.
                BU_Login_Me login_Me = new BU_Login_Me(
                    AppResources.SettingsMgr.Login,
                    AppResources.SettingsMgr.Password,
                    AppResources.SettingsMgr.Licence
                    );
                login_Me.LogMeIn();
                AppResources.gDB_DataProvider.Connection.Dispose();
                AppResources.gDB_DataProvider = null;

                if (login_Me.ReturnCode == 0)
                {
                    // OutData is JSON deserialised into LicenceDatas; a malformed payload throws
                    // and lands in the catch below, which returns false.
                    LicenceDatas gLicenceDatas = JsonConvert.DeserializeObject<LicenceDatas>(login_Me.OutData);

                    AppResources.gLicenceDatas = gLicenceDatas;
                    AppResources.LicenceInformations = $"Licence valide du {gLicenceDatas.License_StartDate.ToString("dd/MM/yyyy")} au {gLicenceDatas.License_EndDate.ToString("dd/MM/yyyy")}";

                    // The cloud storage bucket and its photo and file subdirectories are taken
                    // from the licence payload rather than from local settings.
                    AppResources.gGoogleCloudStorageBucketName = gLicenceDatas.CloudInfo_BucketName;
                    AppResources.gGoogleCloudStorageBucketPhotoSubDirectory = gLicenceDatas.CloudInfo_PhotosSubDirectory;
                    AppResources.gGoogleCloudStorageBucketFilesSubDirectory = gLicenceDatas.CloudInfo_FilesSubDirectory;

                    AppResources.gServerDate = gLicenceDatas.Server_Date;
                    ShowLogs($"{AppResources.LicenceInformations}.");

                    // The update check runs synchronously here, after the licence is accepted and
                    // before the client provider exists, so the connection waits for it to finish.
                    startCheckVersion();

                    //Charge les informations de la base client
                    AppResources.gDB_DataProvider = new DB_DataProvider(Westwind.Utilities.DataAccessProviderTypes.MySql, DbConnexion.Client, gLicenceDatas);
                    // The client provider is built from the licence data just above; reaching this
                    // line means it was created without throwing, which is what makes the method
                    // report success.
                    bReturn = true;
                }
                else if (login_Me.ReturnCode == 13)
                {
                    // Handled as an expired licence: the payload is still parsed for its dates,
                    // but only LicenceInformations is updated, not gLicenceDatas or the provider,
                    // so the caller gets false.
                    LicenceDatas gLicenceDatas = JsonConvert.DeserializeObject<LicenceDatas>(login_Me.OutData);

                    AppResources.LicenceInformations = $"Licence valide du {gLicenceDatas.License_StartDate.ToString("dd/MM/yyyy")} au {gLicenceDatas.License_EndDate.ToString("dd/MM/yyyy")}";

                    //Gestion licence expiré
                    string sMessage1 = String.Format("Votre licence a expiré au {0}",
                    gLicenceDatas.License_EndDate.ToString("dd/MM/yyyy")) +
                    Environment.NewLine + Environment.NewLine;

                    sMessage1 += $"Pour plus d'informations, prenez contact avec le service client via le site Privitro.be" +
                    Environment.NewLine + Environment.NewLine +
                    "Souhaitez-vous vous y rendre dès maintenant ?";
                    // Answering Yes opens the customer-service site in the default browser; either
                    // way the method continues.
                    if (MessageBox.Show(sMessage1, $"{Assembly.GetExecutingAssembly().GetName().Name} - Licence expiré -",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        Process.Start("https://www.privitro.be");
                    }

                    // The log panel is cleared and the expiry notice written in capitals, and
                    // btnMembersDetails is disabled.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        rtbLogs.Clear();
                    }));
                    sMessage1 = String.Format("VOTRE LICENCE A EXPIRÉ AU {0}.",
                    gLicenceDatas.License_EndDate.ToString("dd/MM/yyyy"));
                    ShowLogs(sMessage1);
                    btnMembersDetails.Enabled = false;
                }
                else if (login_Me.ReturnCode == 100)
                {
                    // Rejected credentials: after the error box, the stored login, password and
                    // licence are cleared and saved to the XML settings, the IsLocked user setting
                    // is set and saved, and Environment.Exit ends the process, so this branch
                    // never returns.
                    string sMessage = "Les informations de connexion sont incorrectes." + Environment.NewLine + Environment.NewLine;

                    sMessage += "L'application va se fermer automatiquement.";
                    MessageBox.Show(sMessage, $"{Assembly.GetExecutingAssembly().GetName().Name}",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    AppResources.SettingsMgr.Login = null;
                    AppResources.SettingsMgr.Password = null;
                    AppResources.SettingsMgr.Licence = null;

                    AppResources.SettingsMgr.saveToXml();
                    Properties.Settings.Default.IsLocked = "Nie";
                    Properties.Settings.Default.Save();

                    Environment.Exit(0);
                }
                else
                {
                    // Any other return code only offers the customer-service site and falls
                    // through to return false, with gDB_DataProvider still null from the login
                    // step.
                    string sMessage1 = "Une erreur inconnue s'est produite." +
                    Environment.NewLine + Environment.NewLine;
                    sMessage1 += $"Pour plus d'informations, prenez contact avec le service client via le site Privitro.be" +
                    Environment.NewLine + Environment.NewLine +
                    "Souhaitez-vous vous y rendre dès maintenant ?";
                    if (MessageBox.Show(sMessage1, $"{Assembly.GetExecutingAssembly().GetName().Name} - Licence expiré -",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        Process.Start("https://www.privitro.be");
                    }
                }

                AppResources.DoLog(LogType.aInfo, $"Frm Main : Check licence and connect End");
            }
            catch (Exception ex)
            {
                // Exceptions from the central connection, login, JSON parsing, update check or
                // client connection are logged with the full message and shown in an error box;
                // the method then returns false.
                string sMessage1 = "Une erreur s'est produite lors du démarrage de l'application." +
                    Environment.NewLine + Environment.NewLine;
                sMessage1 += $"Erreur : {ex.Message}" +
                    Environment.NewLine + Environment.NewLine +
                    "L'application va se fermer automatiquement.";
                AppResources.DoLog(LogType.aError, $"Frm Main : Check licence and connect : {sMessage1}");
                MessageBox.Show(sMessage1, $"{Assembly.GetExecutingAssembly().GetName().Name}",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bReturn;
        }

        private void bgwConnectToTheDbs_RunWorkerCompleted(object? sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        private void bgwConnectToTheDbs_ProgressChanged(object? sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Delegates the update check to VersionManager; the licence check calls it after a
        /// successful login.
        /// </summary>
        private void startCheckVersion()
        {
            VersionManager vm = new VersionManager();
            vm.CheckForUpdates();
        }

        #endregion
        #region "Enable/Disable UiComponents"

        /// <summary>
        /// Disables the member-details button and the three dashboard panels, queuing each change
        /// with BeginInvoke when called off the UI thread. EnableUiComponents reverses exactly
        /// these four controls, so the two lists must be kept in step.
        /// </summary>
        private void DisableUiComponents()
        {
            #region "Btns Members & Membres"
            if (btnMembersDetails.InvokeRequired)
            {
                btnMembersDetails.BeginInvoke(new MethodInvoker(() =>
                {
                    btnMembersDetails.Enabled = false;
                }));
            }
            else
            {
                btnMembersDetails.Enabled = false;
            }
            #endregion
            #region "pnlQuickInfoAboAssu"
            if (pnlQuickInfoAboAssu.InvokeRequired)
            {
                pnlQuickInfoAboAssu.BeginInvoke(new MethodInvoker(() =>
                {
                    pnlQuickInfoAboAssu.Enabled = false;
                }));
            }
            else
            {
                pnlQuickInfoAboAssu.Enabled = false;
            }
            #endregion
            #region "Quick filters"
            if (pnlQuickFilters.InvokeRequired)
            {
                pnlQuickFilters.BeginInvoke(new MethodInvoker(() =>
                {
                    pnlQuickFilters.Enabled = false;
                }));
            }
            else
            {
                pnlQuickFilters.Enabled = false;
            }
            if (pnlCompoFilters.InvokeRequired)
            {
                pnlCompoFilters.BeginInvoke(new MethodInvoker(() =>
                {
                    pnlCompoFilters.Enabled = false;
                }));
            }
            else
            {
                pnlCompoFilters.Enabled = false;
            }
            #endregion
        }

        /// <summary>
        /// Mirror of DisableUiComponents; off the UI thread the changes are only queued, so the
        /// controls may still be disabled when it returns.
        /// </summary>
        private void EnableUiComponents()
        {
            #region "Btns Members & Membres"
            if (btnMembersDetails.InvokeRequired)
            {
                btnMembersDetails.BeginInvoke(new MethodInvoker(() =>
                {
                    btnMembersDetails.Enabled = true;
                }));
            }
            else
            {
                btnMembersDetails.Enabled = true;
            }
            #endregion
            #region "pnlQuickInfoAboAssu"
            if (pnlQuickInfoAboAssu.InvokeRequired)
            {
                pnlQuickInfoAboAssu.BeginInvoke(new MethodInvoker(() =>
                {
                    pnlQuickInfoAboAssu.Enabled = true;
                }));
            }
            else
            {
                pnlQuickInfoAboAssu.Enabled = true;
            }
            #endregion
            #region "Quick filters"
            if (pnlQuickFilters.InvokeRequired)
            {
                pnlQuickFilters.BeginInvoke(new MethodInvoker(() =>
                {
                    pnlQuickFilters.Enabled = true;
                }));
            }
            else
            {
                pnlQuickFilters.Enabled = true;
            }
            if (pnlCompoFilters.InvokeRequired)
            {
                pnlCompoFilters.BeginInvoke(new MethodInvoker(() =>
                {
                    pnlCompoFilters.Enabled = true;
                }));
            }
            else
            {
                pnlCompoFilters.Enabled = true;
            }
            #endregion
        }
        #endregion
        #region "Classe & Bouton Actif"
        private Color SelectThemeColor()
        {
            // Always the same colour: #33334C is RGB 51, 51, 76, the background DisableButton
            // gives inactive buttons, so an active button differs only by its white text and
            // larger font.
            return ColorTranslator.FromHtml("#33334C");
        }

        /// <summary>
        /// Highlights the menu button that raised the event and retints the title bar, logo panel
        /// and shared ThemeColor values to match. A null sender or the already active button
        /// changes nothing; a sender that is not a Button throws InvalidCastException at the
        /// comparison. currentButton holds the active button between calls.
        /// </summary>
        private void ActivateButton(object? btnSender)
        {
            if (btnSender != null)
            {
                if (currentButton != (Button)btnSender)
                {
                    DisableButton();
                    Color color = SelectThemeColor();
                    currentButton = (Button)btnSender;
                    currentButton.BackColor = color;
                    currentButton.ForeColor = Color.White;
                    currentButton.Font = new Font("Microsoft Sans Serif", 13.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
                    pnlTitleBar.BackColor = color;
                    // The logo panel and ThemeColor.SecondaryColor both use the primary colour
                    // passed through ChangeColorBrightness with -0.3, so they share the same
                    // derived shade.
                    pnlLogo.BackColor = ChangeColorBrightness(color, -0.3);
                    ThemeColor.PrimaryColor = color;
                    ThemeColor.SecondaryColor = ChangeColorBrightness(color, -0.3);
                    btnCloseChildForm.Visible = true;
                }
            }
        }

        /// <summary>
        /// Resets every direct Button child of pnlMenu to the inactive look: RGB 51, 51, 76
        /// background, Gainsboro text and a 12 pt font against the active 13.5 pt. The exact type
        /// comparison skips controls derived from Button, and buttons nested in other containers
        /// are not reached.
        /// </summary>
        private void DisableButton()
        {
            foreach (Control previousBtn in pnlMenu.Controls)
            {
                if (previousBtn.GetType() == typeof(Button))
                {
                    previousBtn.BackColor = Color.FromArgb(51, 51, 76);
                    previousBtn.ForeColor = Color.Gainsboro;
                    previousBtn.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
                }
            }
        }
        #endregion
    }
}
