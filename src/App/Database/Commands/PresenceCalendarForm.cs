/*
 * Shows presence records in a month calendar beside a grid, in one of two modes chosen by
 * isOneCourse. In course mode, one id's records are loaded for one month; in date mode, every
 * record inside a time window is loaded. LoadCoursePresence and LoadDatePresence each clear the
 * calendar marks and the grid, fetch a BindingSource from PresenceRecord, add image and text
 * status columns to its DataTable, fill them row by row and then bind the grid.
 * DataBindingComplete then orders, titles and sizes the columns for the active mode. Grid clicks
 * store the chosen row in LastClickedRow and switch modes through ShowSelectedDate and
 * ShowSelectedPerson, while add, edit, delete and validate act on the course id and reload its
 * current month. A subscriber notification reloads the stored date window, and closing the form
 * disposes the subscription.
 */
namespace App.Database.Commands {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Pabo.Calendar;
    using App.Text;
    using App.Sales;
    using Dialogs;

    /// <summary>
    /// Implements IDeviceListener through OnNotified, Subscribe and Unsubscribe. The mode flag and
    /// the stored ranges below are the state that every reload, refresh and notification reads, so
    /// they must be set before any reload.
    /// </summary>
    internal class PresenceCalendarForm : Form, IDeviceListener { 
        /// <summary>
        /// Key passed to GetRecordsInRange, EntryDialog2 and PresenceRecord.MemberId, and looked up
        /// as a person Id in ValidatePresence; set only by LoadCoursePresence.
        /// </summary>
        private string idCourse;
        private string title;
        /// <summary>
        /// Start and end of the window last loaded in date mode; buttonRefresh_Click and OnNotified
        /// reload exactly this window.
        /// </summary>
        private DateTime fromDate;
        private DateTime toDate;
        /// <summary>
        /// Month and year as last passed to LoadCoursePresence, reused by refresh; a month of 0
        /// makes the refresh load the month that is current at that moment.
        /// </summary>
        private int month;
        private int year;
        /// <summary>
        /// Title text of course mode, used by the header and by buttonCopyTitle_Click; month
        /// navigation keeps the title last set.
        /// </summary>
        private string courseString;
        /// <summary>
        /// Handle returned by ISubscriber.Subscribe; disposing it ends notifications.
        /// </summary>
        private IDisposable subscription;
        /// <summary>
        /// True after LoadCoursePresence and false after LoadDatePresence; navigation, grid clicks,
        /// column layout and refresh all branch on it.
        /// </summary>
        private bool isOneCourse = false;
        /// <summary>
        /// Day string from the calendar's last right-click, read back by menuItemShowDay_Click
        /// through Convert.ToDateTime.
        /// </summary>
        private string idLastClickedDate = StringTable.GetString1();
        /// <summary>
        /// Index of the last grid row clicked, or -1 when none. Edit and Delete refuse to act at
        /// -1, and each new data binding resets it to -1.
        /// </summary>
        private int LastClickedRow = -1;
        /// <summary>
        /// Owns the context menus and the tooltip so that Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Native call used together with SendMessage by the two mouse-down handlers.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(nint p0, int p1, int p2, int p3);
        private Panel panelTop;
        private Button buttonCloseTop;
        private Label labelTitle;
        private Button buttonClose;
        private Label labelSeparator;
        private DataGridView dataGridPresence;
        private Button buttonDelete;
        private Button buttonEdit;
        private Button buttonAdd;
        private Pabo.Calendar.MonthCalendar monthCalendar;
        private Button buttonPreviousMonth;
        private Button buttonNextMonth;
        private Panel panelSeparatorMonth;
        private Button buttonCurrentMonth;
        private Label labelTotal;
        private ContextMenuStrip contextMenuCalendar;
        private ToolStripMenuItem menuItemShowDay;
        private ContextMenuStrip contextMenuPerson;
        private ToolStripMenuItem menuItemShowPerson;
        private ContextMenuStrip contextMenuDate;
        private ToolStripMenuItem menuItemShowDate;
        /// <summary>
        /// Shown only in course mode; runs ValidatePresence for the current time.
        /// </summary>
        private Button buttonValidate;
        private ToolTip toolTip;
        /// <summary>
        /// Legend pictures use the same ButtonImages as the grid's status columns, so each grid
        /// icon can be matched to a legend label.
        /// </summary>
        private PictureBox pictureLegendInvalid;
        private PictureBox pictureLegendValid;
        private PictureBox pictureLegendDefault;
        private PictureBox pictureLegendValidator1;
        private PictureBox pictureLegendValidator2;
        private Label labelLegendInvalid;
        private Label labelLegendValid;
        private Label labelLegendDefault;
        private Label labelLegendValidator1;
        private Label labelLegendValidator2;
        private Button buttonRefresh;
        private Panel panelSeparatorRefresh;
        private PictureBox pictureLegendNoValidator;
        private Label labelLegendNoValidator;
        private Button buttonCopyTitle;
        private Panel panelSeparatorCopy;
        private ToolStripMenuItem menuItemCopyPerson;

        /// <summary>
        /// Course-mode entry point. The layout steps must run first because the loader positions
        /// the title against panelTop and reads grid and calendar controls. When the passed id
        /// equals the StringTable.GetString1 value, no loading happens and the course buttons stay
        /// hidden.
        /// </summary>
        public PresenceCalendarForm(string curcourseString = "", string curTitle = "", int curMonth = 0, int curYear = 0) {
            this.InitializeComponent();
            this.InitializeSeparator();
            this.InitializeWindow();
            this.FitToContent();
            if (curcourseString != StringTable.GetString1()) {
                this.LoadCoursePresence(curcourseString, curMonth, curYear, curTitle);
            }
        }

        /// <summary>
        /// Date-mode entry point for one day. InitializeWindow reads this.Handle, which creates the
        /// window handle that the Invoke inside LoadDatePresence needs.
        /// </summary>
        public PresenceCalendarForm(DateTime curDate) {
            this.InitializeComponent();
            this.InitializeSeparator();
            this.InitializeWindow();
            this.FitToContent();
            // Formats the day with the GetString252 format and parses it back, so only what that
            // format keeps survives as the window start.
            DateTime sdate = Convert.ToDateTime(curDate.ToString(StringTable.GetString252(), CultureInfo.InvariantCulture));
            // The window runs from that start to 23 hours, 59 minutes and 59 seconds later,
            // covering the whole day.
            DateTime fromDate = sdate; DateTime toDate = sdate.AddHours(23).AddMinutes(59).AddSeconds(59);
            this.LoadDatePresence(fromDate, toDate);
        }

