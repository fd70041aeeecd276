/*
 * Records a new attendance for a person or edits an existing one. The constructor used picks the
 * mode. Adding looks up the person's latest subscription and insurance to work out validity and
 * the weekly count, while editing copies the stored record into the controls. The validity fields
 * are set at load and again whenever an end-date picker changes, and the save handler reads them.
 * Save either creates an attendance from the member card's number guid or writes back the edited
 * fields and recalculates the week. When save throws nothing it raises NeedAnUpdate, and the form
 * closes in every case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using MySql.Data.MySqlClient;

using GarroFen.Resoucres;
using GarroFen.Database;
using GarroFen.Business;
using GarroFen.Properties;

namespace GarroFen.Forms
{
    internal class frmPresence : Form
    {
        /// <summary>
        /// Both mouse-down handlers call ReleaseCapture and then SendMessage on the form's own
        /// handle, so the title panel and the form body share the same behaviour.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Set only by the constructors, to Add or Edit; btnSave_Click branches on it and handles
        /// no other value.
        /// </summary>
        Mode m_OpenMode;
        /// <summary>
        /// Assigned only by the edit constructor, so it stays null in add mode and is read only in
        /// the Edit branch of save.
        /// </summary>
        BU_Presence m_PresenceUpdate;

        /// <summary>
        /// Kept as a string and parsed with new Guid each time it is used; a string that is not a
        /// Guid throws FormatException, which every caller catches and shows in a message box.
        /// </summary>
        string m_PersonId;

        /// <summary>
        /// False from construction; set true only at the end of a save that threw nothing, so
        /// whoever opened the form can tell whether data changed.
        /// </summary>
        bool m_needAnUpdate;
        public bool NeedAnUpdate { get { return m_needAnUpdate; } set { m_needAnUpdate = value; } }

        /// <summary>
        /// Written at load (from isValid in add mode, as Valid or Expired from the stored flags in
        /// edit mode) and by the end-date handlers; save converts them with ValidityToBool into the
        /// record in edit mode only.
        /// </summary>
        Validity m_SubValidity;
        Validity m_InsurValidity;

        /// <summary>
        /// Copied from the picker first thing in save, before either branch, so it holds the chosen
        /// date even when the save then fails.
        /// </summary>
        DateTime m_PresenceDate;
        public DateTime PresenceDate { get { return m_PresenceDate; } set { m_PresenceDate = value; } }

        private System.ComponentModel.IContainer components = null;

        private Button btnClose;
        private Label lblTitleBar;
        private Panel panelTitleBar;
        private Button btnCancel;
        private Button btnSave;
        private Label lblDateOfPresence;
        private DateTimePicker dtpPresenceDate;
        private Label lblSubscriptionEndDate;
        private DateTimePicker dtpSubscriptionEndDate;
        private Label lblInsuranceEndDate;
        private DateTimePicker dtpInsuranceEndDate;
        private Label lblSubscriptionValid;
        private Label lblInsuranceValid;
        private Label lblMemo;
        private RichTextBox rtbMemo;
        private Label lblPresPerWeek;
        private ToolTip toolTip;
        private Button btnNbParticipationsMaxDec;
        private Button btnNbParticipationsMaxInc;
        private NumericUpDown nudNbParticipationsMax;
        private Label lblPresPerWeekMax;
        private PictureBox pbSubValid;
        private PictureBox pbInsuValid;
        private Label lblNbParticipationsCount;

        /// <summary>
        /// InitializeComponent must run first because every following step touches controls.
        /// m_PersonId is assigned before loadSubInsuValidity because that method parses it. Any
        /// exception is shown in a message box, and the form is still built with whatever was
        /// filled in so far.
        /// </summary>
        public frmPresence(string aPersonId)
        {
            try
            {
                InitializeComponent();

                deleteBordersForm();
                setFrmSize();

                dtpPresenceDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
                // Hides the NumericUpDown's first child control; the separate plus and minus
                // buttons step the value instead.
                nudNbParticipationsMax.Controls[0].Visible = false;

                m_needAnUpdate = false;
                // Centres the title in the panel, e.g. (361 - 104) / 2 = 128 with the designer
                // widths.
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;

                m_PersonId = aPersonId;
                m_OpenMode = Mode.Add;

                loadSubInsuValidity();
            } catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same start-up as the add constructor, but m_PersonId must be set before
        /// loadPresenceDatasToUi, because assigning the presence date there raises
        /// dtpPresenceDate_ValueChanged, which parses m_PersonId.
        /// </summary>
        public frmPresence(BU_Presence aBU_Presence, string aPersonId)
        {
            try
            {
                InitializeComponent();

                deleteBordersForm();
                setFrmSize();

                dtpPresenceDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
                nudNbParticipationsMax.Controls[0].Visible = false;

                m_OpenMode = Mode.Edit;
                m_PresenceUpdate = aBU_Presence;

                m_needAnUpdate = false;
                lblTitleBar.Left = (panelTitleBar.Size.Width - lblTitleBar.Size.Width) / 2;

                m_PersonId = aPersonId;

                loadPresenceDatasToUi(aBU_Presence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Walks person, then member card, then the card's latest subscription and insurance by
        /// NumberGuid. It judges both against the presence picker's current value, fills the icons,
        /// end dates, weekly count and maximum, and throws if either record is missing.
        /// </summary>
        private void loadSubInsuValidity()
        {
            BU_Person buPerson = new BU_Person();
            buPerson.select_where(Database._DDLDB.TableFields_Person.Id.ToString(), new Guid(m_PersonId), out buPerson);

            BU_MemberCard buMb = new BU_MemberCard();
            buMb.select_where(Database._DDLDB.TableFields_MemberCard.Id.ToString(), buPerson.MemberCardId, out buMb);

            BU_Subscription buSubs = new BU_Subscription();
            buSubs.select_lastSubscription_by_MemberCardNumberGuid(buMb.NumberGuid, out buSubs);
            if (buSubs == null)
            {
                throw new Exception("No Subscription found !");
            }

            BU_Insurance buInsu = new BU_Insurance();
            buInsu.select_lastInsurance_by_MemberCardNumberGuid(buMb.NumberGuid, out buInsu);
            if (buInsu == null)
            {
                throw new Exception("No Insurance found !");
            }

            // we check the subs and insu validity
            m_SubValidity = buSubs.isValid(dtpPresenceDate.Value);
            m_InsurValidity = buInsu.isValid(dtpPresenceDate.Value);

            if (AppResources.ValidityToBool(m_SubValidity))
            {
                pbSubValid.BackgroundImage = Properties.Resources.valid_24;
            }
            else
            {
                pbSubValid.BackgroundImage = Properties.Resources.cancel_24;
            }

            // Assigning Value raises dtpSubscriptionEndDate_ValueChanged when the value differs,
            // and that handler recomputes m_SubValidity and the icon from a plain date comparison,
            // replacing the isValid result set above.
            if (buSubs.EndDate.HasValue)
            {
                // we set the Date
                dtpSubscriptionEndDate.Format = DateTimePickerFormat.Short;
                dtpSubscriptionEndDate.Value = buSubs.EndDate.Value;
            }
            else
            {
                // we remove the date
                dtpSubscriptionEndDate.Format = DateTimePickerFormat.Custom;
                // A Custom format of a single space shows an empty field; the save handler treats
                // Custom format as no end date.
                dtpSubscriptionEndDate.CustomFormat = " ";
            }

            if (AppResources.ValidityToBool(m_InsurValidity))
            {
                pbInsuValid.BackgroundImage = Properties.Resources.valid_24;
            }
            else
            {
                pbInsuValid.BackgroundImage = Properties.Resources.cancel_24;
            }

            if (buInsu.EndDate.HasValue)
            {
                // we set the Date
                dtpInsuranceEndDate.Format = DateTimePickerFormat.Short;
                dtpInsuranceEndDate.Value = buInsu.EndDate.Value;
            }
            else
            {
                // we remove the date
                dtpInsuranceEndDate.Format = DateTimePickerFormat.Custom;
                dtpInsuranceEndDate.CustomFormat = " ";
            }

            BU_Presence buPres = new BU_Presence();
            // Adds one for the attendance being recorded, e.g. two presences already in that week
            // show 3.
            lblNbParticipationsCount.Text = (buPres.Count_For_A_Week(buPerson.Id, dtpPresenceDate.Value) + 1).ToString();

            // we load the max participation field
            nudNbParticipationsMax.Value = buSubs.NbParticipations;
        }

        /// <summary>
        /// delete the form borders
        /// </summary>
        private void deleteBordersForm()
        {
            // With an empty caption and no control box, the form shows no title bar; the coloured
            // panel takes its place.
            Text = "";
            ControlBox = false;
            // Reading Handle here forces the window handle to be created; maximizing is bounded by
            // the working area of the screen the form is on.
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        /// <summary>
        /// set form size based on controls
        /// </summary>
        private void setFrmSize()
        {
            // Adds the offset from the form's top to its client area to the save button's bottom
            // plus 10, e.g. an offset of 3 gives 3 + 410 + 40 + 10 = 463. The width is 246 + 100 +
            // 12 = 358.
            Height = RectangleToScreen(ClientRectangle).Top - Top + (btnSave.Location.Y + btnSave.Height + 10);
            Width = btnSave.Location.X + btnSave.Width + 12;
        }

        /// <summary>
        /// PresenceDateTime.Value throws if the stored date is null, which the edit constructor
        /// catches. Setting the date raises dtpPresenceDate_ValueChanged, and setting an end date
        /// raises its handler, so the count and validity computed here can be replaced by those
        /// handlers before this method finishes.
        /// </summary>
        private void loadPresenceDatasToUi(BU_Presence aBU_Presence)
        {
            dtpPresenceDate.Value = aBU_Presence.PresenceDateTime.Value;

            if (aBU_Presence.IsSubscriptionValid)
            {
                m_SubValidity = Validity.Valid;
                pbSubValid.BackgroundImage = Properties.Resources.valid_24;
            }
            else
            {
                pbSubValid.BackgroundImage = Properties.Resources.cancel_24;
                m_SubValidity = Validity.Expired;
            }

            if (aBU_Presence.SubscriptionEndDate.HasValue)
            {
                // we set the Date
                dtpSubscriptionEndDate.Format = DateTimePickerFormat.Short;
                dtpSubscriptionEndDate.Value = aBU_Presence.SubscriptionEndDate.Value;
            }
            else
            {
                // we remove the date
                dtpSubscriptionEndDate.Format = DateTimePickerFormat.Custom;
                dtpSubscriptionEndDate.CustomFormat = " ";
            }

            if (aBU_Presence.IsInsuranceValid)
            {
                m_InsurValidity = Validity.Valid;
                pbInsuValid.BackgroundImage = Properties.Resources.valid_24;
            }
            else
            {
                m_InsurValidity = Validity.Expired;
                pbInsuValid.BackgroundImage = Properties.Resources.cancel_24;
            }

            if (aBU_Presence.InsuranceEndDate.HasValue)
            {
                // we set the Date
                dtpInsuranceEndDate.Format = DateTimePickerFormat.Short;
                dtpInsuranceEndDate.Value = aBU_Presence.InsuranceEndDate.Value;
            }
            else
            {
                // we remove the date
                dtpInsuranceEndDate.Format = DateTimePickerFormat.Custom;
                dtpInsuranceEndDate.CustomFormat = " ";
            }

            // Overwrites the count that the presence-date handler computed when the date was
            // assigned above, so the stored count is what is shown.
            lblNbParticipationsCount.Text = aBU_Presence.NbParticipationsCount.ToString();
            nudNbParticipationsMax.Value = aBU_Presence.NbParticipationsMax;
            rtbMemo.Text = aBU_Presence.Memo;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the capture comes before the message so it is sent without this control
            // holding the mouse.
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
        }

        private void frmPresence_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// In add mode the member card is looked up again from m_PersonId, because addPresence
        /// takes the card's NumberGuid. A success message is shown only when addPresence returns
        /// true, though NeedAnUpdate is raised either way.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                m_PresenceDate = dtpPresenceDate.Value;

                if (m_OpenMode == Mode.Add)
                {
                    // we retrieve the number guid
                    BU_Person buPerson = new BU_Person();
                    buPerson.select_where(Database._DDLDB.TableFields_Person.Id.ToString(), new Guid(m_PersonId), out buPerson);

                    BU_MemberCard buMB = new BU_MemberCard();
                    buMB.select_where(Database._DDLDB.TableFields_MemberCard.Id.ToString(), buPerson.MemberCardId, out buMB);

                    // add
                    BU_Presence buPresence = new BU_Presence();
                    buPresence.Memo = rtbMemo.Text;

                    bool added = buPresence.addPresence(dtpPresenceDate.Value, buMB.NumberGuid, true, PresenceValidatorEnum.Null);

                    if (added)
                    { 
                        MessageBox.Show(buPresence.addedPresenceToString(buPerson), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (m_OpenMode == Mode.Edit)
                {
                    // update
                    DateTime previousDate = m_PresenceUpdate.PresenceDateTime.Value;
                    m_PresenceUpdate.PresenceDateTime = dtpPresenceDate.Value;

                    // if subcription end date has been change we must update it.
                    if (dtpSubscriptionEndDate.Format == DateTimePickerFormat.Custom)
                    {
                        m_PresenceUpdate.SubscriptionEndDate = null;
                    } 
                    else
                    {
                        m_PresenceUpdate.SubscriptionEndDate = dtpSubscriptionEndDate.Value;
                    }

                    // if insurance end date has been change we must update it.
                    if (dtpInsuranceEndDate.Format == DateTimePickerFormat.Custom)
                    {
                        m_PresenceUpdate.InsuranceEndDate = null;
                    }
                    else
                    {
                        m_PresenceUpdate.InsuranceEndDate = dtpInsuranceEndDate.Value;
                    }

                    m_PresenceUpdate.IsSubscriptionValid = AppResources.ValidityToBool(m_SubValidity);
                    m_PresenceUpdate.IsInsuranceValid = AppResources.ValidityToBool(m_InsurValidity);

                    // Convert.ToInt16 throws OverflowException above 32767, which the catch below
                    // reports; update is then not called and NeedAnUpdate stays false.
                    m_PresenceUpdate.NbParticipationsCount = Convert.ToInt16(lblNbParticipationsCount.Text);
                    m_PresenceUpdate.NbParticipationsMax = Convert.ToInt16(nudNbParticipationsMax.Value);

                    m_PresenceUpdate.Memo = rtbMemo.Text;

                    // The record is written first, then the week of the date just assigned to
                    // PresenceDateTime and the week the presence left are recalculated.
                    m_PresenceUpdate.update();

                    // we update the number of presences for the week.
                    m_PresenceUpdate.recalculatePresencesPerWeek(m_PresenceUpdate.PresenceDateTime.Value, m_PresenceUpdate.PersonId.ToString());
                    m_PresenceUpdate.recalculatePresencesPerWeek(previousDate, m_PresenceUpdate.PersonId.ToString());
                }
                m_needAnUpdate = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after success or after the error message, so a failed save still closes the
            // form.
            Close();
        }

        private void btnNbParticipationsMaxInc_Click(object sender, EventArgs e)
        {
            // The guard is needed because setting NumericUpDown.Value above Maximum throws
            // ArgumentOutOfRangeException.
            if (nudNbParticipationsMax.Value < nudNbParticipationsMax.Maximum)
                ++nudNbParticipationsMax.Value;
        }

        private void btnNbParticipationsMaxDec_Click(object sender, EventArgs e)
        {
            // Same guard at the lower end, against Minimum.
            if (nudNbParticipationsMax.Value > nudNbParticipationsMax.Minimum)
                --nudNbParticipationsMax.Value;
        }

        /// <summary>
        /// Picking a date in a blank field makes it show again. Validity is presence date &lt;= end
        /// date, e.g. presence 10/03 with end 12/03 gives Valid and end 09/03 gives Expired.
        /// Changing the presence date re-runs this check while an end date is shown.
        /// </summary>
        private void dtpSubscriptionEndDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtpSubscriptionEndDate.Format == DateTimePickerFormat.Custom)
                {
                    dtpSubscriptionEndDate.Format = DateTimePickerFormat.Short;
                }

                if (dtpPresenceDate.Value.Date <= dtpSubscriptionEndDate.Value.Date)
                {
                    m_SubValidity = Validity.Valid;
                    pbSubValid.BackgroundImage = Properties.Resources.valid_24;
                }
                else
                {
                    m_SubValidity = Validity.Expired;
                    pbSubValid.BackgroundImage = Properties.Resources.cancel_24;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Mirrors the subscription handler for insurance, updating m_InsurValidity and its icon.
        /// </summary>
        private void dtpInsuranceEndDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtpInsuranceEndDate.Format == DateTimePickerFormat.Custom)
                {
                    dtpInsuranceEndDate.Format = DateTimePickerFormat.Short;
                }

                if (dtpPresenceDate.Value.Date <= dtpInsuranceEndDate.Value.Date)
                {
                    m_InsurValidity = Validity.Valid;
                    pbInsuValid.BackgroundImage = Properties.Resources.valid_24;
                }
                else
                {
                    m_InsurValidity = Validity.Expired;
                    pbInsuValid.BackgroundImage = Properties.Resources.cancel_24;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the weekly count as in loadSubInsuValidity, i.e. the presences already in the
        /// week plus one, each time the date changes, including when the constructors assign it,
        /// and the validity against each end date that is shown.
        /// </summary>
        private void dtpPresenceDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                BU_Presence buPres = new BU_Presence();
                lblNbParticipationsCount.Text = (buPres.Count_For_A_Week(new Guid(m_PersonId), dtpPresenceDate.Value) + 1).ToString();
                if (dtpSubscriptionEndDate.Format != DateTimePickerFormat.Custom) dtpSubscriptionEndDate_ValueChanged(sender, e);
                if (dtpInsuranceEndDate.Format != DateTimePickerFormat.Custom) dtpInsuranceEndDate_ValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name,
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base form releases
        /// its controls.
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
        /// Creates and lays out the controls and wires the click, mouse-down and value-changed
        /// handlers; the starting icons and count it sets are replaced when a constructor loads
        /// data.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new Button();
            this.lblTitleBar = new Label();
            this.panelTitleBar = new Panel();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.lblDateOfPresence = new Label();
            this.dtpPresenceDate = new DateTimePicker();
            this.lblSubscriptionEndDate = new Label();
            this.dtpSubscriptionEndDate = new DateTimePicker();
            this.lblInsuranceEndDate = new Label();
            this.dtpInsuranceEndDate = new DateTimePicker();
            this.lblSubscriptionValid = new Label();
            this.lblInsuranceValid = new Label();
            this.lblMemo = new Label();
            this.rtbMemo = new RichTextBox();
            this.lblPresPerWeek = new Label();
            this.toolTip = new ToolTip(this.components);
            this.nudNbParticipationsMax = new NumericUpDown();
            this.lblNbParticipationsCount = new Label();
            this.btnNbParticipationsMaxDec = new Button();
            this.btnNbParticipationsMaxInc = new Button();
            this.lblPresPerWeekMax = new Label();
            this.pbSubValid = new PictureBox();
            this.pbInsuValid = new PictureBox();
            this.panelTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNbParticipationsMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSubValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInsuValid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(331, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTitleBar
            // 
            this.lblTitleBar.Anchor = AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = Color.White;
            this.lblTitleBar.Location = new Point(134, 17);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new Size(104, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Présence";
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.BackColor = Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(361, 60);
            this.panelTitleBar.TabIndex = 65;
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(142, 410);
            this.btnCancel.Margin = new Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 40);
            this.btnCancel.TabIndex = 67;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(246, 410);
            this.btnSave.Margin = new Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 40);
            this.btnSave.TabIndex = 66;
            this.btnSave.Text = "Sauvegarder";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblDateOfPresence
            // 
            this.lblDateOfPresence.AutoSize = true;
            this.lblDateOfPresence.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDateOfPresence.Location = new Point(12, 76);
            this.lblDateOfPresence.Name = "lblDateOfPresence";
            this.lblDateOfPresence.Size = new Size(144, 17);
            this.lblDateOfPresence.TabIndex = 74;
            this.lblDateOfPresence.Text = "Date de la présence :";
            // 
            // dtpPresenceDate
            // 
            this.dtpPresenceDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpPresenceDate.Format = DateTimePickerFormat.Custom;
            this.dtpPresenceDate.Location = new Point(162, 71);
            this.dtpPresenceDate.Name = "dtpPresenceDate";
            this.dtpPresenceDate.Size = new Size(184, 23);
            this.dtpPresenceDate.TabIndex = 73;
            this.dtpPresenceDate.ValueChanged += new EventHandler(this.dtpPresenceDate_ValueChanged);
            // 
            // lblSubscriptionEndDate
            // 
            this.lblSubscriptionEndDate.AutoSize = true;
            this.lblSubscriptionEndDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSubscriptionEndDate.Location = new Point(12, 110);
            this.lblSubscriptionEndDate.Name = "lblSubscriptionEndDate";
            this.lblSubscriptionEndDate.Size = new Size(72, 17);
            this.lblSubscriptionEndDate.TabIndex = 76;
            this.lblSubscriptionEndDate.Text = "Fin Abo. : ";
            // 
            // dtpSubscriptionEndDate
            // 
            this.dtpSubscriptionEndDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpSubscriptionEndDate.Format = DateTimePickerFormat.Short;
            this.dtpSubscriptionEndDate.Location = new Point(162, 105);
            this.dtpSubscriptionEndDate.Name = "dtpSubscriptionEndDate";
            this.dtpSubscriptionEndDate.Size = new Size(184, 23);
            this.dtpSubscriptionEndDate.TabIndex = 75;
            this.dtpSubscriptionEndDate.ValueChanged += new EventHandler(this.dtpSubscriptionEndDate_ValueChanged);
            // 
            // lblInsuranceEndDate
            // 
            this.lblInsuranceEndDate.AutoSize = true;
            this.lblInsuranceEndDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsuranceEndDate.Location = new Point(12, 169);
            this.lblInsuranceEndDate.Name = "lblInsuranceEndDate";
            this.lblInsuranceEndDate.Size = new Size(74, 17);
            this.lblInsuranceEndDate.TabIndex = 78;
            this.lblInsuranceEndDate.Text = "Fin Assu. :";
            // 
            // dtpInsuranceEndDate
            // 
            this.dtpInsuranceEndDate.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpInsuranceEndDate.Format = DateTimePickerFormat.Short;
            this.dtpInsuranceEndDate.Location = new Point(162, 164);
            this.dtpInsuranceEndDate.Name = "dtpInsuranceEndDate";
            this.dtpInsuranceEndDate.Size = new Size(184, 23);
            this.dtpInsuranceEndDate.TabIndex = 77;
            this.dtpInsuranceEndDate.ValueChanged += new EventHandler(this.dtpInsuranceEndDate_ValueChanged);
            // 
            // lblSubscriptionValid
            // 
            this.lblSubscriptionValid.AutoSize = true;
            this.lblSubscriptionValid.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSubscriptionValid.Location = new Point(12, 139);
            this.lblSubscriptionValid.Name = "lblSubscriptionValid";
            this.lblSubscriptionValid.Size = new Size(88, 17);
            this.lblSubscriptionValid.TabIndex = 79;
            this.lblSubscriptionValid.Text = "Abo. Valide :";
            // 
            // lblInsuranceValid
            // 
            this.lblInsuranceValid.AutoSize = true;
            this.lblInsuranceValid.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsuranceValid.Location = new Point(12, 196);
            this.lblInsuranceValid.Name = "lblInsuranceValid";
            this.lblInsuranceValid.Size = new Size(94, 17);
            this.lblInsuranceValid.TabIndex = 80;
            this.lblInsuranceValid.Text = "Assu. Valide :";
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMemo.Location = new Point(12, 292);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new Size(54, 17);
            this.lblMemo.TabIndex = 83;
            this.lblMemo.Text = "Memo :";
            // 
            // rtbMemo
            // 
            this.rtbMemo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtbMemo.Location = new Point(71, 291);
            this.rtbMemo.Margin = new Padding(2);
            this.rtbMemo.Name = "rtbMemo";
            this.rtbMemo.Size = new Size(275, 105);
            this.rtbMemo.TabIndex = 84;
            this.rtbMemo.Text = "";
            // 
            // lblPresPerWeek
            // 
            this.lblPresPerWeek.AutoSize = true;
            this.lblPresPerWeek.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPresPerWeek.Location = new Point(10, 224);
            this.lblPresPerWeek.Name = "lblPresPerWeek";
            this.lblPresPerWeek.Size = new Size(85, 17);
            this.lblPresPerWeek.TabIndex = 85;
            this.lblPresPerWeek.Text = "Pres./Sem. :";
            this.toolTip.SetToolTip(this.lblPresPerWeek, "Valeur automatiquement recalculée.");
            // 
            // nudNbParticipationsMax
            // 
            this.nudNbParticipationsMax.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nudNbParticipationsMax.Location = new Point(162, 258);
            this.nudNbParticipationsMax.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nudNbParticipationsMax.Name = "nudNbParticipationsMax";
            this.nudNbParticipationsMax.Size = new Size(124, 23);
            this.nudNbParticipationsMax.TabIndex = 92;
            this.toolTip.SetToolTip(this.nudNbParticipationsMax, "0 = ∞");
            // 
            // lblNbParticipationsCount
            // 
            this.lblNbParticipationsCount.AutoSize = true;
            this.lblNbParticipationsCount.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNbParticipationsCount.Location = new Point(159, 224);
            this.lblNbParticipationsCount.Name = "lblNbParticipationsCount";
            this.lblNbParticipationsCount.Size = new Size(16, 17);
            this.lblNbParticipationsCount.TabIndex = 99;
            this.lblNbParticipationsCount.Text = "0";
            this.toolTip.SetToolTip(this.lblNbParticipationsCount, "Valeur automatiquement recalculée.");
            // 
            // btnNbParticipationsMaxDec
            // 
            this.btnNbParticipationsMaxDec.BackgroundImage = Properties.Resources.minus35;
            this.btnNbParticipationsMaxDec.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNbParticipationsMaxDec.Location = new Point(322, 256);
            this.btnNbParticipationsMaxDec.Name = "btnNbParticipationsMaxDec";
            this.btnNbParticipationsMaxDec.Size = new Size(24, 24);
            this.btnNbParticipationsMaxDec.TabIndex = 94;
            this.btnNbParticipationsMaxDec.UseVisualStyleBackColor = true;
            this.btnNbParticipationsMaxDec.Click += new EventHandler(this.btnNbParticipationsMaxDec_Click);
            // 
            // btnNbParticipationsMaxInc
            // 
            this.btnNbParticipationsMaxInc.BackgroundImage = Properties.Resources.plus35;
            this.btnNbParticipationsMaxInc.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNbParticipationsMaxInc.Location = new Point(292, 256);
            this.btnNbParticipationsMaxInc.Name = "btnNbParticipationsMaxInc";
            this.btnNbParticipationsMaxInc.Size = new Size(24, 24);
            this.btnNbParticipationsMaxInc.TabIndex = 93;
            this.btnNbParticipationsMaxInc.UseVisualStyleBackColor = true;
            this.btnNbParticipationsMaxInc.Click += new EventHandler(this.btnNbParticipationsMaxInc_Click);
            // 
            // lblPresPerWeekMax
            // 
            this.lblPresPerWeekMax.AutoSize = true;
            this.lblPresPerWeekMax.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPresPerWeekMax.Location = new Point(12, 260);
            this.lblPresPerWeekMax.Name = "lblPresPerWeekMax";
            this.lblPresPerWeekMax.Size = new Size(118, 17);
            this.lblPresPerWeekMax.TabIndex = 95;
            this.lblPresPerWeekMax.Text = "Pres./Sem.  max :";
            // 
            // pbSubValid
            // 
            this.pbSubValid.BackgroundImage = Properties.Resources.valid_24;
            this.pbSubValid.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbSubValid.Location = new Point(162, 135);
            this.pbSubValid.Name = "pbSubValid";
            this.pbSubValid.Size = new Size(23, 23);
            this.pbSubValid.TabIndex = 96;
            this.pbSubValid.TabStop = false;
            // 
            // pbInsuValid
            // 
            this.pbInsuValid.BackgroundImage = Properties.Resources.cancel_24;
            this.pbInsuValid.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbInsuValid.Location = new Point(162, 193);
            this.pbInsuValid.Name = "pbInsuValid";
            this.pbInsuValid.Size = new Size(23, 23);
            this.pbInsuValid.TabIndex = 97;
            this.pbInsuValid.TabStop = false;
            // 
            // frmPresence
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(361, 466);
            this.ControlBox = false;
            this.Controls.Add(this.lblNbParticipationsCount);
            this.Controls.Add(this.pbInsuValid);
            this.Controls.Add(this.pbSubValid);
            this.Controls.Add(this.lblPresPerWeekMax);
            this.Controls.Add(this.btnNbParticipationsMaxDec);
            this.Controls.Add(this.btnNbParticipationsMaxInc);
            this.Controls.Add(this.nudNbParticipationsMax);
            this.Controls.Add(this.lblPresPerWeek);
            this.Controls.Add(this.rtbMemo);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.lblInsuranceValid);
            this.Controls.Add(this.lblSubscriptionValid);
            this.Controls.Add(this.lblInsuranceEndDate);
            this.Controls.Add(this.dtpInsuranceEndDate);
            this.Controls.Add(this.lblSubscriptionEndDate);
            this.Controls.Add(this.dtpSubscriptionEndDate);
            this.Controls.Add(this.lblDateOfPresence);
            this.Controls.Add(this.dtpPresenceDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelTitleBar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmPresence";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmPresence";
            this.MouseDown += new MouseEventHandler(this.frmPresence_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNbParticipationsMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSubValid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInsuValid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
