/*
 * Records a member's attendance for a chosen day, or edits an existing attendance record. The
 * constructor picks the mode: the personId constructor sets mode to Ascending and fills the form
 * from the member's profile, account, subscription and policy through LoadMember, while the record
 * constructor sets Descending, keeps the record in presence and fills the form through LoadRecord.
 * The picker ValueChanged handlers keep checkInState, checkOutState and the status icons in step
 * with the chosen dates, and the date handler recounts the day's visit number and re-runs them
 * for the pickers that show a date. SaveButton_Click
 * either checks the member in through a new PresenceRecord or writes the form back into presence,
 * then sets saved and savedOn for the caller and always closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Text;
using App.Database.Commands;
using App.Sales;
namespace Dialogs
{
    internal class EntryDialog2 : Form
    {

        #region DLL-import to move the application around
        /// <summary>
        /// Window message and command that the mouse-down handlers pass to SendMessage to start
        /// moving the window.
        /// </summary>
        private const int WmSysCommand = 0x112;
        private const int ScDragMove = 0xF012;

        /// <summary>
        /// ReleaseCapture drops the mouse capture taken on mouse-down, so the system move started
        /// by SendMessage can follow the pointer.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        #endregion

        /// <summary>
        /// Owns the toolTip, so Dispose releases it along with the form.
        /// </summary>
        private IContainer components = null;

        #region Declarations
        /// <summary>
        /// Ascending marks a new check-in built from personId, and Descending marks an edit of
        /// presence. SaveButton_Click branches on this value, and neither branch runs for any other
        /// value.
        /// </summary>
        private SortOrder mode;
        /// <summary>
        /// Set only by the record constructor. Only the Descending save path writes into it and
        /// calls Update.
        /// </summary>
        private PresenceRecord presence;
        /// <summary>
        /// Parsed with new Guid by LoadMember, DatePicker_ValueChanged and the Ascending save path,
        /// so a malformed value throws there and is reported in a message box.
        /// </summary>
        private string personId;
        /// <summary>
        /// Stays false until SaveButton_Click finishes without an exception. Cancel, the close
        /// button and a failed save all leave it false.
        /// </summary>
        private bool saved;
        /// <summary>
        /// Status shown by the matching icon. It is set by the loaders and by the picker handlers,
        /// whichever ran last, and the Descending save turns it into CheckedIn or CheckedOut
        /// through CommonHelpers.IsPeriodActive.
        /// </summary>
        private DisplayMode checkInState;
        private DisplayMode checkOutState;
        /// <summary>
        /// Copy of datePicker.Value taken at the start of a save, even one that later fails.
        /// </summary>
        private DateTime savedOn;
        private Button closeButton;
        private Label titleLabel;
        private Panel headerPanel;
        private Button cancelButton;
        private Button saveButton;
        private Label dateLabel;
        private DateTimePicker datePicker;
        private Label checkInLabel;
        private DateTimePicker checkInPicker;
        private Label checkOutLabel;
        private DateTimePicker checkOutPicker;
        private Label checkInStateLabel;
        private Label checkOutStateLabel;
        private Label noteLabel;
        private RichTextBox noteTextBox;
        private Label quotaLabel;
        private ToolTip toolTip;
        private Button minusButton;
        private Button plusButton;
        private NumericUpDown visitsUpDown;
        private Label quotaValueLabel;
        private PictureBox checkInIcon;
        private PictureBox checkOutIcon;
        private Label visitsLabel;

        /// <summary>
        /// Getter and setter written as overloads. The caller reads whether the last save
        /// completed.
        /// </summary>
        public bool Saved()
        {
            return saved;
        }
        public void Saved(bool value)
        {
            saved = value;
        }

        public System.DateTime SavedOn()
        {
            return savedOn;
        }
        public void SavedOn(DateTime value)
        {
            savedOn = value;
        }
        #endregion

        #region Konstruktører
        /// <summary>
        /// InitializeComponent must create the controls before InitializeWindow, FitToContent and
        /// the centering use them. Any exception, including the one LoadMember throws when no
        /// subscription or policy is found, is shown in a message box, and the dialog is still
        /// built with whatever was filled so far.
        /// </summary>
        public EntryDialog2(string personId)
        {
            try
            {
                InitializeComponent();
                InitializeWindow();
                FitToContent();
                datePicker.CustomFormat = StringTable.GetString1467();
                // Hides the NumericUpDown's first child control, its built-in spin buttons, so
                // plusButton and minusButton step the value instead.
                visitsUpDown.Controls[0].Visible = false;

                saved = false;
                // Centers the title in the header. Example: (361 - 104) / 2 = 128 with integer
                // division.
                titleLabel.Left = (headerPanel.Size.Width - titleLabel.Size.Width) / 2;
                this.personId = personId;

                mode = SortOrder.Ascending;
                LoadMember();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// personId is assigned before LoadRecord because setting datePicker.Value there raises
        /// DatePicker_ValueChanged, which parses personId.
        /// </summary>
        public EntryDialog2(PresenceRecord record, string personId)
        {
            try
            {
                InitializeComponent();
                InitializeWindow();
                FitToContent();
                datePicker.CustomFormat = StringTable.GetString1467();
                visitsUpDown.Controls[0].Visible = false;

                mode = SortOrder.Descending;
                presence = record;
                saved = false;
                titleLabel.Left = (headerPanel.Size.Width - titleLabel.Size.Width) / 2;
                this.personId = personId;

                LoadRecord(record);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Diverse funktioner

        /// <summary>
        /// Follows a chain of lookups: the profile by person id, the account by the profile's
        /// OwnerId, then the subscription and the policy by the account's token. Each later step
        /// reads the previous result.
        /// </summary>
        private void LoadMember()
        {
            ProfileRecord profile = new ProfileRecord();
            profile.TryFindByKey(DatabaseSchema.TableFields_Person.Id.ToString(), new Guid(personId), out profile);

            UserAccount account = new UserAccount();
            account.TryLoadByToken(DatabaseSchema.TableFields_MemberCard.Id.ToString(), profile.OwnerId(), out account);

            Subscription subscription = new Subscription();
            subscription.TryLoadByReference(account.Token(), out subscription);
            // A missing subscription or policy aborts loading. The constructor catches the
            // exception and shows it.
            if (subscription == null)
            {
                throw new Exception(StringTable.LookupString1321());
            }

            Policy policy = new Policy();
            policy.TryLoadByCodeWithSuffix(account.Token(), out policy);
            if (policy == null)
            {
                throw new Exception(StringTable.LookupString1321());
            }

            // Both states are measured against datePicker.Value, which is still the picker's
            // initial value because this path never assigns it.
            checkInState = subscription.GetStatus(datePicker.Value);
            checkOutState = policy.GetPeriodStatus(datePicker.Value);

            if (CommonHelpers.IsPeriodActive(checkInState))
            {
                checkInIcon.BackgroundImage = ButtonImages.Ok();
            }
            else
            {
                checkInIcon.BackgroundImage = ButtonImages.Stop();
            }
            if (subscription.EndDate().HasValue)
            {
                checkInPicker.Format = DateTimePickerFormat.Short;
                // Assigning Value raises CheckInPicker_ValueChanged when the value changes, and
                // that handler recomputes checkInState and the icon by comparing against
                // datePicker, replacing the result set just above.
                checkInPicker.Value = subscription.EndDate().Value;
            }
            else
            {
                // Custom format showing GetString49 means no date. SaveButton_Click reads it as an
                // empty time, and the first change the user makes switches the picker back to
                // Short.
                checkInPicker.Format = DateTimePickerFormat.Custom;
                checkInPicker.CustomFormat = StringTable.GetString49();
            }
            if (CommonHelpers.IsPeriodActive(checkOutState))
            {
                checkOutIcon.BackgroundImage = ButtonImages.Ok();
            }
            else
            {
                checkOutIcon.BackgroundImage = ButtonImages.Stop();
            }
            if (policy.EndDate().HasValue)
            {
                checkOutPicker.Format = DateTimePickerFormat.Short;
                checkOutPicker.Value = policy.EndDate().Value;
            }
            else
            {
                checkOutPicker.Format = DateTimePickerFormat.Custom;
                checkOutPicker.CustomFormat = StringTable.GetString49();
            }

            PresenceRecord counter = new PresenceRecord();
            // Next visit number for the day is the count of existing records on that date plus
            // one. For example, two earlier visits give "3".
            quotaValueLabel.Text = (counter.CountByMemberOnDate(profile.Id(), datePicker.Value) + 1).ToString();
            visitsUpDown.Value = subscription.PeriodCount();
        }
        private void InitializeWindow()
        {
            Text = StringTable.GetString1();
            ControlBox = false;
            // Reading Handle creates the window handle if needed. Maximizing is then limited to
            // the working area of the screen that holds the form.
            MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
        }
        private void FitToContent()
        {
            // Adds the caption and border height (client top on screen minus the form top) to the
            // save button's bottom plus 10. Example: 410 + 40 + 10 = 460 client pixels plus that
            // offset. Width is 246 + 100 + 12 = 358.
            Height = RectangleToScreen(ClientRectangle).Top - Top + (saveButton.Location.Y + saveButton.Height + 10);
            Width = (saveButton.Location.X + saveButton.Width) + 12;
        }
        private void LoadRecord(PresenceRecord record)
        {
            datePicker.Value = record.Date().Value;
            // The stored flags set the state first. If the time is later assigned to the picker,
            // the ValueChanged handler may recompute the state from the dates.
            if (record.CheckedIn())
            {
                checkInState = DisplayMode.Active;
                checkInIcon.BackgroundImage = ButtonImages.Ok();
            }
            else
            {
                checkInIcon.BackgroundImage = ButtonImages.Stop();
                checkInState = DisplayMode.Expired;
            }
            if (record.CheckInTime().HasValue)
            {
                checkInPicker.Format = DateTimePickerFormat.Short;
                checkInPicker.Value = record.CheckInTime().Value;
            }
            else
            {
                checkInPicker.Format = DateTimePickerFormat.Custom;
                checkInPicker.CustomFormat = StringTable.GetString49();
            }
            if (record.CheckedOut())
            {
                checkOutState = DisplayMode.Active;
                checkOutIcon.BackgroundImage = ButtonImages.Ok();
            }
            else
            {
                checkOutState = DisplayMode.Expired;
                checkOutIcon.BackgroundImage = ButtonImages.Stop();
            }
            if (record.CheckOutTime().HasValue)
            {
                checkOutPicker.Format = DateTimePickerFormat.Short;
                checkOutPicker.Value = record.CheckOutTime().Value;
            }
            else
            {
                checkOutPicker.Format = DateTimePickerFormat.Custom;
                checkOutPicker.CustomFormat = StringTable.GetString49();
            }
            // The stored quota replaces the count the date change just wrote.
            quotaValueLabel.Text = record.Quota().ToString();
            visitsUpDown.Value = record.Visits();
            noteTextBox.Text = record.Note();

        }
        #endregion

        #region Eventhandlere

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts a system window move from a press on the header. The form's own MouseDown handler
        /// does the same for its background.
        /// </summary>
        private void HeaderPanel_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, WmSysCommand, ScDragMove, 0);
        }

        private void EntryDialog2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, WmSysCommand, ScDragMove, 0);
        }

        /// <summary>
        /// Either branch may throw. The catch shows the error, saved stays false, and Close runs in
        /// both cases.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                savedOn = datePicker.Value;
                if (mode == SortOrder.Ascending)
                {
                    // member
                    ProfileRecord profile = new ProfileRecord();
                    // Repeats LoadMember's lookups to get the account token needed for the
                    // check-in.
                    profile.TryFindByKey(DatabaseSchema.TableFields_Person.Id.ToString(), new Guid(personId), out profile);

                    UserAccount account = new UserAccount();
                    account.TryLoadByToken(DatabaseSchema.TableFields_MemberCard.Id.ToString(), profile.OwnerId(), out account);

                    PresenceRecord record = new PresenceRecord();
                    record.Note(noteTextBox.Text);
                    // A false result shows no summary, yet saved is still set below.
                    bool checkedIn = record.CheckIn(datePicker.Value, account.Token(), true, PrintTarget.BlockingCheckinError);
                    if (checkedIn)
                    {
                        MessageBox.Show(record.BuildSummary(profile), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (mode == SortOrder.Descending)
                {
                    presence.Date(datePicker.Value);
                    // A picker still in Custom format was never given a date, so the time is
                    // stored empty.
                    if (checkInPicker.Format == DateTimePickerFormat.Custom)
                    {
                        presence.CheckInTime(new System.Nullable<System.DateTime>());
                    }
                    else
                    {
                        presence.CheckInTime(checkInPicker.Value);
                    }
                    if (checkOutPicker.Format == DateTimePickerFormat.Custom)
                    {
                        presence.CheckOutTime(new System.Nullable<System.DateTime>());
                    }
                    else
                    {
                        presence.CheckOutTime(checkOutPicker.Value);
                    }

                    // Each flag comes from the state last set by the loader or by a picker
                    // handler.
                    presence.CheckedIn(CommonHelpers.IsPeriodActive(checkInState));
                    presence.CheckedOut(CommonHelpers.IsPeriodActive(checkOutState));
                    // The label holds either the count plus one or the stored quota. Text that is
                    // not a number, or that falls outside the Int16 range, throws here and the
                    // catch handles it.
                    presence.Quota(Convert.ToInt16(quotaValueLabel.Text));
                    presence.Visits(Convert.ToInt16(visitsUpDown.Value));
                    presence.Note(noteTextBox.Text);

                    presence.Update();

                    // Reloads the week around the saved date for this record's member after the
                    // update.
                    presence.LoadWeek(presence.Date().Value, presence.MemberId().ToString());
                }

                saved = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // Closes whether or not the save succeeded. The caller tells the two outcomes apart
            // through Saved().
            Close();
        }

        private void PlusButton_Click(object sender, EventArgs e)
        {
            // Checks the bound first, because assigning a Value outside Minimum and Maximum throws
            // ArgumentOutOfRangeException.
            if (visitsUpDown.Value < visitsUpDown.Maximum)
            {
                visitsUpDown.Value = visitsUpDown.Value + 1;
            }
        }

        private void MinusButton_Click(object sender, EventArgs e)
        {
            if (visitsUpDown.Value > visitsUpDown.Minimum)
            {
                visitsUpDown.Value = visitsUpDown.Value - 1;
            }
        }

        /// <summary>
        /// The first change after a Custom "no date" display switches to Short, which also makes
        /// the save keep this date.
        /// </summary>
        private void CheckInPicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkInPicker.Format == DateTimePickerFormat.Custom)
                {
                    checkInPicker.Format = DateTimePickerFormat.Short;
                }
                // Active when the attendance date is not after the check-in date. Example: a date
                // on the 10th and a check-in on the 12th give Active, and a check-in on the 9th
                // gives Expired. The comparison includes the time of day.
                if (datePicker.Value <= checkInPicker.Value)
                {
                    checkInState = DisplayMode.Active;
                    checkInIcon.BackgroundImage = ButtonImages.Ok();
                }
                else
                {
                    checkInState = DisplayMode.Expired;
                    checkInIcon.BackgroundImage = ButtonImages.Stop();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void CheckOutPicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkOutPicker.Format == DateTimePickerFormat.Custom)
                {
                    checkOutPicker.Format = DateTimePickerFormat.Short;
                }
                if (datePicker.Value <= checkOutPicker.Value)
                {
                    checkOutState = DisplayMode.Active;
                    checkOutIcon.BackgroundImage = ButtonImages.Ok();
                }
                else
                {
                    checkOutState = DisplayMode.Expired;
                    checkOutIcon.BackgroundImage = ButtonImages.Stop();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recounts the member's records on the newly chosen date and shows the count plus one,
        /// matching LoadMember, and the states against each picker that shows a date.
        /// </summary>
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                PresenceRecord counter = new PresenceRecord();
                quotaValueLabel.Text = (counter.CountByMemberOnDate(new System.Guid(personId), datePicker.Value) + 1).ToString();
                if (checkInPicker.Format != DateTimePickerFormat.Custom) CheckInPicker_ValueChanged(sender, e);
                if (checkOutPicker.Format != DateTimePickerFormat.Custom) CheckOutPicker_ValueChanged(sender, e);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// Releases the components container, which holds the toolTip, before the base class
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the click, mouse-down and ValueChanged
        /// handlers. The pickers' handlers are therefore active before LoadMember or LoadRecord
        /// assigns any values. The icons start as Ok and Stop until a loader replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            closeButton = new Button();
            titleLabel = new Label();
            headerPanel = new Panel();
            cancelButton = new Button();
            saveButton = new Button();
            dateLabel = new Label();
            datePicker = new DateTimePicker();
            checkInLabel = new Label();
            checkInPicker = new DateTimePicker();
            checkOutLabel = new Label();
            checkOutPicker = new DateTimePicker();
            checkInStateLabel = new Label();
            checkOutStateLabel = new Label();
            noteLabel = new Label();
            noteTextBox = new RichTextBox();
            quotaLabel = new Label();
            toolTip = new ToolTip(components);
            visitsUpDown = new NumericUpDown();
            quotaValueLabel = new Label();
            minusButton = new Button();
            plusButton = new Button();
            visitsLabel = new Label();
            checkInIcon = new PictureBox();
            checkOutIcon = new PictureBox();
            headerPanel.SuspendLayout();
            ((ISupportInitialize)(visitsUpDown)).BeginInit();
            ((ISupportInitialize)(checkInIcon)).BeginInit();
            ((ISupportInitialize)(checkOutIcon)).BeginInit();
            SuspendLayout();
            // 
            // closeButton
            // 
            closeButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            closeButton.FlatAppearance.BorderSize = 0;
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Font = new Font(StringTable.GetString6(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            closeButton.ForeColor = Color.White;
            closeButton.Location = new Point(331, 0);
            closeButton.Name = StringTable.GetString43();
            closeButton.Size = new Size(30, 30);
            closeButton.TabIndex = 5;
            closeButton.Text = StringTable.GetString44();
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(CloseButton_Click);
            // 
            // titleLabel
            // 
            titleLabel.Anchor = ((AnchorStyles)((AnchorStyles.None)));
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font(StringTable.GetString6(), 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            titleLabel.ForeColor = Color.White;
            titleLabel.Location = new Point(134, 17);
            titleLabel.Name = StringTable.GetString46();
            titleLabel.Size = new Size(104, 26);
            titleLabel.TabIndex = 0;
            titleLabel.Text = StringTable.GetString1468();
            // 
            // headerPanel
            // 
            headerPanel.BackColor = Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            headerPanel.Controls.Add(closeButton);
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new Point(0, 0);
            headerPanel.Name = StringTable.GetString45();
            headerPanel.Size = new Size(361, 60);
            headerPanel.TabIndex = 65;
            headerPanel.MouseDown += new MouseEventHandler(HeaderPanel_MouseDown);
            // 
            // cancelButton
            // 
            cancelButton.BackColor = Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            cancelButton.FlatAppearance.BorderSize = 0;
            cancelButton.FlatStyle = FlatStyle.Flat;
            cancelButton.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cancelButton.ForeColor = Color.White;
            cancelButton.Location = new Point(142, 410);
            cancelButton.Margin = new Padding(2);
            cancelButton.Name = StringTable.GetString39();
            cancelButton.Size = new Size(100, 40);
            cancelButton.TabIndex = 67;
            cancelButton.Text = StringTable.GetString40();
            cancelButton.UseVisualStyleBackColor = false;
            cancelButton.Click += new EventHandler(CancelButton_Click);
            // 
            // saveButton
            // 
            saveButton.BackColor = Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatStyle = FlatStyle.Flat;
            saveButton.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            saveButton.ForeColor = Color.White;
            saveButton.Location = new Point(246, 410);
            saveButton.Margin = new Padding(2);
            saveButton.Name = StringTable.GetString41();
            saveButton.Size = new Size(100, 40);
            saveButton.TabIndex = 66;
            saveButton.Text = StringTable.GetString42();
            saveButton.UseVisualStyleBackColor = false;
            saveButton.Click += new EventHandler(SaveButton_Click);
            // 
            // dateLabel
            // 
            dateLabel.AutoSize = true;
            dateLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dateLabel.Location = new Point(12, 76);
            dateLabel.Name = StringTable.GetString1469();
            dateLabel.Size = new Size(144, 17);
            dateLabel.TabIndex = 74;
            dateLabel.Text = StringTable.GetString1470();
            // 
            // datePicker
            // 
            datePicker.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            datePicker.Format = DateTimePickerFormat.Custom;
            datePicker.Location = new Point(162, 71);
            datePicker.Name = StringTable.GetString1471();
            datePicker.Size = new Size(184, 23);
            datePicker.TabIndex = 73;
            datePicker.ValueChanged += new EventHandler(DatePicker_ValueChanged);
            // 
            // checkInLabel
            // 
            checkInLabel.AutoSize = true;
            checkInLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkInLabel.Location = new Point(12, 110);
            checkInLabel.Name = StringTable.GetString1472();
            checkInLabel.Size = new Size(72, 17);
            checkInLabel.TabIndex = 76;
            checkInLabel.Text = StringTable.GetString1473();
            // 
            // checkInPicker
            // 
            checkInPicker.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkInPicker.Format = DateTimePickerFormat.Short;
            checkInPicker.Location = new Point(162, 105);
            checkInPicker.Name = StringTable.GetString1474();
            checkInPicker.Size = new Size(184, 23);
            checkInPicker.TabIndex = 75;
            checkInPicker.ValueChanged += new EventHandler(CheckInPicker_ValueChanged);
            // 
            // checkOutLabel
            // 
            checkOutLabel.AutoSize = true;
            checkOutLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkOutLabel.Location = new Point(12, 169);
            checkOutLabel.Name = StringTable.GetString1475();
            checkOutLabel.Size = new Size(74, 17);
            checkOutLabel.TabIndex = 78;
            checkOutLabel.Text = StringTable.GetString1476();
            // 
            // checkOutPicker
            // 
            checkOutPicker.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkOutPicker.Format = DateTimePickerFormat.Short;
            checkOutPicker.Location = new Point(162, 164);
            checkOutPicker.Name = StringTable.GetString1477();
            checkOutPicker.Size = new Size(184, 23);
            checkOutPicker.TabIndex = 77;
            checkOutPicker.ValueChanged += new EventHandler(CheckOutPicker_ValueChanged);
            // 
            // checkInStateLabel
            // 
            checkInStateLabel.AutoSize = true;
            checkInStateLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkInStateLabel.Location = new Point(12, 139);
            checkInStateLabel.Name = StringTable.GetString1478();
            checkInStateLabel.Size = new Size(88, 17);
            checkInStateLabel.TabIndex = 79;
            checkInStateLabel.Text = StringTable.GetString1479();
            // 
            // checkOutStateLabel
            // 
            checkOutStateLabel.AutoSize = true;
            checkOutStateLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkOutStateLabel.Location = new Point(12, 196);
            checkOutStateLabel.Name = StringTable.GetString1480();
            checkOutStateLabel.Size = new Size(94, 17);
            checkOutStateLabel.TabIndex = 80;
            checkOutStateLabel.Text = StringTable.GetString1481();
            // 
            // noteLabel
            // 
            noteLabel.AutoSize = true;
            noteLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            noteLabel.Location = new Point(12, 292);
            noteLabel.Name = StringTable.GetString64();
            noteLabel.Size = new Size(54, 17);
            noteLabel.TabIndex = 83;
            noteLabel.Text = StringTable.GetText753();
            // 
            // noteTextBox
            // 
            noteTextBox.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            noteTextBox.Location = new Point(71, 291);
            noteTextBox.Margin = new Padding(2);
            noteTextBox.Name = StringTable.GetString66();
            noteTextBox.Size = new Size(275, 105);
            noteTextBox.TabIndex = 84;
            noteTextBox.Text = StringTable.GetString1();
            // 
            // quotaLabel
            // 
            quotaLabel.AutoSize = true;
            quotaLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            quotaLabel.Location = new Point(10, 224);
            quotaLabel.Name = StringTable.GetString1482();
            quotaLabel.Size = new Size(85, 17);
            quotaLabel.TabIndex = 85;
            quotaLabel.Text = StringTable.GetString1483();
            toolTip.SetToolTip(quotaLabel, StringTable.GetString1484());
            // 
            // visitsUpDown
            // 
            visitsUpDown.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            visitsUpDown.Location = new Point(162, 258);
            visitsUpDown.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            visitsUpDown.Name = StringTable.GetString1485();
            visitsUpDown.Size = new Size(124, 23);
            visitsUpDown.TabIndex = 92;
            toolTip.SetToolTip(visitsUpDown, StringTable.GetString1486());
            // 
            // quotaValueLabel
            // 
            quotaValueLabel.AutoSize = true;
            quotaValueLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            quotaValueLabel.Location = new Point(159, 224);
            quotaValueLabel.Name = StringTable.GetString1487();
            quotaValueLabel.Size = new Size(16, 17);
            quotaValueLabel.TabIndex = 99;
            quotaValueLabel.Text = StringTable.GetString198();
            toolTip.SetToolTip(quotaValueLabel, StringTable.GetString1484());
            // 
            // minusButton
            // 
            minusButton.BackgroundImage = ButtonImages.Minus();
            minusButton.BackgroundImageLayout = ImageLayout.Stretch;
            minusButton.Location = new Point(322, 256);
            minusButton.Name = StringTable.GetString1488();
            minusButton.Size = new Size(24, 24);
            minusButton.TabIndex = 94;
            minusButton.UseVisualStyleBackColor = true;
            minusButton.Click += new EventHandler(MinusButton_Click);
            // 
            // plusButton
            // 
            plusButton.BackgroundImage = ButtonImages.Plus();
            plusButton.BackgroundImageLayout = ImageLayout.Stretch;
            plusButton.Location = new Point(292, 256);
            plusButton.Name = StringTable.GetString1489();
            plusButton.Size = new Size(24, 24);
            plusButton.TabIndex = 93;
            plusButton.UseVisualStyleBackColor = true;
            plusButton.Click += new EventHandler(PlusButton_Click);
            // 
            // visitsLabel
            // 
            visitsLabel.AutoSize = true;
            visitsLabel.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            visitsLabel.Location = new Point(12, 260);
            visitsLabel.Name = StringTable.GetString1490();
            visitsLabel.Size = new Size(118, 17);
            visitsLabel.TabIndex = 95;
            visitsLabel.Text = StringTable.GetString1491();
            // 
            // checkInIcon
            // 
            checkInIcon.BackgroundImage = ButtonImages.Ok();
            checkInIcon.BackgroundImageLayout = ImageLayout.Stretch;
            checkInIcon.Location = new Point(162, 135);
            checkInIcon.Name = StringTable.GetString1492();
            checkInIcon.Size = new Size(23, 23);
            checkInIcon.TabIndex = 96;
            checkInIcon.TabStop = false;
            // 
            // checkOutIcon
            // 
            checkOutIcon.BackgroundImage = ButtonImages.Stop();
            checkOutIcon.BackgroundImageLayout = ImageLayout.Stretch;
            checkOutIcon.Location = new Point(162, 193);
            checkOutIcon.Name = StringTable.GetString1493();
            checkOutIcon.Size = new Size(23, 23);
            checkOutIcon.TabIndex = 97;
            checkOutIcon.TabStop = false;
            // 
            // EntryDialog2
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(361, 466);
            ControlBox = false;
            Controls.Add(quotaValueLabel);
            Controls.Add(checkOutIcon);
            Controls.Add(checkInIcon);
            Controls.Add(visitsLabel);
            Controls.Add(minusButton);
            Controls.Add(plusButton);
            Controls.Add(visitsUpDown);
            Controls.Add(quotaLabel);
            Controls.Add(noteTextBox);
            Controls.Add(noteLabel);
            Controls.Add(checkOutStateLabel);
            Controls.Add(checkInStateLabel);
            Controls.Add(checkOutLabel);
            Controls.Add(checkOutPicker);
            Controls.Add(checkInLabel);
            Controls.Add(checkInPicker);
            Controls.Add(dateLabel);
            Controls.Add(datePicker);
            Controls.Add(cancelButton);
            Controls.Add(saveButton);
            Controls.Add(headerPanel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = StringTable.GetString1494();
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.GetString1494();
            MouseDown += new MouseEventHandler(EntryDialog2_MouseDown);
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ((ISupportInitialize)(visitsUpDown)).EndInit();
            ((ISupportInitialize)(checkInIcon)).EndInit();
            ((ISupportInitialize)(checkOutIcon)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