        private void InitializeWindow()
        {
            this.Text = StringTable.GetString1();
            this.ControlBox = false;
            // Reading Handle here creates the native window, and the maximized size is limited to
            // the working area of the screen that holds it.
            this.MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        /// <summary>
        /// Sizes the form so the close button sits 10 pixels above the bottom edge and 12 pixels
        /// from the right, adding the gap between the form's top and its client area for the
        /// height.
        /// </summary>
        private void FitToContent()
        {
            // At design scale the close button ends at 493 + 40 = 533, so the client part is 543
            // high; MinimumSize can still make the form larger.
            this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top + (this.buttonClose.Location.Y + this.buttonClose.Height + 10);
            // At design scale 913 + 100 + 12 = 1025, which is below MinimumSize's 1040, so the
            // minimum width applies.
            this.Width = buttonClose.Location.X + buttonClose.Width + 12;
        }

        /// <summary>
        /// Switches to course mode and loads one id's records for one month. The data is fetched
        /// with a week's margin on each side; every row gets a calendar mark and status cells, and
        /// rows outside the month are then hidden from the grid. Any failure after the month check
        /// is shown in a message box instead of thrown.
        /// </summary>
        private void LoadCoursePresence(string curcourseString, int curMonth, int curYear, string curTitle = "")
        {
            // The mode and state are stored before anything can fail, so refresh and navigation
            // use these values even when the load below throws.
            isOneCourse = true;
            idCourse = curcourseString;
            month = curMonth;
            year = curYear;
            if (curTitle != StringTable.GetString1() || courseString == null) courseString = curTitle;
            // A month above 12 is thrown to the caller, because this check is outside the try
            // block; a month of 0 means the current month.
            if (curMonth > 12)
            {
                throw new Exception(StringTable.GetString1721());
            }
            // Passing the StringTable.GetString1 value as title leaves the header text and title
            // field unchanged, which month navigation relies on.
            if (curTitle != StringTable.GetString1())
            {
                labelTitle.Text = StringTable.GetString1722() + courseString;
                title = courseString;
            }
            // Centers the title in the top panel after its AutoSize width has changed.
            labelTitle.Left = (panelTop.Size.Width - labelTitle.Size.Width) / 2;
            DateTime mfromDate; DateTime mtoDate; DateTime startMonth;
            // With month 0, the calendar and range use today's month and year and ignore curYear.
            if (curMonth==0)
            {
                startMonth= DateTime.Now;
                monthCalendar.ActiveMonth.Year = startMonth.Year;
                monthCalendar.ActiveMonth.Month = startMonth.Month;
                mfromDate = new DateTime(startMonth.Year, startMonth.Month, 1);
            }
            else { 
                monthCalendar.ActiveMonth.Year = curYear; monthCalendar.ActiveMonth.Month = curMonth; 
                mfromDate = new DateTime(curYear, curMonth, 1);
            }
            // Last moment of the month: for month 3, adding a month gives day 1 of month 4, minus
            // a day gives day 31 of month 3, and the added hours, minutes and seconds below give
            // 23:59:59.
            DateTime dtWorkOnThis = mfromDate.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59);
            mtoDate = dtWorkOnThis.AddSeconds(59);
    try
            {
                // Clears the previous month's marks and the grid before fetching, so a failed
                // fetch leaves the calendar and grid empty rather than stale.
                monthCalendar.ResetDateInfo();
                dataGridPresence.DataSource = null;
                labelTotal.Text = StringTable.GetString1();
                dataGridPresence.Refresh();
                PresenceRecord tmpLoadPresence = new PresenceRecord();
                BindingSource cmcdsvldPresenceList = new BindingSource();
                // Fetches from 7 days before the first day to 7 days after the last moment, so the
                // trailing days the calendar shows from neighboring months can be marked too.
                cmcdsvldPresenceList = tmpLoadPresence.GetRecordsInRange(curcourseString, mfromDate.AddDays(-7), mtoDate.AddDays(7));
                int cmcintPresenceCount = cmcdsvldPresenceList.Count;
                // With no rows, the grid stays unbound, but the total and course buttons below are
                // still updated.
                if (cmcintPresenceCount > 0)
                {
                    // Each display column is added only when missing, because adding a column name
                    // the table already has throws a duplicate name error.
                    if (!((DataTable)cmcdsvldPresenceList.DataSource).Columns.Contains(StringTable.GetString1723()))
                    {
                        ((DataTable)cmcdsvldPresenceList.DataSource).Columns.Add(StringTable.GetString1723(), typeof(Image));
                    }
                    if (!((DataTable)cmcdsvldPresenceList.DataSource).Columns.Contains(StringTable.GetString1724()))
                    {
                        ((DataTable)cmcdsvldPresenceList.DataSource).Columns.Add(StringTable.GetString1724(), typeof(Image));
                    }
                    if (!((DataTable)cmcdsvldPresenceList.DataSource).Columns.Contains(StringTable.GetString1725()))
                    {
                        ((DataTable)cmcdsvldPresenceList.DataSource).Columns.Add(StringTable.GetString1725(), typeof(string));
                    }
                    if (!((DataTable)cmcdsvldPresenceList.DataSource).Columns.Contains(StringTable.GetString1726()))
                    {
                        ((DataTable)cmcdsvldPresenceList.DataSource).Columns.Add(StringTable.GetString1726(), typeof(Image));
                    }
                    // One calendar item per fetched row, including rows later hidden; counter
                    // keeps the item index in step with the row order.
                    DateItem[] cmcvardateitemPresenceListDisplay = new DateItem[cmcintPresenceCount];
                    cmcvardateitemPresenceListDisplay.Initialize();
                    for (var i = 0; i < cmcintPresenceCount; ++i)
                        cmcvardateitemPresenceListDisplay[i] = new DateItem();
                    int counter = 0;                    
                    counter = 0;
                    foreach (DataRow cmcrowCoursePresence in ((DataTable)cmcdsvldPresenceList.DataSource).Rows)
                    {
                        // presence validator
                        if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()] != DBNull.Value)
                        {
                            // Validator image: 1 and 2 each get their own image, any other number
                            // gets bmr, and DBNull gets blf; these are the images of the
                            // Validator1, Validator2, Default and NoValidator legends.
                            switch (Convert.ToInt32(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()]))
                            {
                                case 1: cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.bik(); break;
                                case 2: cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.bii(); break;
                                default: cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.bmr(); break;
                            }
                        }
                        else
                            cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.blf();
                        // subscription validity and alert
                        if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()] != DBNull.Value)
                        {
                            // Subscription image: for validator 1, 0 or DBNull it depends on
                            // IsSubscriptionValid matching StringTable.GetString198 (bhx, the
                            // Valid legend image, otherwise bml, the Invalid one); for any other
                            // validator value it is always bmf.
                            if (Convert.ToInt32(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()]) == 1)
                            {
                                if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == StringTable.GetString198())
                                    cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bhx();
                                else
                                    cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bml();
                            }
                            else
                            {
                                if (Convert.ToInt32(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()]) == 0)
                                {
                                    if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == StringTable.GetString198())
                                        cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bhx();
                                    else
                                        cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bml();
                                }
                                else
                                    cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bmf();
                            }
                        }
                        else
                        {
                            if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == StringTable.GetString198())
                                cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bhx();
                            else
                                cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bml();
                        }

                        // insurance validity
                        if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsInsuranceValid.ToString()].ToString() == StringTable.GetString198())
                            cmcrowCoursePresence[StringTable.GetString1724()] = ButtonImages.bhx();
                        else
                            cmcrowCoursePresence[StringTable.GetString1724()] = ButtonImages.bml();

                        // Nb participations
                        cmcrowCoursePresence[StringTable.GetString1725()] = cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.NbParticipationsCount.ToString()].ToString() + StringTable.GetString0() + (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.NbParticipationsMax.ToString()].ToString() == StringTable.GetString198() ? StringTable.GetString1698() : cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.NbParticipationsMax.ToString()].ToString());
                        // Calendar display
                        DateTime displayTime = Convert.ToDateTime(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()]);
                        // The time of day is dropped, so the mark covers the whole day of the
                        // record.
                        cmcvardateitemPresenceListDisplay[counter].Date = new DateTime(displayTime.Year, displayTime.Month, displayTime.Day);
                        cmcvardateitemPresenceListDisplay[counter].BackColor1 = System.Drawing.Color.DodgerBlue;
                        cmcvardateitemPresenceListDisplay[counter].BackColor2 = System.Drawing.Color.DodgerBlue;
                        // Remove rows outside the displayed month
                        if (Convert.ToDateTime(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()]) < mfromDate || Convert.ToDateTime(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()]) > mtoDate) { cmcrowCoursePresence.Delete(); }

                        // Rows in the neighboring weeks are marked deleted so the bound view,
                        // which shows current rows only, hides them from the grid. Their calendar
                        // items were already filled, so those neighboring days still show as
                        // marked.
                        counter++;
                    }
                    // Adds every mark at once, after ResetDateInfo has cleared the previous
                    // month's marks.
                    monthCalendar.AddDateInfo(cmcvardateitemPresenceListDisplay);
                    // Binding raises DataBindingComplete, which clears the selection, resets
                    // LastClickedRow and lays out the columns for course mode.
                    dataGridPresence.DataSource = cmcdsvldPresenceList;
                    // Id, person, course, raw flag, count and validator columns stay bound but
                    // hidden; the click handlers still read Id through Cells[0] and the date
                    // through Cells[1].
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Id.ToString()].Visible = false;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].Visible = true;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PersonId.ToString()].Visible = false;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.CourseId.ToString()].Visible = false;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].Visible = false;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].Visible = true;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsInsuranceValid.ToString()].Visible = false;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].Visible = true;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Memo.ToString()].Visible = true;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.NbParticipationsMax.ToString()].Visible = false;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.NbParticipationsCount.ToString()].Visible = false;
                    dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()].Visible = false;
                    dataGridPresence.Columns[StringTable.GetString1723()].Visible = true;
                    dataGridPresence.Columns[StringTable.GetString1724()].Visible = true;
                    dataGridPresence.Columns[StringTable.GetString1725()].Visible = true;
                    dataGridPresence.Columns[StringTable.GetString1726()].Visible = true;
                    // Set the participations text dark red when the max number of participations is exceeded
                    foreach (DataGridViewRow cmcrow in dataGridPresence.Rows)
                    {
                        // Both numbers must be present. The text turns dark red only when the
                        // maximum is above 0 and the count exceeds it: count 11 with maximum 10 is
                        // marked, and any count with maximum 0 is never marked.
                        if (cmcrow.Cells[DatabaseSchema.TableFields_Presence.NbParticipationsCount.ToString()].Value != DBNull.Value && cmcrow.Cells[DatabaseSchema.TableFields_Presence.NbParticipationsMax.ToString()].Value != DBNull.Value)
                        {
                            if (Convert.ToInt16(cmcrow.Cells[DatabaseSchema.TableFields_Presence.NbParticipationsMax.ToString()].Value) > 0 && (int)cmcrow.Cells[DatabaseSchema.TableFields_Presence.NbParticipationsCount.ToString()].Value > (int)cmcrow.Cells[DatabaseSchema.TableFields_Presence.NbParticipationsMax.ToString()].Value)
                            {
                                cmcrow.Cells[StringTable.GetString1725()].Style.ForeColor = Color.DarkRed;
                            }
                        }
                    }
                }
                dataGridPresence.Refresh();
                // RowCount counts only visible rows, so the total excludes the neighboring-week
                // rows removed above.
                labelTotal.Text = StringTable.GetString1727() + dataGridPresence.RowCount.ToString();
                // Course-only controls become visible here; LoadDatePresence hides them again.
                buttonAdd.Visible = true;
                buttonEdit.Visible = true;
                buttonDelete.Visible = true;
                buttonValidate.Visible = true;
                panelSeparatorCopy.Visible = true;
                buttonCopyTitle.Visible = true;
                // Edit and Delete stay disabled when the month has no rows.
                buttonEdit.Enabled = dataGridPresence.RowCount > 0;
                buttonDelete.Enabled = dataGridPresence.RowCount > 0;
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Switches to date mode and lists every record between fromDate and toDate. All the work
        /// runs through Invoke on the form's thread, so OnNotified can call it from another thread;
        /// the handle must already exist, which InitializeWindow makes sure of.
        /// </summary>
        private void LoadDatePresence(DateTime fromDate, DateTime toDate)
        {            
            isOneCourse = false;
            this.fromDate = fromDate;
            this.toDate = toDate;
            this.Invoke((MethodInvoker)delegate
            {
                // Add, edit, delete, validate and copy-title act on a course id, so they are
                // hidden in date mode.
                this.buttonAdd.Visible = false;
                this.buttonEdit.Visible = false;
                this.buttonDelete.Visible = false;
                this.buttonValidate.Visible = false;
                this.panelSeparatorCopy.Visible = false;
                this.buttonCopyTitle.Visible = false;
                try
                {
                    this.monthCalendar.ResetDateInfo();
                    DateItem[] cdscsdateItems;
                    // A one-day window marks that day on the calendar and moves the calendar to
                    // its month and year.
                    if (fromDate.Date == toDate.Date)
                    {
                        this.labelTitle.Text = StringTable.GetString2169() + toDate.Date.ToString(StringTable.GetString252(), CultureInfo.InvariantCulture);
                        cdscsdateItems = new DateItem[1];
                        cdscsdateItems.Initialize();
                        cdscsdateItems[0] = new DateItem();
                        cdscsdateItems[0].Date = new System.DateTime(fromDate.Year, fromDate.Month, fromDate.Day);
                        cdscsdateItems[0].BackColor1 = System.Drawing.Color.DodgerBlue;
                        cdscsdateItems[0].BackColor2 = System.Drawing.Color.DodgerBlue;
                        this.monthCalendar.ActiveMonth.Year = fromDate.Year;
                        this.monthCalendar.ActiveMonth.Month = fromDate.Month;
                    }
                    else
                    {
                        // A wider window only changes the title, built from the
                        // StringTable.GetString2169 and GetString2170 texts and the window date.
                        this.labelTitle.Text = StringTable.GetString2169() + toDate.Date.ToString() + StringTable.GetString2170() + toDate.Date.ToString();
                        cdscsdateItems = new DateItem[1];
                    }
                    // Re-centers the title after its text width changed.
                    this.labelTitle.Left = (this.panelTop.Size.Width - this.labelTitle.Size.Width) / 2;
                    this.monthCalendar.AddDateInfo(cdscsdateItems);
                    this.dataGridPresence.DataSource = null;
                    this.labelTotal.Text = StringTable.GetString1();
                    this.dataGridPresence.Refresh();
                    PresenceRecord trGetPresenceList = new PresenceRecord();
                    BindingSource cmcdsvldPresenceList = new BindingSource();
                    // Unlike course mode, there is no week margin and no row removal: every
                    // returned row stays in the grid.
                    cmcdsvldPresenceList = trGetPresenceList.GetRecordsOnDate(fromDate, toDate);
                    int cmcrowsCount = cmcdsvldPresenceList.Count;
                    if (cmcrowsCount > 0)
                    {
                        // Only the validator, subscription and insurance image columns are added;
                        // date mode has no participation text column.
                        if (!((DataTable)cmcdsvldPresenceList.DataSource).Columns.Contains(StringTable.GetString1723()))
                        {
                            ((DataTable)cmcdsvldPresenceList.DataSource).Columns.Add(StringTable.GetString1723(), typeof(Image));
                        }
                        if (!((DataTable)cmcdsvldPresenceList.DataSource).Columns.Contains(StringTable.GetString1724()))
                        {
                            ((DataTable)cmcdsvldPresenceList.DataSource).Columns.Add(StringTable.GetString1724(), typeof(Image));
                        }
                        if (!((DataTable)cmcdsvldPresenceList.DataSource).Columns.Contains(StringTable.GetString1726()))
                        {
                            ((DataTable)cmcdsvldPresenceList.DataSource).Columns.Add(StringTable.GetString1726(), typeof(Image));
                        }

                        // Same validator, subscription and insurance image rules as in
                        // LoadCoursePresence; any change to one loop should be made in the other.
                        foreach (DataRow cmcrowCoursePresence in ((DataTable)cmcdsvldPresenceList.DataSource).Rows)
                        {
                            // presence tag
                            if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()] != DBNull.Value)
                            {
                                switch (Convert.ToInt32(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()]))
                                {
                                    case 1: cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.bik(); break;
                                    case 2: cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.bii(); break;
                                    default: cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.bmr(); break;
                                }
                            }
                            else
                                cmcrowCoursePresence[StringTable.GetString1726()] = ButtonImages.blf();
                            // subscription validity and alert
                            if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()] != DBNull.Value)
                            {
                                if (Convert.ToInt32(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()]) == 1)
                                {
                                    if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == StringTable.GetString198())
                                        cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bhx();
                                    else
                                        cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bml();
                                }
                                else
                                {
                                    if (Convert.ToInt32(cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()]) == 0)
                                    {
                                        if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == StringTable.GetString198())
                                            cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bhx();
                                        else
                                            cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bml();
                                    }
                                    else
                                        cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bmf();
                                }
                            }
                            else
                            {
                                if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == StringTable.GetString198())
                                    cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bhx();
                                else
                                    cmcrowCoursePresence[StringTable.GetString1723()] = ButtonImages.bml();
                            }

                            // insurance validity
                            if (cmcrowCoursePresence[DatabaseSchema.TableFields_Presence.IsInsuranceValid.ToString()].ToString() == StringTable.GetString198())
                                cmcrowCoursePresence[StringTable.GetString1724()] = ButtonImages.bhx();
                            else
                                cmcrowCoursePresence[StringTable.GetString1724()] = ButtonImages.bml();

                        }
                        // Binding raises DataBindingComplete, which lays out the columns for date
                        // mode because isOneCourse is already false.
                        this.dataGridPresence.DataSource = cmcdsvldPresenceList;
                        // Date mode shows the StringTable.GetText923 and GetString1738 columns;
                        // their values become Cells[0] and Cells[1] in the person click handlers.
                        this.dataGridPresence.Columns[StringTable.GetText923()].Visible = true;
                        this.dataGridPresence.Columns[StringTable.GetString1738()].Visible = true;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].Visible = true;
                        this.dataGridPresence.Columns[StringTable.GetString1739()].Visible = false;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.CourseId.ToString()].Visible = false;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].Visible = false;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].Visible = true;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsInsuranceValid.ToString()].Visible = false;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].Visible = true;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Memo.ToString()].Visible = true;
                        this.dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()].Visible = false;
                        this.dataGridPresence.Columns[StringTable.GetString1726()].Visible = true;
                    }
                    // The total is set even when nothing matched, so it always reflects the
                    // current window.
                    dataGridPresence.Refresh();
                    labelTotal.Text = StringTable.GetString1727() + dataGridPresence.RowCount.ToString();
                }
                catch (Exception e)
                {
                    MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            );
        }

        /// <summary>
        /// Turns labelSeparator into a 1-pixel gray line spanning the form width minus 25 pixels.
        /// </summary>
        private void InitializeSeparator()
        {
            this.labelSeparator.Text = StringTable.GetString1();
            this.labelSeparator.AutoSize = false;
            this.labelSeparator.Height = 1;
            this.labelSeparator.Width = this.Width - 25;
            this.labelSeparator.BorderStyle = BorderStyle.None;
            this.labelSeparator.FlatStyle = FlatStyle.Flat;
            this.labelSeparator.BackColor = Color.Gray;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonCloseTop_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// In course mode it reloads the previous month from the database; in date mode it only
        /// moves the calendar, and the grid keeps its window.
        /// </summary>
        private void buttonPreviousMonth_Click(object sender, EventArgs e)
        {
            if (isOneCourse)
            {
                int prevMonth = monthCalendar.ActiveMonth.Month - 1;
                int prevYear = monthCalendar.ActiveMonth.Year;
                // January wraps to December of the previous year, for example month 1 of year Y
                // becomes month 12 of Y - 1.
                if (monthCalendar.ActiveMonth.Month == 1) { prevMonth = 12; prevYear = monthCalendar.ActiveMonth.Year - 1; }
                // Passing the StringTable.GetString1 value as title keeps the current header text.
                this.LoadCoursePresence(idCourse, prevMonth, prevYear, StringTable.GetString1());
            }
            else
            {
                if (monthCalendar.ActiveMonth.Month == 1)
                {
                    monthCalendar.ActiveMonth.Month = 12;
                    monthCalendar.ActiveMonth.Year = monthCalendar.ActiveMonth.Year - 1;
                }
                else
                    monthCalendar.ActiveMonth.Month = monthCalendar.ActiveMonth.Month - 1;
            }
        }

        /// <summary>
        /// Mirror of buttonPreviousMonth_Click: course mode reloads, while date mode only moves the
        /// calendar.
        /// </summary>
        private void buttonNextMonth_Click(object sender, EventArgs e)
        {
            if (isOneCourse)
            {
                int nextMonth = monthCalendar.ActiveMonth.Month + 1;
                int nextYear = monthCalendar.ActiveMonth.Year;
                // December wraps to January of the next year.
                if (monthCalendar.ActiveMonth.Month == 12) { nextMonth = 1; nextYear = monthCalendar.ActiveMonth.Year + 1; }
                this.LoadCoursePresence(idCourse, nextMonth, nextYear, StringTable.GetString1());
            }
            else
            {
                if (monthCalendar.ActiveMonth.Month == 12)
                {
                    monthCalendar.ActiveMonth.Month = 1;
                    monthCalendar.ActiveMonth.Year = monthCalendar.ActiveMonth.Year + 1;
                }
                else monthCalendar.ActiveMonth.Month = monthCalendar.ActiveMonth.Month + 1;
            }
        }

        /// <summary>
        /// Course mode reloads the current month and year; date mode only sets the calendar's month
        /// and year.
        /// </summary>
        private void buttonCurrentMonth_Click(object sender, EventArgs e)
        {
            DateTime startMonth = DateTime.Now;
            if (isOneCourse) this.LoadCoursePresence(idCourse, startMonth.Month, startMonth.Year, StringTable.GetString1());
            else { monthCalendar.ActiveMonth.Year = startMonth.Year; monthCalendar.ActiveMonth.Month = startMonth.Month; }
        }

        /// <summary>
        /// Releases the mouse capture and sends the numeric message to the form's own handle, so a
        /// press on the top panel is passed to the window itself; Form_MouseDown does the same for
        /// the form's background.
        /// </summary>
        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// A right-click keeps the clicked day, puts it into the text of the menu's first item and
        /// opens the menu at the cursor; left clicks do nothing here.
        /// </summary>
        private void monthCalendar_DayClick(object sender, DayClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                idLastClickedDate = e.Date;
                contextMenuCalendar.Items[0].Text = StringTable.GetString1728() + idLastClickedDate;
                contextMenuCalendar.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Any mouse button selects the pressed row and stores it in LastClickedRow, so Edit and
        /// Delete work on it. A right-click then opens a mode-specific menu; clicks on the header
        /// row (index -1) are ignored.
        /// </summary>
        private void dataGridPresence_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                this.dataGridPresence.Rows[e.RowIndex].Selected = true;
                // Forcing the current cell into column 1 is what moves CurrentCell to the clicked
                // row; the other handlers read their row through CurrentCell.RowIndex.
                this.dataGridPresence.CurrentCell = dataGridPresence.Rows[e.RowIndex].Cells[1];
                this.dataGridPresence.Refresh();
                LastClickedRow = this.dataGridPresence.CurrentCell.RowIndex;
                if (e.Button == MouseButtons.Right)
                {
                    if (isOneCourse)
                    {
                        // In course mode Cells[1] is the presence date, which is parsed to label
                        // the menu item with the GetString252 format.
                        string idPresence = this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[1].Value.ToString();
                        DateTime cldtPresence;
                        cldtPresence = DateTime.Parse(idPresence);
                        menuItemShowDate.Text = StringTable.GetString1729() + cldtPresence.ToString(StringTable.GetString252(), CultureInfo.InvariantCulture);
                        contextMenuDate.Show(Cursor.Position);
                    }
                    else
                    {
                        // In date mode the menu text is built from the first two cell values
                        // joined by the StringTable.GetString49 text, the same string that
                        // ShowSelectedPerson and menuItemCopyPerson_Click build.
                        string plPersonListStr = this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        plPersonListStr = plPersonListStr + StringTable.GetString49() + this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[1].Value.ToString();
                        menuItemShowPerson.Text = StringTable.GetString1730() + plPersonListStr;
                        contextMenuPerson.Show(Cursor.Position);
                    }
                }
            }
        }

        private void menuItemShowPerson_Click(object sender, EventArgs e)
        {
            this.ShowSelectedPerson();
        }

        private void menuItemShowDate_Click(object sender, EventArgs e)
        {
            this.ShowSelectedDate();
        }

        /// <summary>
        /// Opens the day of the current row's presence in date mode, covering that day up to
        /// 23:59:59. Parse or lookup errors, including having no current cell, are shown in a
        /// message box.
        /// </summary>
        private void ShowSelectedDate()
        {
            try
            {
                string idPresence = this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[1].Value.ToString();
                DateTime cldtPresence;
                cldtPresence = DateTime.Parse(idPresence);
                // Same format round trip as the date constructor, so both produce a window start
                // the same way.
                DateTime sdate = Convert.ToDateTime(cldtPresence.ToString(StringTable.GetString252(), CultureInfo.InvariantCulture));
                DateTime fromDate = sdate; DateTime toDate = sdate.AddHours(23).AddMinutes(59);
                this.LoadDatePresence(fromDate, toDate.AddSeconds(59));
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the current row's course for the current month in course mode, titled with the
        /// joined first two cells. Cells[3] holds the id passed on; this depends on the date-mode
        /// column order from the data source.
        /// </summary>
        private void ShowSelectedPerson()
        {
            try
            {
                string plPersonListStr = this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[0].Value.ToString();
                plPersonListStr = plPersonListStr + StringTable.GetString49() + this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[1].Value.ToString();
                DateTime startMonth = DateTime.Now;
                this.LoadCoursePresence(this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[3].Value.ToString(), startMonth.Month, startMonth.Year, plPersonListStr);
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the day stored by the last calendar right-click, so it must only run after
        /// monthCalendar_DayClick has set idLastClickedDate.
        /// </summary>
        private void menuItemShowDay_Click(object sender, EventArgs e)
        {
            DateTime sdate = Convert.ToDateTime(idLastClickedDate);
            DateTime fromDate = sdate; DateTime toDate = sdate.AddHours(23).AddMinutes(59);
            this.LoadDatePresence(fromDate, toDate.AddSeconds(59));
        }

        /// <summary>
        /// A double-click loads the clicked day directly, without the context menu.
        /// </summary>
        private void monthCalendar_DayDoubleClick(object sender, DayClickEventArgs e)
        {
            DateTime sdate = Convert.ToDateTime(e.Date);
            DateTime fromDate = sdate; DateTime toDate = sdate.AddHours(23).AddMinutes(59);
            this.LoadDatePresence(fromDate, toDate.AddSeconds(59));
        }

        /// <summary>
        /// A double-click selects the row like a single click and then drills down: from course
        /// mode to that record's day, from date mode to that person's course.
        /// </summary>
        private void dataGridPresence_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                this.dataGridPresence.Rows[e.RowIndex].Selected = true;
                this.dataGridPresence.CurrentCell = dataGridPresence.Rows[e.RowIndex].Cells[1];
                this.dataGridPresence.Refresh();
                if (isOneCourse)
                {
                    ShowSelectedDate();
                }
                else
                {
                    ShowSelectedPerson();
                }
            }
        }

        /// <summary>
        /// Runs after every change of the grid's DataSource. Clearing the selection and resetting
        /// LastClickedRow makes Edit and Delete require a new click after each reload. Each column
        /// named here must exist in the bound table for the active mode, or indexing it fails.
        /// </summary>
        private void dataGridPresence_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dataGridPresence.ClearSelection();
            LastClickedRow = -1;
            if (isOneCourse)
            {
                // Course-mode order: date, validator image, subscription image and end date,
                // insurance image and end date, participation text, memo, then the hidden columns.
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].DisplayIndex = 0;
                dataGridPresence.Columns[StringTable.GetString1726()].DisplayIndex = 1;
                dataGridPresence.Columns[StringTable.GetString1723()].DisplayIndex = 2;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].DisplayIndex = 3;
                dataGridPresence.Columns[StringTable.GetString1724()].DisplayIndex = 4;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].DisplayIndex = 5;
                dataGridPresence.Columns[StringTable.GetString1725()].DisplayIndex = 6;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Memo.ToString()].DisplayIndex = 7;
                dataGridPresence.Columns[StringTable.LookupString926()].DisplayIndex = 8;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PersonId.ToString()].DisplayIndex = 9;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.CourseId.ToString()].DisplayIndex = 10;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].DisplayIndex = 11;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsInsuranceValid.ToString()].DisplayIndex = 12;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.NbParticipationsMax.ToString()].DisplayIndex = 13;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.NbParticipationsCount.ToString()].DisplayIndex = 14;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()].DisplayIndex = 15;
                
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].HeaderText = StringTable.GetString1731();
                dataGridPresence.Columns[StringTable.GetString1726()].HeaderText = StringTable.GetString1732();
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].HeaderText = StringTable.GetString1733();
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].HeaderText = StringTable.GetString1734();
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Memo.ToString()].HeaderText = StringTable.GetString418();
                dataGridPresence.Columns[StringTable.GetString1723()].HeaderText = StringTable.GetString1735();
                dataGridPresence.Columns[StringTable.GetString1724()].HeaderText = StringTable.GetString1736();
                dataGridPresence.Columns[StringTable.GetString1725()].HeaderText = StringTable.GetString1737();

                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1726()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1723()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1724()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1725()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Memo takes the remaining width; the other visible columns size to their
                // displayed cells.
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                // Date-mode order starts with the two name columns, then date and validator,
                // followed by the status columns.
                dataGridPresence.Columns[StringTable.GetText923()].DisplayIndex = 0;
                dataGridPresence.Columns[StringTable.GetString1738()].DisplayIndex = 1;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].DisplayIndex = 2;
                dataGridPresence.Columns[StringTable.GetString1726()].DisplayIndex = 3;
                dataGridPresence.Columns[StringTable.GetString1739()].DisplayIndex = 4;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.CourseId.ToString()].DisplayIndex = 5;
                dataGridPresence.Columns[StringTable.GetString1723()].DisplayIndex = 6;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsSubscriptionValid.ToString()].DisplayIndex = 7;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].DisplayIndex = 8;
                dataGridPresence.Columns[StringTable.GetString1724()].DisplayIndex = 9;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.IsInsuranceValid.ToString()].DisplayIndex = 10;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].DisplayIndex = 11;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceValidator.ToString()].DisplayIndex = 12;
                
                dataGridPresence.Columns[StringTable.GetText923()].HeaderText = StringTable.GetString332();
                dataGridPresence.Columns[StringTable.GetString1738()].HeaderText = StringTable.GetString403();
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].HeaderText = StringTable.GetString1731();
                dataGridPresence.Columns[StringTable.GetString1726()].HeaderText = StringTable.GetString1732();
                dataGridPresence.Columns[StringTable.GetString1723()].HeaderText = StringTable.GetString1735();
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].HeaderText = StringTable.GetString1733();
                dataGridPresence.Columns[StringTable.GetString1724()].HeaderText = StringTable.GetString1736();
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].HeaderText = StringTable.GetString1734();
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Memo.ToString()].HeaderText = StringTable.GetString418();

                dataGridPresence.Columns[StringTable.GetText923()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1738()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1726()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1723()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[StringTable.GetString1724()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.SubscriptionEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.InsuranceEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridPresence.Columns[DatabaseSchema.TableFields_Presence.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            }
        }

        /// <summary>
        /// Opens the entry dialog for the course id modally, then reloads the current month only
        /// when the dialog reports a save.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using EntryDialog2 tfrPresence = new EntryDialog2(idCourse);
                tfrPresence.ShowDialog();
                if (tfrPresence.Saved())
                {
                    DateTime startMonth = DateTime.Now;
                    this.LoadCoursePresence(idCourse, startMonth.Month, startMonth.Year, StringTable.GetString1());
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e1.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation and deletes the presence in the selected row, then reloads the
        /// current month rather than the month on display.
        /// </summary>
        private void buttonDelete_Click(object sender,
        EventArgs e)
        {
            try
            {
                string errmsg;
                // LastClickedRow is -1 after every reload until a row is clicked, so a delete
                // right after loading only shows the information message.
                if (LastClickedRow == -1)
                {
                    errmsg = StringTable.GetString1740();
                    MessageBox.Show(errmsg,
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // With a single row, the current cell is set to row 0 so that the reads below
                    // find a row.
                    if (dataGridPresence.RowCount == 1)
                    {
                        dataGridPresence.Rows[0].Selected = true;
                        dataGridPresence.CurrentCell = dataGridPresence.Rows[0].Cells[1];
                    }
                    // The confirmation shows the row's date from Cells[1], which must hold a
                    // DateTime for this cast to work, formatted with the StringTable.GetString1742
                    // format.
                    errmsg = StringTable.GetString1741() + ((DateTime)dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[1].Value).ToString(
                        StringTable.GetString1742()) + StringTable.GetString429();
                    DialogResult dialogResult = MessageBox.Show(
                        errmsg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        PresenceRecord deleteRow = new PresenceRecord();
                        // The record to delete is identified by the Id GUID in Cells[0], the date
                        // in Cells[1] and the course id.
                        deleteRow.Id(new Guid(dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[0].Value.ToString()));
                        DateTime cp = (DateTime)(dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[1].Value);
                        deleteRow.Date(cp);
                        deleteRow.MemberId(new Guid(idCourse));
                        deleteRow.Delete();
                        DateTime startMonth = DateTime.Now;
                        this.LoadCoursePresence(idCourse, startMonth.Month, startMonth.Year, StringTable.GetString1());
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e1.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Loads the selected presence by its Id and opens it in the entry dialog; a save reloads
        /// the current month.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string errmsg;
                if (LastClickedRow == -1)
                {
                    errmsg = StringTable.GetString1740();
                    MessageBox.Show(errmsg,
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    PresenceRecord tpGetPresence = new PresenceRecord();
                    // The out argument replaces the freshly created record with the loaded one,
                    // which the dialog then edits.
                    tpGetPresence.TryLoad(DatabaseSchema.TableFields_Presence.Id.ToString(), new Guid(dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[0].Value.ToString()), out tpGetPresence);
                    using EntryDialog2 tfrPresence = new EntryDialog2(tpGetPresence, idCourse);
                    tfrPresence.ShowDialog();
                    if (tfrPresence.Saved())
                    {
                        DateTime startMonth = DateTime.Now;
                        this.LoadCoursePresence(idCourse, startMonth.Month, startMonth.Year, StringTable.GetString1());
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e1.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonValidate_Click(object sender, EventArgs e)
        {
            this.ValidatePresence();
        }

        /// <summary>
        /// Records a check-in for the person behind idCourse at refpresencedt, or at the current
        /// time when that is null, using the given creation mode. It finds the person, then that
        /// person's card, and checks in with the card's token; on success it reloads the current
        /// month and shows the record's summary, otherwise it shows the StringTable.GetString1743
        /// error.
        /// </summary>
        public void ValidatePresence(PrintTarget CoursePresenceCreationMode = PrintTarget.ManualOnly, DateTime? refpresencedt = null)
        {
            try
            {
                DateTime curdt;
                if (ReferenceEquals(refpresencedt, null))
                {
                    curdt = DateTime.Now;
                }
                else { curdt = (DateTime)refpresencedt; }
                ProfileRecord tpGetPerson = new ProfileRecord();
                // The course id is used here as the person Id key, and the person's OwnerId is
                // then used as the card Id key.
                tpGetPerson.TryFindByKey(DatabaseSchema.TableFields_Person.Id.ToString(), new Guid(idCourse), out tpGetPerson);
                UserAccount tpGetCard = new UserAccount();
                tpGetCard.TryLoadByToken(DatabaseSchema.TableFields_MemberCard.Id.ToString(), tpGetPerson.OwnerId(), out tpGetCard);
                PresenceRecord trWriteCoursePresence = new PresenceRecord();
                bool WriteCoursePresence = trWriteCoursePresence.CheckIn(curdt, tpGetCard.Token(), false, CoursePresenceCreationMode);
                if (WriteCoursePresence == true)
                {
                    DateTime startMonth = DateTime.Now;
                    this.LoadCoursePresence(idCourse, startMonth.Month, startMonth.Year, StringTable.GetString1());
                    MessageBox.Show(trWriteCoursePresence.BuildSummary(tpGetPerson),
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(StringTable.GetString1743(),
                        Assembly.GetExecutingAssembly().GetName().Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reloads whichever mode is active with its stored arguments: month, year and title in
        /// course mode, the time window in date mode.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            if (isOneCourse)
            {
                this.LoadCoursePresence(idCourse, month, year, courseString);
            }
            else
            {
                this.LoadDatePresence(fromDate, toDate);
            }
        }

        /// <summary>
        /// Notifications reload only date mode. A course view is refreshed only by its own actions
        /// or the refresh button.
        /// </summary>
        public void OnNotified(ISubscriber subscriber)
        {
            if (!isOneCourse)
                this.LoadDatePresence(fromDate, toDate);
        }

        /// <summary>
        /// Keeps the handle returned by the subscriber so that Unsubscribe can end it; a null
        /// subscriber is ignored.
        /// </summary>
        public virtual void Subscribe(ISubscriber subscriber)
        {
            if (subscriber != null) subscription = subscriber.Subscribe(this);
        }

        /// <summary>
        /// Disposes the stored handle if one exists; it is called from FormClosing so a closed form
        /// is not notified.
        /// </summary>
        public virtual void Unsubscribe()
        {
            if (subscription != null) subscription.Dispose();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Unsubscribe();
        }

        /// <summary>
        /// Copies the course title as Unicode text, but only in course mode and only when a title
        /// is set. Clipboard errors are shown in a message box.
        /// </summary>
        private void buttonCopyTitle_Click(object sender, EventArgs e)
        {
            try
            {
                if (isOneCourse && courseString != StringTable.GetString1())
                {
                    Clipboard.SetText(courseString, TextDataFormat.UnicodeText);
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e1.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Copies the current row's first two cell values, joined by the StringTable.GetString49
        /// text; errors, such as having no current row, are shown in a message box.
        /// </summary>
        private void menuItemCopyPerson_Click(object sender, EventArgs e)
        {
            try
            {
                string plPersonListStr = this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[0].Value.ToString();
                plPersonListStr = plPersonListStr + StringTable.GetString49() + this.dataGridPresence.Rows[dataGridPresence.CurrentCell.RowIndex].Cells[1].Value.ToString();
                Clipboard.SetText(plPersonListStr, TextDataFormat.UnicodeText);

            }
            catch (Exception e1)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + e1.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Disposes the component container that holds the menus and tooltip, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and arranges every control and wires the event handlers used above. The grid is
        /// read-only with single full-row selection, and its DataBindingComplete drives the column
        /// layout. Add, edit, delete, validate and the copy separator start hidden until a course
        /// loads. Each legend picture gets the image of one grid status, and the calendar's month
        /// selectors are off, so the form's own buttons do the navigation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresenceCalendarForm));
            this.panelTop = new Panel();
            this.buttonCloseTop = new Button();
            this.labelTitle = new Label();
            this.buttonClose = new Button();
            this.labelSeparator = new Label();
            this.dataGridPresence = new DataGridView();
            this.buttonDelete = new Button();
            this.buttonEdit = new Button();
            this.buttonAdd = new Button();
            this.monthCalendar = new Pabo.Calendar.MonthCalendar();
            this.buttonPreviousMonth = new Button();
            this.buttonNextMonth = new Button();
            this.panelSeparatorMonth = new Panel();
            this.buttonCurrentMonth = new Button();
            this.labelTotal = new Label();
            this.contextMenuCalendar = new ContextMenuStrip(this.components);
            this.menuItemShowDay = new ToolStripMenuItem();
            this.contextMenuPerson = new ContextMenuStrip(this.components);
            this.menuItemShowPerson = new ToolStripMenuItem();
            this.menuItemCopyPerson = new ToolStripMenuItem();
            this.contextMenuDate = new ContextMenuStrip(this.components);
            this.menuItemShowDate = new ToolStripMenuItem();
            this.buttonValidate = new Button();
            this.toolTip = new ToolTip(this.components);
            this.buttonRefresh = new Button();
            this.buttonCopyTitle = new Button();
            this.pictureLegendInvalid = new PictureBox();
            this.pictureLegendValid = new PictureBox();
            this.pictureLegendDefault = new PictureBox();
            this.pictureLegendValidator1 = new PictureBox();
            this.pictureLegendValidator2 = new PictureBox();
            this.labelLegendInvalid = new Label();
            this.labelLegendValid = new Label();
            this.labelLegendDefault = new Label();
            this.labelLegendValidator1 = new Label();
            this.labelLegendValidator2 = new Label();
            this.panelSeparatorRefresh = new Panel();
            this.pictureLegendNoValidator = new PictureBox();
            this.labelLegendNoValidator = new Label();
            this.panelSeparatorCopy = new Panel();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridPresence).BeginInit();
            this.contextMenuCalendar.SuspendLayout();
            this.contextMenuPerson.SuspendLayout();
            this.contextMenuDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendInvalid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendValid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendDefault).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendValidator1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendValidator2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendNoValidator).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.FromArgb(9, 97, 131);
            this.panelTop.Controls.Add(this.buttonCloseTop);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = StringTable.GetString45();
            this.panelTop.Size = new Size(1024, 60);
            this.panelTop.TabIndex = 64;
            this.panelTop.MouseDown += new MouseEventHandler(this.panelTop_MouseDown);
            // 
            // buttonCloseTop
            // 
            this.buttonCloseTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCloseTop.FlatAppearance.BorderSize = 0;
            this.buttonCloseTop.FlatStyle = FlatStyle.Flat;
            this.buttonCloseTop.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonCloseTop.ForeColor = Color.White;
            this.buttonCloseTop.Location = new Point(994, 0);
            this.buttonCloseTop.Name = StringTable.GetString43();
            this.buttonCloseTop.Size = new Size(30, 30);
            this.buttonCloseTop.TabIndex = 5;
            this.buttonCloseTop.Text = StringTable.GetString44();
            this.buttonCloseTop.UseVisualStyleBackColor = true;
            this.buttonCloseTop.Click += new EventHandler(this.buttonCloseTop_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = AnchorStyles.None;
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelTitle.ForeColor = Color.White;
            this.labelTitle.Location = new Point(425, 17);
            this.labelTitle.Name = StringTable.GetString46();
            this.labelTitle.Size = new Size(115, 26);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = StringTable.GetText515();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.BackColor = Color.FromArgb(9, 97, 131);
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.buttonClose.ForeColor = Color.White;
            this.buttonClose.Location = new Point(913, 493);
            this.buttonClose.Margin = new Padding(2);
            this.buttonClose.Name = StringTable.GetString99();
            this.buttonClose.Size = new Size(100, 40);
            this.buttonClose.TabIndex = 63;
            this.buttonClose.Text = StringTable.GetString100();
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // labelSeparator
            // 
            this.labelSeparator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Location = new Point(12, 116);
            this.labelSeparator.Name = StringTable.GetString107();
            this.labelSeparator.Size = new Size(25, 13);
            this.labelSeparator.TabIndex = 69;
            this.labelSeparator.Text = StringTable.GetString108();
            // 
            // dataGridPresence
            // 
            this.dataGridPresence.AllowUserToAddRows = false;
            this.dataGridPresence.AllowUserToDeleteRows = false;
            this.dataGridPresence.AllowUserToResizeColumns = false;
            this.dataGridPresence.AllowUserToResizeRows = false;
            this.dataGridPresence.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridPresence.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridPresence.BackgroundColor = SystemColors.Control;
            this.dataGridPresence.BorderStyle = BorderStyle.Fixed3D;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font(StringTable.GetString6(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = Color.Transparent;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridPresence.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridPresence.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridPresence.DefaultCellStyle = cellStyle;
            this.dataGridPresence.EnableHeadersVisualStyles = false;
            this.dataGridPresence.Location = new Point(259, 131);
            this.dataGridPresence.Margin = new Padding(2);
            this.dataGridPresence.MultiSelect = false;
            this.dataGridPresence.Name = StringTable.GetString1744();
            this.dataGridPresence.ReadOnly = true;
            this.dataGridPresence.RowHeadersVisible = false;
            this.dataGridPresence.RowHeadersWidth = 72;
            this.dataGridPresence.RowTemplate.Height = 31;
            this.dataGridPresence.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridPresence.Size = new Size(754, 347);
            this.dataGridPresence.TabIndex = 68;
            this.dataGridPresence.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridPresence_CellDoubleClick);
            this.dataGridPresence.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridPresence_CellMouseDown);
            this.dataGridPresence.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridPresence_DataBindingComplete);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackgroundImage = ButtonImages.bht();
            this.buttonDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = FlatStyle.Flat;
            this.buttonDelete.Location = new Point(358, 66);
            this.buttonDelete.Name = StringTable.GetText761();
            this.buttonDelete.Size = new Size(40, 40);
            this.buttonDelete.TabIndex = 67;
            this.toolTip.SetToolTip(this.buttonDelete, StringTable.GetString106());
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Visible = false;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.BackgroundImage = ButtonImages.bhu();
            this.buttonEdit.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonEdit.FlatAppearance.BorderSize = 0;
            this.buttonEdit.FlatStyle = FlatStyle.Flat;
            this.buttonEdit.Location = new Point(312, 66);
            this.buttonEdit.Name = StringTable.GetText762();
            this.buttonEdit.Size = new Size(40, 40);
            this.buttonEdit.TabIndex = 66;
            this.toolTip.SetToolTip(this.buttonEdit, StringTable.GetString104());
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Visible = false;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackgroundImage = ButtonImages.bhq();
            this.buttonAdd.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonAdd.FlatAppearance.BorderSize = 0;
            this.buttonAdd.FlatStyle = FlatStyle.Flat;
            this.buttonAdd.Location = new Point(266, 66);
            this.buttonAdd.Name = StringTable.GetString75();
            this.buttonAdd.Size = new Size(40, 40);
            this.buttonAdd.TabIndex = 65;
            this.toolTip.SetToolTip(this.buttonAdd, StringTable.GetString76());
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Visible = false;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // monthCalendar
            // 
            this.monthCalendar.ActiveMonth.Month = 7;
            this.monthCalendar.ActiveMonth.Year = 2022;
            this.monthCalendar.BorderColor = Color.FromArgb(197, 198, 214);
            this.monthCalendar.Culture = new CultureInfo(StringTable.GetString1745());
            this.monthCalendar.Footer.Align = mcTextAlign.Center;
            this.monthCalendar.Footer.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Bold);
            this.monthCalendar.Header.BackColor1 = Color.FromArgb(177, 179, 200);
            this.monthCalendar.Header.BackColor2 = Color.FromArgb(9, 97, 131);
            this.monthCalendar.Header.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Bold);
            this.monthCalendar.Header.MonthSelectors = false;
            this.monthCalendar.Header.TextColor = Color.White;
            this.monthCalendar.ImageList = null;
            this.monthCalendar.Location = new Point(12, 132);
            this.monthCalendar.MaxDate = new DateTime(2032, 7, 8, 0, 1, 9, 774);
            this.monthCalendar.MinDate = new DateTime(2012, 7, 8, 0, 1, 9, 774);
            this.monthCalendar.Month.BackgroundImage = null;
            this.monthCalendar.Month.Colors.Focus.BackColor = Color.FromArgb(211, 213, 224);
            this.monthCalendar.Month.Colors.Focus.Border = Color.FromArgb(197, 198, 214);
            this.monthCalendar.Month.Colors.Selected.BackColor = Color.FromArgb(197, 198, 214);
            this.monthCalendar.Month.Colors.Selected.Border = Color.FromArgb(95, 97, 135);
            this.monthCalendar.Month.Colors.Trailing.Date = Color.DarkGray;
            this.monthCalendar.Month.DateFont = new Font(StringTable.GetString6(), 10f);
            this.monthCalendar.Month.TextFont = new Font(StringTable.GetString6(), 10f);
            this.monthCalendar.Name = StringTable.GetString1746();
            this.monthCalendar.SelectionMode = mcSelectionMode.One;
            this.monthCalendar.Size = new Size(242, 217);
            this.monthCalendar.TabIndex = 71;
            this.monthCalendar.Theme = true;
            this.monthCalendar.Weekdays.Font = new Font(StringTable.GetString6(), 9f);
            this.monthCalendar.Weekdays.TextColor = Color.Black;
            this.monthCalendar.Weeknumbers.Font = new Font(StringTable.GetString6(), 8.25f);
            this.monthCalendar.Weeknumbers.TextColor = Color.FromArgb(177, 179, 200);
            this.monthCalendar.DayClick += new DayClickEventHandler(this.monthCalendar_DayClick);
            this.monthCalendar.DayDoubleClick += new DayClickEventHandler(this.monthCalendar_DayDoubleClick);
            // 
            // buttonPreviousMonth
            // 
            this.buttonPreviousMonth.BackgroundImage = ButtonImages.bky();
            this.buttonPreviousMonth.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonPreviousMonth.FlatAppearance.BorderSize = 0;
            this.buttonPreviousMonth.FlatStyle = FlatStyle.Flat;
            this.buttonPreviousMonth.Location = new Point(65, 66);
            this.buttonPreviousMonth.Name = StringTable.GetString1747();
            this.buttonPreviousMonth.Size = new Size(40, 40);
            this.buttonPreviousMonth.TabIndex = 72;
            this.toolTip.SetToolTip(this.buttonPreviousMonth, StringTable.GetString1748());
            this.buttonPreviousMonth.UseVisualStyleBackColor = true;
            this.buttonPreviousMonth.Click += new EventHandler(this.buttonPreviousMonth_Click);
            // 
            // buttonNextMonth
            // 
            this.buttonNextMonth.BackgroundImage = ButtonImages.bkp();
            this.buttonNextMonth.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonNextMonth.FlatAppearance.BorderSize = 0;
            this.buttonNextMonth.FlatStyle = FlatStyle.Flat;
            this.buttonNextMonth.Location = new Point(111, 66);
            this.buttonNextMonth.Name = StringTable.GetString1749();
            this.buttonNextMonth.Size = new Size(40, 40);
            this.buttonNextMonth.TabIndex = 73;
            this.toolTip.SetToolTip(this.buttonNextMonth, StringTable.GetString1750());
            this.buttonNextMonth.UseVisualStyleBackColor = true;
            this.buttonNextMonth.Click += new EventHandler(this.buttonNextMonth_Click);
            // 
            // panelSeparatorMonth
            // 
            this.panelSeparatorMonth.BorderStyle = BorderStyle.FixedSingle;
            this.panelSeparatorMonth.Location = new Point(208, 66);
            this.panelSeparatorMonth.Name = StringTable.GetString1751();
            this.panelSeparatorMonth.Size = new Size(1, 40);
            this.panelSeparatorMonth.TabIndex = 74;
            // 
            // buttonCurrentMonth
            // 
            this.buttonCurrentMonth.BackgroundImage = ButtonImages.bha();
            this.buttonCurrentMonth.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonCurrentMonth.FlatAppearance.BorderSize = 0;
            this.buttonCurrentMonth.FlatStyle = FlatStyle.Flat;
            this.buttonCurrentMonth.Location = new Point(157, 66);
            this.buttonCurrentMonth.Name = StringTable.GetString1752();
            this.buttonCurrentMonth.Size = new Size(40, 40);
            this.buttonCurrentMonth.TabIndex = 75;
            this.toolTip.SetToolTip(this.buttonCurrentMonth, StringTable.GetString1753());
            this.buttonCurrentMonth.UseVisualStyleBackColor = true;
            this.buttonCurrentMonth.Click += new EventHandler(this.buttonCurrentMonth_Click);
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelTotal.Location = new Point(9, 357);
            this.labelTotal.Name = StringTable.GetString1754();
            this.labelTotal.Size = new Size(132, 17);
            this.labelTotal.TabIndex = 76;
            this.labelTotal.Text = StringTable.GetString1727();
            // 
            // contextMenuCalendar
            // 
            this.contextMenuCalendar.Items.AddRange(new ToolStripItem[] { this.menuItemShowDay });
            this.contextMenuCalendar.Name = StringTable.GetString1755();
            this.contextMenuCalendar.Size = new Size(244, 26);
            // 
            // menuItemShowDay
            // 
            this.menuItemShowDay.Image = ButtonImages.bkw();
            this.menuItemShowDay.Name = StringTable.GetString1756();
            this.menuItemShowDay.Size = new Size(243, 22);
            this.menuItemShowDay.Text = StringTable.GetString1757();
            this.menuItemShowDay.Click += new EventHandler(this.menuItemShowDay_Click);
            // 
            // contextMenuPerson
            // 
            this.contextMenuPerson.Items.AddRange(new ToolStripItem[] { this.menuItemShowPerson, this.menuItemCopyPerson });
            this.contextMenuPerson.Name = StringTable.GetString1758();
            this.contextMenuPerson.Size = new Size(198, 48);
            // 
            // menuItemShowPerson
            // 
            this.menuItemShowPerson.Image = ButtonImages.bkw();
            this.menuItemShowPerson.Name = StringTable.GetString1759();
            this.menuItemShowPerson.Size = new Size(197, 22);
            this.menuItemShowPerson.Text = StringTable.GetString1760();
            this.menuItemShowPerson.Click += new EventHandler(this.menuItemShowPerson_Click);
            // 
            // menuItemCopyPerson
            // 
            this.menuItemCopyPerson.Image = ButtonImages.bks();
            this.menuItemCopyPerson.Name = StringTable.GetString1761();
            this.menuItemCopyPerson.Size = new Size(197, 22);
            this.menuItemCopyPerson.Text = StringTable.GetString1762();
            this.menuItemCopyPerson.Click += new EventHandler(this.menuItemCopyPerson_Click);
            // 
            // contextMenuDate
            // 
            this.contextMenuDate.Items.AddRange(new ToolStripItem[] { this.menuItemShowDate });
            this.contextMenuDate.Name = StringTable.GetString1763();
            this.contextMenuDate.Size = new Size(170, 26);
            // 
            // menuItemShowDate
            // 
            this.menuItemShowDate.Image = ButtonImages.bkw();
            this.menuItemShowDate.Name = StringTable.GetString1764();
            this.menuItemShowDate.Size = new Size(169, 22);
            this.menuItemShowDate.Text = StringTable.GetString1765();
            this.menuItemShowDate.Click += new EventHandler(this.menuItemShowDate_Click);
            // 
            // buttonValidate
            // 
            this.buttonValidate.BackgroundImage = ButtonImages.bhr();
            this.buttonValidate.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonValidate.FlatAppearance.BorderSize = 0;
            this.buttonValidate.FlatStyle = FlatStyle.Flat;
            this.buttonValidate.Location = new Point(220, 66);
            this.buttonValidate.Name = StringTable.GetString1766();
            this.buttonValidate.Size = new Size(40, 40);
            this.buttonValidate.TabIndex = 77;
            this.toolTip.SetToolTip(this.buttonValidate, StringTable.GetString1767());
            this.buttonValidate.UseVisualStyleBackColor = true;
            this.buttonValidate.Visible = false;
            this.buttonValidate.Click += new EventHandler(this.buttonValidate_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackgroundImage = ButtonImages.blk();
            this.buttonRefresh.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonRefresh.FlatAppearance.BorderSize = 0;
            this.buttonRefresh.FlatStyle = FlatStyle.Flat;
            this.buttonRefresh.Location = new Point(12, 66);
            this.buttonRefresh.Name = StringTable.GetString1768();
            this.buttonRefresh.Size = new Size(40, 40);
            this.buttonRefresh.TabIndex = 90;
            this.toolTip.SetToolTip(this.buttonRefresh, StringTable.GetString1769());
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // buttonCopyTitle
            // 
            this.buttonCopyTitle.BackgroundImage = ButtonImages.bks();
            this.buttonCopyTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonCopyTitle.FlatAppearance.BorderSize = 0;
            this.buttonCopyTitle.FlatStyle = FlatStyle.Flat;
            this.buttonCopyTitle.Location = new Point(421, 66);
            this.buttonCopyTitle.Name = StringTable.GetString1770();
            this.buttonCopyTitle.Size = new Size(40, 40);
            this.buttonCopyTitle.TabIndex = 94;
            this.toolTip.SetToolTip(this.buttonCopyTitle, StringTable.GetString1771());
            this.buttonCopyTitle.UseVisualStyleBackColor = true;
            this.buttonCopyTitle.Click += new EventHandler(this.buttonCopyTitle_Click);
            // 
            // pictureLegendInvalid
            // 
            this.pictureLegendInvalid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureLegendInvalid.Image = ButtonImages.bml();
            this.pictureLegendInvalid.Location = new Point(259, 501);
            this.pictureLegendInvalid.Name = StringTable.GetString1772();
            this.pictureLegendInvalid.Size = new Size(24, 24);
            this.pictureLegendInvalid.TabIndex = 80;
            this.pictureLegendInvalid.TabStop = false;
            // 
            // pictureLegendValid
            // 
            this.pictureLegendValid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureLegendValid.Image = ButtonImages.bhx();
            this.pictureLegendValid.Location = new Point(349, 501);
            this.pictureLegendValid.Name = StringTable.GetString1773();
            this.pictureLegendValid.Size = new Size(24, 24);
            this.pictureLegendValid.TabIndex = 81;
            this.pictureLegendValid.TabStop = false;
            // 
            // pictureLegendDefault
            // 
            this.pictureLegendDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureLegendDefault.Image = ButtonImages.bmr();
            this.pictureLegendDefault.Location = new Point(574, 501);
            this.pictureLegendDefault.Name = StringTable.GetString1774();
            this.pictureLegendDefault.Size = new Size(24, 24);
            this.pictureLegendDefault.TabIndex = 82;
            this.pictureLegendDefault.TabStop = false;
            // 
            // pictureLegendValidator1
            // 
            this.pictureLegendValidator1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureLegendValidator1.Image = ButtonImages.bik();
            this.pictureLegendValidator1.Location = new Point(684, 501);
            this.pictureLegendValidator1.Name = StringTable.GetString1775();
            this.pictureLegendValidator1.Size = new Size(24, 24);
            this.pictureLegendValidator1.TabIndex = 83;
            this.pictureLegendValidator1.TabStop = false;
            // 
            // pictureLegendValidator2
            // 
            this.pictureLegendValidator2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureLegendValidator2.Image = ButtonImages.bii();
            this.pictureLegendValidator2.Location = new Point(799, 501);
            this.pictureLegendValidator2.Name = StringTable.GetString1776();
            this.pictureLegendValidator2.Size = new Size(24, 24);
            this.pictureLegendValidator2.TabIndex = 84;
            this.pictureLegendValidator2.TabStop = false;
            // 
            // labelLegendInvalid
            // 
            this.labelLegendInvalid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLegendInvalid.AutoSize = true;
            this.labelLegendInvalid.Location = new Point(289, 507);
            this.labelLegendInvalid.Name = StringTable.GetString1777();
            this.labelLegendInvalid.Size = new Size(36, 13);
            this.labelLegendInvalid.TabIndex = 85;
            this.labelLegendInvalid.Text = StringTable.LookupString1336();
            // 
            // labelLegendValid
            // 
            this.labelLegendValid.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLegendValid.AutoSize = true;
            this.labelLegendValid.Location = new Point(379, 507);
            this.labelLegendValid.Name = StringTable.GetString1778();
            this.labelLegendValid.Size = new Size(44, 13);
            this.labelLegendValid.TabIndex = 86;
            this.labelLegendValid.Text = StringTable.GetString1779();
            // 
            // labelLegendDefault
            // 
            this.labelLegendDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLegendDefault.AutoSize = true;
            this.labelLegendDefault.Location = new Point(604, 507);
            this.labelLegendDefault.Name = StringTable.GetString1780();
            this.labelLegendDefault.Size = new Size(55, 13);
            this.labelLegendDefault.TabIndex = 87;
            this.labelLegendDefault.Text = StringTable.GetString1781();
            // 
            // labelLegendValidator1
            // 
            this.labelLegendValidator1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLegendValidator1.AutoSize = true;
            this.labelLegendValidator1.Location = new Point(714, 507);
            this.labelLegendValidator1.Name = StringTable.GetString1782();
            this.labelLegendValidator1.Size = new Size(67, 13);
            this.labelLegendValidator1.TabIndex = 88;
            this.labelLegendValidator1.Text = StringTable.GetText853();
            // 
            // labelLegendValidator2
            // 
            this.labelLegendValidator2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLegendValidator2.AutoSize = true;
            this.labelLegendValidator2.Location = new Point(829, 507);
            this.labelLegendValidator2.Name = StringTable.GetString1783();
            this.labelLegendValidator2.Size = new Size(70, 13);
            this.labelLegendValidator2.TabIndex = 89;
            this.labelLegendValidator2.Text = StringTable.GetString1784();
            // 
            // panelSeparatorRefresh
            // 
            this.panelSeparatorRefresh.BorderStyle = BorderStyle.FixedSingle;
            this.panelSeparatorRefresh.Location = new Point(58, 66);
            this.panelSeparatorRefresh.Name = StringTable.GetText524();
            this.panelSeparatorRefresh.Size = new Size(1, 40);
            this.panelSeparatorRefresh.TabIndex = 91;
            // 
            // pictureLegendNoValidator
            // 
            this.pictureLegendNoValidator.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pictureLegendNoValidator.Image = ButtonImages.blf();
            this.pictureLegendNoValidator.Location = new Point(444, 501);
            this.pictureLegendNoValidator.Name = StringTable.GetString1785();
            this.pictureLegendNoValidator.Size = new Size(24, 24);
            this.pictureLegendNoValidator.TabIndex = 92;
            this.pictureLegendNoValidator.TabStop = false;
            // 
            // labelLegendNoValidator
            // 
            this.labelLegendNoValidator.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLegendNoValidator.AutoSize = true;
            this.labelLegendNoValidator.Location = new Point(474, 507);
            this.labelLegendNoValidator.Name = StringTable.GetString53();
            this.labelLegendNoValidator.Size = new Size(84, 13);
            this.labelLegendNoValidator.TabIndex = 93;
            this.labelLegendNoValidator.Text = StringTable.GetString1786();
            // 
            // panelSeparatorCopy
            // 
            this.panelSeparatorCopy.BorderStyle = BorderStyle.FixedSingle;
            this.panelSeparatorCopy.Location = new Point(409, 66);
            this.panelSeparatorCopy.Name = StringTable.GetString356();
            this.panelSeparatorCopy.Size = new Size(1, 40);
            this.panelSeparatorCopy.TabIndex = 95;
            this.panelSeparatorCopy.Visible = false;
            // 
            // PresenceCalendarForm
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1024, 544);
            this.ControlBox = false;
            this.Controls.Add(this.panelSeparatorCopy);
            this.Controls.Add(this.buttonCopyTitle);
            this.Controls.Add(this.labelLegendNoValidator);
            this.Controls.Add(this.pictureLegendNoValidator);
            this.Controls.Add(this.panelSeparatorRefresh);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.labelLegendValidator2);
            this.Controls.Add(this.labelLegendValidator1);
            this.Controls.Add(this.labelLegendDefault);
            this.Controls.Add(this.labelLegendValid);
            this.Controls.Add(this.labelLegendInvalid);
            this.Controls.Add(this.pictureLegendValidator2);
            this.Controls.Add(this.pictureLegendValidator1);
            this.Controls.Add(this.pictureLegendDefault);
            this.Controls.Add(this.pictureLegendValid);
            this.Controls.Add(this.pictureLegendInvalid);
            this.Controls.Add(this.buttonValidate);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.buttonCurrentMonth);
            this.Controls.Add(this.panelSeparatorMonth);
            this.Controls.Add(this.buttonNextMonth);
            this.Controls.Add(this.buttonPreviousMonth);
            this.Controls.Add(this.monthCalendar);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.dataGridPresence);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.buttonClose);
            this.Icon = (Icon)resources.GetObject(StringTable.GetString16());
            this.MinimumSize = new Size(1040, 560);
            this.Name = StringTable.GetString1787();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.GetString1787();
            this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
            this.MouseDown += new MouseEventHandler(this.Form_MouseDown);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridPresence).EndInit();
            this.contextMenuCalendar.ResumeLayout(false);
            this.contextMenuPerson.ResumeLayout(false);
            this.contextMenuDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendInvalid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendValid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendDefault).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendValidator1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendValidator2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureLegendNoValidator).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
