/*
 * Shows presence records in two modes that share one grid and one month calendar: one member's
 * visits for a month, or every visit within a day range. getAndShowPersonPresences and
 * getAndShowDaysPresences each load rows through BU_Presence, add image and text columns computed
 * from the raw validity and quota fields, bind the table to the grid and mark days on the
 * calendar. resultDGW_DataBindingComplete then orders and titles the columns for the active mode.
 * m_Show_presences_of_aPerson records that mode, and every navigation, context-menu, double-click,
 * refresh and observer handler branches on it. The bcp fields keep the last load arguments so a
 * refresh can repeat that load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GarroFen.Business;
using GarroFen.Database;
using TableFields_Presence = GarroFen.Database._DDLDB.TableFields_Presence;
using TableFields_Person = GarroFen.Database._DDLDB.TableFields_Person;
using TableFields_MemberCard = GarroFen.Database._DDLDB.TableFields_MemberCard;
using Pabo.Calendar;
using GarroFen.Resoucres;
using GarroFen.Interfaces;
using System.Globalization;
using System.Drawing.Printing;

using GarroFen.Properties;

namespace GarroFen.Forms
{
    internal partial class frmPresences : Form, IObservateur
    {
        #region Private Var

        /// <summary>
        /// Text form of the shown member's Guid. Delete and quick add turn it back into a Guid, so
        /// it must hold valid Guid text whenever those run.
        /// </summary>
        private string m_PersonId;
        private string m_PersonName;
        /// <summary>
        /// True after getAndShowPersonPresences and false after getAndShowDaysPresences. Month
        /// navigation, grid context menus, double-click, copy name, refresh and Update all choose
        /// their behaviour from this flag.
        /// </summary>
        private bool m_Show_presences_of_aPerson = false;
        /// <summary>
        /// Date text taken from the calendar's right-click. It is kept until the context menu item
        /// is clicked, where tsmiPresenceOfDay_Click parses it.
        /// </summary>
        private string m_DateToShow = "";

        /// <summary>
        /// Grid row last clicked, or -1 when nothing is selected. DataBindingComplete resets it on
        /// every rebind, so edit and delete need a fresh click after each reload.
        /// </summary>
        private int selectedRow = -1;

        /// <summary>
        /// Start and end of the last day-range load. btnRefresh_Click and Update call
        /// getAndShowDaysPresences again with these values.
        /// </summary>
        private DateTime bcpStartate;
        private DateTime bcpEndDate;

        /// <summary>
        /// Month and year passed to the last person load, and the last non-empty name passed to
        /// one. A month of 0 means the current
        /// month, so a refresh made in a later month follows the clock.
        /// </summary>
        private int bcpActiveMonth;
        private int bcpActiveYear;
        private string bcpPersonName;
        /// <summary>
        /// Registration token returned by the subject's EnregistreObservateur. Unsubscribe disposes
        /// it when the form closes.
        /// </summary>
        private IDisposable? unsubscriber;
        #endregion



        #region TitleBar
        /// <summary>
        /// ReleaseCapture and SendMessage are imported from user32 so that a mouse press anywhere
        /// on the borderless form can be passed on to Windows through the form's handle.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Capture is released before the message is sent, so the window receives the press and not
        /// the control that got it.
        /// </summary>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Same handling as the title bar, for presses on the bare form surface.
        /// </summary>
        private void frmPresences_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Opens the person view when an id is given. ActiveMonth 0 shows the current month. With
        /// an empty id the designer state is kept: edit buttons hidden and the calendar on its
        /// designer month.
        /// </summary>
        public frmPresences(string aPersonId = "", string aPersonName = "", int ActiveMonth = 0, int ActiveYear = 0)
        {
            InitializeComponent();
            // These helpers need the controls that InitializeComponent creates. initiSeparator
            // reads the form width before setFrmSize changes it.
            initiSeparator();
            deleteBordersForm();
            setFrmSize();

            // With no id nothing is loaded, and m_Show_presences_of_aPerson stays false, so the
            // navigation buttons only move the calendar.
            if (aPersonId != "")
            {
                getAndShowPersonPresences(aPersonId, ActiveMonth, ActiveYear, aPersonName);
            }
        }

        /// <summary>
        /// Opens the day view for the date of aDT. deleteBordersForm reads this.Handle, which
        /// creates the window handle that the Invoke inside getAndShowDaysPresences needs.
        /// </summary>
        public frmPresences(DateTime aDT)
        {
            InitializeComponent();
            initiSeparator();
            deleteBordersForm();
            setFrmSize();

            // getting the selected date
            DateTime dstart = DateTime.ParseExact(aDT.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            // dstart is aDT at midnight, because the time is dropped by formatting only the date
            // and parsing it back. dend is the same day at 23:59:59, so 14/03 10:30 gives the
            // range 14/03 00:00:00 to 14/03 23:59:59.
            DateTime dend = dstart; 
            dend = dend.AddHours(23); // add time to be in the day
            dend = dend.AddMinutes(59);// add time to be in the day
            dend = dend.AddSeconds(59);// add time to be in the day

            // get and show
            getAndShowDaysPresences(dstart, dend);
        }

        /// <summary>
        /// Clears the caption and control box because the form draws its own title bar.
        /// MaximizedBounds is the screen's working area, so a maximized window leaves the taskbar
        /// visible.
        /// </summary>
        private void deleteBordersForm()
        {
            this.Text = "";
            ControlBox = false;
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        /// <summary>
        /// Fits the form to the close button in the bottom-right corner. The height is the gap
        /// between the form top and the client top (the title and border height), plus the bottom
        /// of btnClose2, plus 10. The width is the right edge of btnClose2 plus 12. With the
        /// designer layout at 96 DPI the width is 913+100+12 = 1025, which is below MinimumSize
        /// 1040, so the minimum applies.
        /// </summary>
        private void setFrmSize()
        {
            Height = RectangleToScreen(ClientRectangle).Top - Top + (btnClose2.Location.Y + btnClose2.Height + 10);
            Width = btnClose2.Location.X + btnClose2.Width + 12;
        }

        #endregion

        #region Display Presences

        /// <summary>
        /// Loads one member's presences for a month and fills the grid and calendar. The query
        /// covers a week on each side of the month so that neighbouring days can be marked on the
        /// calendar. Rows outside the month are then deleted from the table so the grid and the
        /// count show only the month. Edit controls are shown, and edit and delete are enabled only
        /// when rows remain.
        /// </summary>
        private void getAndShowPersonPresences(string aPersonId, int ActiveMonth, int ActiveYear, string aPersonName = "")
        {
            // The mode, id and backup arguments are stored before any check, so a later refresh
            // repeats exactly this call.
            m_Show_presences_of_aPerson = true;
            m_PersonId = aPersonId;

            bcpActiveMonth = ActiveMonth;
            bcpActiveYear = ActiveYear;
            if (aPersonName != "") bcpPersonName = aPersonName;

            // Only a month above 12 is rejected. The throw happens before the try, so the caller
            // gets the exception and no message box is shown.
            if (ActiveMonth > 12)
            {
                throw new Exception("Error : Active Month out of range");
            }

            // An empty name leaves the current title and m_PersonName as they are. Navigation
            // calls pass no name, so the title keeps the member's name.
            if (aPersonName != "")
            {
                lblTitleBar.Text = "Présences de " + aPersonName;
                m_PersonName = aPersonName;
            }

            // resize to center
            lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;

            // get the first and the last day  
            DateTime dstart;
            // The range runs from the first day at 00:00:00 to the last day at 23:59:59.
            DateTime dend;

            // 0 means the current month from the clock. The calendar is moved to the same month as
            // the query so both show the same period.
            if (ActiveMonth == 0)
            {
                DateTime dt = DateTime.Now;
                monthCalendar.ActiveMonth.Year = dt.Year;
                monthCalendar.ActiveMonth.Month = dt.Month;
                dstart = new DateTime(dt.Year, dt.Month, 1);
            }
            else
            {
                monthCalendar.ActiveMonth.Year = ActiveYear;
                monthCalendar.ActiveMonth.Month = ActiveMonth;
                dstart = new DateTime(ActiveYear, ActiveMonth, 1);
            }

            // Worked example for March 2024: dstart is 01/03 00:00. AddMonths(1) gives 01/04,
            // minus one day gives 31/03, and the added time gives 31/03 23:59:59. For February
            // 2024 the result is 29/02 23:59:59.
            dend = dstart.AddMonths(1);
            dend = dend.AddDays(-1); // increment by one month and then remove  the day
            dend = dend.AddHours(23); // add time to be in the day
            dend = dend.AddMinutes(59);// add time to be in the day
            dend = dend.AddSeconds(59);// add time to be in the day

            try
            {
                // Old calendar marks and the old grid binding are cleared first, so an empty or
                // failed load does not leave the previous month's data on screen.
                monthCalendar.ResetDateInfo();
                PresencesDGW.DataSource = null;
                lblPresencesCount.Text = "";
                PresencesDGW.Refresh();

                BU_Presence bu_presence = new BU_Presence();
                BindingSource bsource = new BindingSource();
                // The query is widened by 7 days each way. For March 2024 it covers 23/02 00:00:00
                // to 07/04 23:59:59. The extra rows only mark the calendar and are deleted again
                // in the loop below.
                bsource = bu_presence.Between_dates(aPersonId, dstart.AddDays(-7), dend.AddDays(+7));

                // The count is taken before any row is deleted. It sizes the calendar array to one
                // item per fetched row, including rows outside the month.
                int count = bsource.Count;

                // With no rows the grid stays unbound, the label shows 0 and edit and delete end
                // up disabled.
                if (count > 0)
                {
                    // add columns
                    if (!((DataTable)bsource.DataSource).Columns.Contains("ValidAboImg"))
                    {
                        ((DataTable)bsource.DataSource).Columns.Add("ValidAboImg", typeof(Image));
                    }
                    // Each added column is guarded with Contains, because DataColumnCollection.Add
                    // throws when a column with the same name already exists.
                    if (!((DataTable)bsource.DataSource).Columns.Contains("ValidInsuImg"))
                    {
                        ((DataTable)bsource.DataSource).Columns.Add("ValidInsuImg", typeof(Image));
                    }
                    if (!((DataTable)bsource.DataSource).Columns.Contains("WeekPresenceCounter"))
                    {
                        ((DataTable)bsource.DataSource).Columns.Add("WeekPresenceCounter", typeof(string));
                    }
                    if (!((DataTable)bsource.DataSource).Columns.Contains("PresenceValidatorImg"))
                    {
                        ((DataTable)bsource.DataSource).Columns.Add("PresenceValidatorImg", typeof(Image));
                    }

                    // init new Date array
                    Pabo.Calendar.DateItem[] DIs = new Pabo.Calendar.DateItem[count];
                    DIs.Initialize();
                    int index = 0;
                    // Every slot gets its own DateItem, and the loop index keeps each item paired
                    // with the row being read.
                    for (index = 0; index < count; index++) DIs[index] = new Pabo.Calendar.DateItem();

                    index = 0;
                    // For each row the loop sets the validator image, the subscription and
                    // insurance images and the weekly counter text. It also adds a calendar mark
                    // and deletes the row if it lies outside the month.
                    foreach (DataRow row in ((DataTable)bsource.DataSource).Rows)
                    {
                        // -------- picture for presence validator --------
                        if (!(row[TableFields_Presence.PresenceValidator.ToString()] == System.DBNull.Value))
                        {
                            // AboCard maps to the subscription-card icon and PlaceCard to the
                            // place-card icon. Any other stored value, NotSet included, maps to
                            // the red warning, and a null validator maps to the blue question
                            // mark. The legend under the grid uses the same images.
                            switch (Convert.ToInt32(row[TableFields_Presence.PresenceValidator.ToString()]))
                            {
                                case (int)PresenceValidatorEnum.AboCard:
                                    {
                                        row["PresenceValidatorImg"] = Properties.Resources.carte_abonnement_24;
                                        break;
                                    }
                                case (int)PresenceValidatorEnum.PlaceCard:
                                    {
                                        row["PresenceValidatorImg"] = Properties.Resources.carte_a_places_24;
                                        break;
                                    }
                                default:
                                    {
                                        row["PresenceValidatorImg"] = Properties.Resources.warning_red_24;
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            row["PresenceValidatorImg"] = Properties.Resources.question_blue_24;
                        }

                        // -------- picture --------
                        if (!(row[TableFields_Presence.PresenceValidator.ToString()] == System.DBNull.Value))
                        {
                            // A subscription tick or cross is shown for AboCard, for NotSet and
                            // for a null validator. Any other validator, such as a place card,
                            // gets a transparent image, because subscription validity is not shown
                            // for it. The flag is compared as text, so only "0" gives the cross;
                            // every other value, DBNull included because its text is empty, gives
                            // the tick.
                            if (Convert.ToInt32(row[TableFields_Presence.PresenceValidator.ToString()]) == (int)PresenceValidatorEnum.AboCard) // abo card
                            {
                                if (row[TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == "0")
                                {
                                    row["ValidAboImg"] = Properties.Resources.cancel_24;
                                }
                                else
                                {
                                    row["ValidAboImg"] = Properties.Resources.valid_24;
                                }
                            }
                            else
                            {
                                if (Convert.ToInt32(row[TableFields_Presence.PresenceValidator.ToString()]) == (int)PresenceValidatorEnum.NotSet) // not set
                                {
                                    if (row[TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == "0")
                                    {
                                        row["ValidAboImg"] = Properties.Resources.cancel_24;
                                    }
                                    else
                                    {
                                        row["ValidAboImg"] = Properties.Resources.valid_24;
                                    }
                                }
                                else
                                {
                                    // card place 
                                    row["ValidAboImg"] = Properties.Resources.transparent_24;
                                }
                            }
                        }
                        else
                        {
                            if (row[TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == "0")
                            {
                                row["ValidAboImg"] = Properties.Resources.cancel_24;
                            }
                            else
                            {
                                row["ValidAboImg"] = Properties.Resources.valid_24;
                            }
                        }


                        // Insurance uses the same text test: "0" gives a cross and anything else
                        // gives a tick.
                        if (row[TableFields_Presence.IsInsuranceValid.ToString()].ToString() == "0")
                        {
                            row["ValidInsuImg"] = Properties.Resources.cancel_24;
                        }
                        else
                        {
                            row["ValidInsuImg"] = Properties.Resources.valid_24;
                        }

                        // The counter reads count/max and shows ∞ when the maximum is 0. For
                        // example, count 3 with max 2 gives "3/2", and count 3 with max 0 gives
                        // "3/∞".
                        row["WeekPresenceCounter"] = row[TableFields_Presence.NbParticipationsCount.ToString()].ToString()
                            + "/" + (row[TableFields_Presence.NbParticipationsMax.ToString()].ToString() == "0" ? "∞" : row[TableFields_Presence.NbParticipationsMax.ToString()].ToString());

                        // set backcolor to have visual confirmation in calendar
                        DateTime dt = Convert.ToDateTime(row[TableFields_Presence.PresenceDateTime.ToString()]);
                        // Each mark holds only the date part. Marks are added for every fetched
                        // row, so days from the neighbouring weeks that the calendar shows are
                        // also coloured.
                        DIs[index].Date = new DateTime(dt.Year, dt.Month, dt.Day);
                        DIs[index].BackColor1 = Color.DodgerBlue;
                        DIs[index].BackColor2 = Color.DodgerBlue;

                        // The comparison uses the full date and time against the month range.
                        // Delete marks the row as deleted, and the grid's default view hides
                        // deleted rows.
                        if (Convert.ToDateTime(row[TableFields_Presence.PresenceDateTime.ToString()]) < dstart || Convert.ToDateTime(row[TableFields_Presence.PresenceDateTime.ToString()]) > dend)
                        {
                            row.Delete(); // to not show in dgw because data is outside the month rang
                        }

                        index++;
                    }

                    // All marks are added in one call after the loop.
                    monthCalendar.AddDateInfo(DIs);

                    // Binding raises DataBindingComplete, which sets column order, headers and
                    // sizing and clears the selection.
                    PresencesDGW.DataSource = bsource;

                    // The raw flags, ids and quota numbers are hidden because the image and
                    // counter columns replace them. They stay bound so the code can still read
                    // them from cells.
                    PresencesDGW.Columns[TableFields_Presence.Id.ToString()].Visible = false;
                    PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].Visible = true;
                    PresencesDGW.Columns[TableFields_Presence.PersonId.ToString()].Visible = false;
                    PresencesDGW.Columns[TableFields_Presence.CourseId.ToString()].Visible = false;
                    PresencesDGW.Columns[TableFields_Presence.IsSubscriptionValid.ToString()].Visible = false;
                    PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].Visible = true;
                    PresencesDGW.Columns[TableFields_Presence.IsInsuranceValid.ToString()].Visible = false;
                    PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].Visible = true;
                    PresencesDGW.Columns[TableFields_Presence.Memo.ToString()].Visible = true;
                    PresencesDGW.Columns[TableFields_Presence.NbParticipationsMax.ToString()].Visible = false;
                    PresencesDGW.Columns[TableFields_Presence.NbParticipationsCount.ToString()].Visible = false;
                    PresencesDGW.Columns[TableFields_Presence.PresenceValidator.ToString()].Visible = false;

                    PresencesDGW.Columns["ValidAboImg"].Visible = true;
                    PresencesDGW.Columns["ValidInsuImg"].Visible = true;
                    PresencesDGW.Columns["WeekPresenceCounter"].Visible = true;
                    PresencesDGW.Columns["PresenceValidatorImg"].Visible = true;

                    // color WeekPresenceCounter cell that are above nb max/week
                    foreach (DataGridViewRow rowdgw in PresencesDGW.Rows)
                    {
                        // A counter cell turns dark red when the count exceeds a maximum above
                        // zero. Count 4 with max 3 is coloured; max 0 means no limit and is never
                        // coloured. Null values skip the check.
                        if (rowdgw.Cells[TableFields_Presence.NbParticipationsCount.ToString()].Value != DBNull.Value)
                        {
                            if (rowdgw.Cells[TableFields_Presence.NbParticipationsMax.ToString()].Value != DBNull.Value)
                            {
                                if (Convert.ToInt16(rowdgw.Cells[TableFields_Presence.NbParticipationsMax.ToString()].Value) > 0)
                                {
                                    if ((int)(rowdgw.Cells[TableFields_Presence.NbParticipationsCount.ToString()].Value) > (int)(rowdgw.Cells[TableFields_Presence.NbParticipationsMax.ToString()].Value))
                                    {
                                        rowdgw.Cells["WeekPresenceCounter"].Style.ForeColor = Color.DarkRed;
                                    }
                                }
                            }
                        }
                    }
                }

                PresencesDGW.Refresh();

                // RowCount counts only rows the grid shows, so the rows deleted for lying outside
                // the month are not included.
                lblPresencesCount.Text = "Nb. de présences : " + PresencesDGW.RowCount.ToString();

                // Person mode shows the editing tools that the day view hides.
                btnAdd.Visible = true;
                btnEdit.Visible = true;
                btnDelete.Visible = true;
                btnQuickAdd.Visible = true;
                panel2.Visible = true;
                btnCopyName.Visible = true;

                // Edit and delete are disabled when the month has no rows. They still refuse to
                // act until a row is clicked, because selectedRow is reset on every bind.
                btnEdit.Enabled = PresencesDGW.RowCount > 0 ? true : false;
                btnDelete.Enabled = PresencesDGW.RowCount > 0 ? true : false;
            }
            catch (Exception err)
            {
                // A failed load is reported in a message box, and the form stays open with the
                // cleared grid.
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists every member's presences between two instants. The whole body runs through Invoke
        /// on the form's thread, so it can be called from another thread once the window handle
        /// exists.
        /// </summary>
        private void getAndShowDaysPresences(DateTime aStartate, DateTime aEndDate)
        {
            // The range is stored so that refresh and observer notifications can repeat the same
            // load.
            m_Show_presences_of_aPerson = false;
            bcpStartate = aStartate;
            bcpEndDate = aEndDate;


            // Note : this.Invoke is used here for background worker gettings dbs entries

            this.Invoke(new MethodInvoker(delegate {

                // hide some control box
                btnAdd.Visible = false;
                // Editing tools are hidden because the day view has no single member to act for.
                btnEdit.Visible = false;
                btnDelete.Visible = false;
                btnQuickAdd.Visible = false;
                panel2.Visible = false;
                btnCopyName.Visible = false;

                try
                {
                    monthCalendar.ResetDateInfo();
                    Pabo.Calendar.DateItem[] DIs;

                    // For a single day the title shows the date, that day is marked, and the
                    // calendar jumps to its month.
                    if (aStartate.Date == aEndDate.Date)
                    {
                        lblTitleBar.Text = "Présences du " + aEndDate.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        DIs = new Pabo.Calendar.DateItem[1];
                        DIs.Initialize();
                        DIs[0] = new Pabo.Calendar.DateItem();
                        DIs[0].Date = new DateTime(aStartate.Year, aStartate.Month, aStartate.Day);
                        DIs[0].BackColor1 = Color.DodgerBlue;
                        DIs[0].BackColor2 = Color.DodgerBlue;

                        monthCalendar.ActiveMonth.Year = aStartate.Year;
                        monthCalendar.ActiveMonth.Month = aStartate.Month;
                    }
                    else
                    {
                        // When the range spans several days the calendar's month is not moved.
                        lblTitleBar.Text = "Présences du " + aEndDate.Date.ToString() + " au " + aEndDate.Date.ToString();
                        DIs = new Pabo.Calendar.DateItem[1];
                    }

                    // resize to center
                    lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;

                    // add info to show color days in the calendar
                    monthCalendar.AddDateInfo(DIs);

                    // clear previous data
                    PresencesDGW.DataSource = null;
                    lblPresencesCount.Text = "";
                    PresencesDGW.Refresh();

                    // The overload without a person id returns presences of all members. Its rows
                    // carry Name, FamillyName and id columns, which the code below reads by those
                    // names.
                    BU_Presence bu_presence = new BU_Presence();
                    BindingSource bsource = new BindingSource();
                    bsource = bu_presence.Between_dates(aStartate, aEndDate);

                    // With zero rows the grid stays unbound and the label shows 0.
                    int count = bsource.Count;

                    if (count > 0)
                    {
                        // add columns
                        if (!((DataTable)bsource.DataSource).Columns.Contains("ValidAboImg"))
                        {
                            ((DataTable)bsource.DataSource).Columns.Add("ValidAboImg", typeof(Image));
                        }
                        // The day view adds no WeekPresenceCounter column, so quota colouring
                        // applies only to the person view.
                        if (!((DataTable)bsource.DataSource).Columns.Contains("ValidInsuImg"))
                        {
                            ((DataTable)bsource.DataSource).Columns.Add("ValidInsuImg", typeof(Image));
                        }
                        if (!((DataTable)bsource.DataSource).Columns.Contains("PresenceValidatorImg"))
                        {
                            ((DataTable)bsource.DataSource).Columns.Add("PresenceValidatorImg", typeof(Image));
                        }

                        // The image rules are the same as in the person view. No rows are deleted
                        // here because the query already matches the requested range.
                        foreach (DataRow row in ((DataTable)bsource.DataSource).Rows)
                        {
                            // -------- picture for presence validator --------
                            if (!(row[TableFields_Presence.PresenceValidator.ToString()] == System.DBNull.Value))
                            {
                                switch (Convert.ToInt32(row[TableFields_Presence.PresenceValidator.ToString()]))
                                {
                                    case (int)PresenceValidatorEnum.AboCard:
                                        {
                                            row["PresenceValidatorImg"] = Properties.Resources.carte_abonnement_24;
                                            break;
                                        }
                                    case (int)PresenceValidatorEnum.PlaceCard:
                                        {
                                            row["PresenceValidatorImg"] = Properties.Resources.carte_a_places_24;
                                            break;
                                        }
                                    default:
                                        {
                                            row["PresenceValidatorImg"] = Properties.Resources.warning_red_24;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                row["PresenceValidatorImg"] = Properties.Resources.question_blue_24;
                            }

                            // -------- picture --------
                            if (!(row[TableFields_Presence.PresenceValidator.ToString()] == System.DBNull.Value))
                            {
                                if (Convert.ToInt32(row[TableFields_Presence.PresenceValidator.ToString()]) == (int)PresenceValidatorEnum.AboCard) // abo card
                                {
                                    if (row[TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == "0")
                                    {
                                        row["ValidAboImg"] = Properties.Resources.cancel_24;
                                    }
                                    else
                                    {
                                        row["ValidAboImg"] = Properties.Resources.valid_24;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToInt32(row[TableFields_Presence.PresenceValidator.ToString()]) == (int)PresenceValidatorEnum.NotSet) // not set
                                    {
                                        if (row[TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == "0")
                                        {
                                            row["ValidAboImg"] = Properties.Resources.cancel_24;
                                        }
                                        else
                                        {
                                            row["ValidAboImg"] = Properties.Resources.valid_24;
                                        }
                                    }
                                    else
                                    {
                                        // card place 
                                        row["ValidAboImg"] = Properties.Resources.transparent_24;
                                    }
                                }
                            }
                            else
                            {
                                if (row[TableFields_Presence.IsSubscriptionValid.ToString()].ToString() == "0")
                                {
                                    row["ValidAboImg"] = Properties.Resources.cancel_24;
                                }
                                else
                                {
                                    row["ValidAboImg"] = Properties.Resources.valid_24;
                                }
                            }

                            if (row[TableFields_Presence.IsInsuranceValid.ToString()].ToString() == "0")
                            {
                                row["ValidInsuImg"] = Properties.Resources.cancel_24;
                            }
                            else
                            {
                                row["ValidInsuImg"] = Properties.Resources.valid_24;
                            }
                        }

                        // Binding triggers DataBindingComplete, which applies the day-mode column
                        // order and headers because the mode flag is already false.
                        PresencesDGW.DataSource = bsource;

                        // These column names are the literal names returned by the all-members
                        // query, so they must match it exactly. Name is titled "Nom" and
                        // FamillyName "Prénom".
                        PresencesDGW.Columns["Name"].Visible = true;
                        PresencesDGW.Columns["FamillyName"].Visible = true;
                        PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].Visible = true;
                        PresencesDGW.Columns["id"].Visible = false;
                        PresencesDGW.Columns[TableFields_Presence.CourseId.ToString()].Visible = false;
                        PresencesDGW.Columns[TableFields_Presence.IsSubscriptionValid.ToString()].Visible = false;
                        PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].Visible = true;
                        PresencesDGW.Columns[TableFields_Presence.IsInsuranceValid.ToString()].Visible = false;
                        PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].Visible = true;
                        PresencesDGW.Columns[TableFields_Presence.Memo.ToString()].Visible = true;
                        PresencesDGW.Columns[TableFields_Presence.PresenceValidator.ToString()].Visible = false;
                        PresencesDGW.Columns["PresenceValidatorImg"].Visible = true;
                    }

                    PresencesDGW.Refresh();

                    // The count covers every row shown for the range.
                    lblPresencesCount.Text = "Nb. de présences : " + PresencesDGW.RowCount.ToString();
                }
                catch (Exception err)
                {
                    // The catch runs inside the delegate, so errors stay on the form's thread and
                    // appear as a message box.
                    MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }
        #endregion

        #region Colors
        private void initiSeparator()
        {
            // init separator
            lblSeparator1.Text = "";
            lblSeparator1.AutoSize = false;
            lblSeparator1.Height = 1;
            lblSeparator1.Width = this.Width - 25;
            lblSeparator1.BorderStyle = BorderStyle.None;
            lblSeparator1.FlatStyle = FlatStyle.Flat;
            lblSeparator1.BackColor = Color.Gray;
        }
        #endregion

        #region close
        /// <summary>
        /// Both close buttons just close the form; FormClosing then releases the observer
        /// registration.
        /// </summary>
        private void btnClose2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Calendar

        #region Calendar Navigation

        /// <summary>
        /// In person mode this reloads the previous month, wrapping January to December of the year
        /// before (January 2024 goes to December 2023). The name argument is omitted, so the title
        /// stays the same. In day mode only the calendar's display moves, and the grid keeps its
        /// rows.
        /// </summary>
        private void btnPreviousMonth_Click(object sender, EventArgs e)
        {
            if (m_Show_presences_of_aPerson)
            {
                int MonthToShow = monthCalendar.ActiveMonth.Month - 1;
                int YearToShow = monthCalendar.ActiveMonth.Year ;

                if (monthCalendar.ActiveMonth.Month == 1)
                {
                    MonthToShow = 12;
                    YearToShow = monthCalendar.ActiveMonth.Year  - 1;
                }

                // Going back from January gives month 12 with the year reduced by one, which
                // passes the month check.
                getAndShowPersonPresences(m_PersonId, MonthToShow, YearToShow );
            }
            else
            {
                if (monthCalendar.ActiveMonth.Month == 1)
                {
                    monthCalendar.ActiveMonth.Month = 12;
                    monthCalendar.ActiveMonth.Year  -= 1;
                }
                else
                    monthCalendar.ActiveMonth.Month  -= 1;
            }
        }

        /// <summary>
        /// In person mode this reloads the next month, wrapping December to January of the next
        /// year (December 2024 goes to January 2025). In day mode only the calendar page turns.
        /// </summary>
        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            if (m_Show_presences_of_aPerson)
            {
                int MonthToShow = monthCalendar.ActiveMonth.Month + 1;
                int YearToShow = monthCalendar.ActiveMonth.Year;

                if (monthCalendar.ActiveMonth.Month == 12)
                {
                    MonthToShow = 1;
                    YearToShow  = monthCalendar.ActiveMonth.Year + 1;
                }

                getAndShowPersonPresences(m_PersonId, MonthToShow, YearToShow);
            }
            else
            {
                if (monthCalendar.ActiveMonth.Month == 12)
                {
                    monthCalendar.ActiveMonth.Month = 1;
                    monthCalendar.ActiveMonth.Year += 1;
                }
                else
                    monthCalendar.ActiveMonth.Month += 1;
            }
        }

        /// <summary>
        /// In person mode this reloads the current month from the clock. In day mode it only moves
        /// the calendar to today's month.
        /// </summary>
        private void btnCurrentMonth_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;

            if (m_Show_presences_of_aPerson)
                getAndShowPersonPresences(m_PersonId, dt.Month, dt.Year);
            else
            {
                monthCalendar.ActiveMonth.Year = dt.Year;
                monthCalendar.ActiveMonth.Month = dt.Month;
            }

        }

        #endregion

        #region Calendar Events
        /// <summary>
        /// Only a right click acts. It stores the clicked date text for tsmiPresenceOfDay_Click,
        /// puts the date into the first menu item (the only item, tsmiPresenceOfDay) and opens the
        /// menu at the cursor.
        /// </summary>
        private void monthCalendar_DayClick(object sender, DayClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_DateToShow = e.Date;
                cmsCalendar.Items[0].Text = "Afficher les présences du " + m_DateToShow;
                cmsCalendar.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// A double-click in either mode switches to the day view for that date, from 00:00:00 to
        /// 23:59:59.
        /// </summary>
        private void monthCalendar_DayDoubleClick(object sender, DayClickEventArgs e)
        {
            DateTime dstart = Convert.ToDateTime(e.Date);
            DateTime dend = dstart;

            dend = dend.AddHours(23); // add time to be in the day
            dend = dend.AddMinutes(59);// add time to be in the day
            dend = dend.AddSeconds(59);// add time to be in the day

            // get and show
            getAndShowDaysPresences(dstart, dend);
        }

        #endregion
        #endregion

        #region PictureBox
        /// <summary>
        /// Clicks on the header row (index -1) are ignored. Any other click selects the row, makes
        /// column 1 the current cell and records the row in selectedRow. Cells are indexed by the
        /// table's column order, not by DisplayIndex.
        /// </summary>
        private void resultDGW_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // select the cell
                PresencesDGW.Rows[e.RowIndex].Selected = true;
                PresencesDGW.CurrentCell = PresencesDGW.Rows[e.RowIndex].Cells[1];
                PresencesDGW.Refresh();

                selectedRow = PresencesDGW.CurrentCell.RowIndex;

                // show context menu if right click
                if (e.Button == MouseButtons.Right)
                {
                    if (m_Show_presences_of_aPerson)
                    {
                        // In person view, cell 1 holds the presence date and time. The menu shows
                        // only the date part.
                        string? DatetoShow = PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[1].Value.ToString();
                        DateTime dt = DateTime.Parse(DatetoShow);
                        tsmiDayPresence.Text = "Afficher les présences du : " + dt.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        cmsGrid4Day.Show(Cursor.Position);
                    }
                    else
                    { 
                        // In day view, cells 0 and 1 hold Name and FamillyName, which are joined
                        // with a space for the menu text.
                        string? PersonName = PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[0].Value.ToString();
                        PersonName = PersonName + " " + PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[1].Value.ToString();
                        tsmiPersonPresence.Text = "Afficher les présences de : " + PersonName;
                        cmsGrid4Person.Show(Cursor.Position);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the person view for the member on the current row.
        /// </summary>
        private void tsmiPersonPresence_Click(object sender, EventArgs e)
        {
            Show_Presence_Of_Selected_Person();
        }

        /// <summary>
        /// Opens the day view for the date on the current row.
        /// </summary>
        private void tsmiDayPresence_Click(object sender, EventArgs e)
        {
            Show_Presence_Of_Selected_Day();
        }

        /// <summary>
        /// Reads the current row's date from cell 1, keeps only the day, and shows everyone present
        /// that day from 00:00:00 to 23:59:59.
        /// </summary>
        private void Show_Presence_Of_Selected_Day()
        {
            try
            {
                string? DatetoShow = PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[1].Value.ToString();
                DateTime dt = DateTime.Parse(DatetoShow);

                // getting the selected date
                DateTime dstart = DateTime.ParseExact(dt.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                DateTime dend = dstart;
                dend = dend.AddHours(23); // add time to be in the day
                dend = dend.AddMinutes(59);// add time to be in the day
                dend = dend.AddSeconds(59);// add time to be in the day

                // get and show
                getAndShowDaysPresences(dstart, dend);
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the member's name from cells 0 and 1. It takes the person id from cell 3 of the
        /// day query's row and opens that member's current month with the name as the title.
        /// </summary>
        private void Show_Presence_Of_Selected_Person()
        {
            try
            {
                string? PersonName = PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[0].Value.ToString();
                PersonName = PersonName + " " + PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[1].Value.ToString();

                DateTime dt = DateTime.Now;
                getAndShowPersonPresences(PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[3].Value.ToString(), dt.Month, dt.Year, PersonName);
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Main Presense Grid View

        /// <summary>
        /// Shows the day that was right-clicked on the calendar, from midnight to 23:59:59.
        /// </summary>
        private void tsmiPresenceOfDay_Click(object sender, EventArgs e)
        {
            // getting the selected date
            DateTime dstart = Convert.ToDateTime(m_DateToShow);
            DateTime dend = dstart; 
            dend = dend.AddHours(23); // add time to be in the day
            dend = dend.AddMinutes(59);// add time to be in the day
            dend = dend.AddSeconds(59);// add time to be in the day

            // get and show
            getAndShowDaysPresences(dstart, dend);
        }

        /// <summary>
        /// Double-clicking a row switches mode. In the person view it opens that row's day, and in
        /// the day view it opens that row's member. The row is selected first because both helpers
        /// read CurrentCell.
        /// </summary>
        private void resultDGW_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // select the cell
                PresencesDGW.Rows[e.RowIndex].Selected = true;
                PresencesDGW.CurrentCell = PresencesDGW.Rows[e.RowIndex].Cells[1];
                PresencesDGW.Refresh();

                if (m_Show_presences_of_aPerson)
                {
                    // Person
                    Show_Presence_Of_Selected_Day();
                }
                else
                {
                    // Day

                    Show_Presence_Of_Selected_Person();
                }
            }
        }

        /// <summary>
        /// Runs after every bind. It clears the selection and resets selectedRow, then sets column
        /// order, headers and sizing for the active mode.
        /// </summary>
        private void resultDGW_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            PresencesDGW.ClearSelection();
            selectedRow = -1;

            // hide columns
            if (m_Show_presences_of_aPerson)
            {
                // define order
                PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].DisplayIndex = 0;
                // The eight visible columns take positions 0 to 7 and the hidden ones follow. A
                // column added to the query also needs a position here.
                PresencesDGW.Columns["PresenceValidatorImg"].DisplayIndex = 1;
                PresencesDGW.Columns["ValidAboImg"].DisplayIndex = 2;
                PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].DisplayIndex = 3;
                PresencesDGW.Columns["ValidInsuImg"].DisplayIndex = 4;
                PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].DisplayIndex = 5;
                PresencesDGW.Columns["WeekPresenceCounter"].DisplayIndex = 6;
                PresencesDGW.Columns[TableFields_Presence.Memo.ToString()].DisplayIndex = 7;
                PresencesDGW.Columns["Id"].DisplayIndex = 8;
                PresencesDGW.Columns[TableFields_Presence.PersonId.ToString()].DisplayIndex = 9;
                PresencesDGW.Columns[TableFields_Presence.CourseId.ToString()].DisplayIndex = 10;
                PresencesDGW.Columns[TableFields_Presence.IsSubscriptionValid.ToString()].DisplayIndex = 11;
                PresencesDGW.Columns[TableFields_Presence.IsInsuranceValid.ToString()].DisplayIndex = 12;
                PresencesDGW.Columns[TableFields_Presence.NbParticipationsMax.ToString()].DisplayIndex = 13;
                PresencesDGW.Columns[TableFields_Presence.NbParticipationsCount.ToString()].DisplayIndex = 14;
                PresencesDGW.Columns[TableFields_Presence.PresenceValidator.ToString()].DisplayIndex = 15;


                // set header text
                PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].HeaderText = "Présent(e) le";
                PresencesDGW.Columns["PresenceValidatorImg"].HeaderText = "Pointage";
                PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].HeaderText = "Fin Abo.";
                PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].HeaderText = "Fin Assu.";
                PresencesDGW.Columns[TableFields_Presence.Memo.ToString()].HeaderText = "Mémo";
                PresencesDGW.Columns["ValidAboImg"].HeaderText = "Abo. Valide";
                PresencesDGW.Columns["ValidInsuImg"].HeaderText = "Assu. Valide";
                PresencesDGW.Columns["WeekPresenceCounter"].HeaderText = "Pres./Sem.";

                // auto size columns
                PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["PresenceValidatorImg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["ValidAboImg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["ValidInsuImg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["WeekPresenceCounter"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // Memo fills the remaining width while the other visible columns fit their
                // displayed cells.
                PresencesDGW.Columns[TableFields_Presence.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            }
            else
            {
                // define order
                PresencesDGW.Columns["Name"].DisplayIndex = 0;
                // Name and family name come first so each presence is read by member. The hidden
                // id and flag columns are interleaved, but they do not show.
                PresencesDGW.Columns["FamillyName"].DisplayIndex = 1;
                PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].DisplayIndex = 2;
                PresencesDGW.Columns["PresenceValidatorImg"].DisplayIndex = 3;
                PresencesDGW.Columns["id"].DisplayIndex = 4;
                PresencesDGW.Columns[TableFields_Presence.CourseId.ToString()].DisplayIndex = 5;
                PresencesDGW.Columns["ValidAboImg"].DisplayIndex = 6;
                PresencesDGW.Columns[TableFields_Presence.IsSubscriptionValid.ToString()].DisplayIndex = 7;
                PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].DisplayIndex = 8;
                PresencesDGW.Columns["ValidInsuImg"].DisplayIndex = 9;
                PresencesDGW.Columns[TableFields_Presence.IsInsuranceValid.ToString()].DisplayIndex = 10;
                PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].DisplayIndex = 11;
                PresencesDGW.Columns[TableFields_Presence.PresenceValidator.ToString()].DisplayIndex = 12;

                // set header text
                PresencesDGW.Columns["Name"].HeaderText = "Nom";
                PresencesDGW.Columns["FamillyName"].HeaderText = "Prénom";
                PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].HeaderText = "Présent(e) le";
                PresencesDGW.Columns["PresenceValidatorImg"].HeaderText = "Pointage";
                PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].HeaderText = "Fin Abo.";
                PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].HeaderText = "Fin Assu.";
                PresencesDGW.Columns[TableFields_Presence.Memo.ToString()].HeaderText = "Mémo";
                PresencesDGW.Columns["ValidAboImg"].HeaderText = "Abo. Valide";
                PresencesDGW.Columns["ValidInsuImg"].HeaderText = "Assu. Valide";

                // auto size columns
                PresencesDGW.Columns["Name"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["FamillyName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns[TableFields_Presence.PresenceDateTime.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["PresenceValidatorImg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["ValidAboImg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns["ValidInsuImg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns[TableFields_Presence.SubscriptionEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns[TableFields_Presence.InsuranceEndDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                PresencesDGW.Columns[TableFields_Presence.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        #endregion

        #region Buttons
        /// <summary>
        /// Opens frmPresence for the current member. After a change it reloads the current month,
        /// not the month being viewed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                frmPresence fp = new frmPresence(m_PersonId);
                fp.ShowDialog();

                if (fp.NeedAnUpdate)
                {
                    DateTime DT = DateTime.Now;

                    getAndShowPersonPresences(m_PersonId, DT.Month, DT.Year);
                }
                fp.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the presence on the current row after a Yes/No confirmation. It refuses when no
        /// row has been clicked since the last bind. With a single row it makes row 0 current
        /// before reading. Afterwards it reloads the current month.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {                
                string p_strQuestion = "";

                if (selectedRow == -1)
                {
                    p_strQuestion = "Aucune présence sélectionné.";
                    _ = MessageBox.Show(p_strQuestion, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (PresencesDGW.RowCount == 1)
                {
                    PresencesDGW.Rows[0].Selected = true;
                    PresencesDGW.CurrentCell = PresencesDGW.Rows[0].Cells[1];
                }

                // Cell 1 must hold a DateTime because it is cast directly. The question shows the
                // full date and time in the current culture.
                p_strQuestion = "Êtes-vous sûr de vouloir supprimer la présence du : " + ((DateTime)PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[1].Value).ToString("dd/MM/yyyy HH:mm:ss tt") + " ?";
                DialogResult ret = MessageBox.Show(p_strQuestion, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (ret == DialogResult.Yes)
                {
                    BU_Presence bu_presence = new BU_Presence();
                    // The record is identified by the Guid in cell 0 (Id). The date and the
                    // member's Guid are sent along with it to BU_Presence.delete.
                    bu_presence.Id = new Guid(PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[0].Value.ToString());
                    bu_presence.PresenceDateTime = (DateTime)PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[1].Value;
                    bu_presence.PersonId = new Guid(m_PersonId);
                    bu_presence.delete();

                    DateTime DT = DateTime.Now;
                    getAndShowPersonPresences(m_PersonId, DT.Month, DT.Year);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Needs a clicked row. It loads the full presence by the Id in cell 0, opens frmPresence
        /// in edit mode for the current member, and reloads the current month when the dialog
        /// reports a change.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {                
                if (selectedRow == -1)
                {
                    string p_strQuestion = "Aucune présence sélectionné.";
                    _ = MessageBox.Show(p_strQuestion, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                BU_Presence bu_presence = new BU_Presence();
                bu_presence.select_where(TableFields_Presence.Id.ToString(), new Guid(PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[0].Value.ToString()), out bu_presence);

                frmPresence fp = new frmPresence(bu_presence, m_PersonId);
                fp.ShowDialog();

                if (fp.NeedAnUpdate)
                {
                    DateTime DT = DateTime.Now;

                    getAndShowPersonPresences(m_PersonId, DT.Month, DT.Year);
                }
                fp.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnQuickAdd_Click(object sender, EventArgs e)
        {
            quickAdd();
        }

        /// <summary>
        /// Adds a presence at aPresDT, or now, for the current member. It looks up the member by
        /// m_PersonId, then the member card by the member's MemberCardId, and records the presence
        /// with the card's NumberGuid and the given validator (Null by default). Success reloads
        /// the current month and then shows the added-presence summary. If addPresence reports
        /// failure, an error message is shown.
        /// </summary>
        public void quickAdd(PresenceValidatorEnum aForcedPresenceValidator = PresenceValidatorEnum.Null, DateTime? aPresDT =null)
        {
            try
            {
                DateTime PresDateTime;

                if (aPresDT != null)
                {
                    PresDateTime = (DateTime)aPresDT;
                }
                else
                {
                    PresDateTime = DateTime.Now;
                }

                // get person
                BU_Person bu_person = new BU_Person();
                // Both lookups fill their object through the out parameter, so each lookup works
                // on the object it returns, not the one created on the line before.
                bu_person.select_where(TableFields_Person.Id.ToString(), new Guid(m_PersonId), out bu_person);

                // get person membercard
                BU_MemberCard bu_memberCard = new BU_MemberCard();
                bu_memberCard.select_where(TableFields_MemberCard.Id.ToString(), bu_person.MemberCardId, out bu_memberCard);

                // add presence
                BU_Presence bu_Presence = new BU_Presence();
                bool success = bu_Presence.addPresence(PresDateTime, bu_memberCard.NumberGuid, false, aForcedPresenceValidator);

                if (success)
                {
                    // get and show again person presences

                    DateTime DT = DateTime.Now;

                    getAndShowPersonPresences(m_PersonId, DT.Month, DT.Year);

                    MessageBox.Show(bu_Presence.addedPresenceToString(bu_person), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("La présence n'a pas pu être correctement insérée.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Observateur
        /// <summary>
        /// Repeats the last load of the active mode with its stored arguments, including the stored
        /// name for the person view.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (m_Show_presences_of_aPerson)
            {
                getAndShowPersonPresences(m_PersonId, bcpActiveMonth, bcpActiveYear, bcpPersonName);
            }
            else
            {
                getAndShowDaysPresences(bcpStartate, bcpEndDate);
            }
        }

        /// <summary>
        /// Observer callback. Only the day view reloads its stored range; a person view ignores
        /// notifications.
        /// </summary>
        public void Update(ISujet subject)
        { 
            if (!m_Show_presences_of_aPerson)
            {
                getAndShowDaysPresences(bcpStartate, bcpEndDate);
            }
        }

        /// <summary>
        /// A null provider is ignored. The token returned by the provider is kept so it can be
        /// disposed later.
        /// </summary>
        public virtual void Subscribe(ISujet provider)
        {
            if (provider != null)
                unsubscriber = provider.EnregistreObservateur(this);
        }

        /// <summary>
        /// Disposes the registration token when one exists. With no subscription this does nothing.
        /// </summary>
        public virtual void Unsubscribe()
        {
            if (unsubscriber != null)
                unsubscriber.Dispose();
        }

        /// <summary>
        /// Unsubscribing on close stops the registration from outliving the form.
        /// </summary>
        private void frmPresences_FormClosing(object sender, FormClosingEventArgs e)
        {
            Unsubscribe();
        }

        #endregion

        #region Ctxt Menu copy
        /// <summary>
        /// Copies the member name from the last person load to the clipboard as Unicode text.
        /// Nothing is copied in day mode or when that name is empty.
        /// </summary>
        private void btnCopyName_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_Show_presences_of_aPerson)
                {
                    if (bcpPersonName != "")
                    {
                        Clipboard.SetText(bcpPersonName, TextDataFormat.UnicodeText);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the name and family name from the current row's cells 0 and 1. This command comes
        /// from the day view's grid menu.
        /// </summary>
        private void tsmiCopyName_Click(object sender, EventArgs e)
        {
            try
            {
                string? PersonName = PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[0].Value.ToString();
                PersonName = PersonName + " " + PresencesDGW.Rows[PresencesDGW.CurrentCell.RowIndex].Cells[1].Value.ToString();

                Clipboard.SetText(PersonName, TextDataFormat.UnicodeText);
            }
            catch (Exception err)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + err.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
