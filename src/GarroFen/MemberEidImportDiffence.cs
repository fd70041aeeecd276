/*
 * Shows a member's stored details and a second set of details side by side on a borderless dialog.
 * It colours the labels of every field whose two values differ and lets the user copy a stored
 * value across by double-clicking it. The caller fills PersonOldValues, OldAddress,
 * PersonNewValues and NewAddress before showing the form. The Shown handler fills both columns,
 * which the constructor has already bound to their lookup lists, and then compares them. Save
 * checks the required fields, writes the editable column back into the new person and address
 * objects, sets UpdateDatas and closes, so the caller reads the results from the same properties
 * after the dialog ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices; // Mouse move Title Bar
using System.Windows.Forms;

namespace GarroFen
{
    // #6 eID read card
    internal class MemberEidImportDiffence : Form
    {
        #region Dll
        /// <summary>
        /// Imported together with SendMessage so that a mouse press on the custom title bar or on
        /// the form surface can be handed to Windows as a window move, since the form shows no
        /// caption of its own.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion Dll

        #region Properties

        /// <summary>
        /// Stored record. Its Id, AddressId, PhotoName, member card, memo and absence are carried
        /// into PersonNewValues on save, so it must be set whenever a save can happen.
        /// </summary>
        public Business.BU_Person PersonOldValues
        {
            get { return m_OldPerson; }
            set { m_OldPerson = value; }
        }

        /// <summary>
        /// Holds the values to offer. The Shown handler displays it, and a successful save
        /// overwrites its fields with the edited column, so the caller gets the same object back,
        /// changed.
        /// </summary>
        public Business.BU_Person PersonNewValues
        {
            get { return m_NewPerson; }
            set { m_NewPerson = value; }
        }

        /// <summary>
        /// Only displayed; the dialog never writes to it.
        /// </summary>
        public Business.BU_Address OldAddress
        {
            get { return m_OldAddress; }
            set { m_OldAddress = value; }
        }

        /// <summary>
        /// Filled from the editable address boxes on save. When the stored person has no address
        /// id, save replaces it with a newly created object, so read it again after the dialog
        /// closes.
        /// </summary>
        public Business.BU_Address NewAddress
        {
            get { return m_NewAddress; }
            set { m_NewAddress = value; }
        }

        /// <summary>
        /// False until a save passes validation; closing by X, Annuler or Escape leaves it false.
        /// </summary>
        public bool UpdateDatas
        {
            get { return m_updateDatas; }
            set { m_updateDatas = value; }
        }

        #endregion Properties

        #region Variables
        private Business.BU_Person          m_OldPerson;
        private Business.BU_Person          m_NewPerson;
        private Business.BU_Address         m_OldAddress;
        private Business.BU_Address         m_NewAddress;
        /// <summary>
        /// Lookup helper for person types: it supplies the table and the display and value column
        /// names used by both type combos and by save.
        /// </summary>
        private Business.BU_PersonType      m_PersonTypes;
        /// <summary>
        /// Lookup helper for sexes, used the same way by the sex combos, with its own
        /// DisplayFieldName and ValueFieldName methods.
        /// </summary>
        private Business.BU_Sex             m_Sexs;
        private bool                        m_updateDatas;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Builds the controls, strips the caption, sizes the form to the buttons and binds the
        /// lookup combos. Member values are not read here because the caller sets them afterwards.
        /// Any failure is shown in a message box with the assembly name as caption, and the form is
        /// still returned.
        /// </summary>
        public MemberEidImportDiffence()
        {
            try
            {
                InitializeComponent();
                deleteBordersForm();
                setFrmSize();
                // Centres the title horizontally: with the designer widths 963 and 192 the label
                // lands at (963 - 192) / 2 = 385. The two column headers are centred in their
                // panels the same way, (467 - 147) / 2 = 160 for the old side.
                lblTitleBar.Left = (panelTitleBar.Width - lblTitleBar.Width) / 2;
                lblOldValues.Left = (pnlOldValues.Width - lblOldValues.Width) / 2;
                lblNewValues.Left = (pnlNewValues.Width - lblNewValues.Width) / 2;

                m_updateDatas = false;

                // Each helper must exist before its init method runs, because that method reads
                // the helper's column names and table.
                m_PersonTypes = new Business.BU_PersonType();
                initPersonTypeCb();

                m_Sexs = new Business.BU_Sex();
                initSexCb();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message,
                    Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also sets MaximizedBounds to the working area of the screen that holds the form; reading
        /// Handle creates the window if it does not exist yet.
        /// </summary>
        private void deleteBordersForm()
        {
            // An empty title with no control box lets Windows drop the caption bar and keep only
            // the FixedSingle border, so panelTitleBar takes the caption's place.
            Text        = "";             // Without title
            ControlBox  = false;          // Without the three buttons
            // Resolution fix
            MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
        }

        /// <summary>
        /// The height is the non-client offset from the form top to the client top, plus the bottom
        /// of btnSave, plus a 10-pixel margin: with btnSave at Y 538 and 40 high, that is offset +
        /// 588. The width is the right edge of btnSave plus 12, so 852 + 100 + 12 = 964 with the
        /// designer layout. It runs after deleteBordersForm so that the offset reflects the form
        /// without its caption.
        /// </summary>
        private void setFrmSize()       // #6 eID SmartCard
        {
            this.Height     = this.RectangleToScreen(this.ClientRectangle).Top - this.Top +
                                (btnSave.Location.Y + btnSave.Height + 10);
            this.Width      = btnSave.Location.X + btnSave.Width + 12;
        }
        #endregion Constructor

        #region initializations

        /// <summary>
        /// Fills the read-only left column from m_OldPerson and m_OldAddress. Either may be null,
        /// and then its controls keep their designer defaults.
        /// </summary>
        private void initPersonOldValues()
        {
            if (m_OldPerson != null)
            {
                // The stored record keeps the family name in Nom (frmMember's last-name box); the
                // card values read by frmMember carry the card's surname in Prenom, shown below in
                // the same family-name box, and btnSave writes that box back to Nom.
                tbFamilyNameOld.Text = m_OldPerson.Nom;
                tbFirstNameOld.Text = m_OldPerson.Prenom;                

                if (m_OldPerson.BirthDate.HasValue)
                {
                    dtpBirthDateOld.Format = DateTimePickerFormat.Short;
                    dtpBirthDateOld.Value = Convert.ToDateTime(m_OldPerson.BirthDate);
                }
                else
                {
                    dtpBirthDateOld.Format = DateTimePickerFormat.Custom;
                    dtpBirthDateOld.CustomFormat = " ";
                }

                // Guid.Empty means no type is stored, and the combo then stays on whatever row the
                // binding selected.
                if (m_OldPerson.PersonTypeId != Guid.Empty)
                {
                    int i = 0;
                    foreach (DataRowView row in this.cbPersonTypeOld.Items)
                    {
                        // Rows are matched by comparing the string of the value column with the
                        // Guid's string, and i counts positions so that the match becomes
                        // SelectedIndex. If the third row holds the stored id, i is 2 when it
                        // matches. With no match, the selection is left unchanged.
                        if (row.Row[m_PersonTypes.ValueMemberFieldName()].ToString() == m_OldPerson.PersonTypeId.ToString())
                        {
                            this.cbPersonTypeOld.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }

                if (m_OldPerson.SexId != Guid.Empty)
                {
                    int j = 0;
                    foreach (DataRowView row in this.cbSexeOld.Items)
                    {
                        // Same positional search over the sex table, using that helper's
                        // ValueFieldName.
                        if (row.Row[m_Sexs.ValueFieldName()].ToString() == m_OldPerson.SexId.ToString())
                        {
                            this.cbSexeOld.SelectedIndex = j;
                            break;
                        }
                        j++;
                    }

                }

                // Only a named photo is fetched through MemberPhotoManager. Clearing
                // BackgroundImage removes the blank profile picture set in the designer, so it
                // does not show behind the loaded image.
                if (m_OldPerson.PhotoName != "" && m_OldPerson.PhotoName != null)
                {
                    Resources.Classes.MemberPhotoManager photoManager = new Resources.Classes.MemberPhotoManager();
                    string localFilePath;
                    Image photo = photoManager.DownloadFromCloud(m_OldPerson.PhotoName, out localFilePath);

                    pbPhotoOld.BackgroundImage = null;
                    pbPhotoOld.Image = photo;
                }

                // Phone, GSM and e-mail are copied as stored; a null value leaves the box empty.
                tbPhoneOld.Text = m_OldPerson.Phone;
                tbGsmOld.Text = m_OldPerson.Gsm;
                tbMailOld.Text = m_OldPerson.EmailAddress;
            }

            // ADDRESS
            if (m_OldAddress != null)
            {
                tbStreetOld.Text = m_OldAddress.Street;
                tbNumberOld.Text = m_OldAddress.Number;
                tbBoxOld.Text = m_OldAddress.Box;
                tbPostalCodeOld.Text = m_OldAddress.PostalCode;
                tbCityOld.Text = m_OldAddress.City;
                tbCountryOld.Text = m_OldAddress.Country;
            }
        }

        /// <summary>
        /// Fills the editable right column from m_NewPerson and m_NewAddress in the same layout as
        /// the old column, so markTheDifferences can compare the two box by box.
        /// </summary>
        private void initPersonNewValues()
        {
            if (m_NewPerson != null)
            {
                tbFamilyNameNew.Text = m_NewPerson.Prenom;
                tbFirstNameNew.Text = m_NewPerson.Nom;                

                // A DateTimePicker always holds a date, so a missing birth date is shown with a
                // single-space custom format, which renders blank, and the foreground colour is
                // changed to set it apart.
                if (!m_NewPerson.BirthDate.HasValue)     // Bidouille pour pouûvoir mettre rien en datetimepicker
                {
                    dtpBirthDateNew.Format = DateTimePickerFormat.Custom;
                    dtpBirthDateNew.CustomFormat = " ";
                    dtpBirthDateNew.ForeColor = System.Drawing.Color.FromArgb(185, 10, 0);
                    dtpBirthDateNew.ValueChanged += (s, ev) => dtpBirthDateNew.Format = DateTimePickerFormat.Short;
                }
                else
                {
                    // A known date gets the Short format back in case a custom format was set.
                    dtpBirthDateNew.Format = DateTimePickerFormat.Short;
                    dtpBirthDateNew.Value = Convert.ToDateTime(m_NewPerson.BirthDate);
                }

                if (m_NewPerson.PersonTypeId != Guid.Empty)
                {
                    int i = 0;
                    foreach (DataRowView row in this.cbPersonTypeNew.Items)
                    {
                        if (row.Row[m_PersonTypes.ValueMemberFieldName()].ToString() == m_NewPerson.PersonTypeId.ToString())
                        {
                            this.cbPersonTypeNew.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }

                // The sex arrives as an enum rather than an id, so it is chosen by position in the
                // table from initSexCb: M selects row 2, F selects row 1 and anything else selects
                // row 0. This depends on the row order that select_all returns.
                switch (m_NewPerson.SexEnum)
                {
                    case Resoucres.Sex.M:
                        cbSexeNew.SelectedIndex = 2;
                        break;
                    case Resoucres.Sex.F:
                        cbSexeNew.SelectedIndex = 1;
                        break;
                    default:
                        cbSexeNew.SelectedIndex = 0;
                        break;
                }

                // The photo is loaded from the path in PhotoName, and the same path is kept in
                // ImageLocation, which btnSave reads to decide whether a new photo was offered.
                if (m_NewPerson.PhotoName != "" && m_NewPerson.PhotoName != null)
                {
                    pbPhotoNew.BackgroundImage = null;
                    using (Image photoFile = Image.FromFile(m_NewPerson.PhotoName))
                    {
                        pbPhotoNew.Image = new Bitmap(photoFile);
                    }
                    pbPhotoNew.ImageLocation = m_NewPerson.PhotoName;
                }

                tbPhoneNew.Text = m_NewPerson.Phone;
                tbGsmNew.Text = m_NewPerson.Gsm;
                tbMailNew.Text = m_NewPerson.EmailAddress;
            }

            // ADDRESS
            if (m_NewAddress != null)
            {
                // Filled only when NewAddress was set. Otherwise the boxes stay empty, and the
                // required ones among them block the save until they are typed in or copied.
                tbStreetNew.Text = m_NewAddress.Street;
                tbNumberNew.Text = m_NewAddress.Number;
                tbBoxNew.Text = m_NewAddress.Box;
                tbPostalCodeNew.Text = m_NewAddress.PostalCode;
                tbCityNew.Text = m_NewAddress.City;
                tbCountryNew.Text = m_NewAddress.Country;
            }
        }

        /// <summary>
        /// Binds both type combos to the lookup table and switches them to owner drawing. If
        /// select_all reports failure, both combos are disabled and hold no items.
        /// </summary>
        private void initPersonTypeCb()
        {
            DataTable personTypeTable;
            if (m_PersonTypes.select_all(out personTypeTable))
            {
                cbPersonTypeOld.DisplayMember = m_PersonTypes.DisplayMemberFieldName();
                cbPersonTypeOld.ValueMember = m_PersonTypes.ValueMemberFieldName();
                cbPersonTypeOld.DataSource = personTypeTable;
                // Set after binding; from then on each item is painted by the handler below rather
                // than by the control.
                cbPersonTypeOld.DrawMode = DrawMode.OwnerDrawFixed;
                cbPersonTypeOld.DrawItem += new DrawItemEventHandler(cbPersonOldType_DrawItem);

                cbPersonTypeNew.DisplayMember = m_PersonTypes.DisplayMemberFieldName();
                cbPersonTypeNew.ValueMember = m_PersonTypes.ValueMemberFieldName();
                cbPersonTypeNew.DataSource = personTypeTable;
                cbPersonTypeNew.DrawMode = DrawMode.OwnerDrawFixed;
                cbPersonTypeNew.DrawItem += new DrawItemEventHandler(cbPersonNewType_DrawItem);
            }
            else
            {
                cbPersonTypeOld.Enabled = false;
                cbPersonTypeNew.Enabled = false;
            }
        }

        /// <summary>
        /// Paints one row. The background is drawn first, which gives the highlight for the
        /// selected item, and then the display column of the row at e.Index, in the item's font and
        /// colour within its bounds.
        /// </summary>
        private void cbPersonOldType_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            DataRowView oDView = cbPersonTypeOld.Items[e.Index] as DataRowView;
            string text = oDView[m_PersonTypes.DisplayMemberFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
        }

        private void cbPersonNewType_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            DataRowView oDView = cbPersonTypeNew.Items[e.Index] as DataRowView;
            string text = oDView[m_PersonTypes.DisplayMemberFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
        }

        /// <summary>
        /// Loads the sex table once and binds each combo to its own copy of it.
        /// </summary>
        private void initSexCb()
        {
            DataTable personSexOldTable;
            if (m_Sexs.select_all(out personSexOldTable))
            {
                // Two combos bound to the same DataTable share one currency manager in the form's
                // binding context, so choosing a row in one would move the other; the copy keeps
                // the old and new selections independent.
                DataTable personSexNewTable = personSexOldTable.Copy();

                // Display and value members are set before DataSource so that the combo binds
                // straight to the named columns.
                cbSexeOld.DisplayMember = m_Sexs.DisplayFieldName();
                cbSexeOld.ValueMember = m_Sexs.ValueFieldName();
                cbSexeOld.DataSource = personSexOldTable;
                cbSexeOld.DrawMode = DrawMode.OwnerDrawFixed;
                cbSexeOld.DrawItem += new DrawItemEventHandler(cbOldSexe_DrawItem);

                cbSexeNew.DisplayMember = m_Sexs.DisplayFieldName();
                cbSexeNew.ValueMember = m_Sexs.ValueFieldName();
                cbSexeNew.DataSource = personSexNewTable;
                cbSexeNew.DrawMode = DrawMode.OwnerDrawFixed;
                cbSexeNew.DrawItem += new DrawItemEventHandler(cbNewSexe_DrawItem);
            }
            else
            {
                cbSexeOld.Enabled = false;
                cbSexeNew.Enabled = false;
            }
        }

        /// <summary>
        /// Same painting as the type combos, reading the sex display column.
        /// </summary>
        private void cbOldSexe_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            DataRowView oDView = cbSexeOld.Items[e.Index] as DataRowView;
            string text = oDView[m_Sexs.DisplayFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
        }

        private void cbNewSexe_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            DataRowView oDView = cbSexeNew.Items[e.Index] as DataRowView;
            string text = oDView[m_Sexs.DisplayFieldName()].ToString();
            using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
        }

        #endregion initializations

        #region Custum title bar

        /// <summary>
        /// Releasing the mouse capture and then sending the system message hands this press to
        /// Windows as a drag of the form, which keeps the dialog movable without a native caption.
        /// </summary>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Same effect as Annuler: UpdateDatas stays false.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion Custom title bar

        #region Control

        /// <summary>
        /// Annuler is also the form's CancelButton, so pressing Escape reaches this handler too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region FormFunction

        // Overriding form title bar
        private void MemberEidImportDiffence_MouseDown(object sender, MouseEventArgs e)
        {
            // The same move as the title bar, for presses on bare parts of the form outside the
            // panels.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Runs when the form first appears, after the caller has set the properties.
        /// markTheDifferences reads the control contents, so it must come after both columns are
        /// filled; run earlier, it would compare empty boxes.
        /// </summary>
        private void MemberEidImportDiffence_Shown(object sender, EventArgs e)
        {
            initToolTip();
            initPersonOldValues();
            initPersonNewValues();
            markTheDifferences();
        }

        /// <summary>
        /// Only the eleven read-only text boxes that have a double-click copy get the hint; the
        /// date, the combos and the photo cannot be copied this way.
        /// </summary>
        private void initToolTip()
        {
            string tooltipText = "Double cliquez pour copier cette valeur dans le champ correspondant des nouvelles valeurs.";
            toolTip.SetToolTip(tbFamilyNameOld, tooltipText);
            toolTip.SetToolTip(tbFirstNameOld, tooltipText);
            toolTip.SetToolTip(tbPhoneOld, tooltipText);
            toolTip.SetToolTip(tbGsmOld, tooltipText);
            toolTip.SetToolTip(tbMailOld, tooltipText);
            toolTip.SetToolTip(tbStreetOld, tooltipText);
            toolTip.SetToolTip(tbNumberOld, tooltipText);
            toolTip.SetToolTip(tbBoxOld, tooltipText);
            toolTip.SetToolTip(tbPostalCodeOld, tooltipText);
            toolTip.SetToolTip(tbCityOld, tooltipText);
            toolTip.SetToolTip(tbCountryOld, tooltipText);
        }

        // not used but maybe it will be from the user
        private void copyOldDataInNewEmptyData()
        {
            if (tbFamilyNameNew.Text == "" && tbFamilyNameOld.Text != "")
            {
                tbFamilyNameNew.Text = tbFamilyNameOld.Text;
            }

            if (tbFirstNameNew.Text == "" && tbFirstNameOld.Text != "")
            {
                tbFirstNameNew.Text = tbFirstNameOld.Text;
            }

            if (tbPhoneNew.Text == "" && tbPhoneOld.Text != "")
            {
                tbPhoneNew.Text = tbPhoneOld.Text;
            }

            if (tbGsmNew.Text == "" && tbGsmOld.Text != "")
            {
                tbGsmNew.Text = tbGsmOld.Text;
            }

            if (tbMailNew.Text == "" && tbMailOld.Text != "")
            {
                tbMailNew.Text = tbMailOld.Text;
            }

            if (tbStreetNew.Text == "" && tbStreetOld.Text != "")
            {
                tbStreetNew.Text = tbStreetOld.Text;
            }

            if (tbNumberNew.Text == "" && tbNumberOld.Text != "")
            {
                tbNumberNew.Text = tbNumberOld.Text;
            }

            if (tbBoxNew.Text == "" && tbBoxOld.Text != "")
            {
                tbBoxNew.Text = tbBoxOld.Text;
            }

            if (tbPostalCodeNew.Text == "" && tbPostalCodeOld.Text != "")
            {
                tbPostalCodeNew.Text = tbPostalCodeOld.Text;
            }

            if (tbCityNew.Text == "" && tbCityOld.Text != "")
            {
                tbCityNew.Text = tbCityOld.Text;
            }

            if (tbCountryNew.Text == "" && tbCountryOld.Text != "")
            {
                tbCountryNew.Text = tbCountryOld.Text;
            }
        }

        /// <summary>
        /// Compares the two columns control by control and recolours both labels of each differing
        /// pair. Labels are never set back, so a later double-click copy leaves the colour in
        /// place. The text comparison is exact, so a change of case or spacing counts as a
        /// difference.
        /// </summary>
        private void markTheDifferences()
        {
            // Mark in orange the differences between old and new values
            if (tbFamilyNameNew.Text != tbFamilyNameOld.Text)
            {
                lblNameOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblNameNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            // The first-name boxes are paired with the lblFamillyName labels and the family-name
            // boxes with lblName, following how the values were placed.
            if (tbFirstNameNew.Text != tbFirstNameOld.Text)
            {
                lblFamillyNameOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblFamillyNameNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbPhoneNew.Text != tbPhoneOld.Text)
            {
                lblPhoneOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblPhoneNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbGsmNew.Text != tbGsmOld.Text)
            {
                lblGsmOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblGsmNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbMailNew.Text != tbMailOld.Text)
            {
                lblMailOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblMailNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbStreetNew.Text != tbStreetOld.Text)
            {
                lblStreetOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblStreetNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbNumberNew.Text != tbNumberOld.Text)
            {
                lblNumberOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblNumberNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbBoxNew.Text != tbBoxOld.Text)
            {
                lblBoxOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblBoxNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbPostalCodeNew.Text != tbPostalCodeOld.Text)
            {
                lblPostalCodeOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblPostalCodeNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbCityNew.Text != tbCityOld.Text)
            {
                lblCityOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblCityNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (tbCountryNew.Text != tbCountryOld.Text)
            {
                lblCountryOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblCountryNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            // Dates are compared as full DateTime values, time of day included.
            if (dtpBirthDateOld.Value != dtpBirthDateNew.Value)
            {
                lblBirthDateOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblBirthDateNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            // Combos are compared by their displayed text, so a side with no selection compares as
            // empty.
            if (cbPersonTypeOld.Text != cbPersonTypeNew.Text)
            {
                lblPersonTypeOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblPersonTypeNew.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (cbSexeOld.Text != cbSexeNew.Text)
            {
                lblSexOld.ForeColor = Color.FromArgb(241, 112, 48);
                lblSexNew.ForeColor = Color.FromArgb(241, 112, 48);
            }
        }

        #endregion FormFunction   
        #endregion Control

        #region DoubleClicToCopy
        /// <summary>
        /// Each double-click handler overwrites the matching new box with the stored value even
        /// when the stored box is empty, so a double-click can also clear a field.
        /// </summary>
        private void tbCountryOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbCountryNew.Text = tbCountryOld.Text;
        }

        private void tbCityOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbCityNew.Text = tbCityOld.Text;
        }

        private void tbBoxOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbBoxNew.Text = tbBoxOld.Text;
        }

        private void tbPostalCodeOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbPostalCodeNew.Text = tbPostalCodeOld.Text;
        }

        private void tbNumberOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbNumberNew.Text = tbNumberOld.Text;
        }

        private void tbStreetOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbStreetNew.Text = tbStreetOld.Text;
        }

        private void tbMailOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbMailNew.Text = tbMailOld.Text;
        }

        private void tbGsmOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbGsmNew.Text = tbGsmOld.Text;
        }

        private void tbPhoneOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbPhoneNew.Text = tbPhoneOld.Text;
        }

        private void tbFirstNameOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbFirstNameNew.Text = tbFirstNameOld.Text;
        }

        private void tbFamilyNameOld_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            tbFamilyNameNew.Text = tbFamilyNameOld.Text;
        }
        #endregion DoubleClicToCopy

        /// <summary>
        /// Saves only when the six bold fields are non-empty. The check compares with the empty
        /// string, so a value of spaces passes. On success the edited column is written into
        /// m_NewPerson and m_NewAddress and the form closes; any exception is shown in a message
        /// box, and the form stays open for another try.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbFamilyNameNew.Text == "" || tbFirstNameNew.Text == "" || tbStreetNew.Text == "" ||
                    tbNumberNew.Text == "" || tbPostalCodeNew.Text == "" || tbCityNew.Text == "")
                {
                    MessageBox.Show("Veuillez enter les valeurs des champs obligatoires (champs en gras).",
                        Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here leaves UpdateDatas false and the dialog open.
                    return;
                }

                // The id comes from the stored person, so the new values carry the identity of the
                // existing record.
                m_NewPerson.Id = m_OldPerson.Id;
                // The card values lack what is not on the card: the member card, memo and absence.
                m_NewPerson.MemberCardId = m_OldPerson.MemberCardId;
                m_NewPerson.Memo = m_OldPerson.Memo;
                m_NewPerson.IsLongAbsence = m_OldPerson.IsLongAbsence;
                m_NewPerson.IsLongAbsenceDateStart = m_OldPerson.IsLongAbsenceDateStart;
                // Saved as the stored record keeps them: family name in Nom, first name in Prenom.
                m_NewPerson.Nom = tbFamilyNameNew.Text;
                m_NewPerson.Prenom = tbFirstNameNew.Text;
                if (dtpBirthDateNew.Format != DateTimePickerFormat.Custom)
                {
                    m_NewPerson.BirthDate = dtpBirthDateNew.Value;
                }
                
                // -1 means no row is selected, and then the id already in m_NewPerson is kept.
                if (cbPersonTypeNew.SelectedIndex != -1)
                {
                    DataRowView oDView = cbPersonTypeNew.SelectedItem as DataRowView;
                    // The row's value is turned back into a Guid through its string. A value that
                    // is not a Guid string throws FormatException, which the catch reports.
                    m_NewPerson.PersonTypeId = new Guid(oDView.Row[m_PersonTypes.ValueMemberFieldName()].ToString());
                }

                if (cbSexeNew.SelectedIndex != -1)
                {
                    DataRowView oDView = cbSexeNew.SelectedItem as DataRowView;
                    m_NewPerson.SexId = new Guid(oDView.Row[m_Sexs.ValueFieldName()].ToString());
                }

                m_NewPerson.Phone = tbPhoneNew.Text;
                m_NewPerson.Gsm = tbGsmNew.Text;
                m_NewPerson.EmailAddress = tbMailNew.Text;

                // ImageLocation is only set when initPersonNewValues loaded a photo from a path. A
                // non-null value therefore means a new photo replaces the stored one, whose name
                // is handed over in PhotoToDelete; otherwise the stored PhotoName is kept.
                if (pbPhotoNew.ImageLocation != null)
                {
                    m_NewPerson.PhotoToDelete = m_OldPerson.PhotoName;
                    m_NewPerson.PhotoName = pbPhotoNew.ImageLocation;
                }
                else
                {
                    m_NewPerson.PhotoName = m_OldPerson.PhotoName;
                }

                #region Address
                // The stored address id decides between updating that address in place and
                // creating a new one.
                m_NewPerson.AddressId = m_OldPerson.AddressId;
                if(m_NewPerson.AddressId != Guid.Empty)
                {
                    // Reusing the stored id makes m_NewAddress describe the existing address.
                    m_NewAddress.Id = m_NewPerson.AddressId;
                    m_NewAddress.Street = tbStreetNew.Text;
                    m_NewAddress.Number = tbNumberNew.Text;
                    m_NewAddress.Box = tbBoxNew.Text;
                    m_NewAddress.PostalCode = tbPostalCodeNew.Text;                    
                    m_NewAddress.City = tbCityNew.Text;
                    m_NewAddress.Country = tbCountryNew.Text;
                }
                else
                {
                    // A fresh BU_Address replaces whatever NewAddress held, and the person's
                    // AddressId is taken from the Id that this object carries after construction.
                    m_NewAddress = new Business.BU_Address();
                    m_NewAddress.Street = tbStreetNew.Text;
                    m_NewAddress.Number = tbNumberNew.Text;
                    m_NewAddress.Box = tbBoxNew.Text;
                    m_NewAddress.PostalCode = tbPostalCodeNew.Text;
                    m_NewAddress.City = tbCityNew.Text;
                    m_NewAddress.Country = tbCountryNew.Text;
                    m_NewPerson.AddressId = m_NewAddress.Id;
                }
                #endregion Address

                // Closing a modal form with Close leaves its DialogResult at Cancel, so this flag
                // is what tells the caller that a save happened.
                m_updateDatas = true;
                this.Close();
            }

            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message,
                    Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the tool tip and the context menu created in InitializeComponent, so
        /// Dispose releases them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components only on an explicit dispose, then lets the base form
        /// release its controls.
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
        /// Builds the two mirrored columns at identical positions inside their panels, so the old
        /// and new controls line up row for row. The stored-side text boxes are read-only and carry
        /// the double-click handlers, and the stored-side combos and date picker are disabled.
        /// btnCancel is registered as CancelButton, and the Shown and MouseDown events are wired to
        /// the form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberEidImportDiffence));
            this.lblNumberOld = new System.Windows.Forms.Label();
            this.lblCountryOld = new System.Windows.Forms.Label();
            this.lblCityOld = new System.Windows.Forms.Label();
            this.lblPostalCodeOld = new System.Windows.Forms.Label();
            this.panelTitleBar = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitleBar = new System.Windows.Forms.Label();
            this.lblBoxOld = new System.Windows.Forms.Label();
            this.dtpBirthDateOld = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblMailOld = new System.Windows.Forms.Label();
            this.tbMailOld = new System.Windows.Forms.TextBox();
            this.cmsFoto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.éditerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EreaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pbPhotoOld = new System.Windows.Forms.PictureBox();
            this.lblStreetOld = new System.Windows.Forms.Label();
            this.gbAddressOld = new System.Windows.Forms.GroupBox();
            this.tbCountryOld = new System.Windows.Forms.TextBox();
            this.tbCityOld = new System.Windows.Forms.TextBox();
            this.tbPostalCodeOld = new System.Windows.Forms.TextBox();
            this.tbBoxOld = new System.Windows.Forms.TextBox();
            this.tbNumberOld = new System.Windows.Forms.TextBox();
            this.tbStreetOld = new System.Windows.Forms.TextBox();
            this.lblBirthDateOld = new System.Windows.Forms.Label();
            this.lblGsmOld = new System.Windows.Forms.Label();
            this.lblPhoneOld = new System.Windows.Forms.Label();
            this.lblSexOld = new System.Windows.Forms.Label();
            this.tbGsmOld = new System.Windows.Forms.TextBox();
            this.tbPhoneOld = new System.Windows.Forms.TextBox();
            this.lblPersonTypeOld = new System.Windows.Forms.Label();
            this.cbSexeOld = new System.Windows.Forms.ComboBox();
            this.lblFamillyNameOld = new System.Windows.Forms.Label();
            this.lblNameOld = new System.Windows.Forms.Label();
            this.cbPersonTypeOld = new System.Windows.Forms.ComboBox();
            this.tbFirstNameOld = new System.Windows.Forms.TextBox();
            this.tbFamilyNameOld = new System.Windows.Forms.TextBox();
            this.pnlOldValues = new System.Windows.Forms.Panel();
            this.lblOldValues = new System.Windows.Forms.Label();
            this.pnlNewValues = new System.Windows.Forms.Panel();
            this.lblNewValues = new System.Windows.Forms.Label();
            this.pbPhotoNew = new System.Windows.Forms.PictureBox();
            this.tbFamilyNameNew = new System.Windows.Forms.TextBox();
            this.tbFirstNameNew = new System.Windows.Forms.TextBox();
            this.cbPersonTypeNew = new System.Windows.Forms.ComboBox();
            this.dtpBirthDateNew = new System.Windows.Forms.DateTimePicker();
            this.lblNameNew = new System.Windows.Forms.Label();
            this.lblFamillyNameNew = new System.Windows.Forms.Label();
            this.cbSexeNew = new System.Windows.Forms.ComboBox();
            this.lblMailNew = new System.Windows.Forms.Label();
            this.lblPersonTypeNew = new System.Windows.Forms.Label();
            this.tbMailNew = new System.Windows.Forms.TextBox();
            this.tbPhoneNew = new System.Windows.Forms.TextBox();
            this.tbGsmNew = new System.Windows.Forms.TextBox();
            this.gbAddressNew = new System.Windows.Forms.GroupBox();
            this.lblCountryNew = new System.Windows.Forms.Label();
            this.lblCityNew = new System.Windows.Forms.Label();
            this.lblPostalCodeNew = new System.Windows.Forms.Label();
            this.lblBoxNew = new System.Windows.Forms.Label();
            this.lblNumberNew = new System.Windows.Forms.Label();
            this.lblStreetNew = new System.Windows.Forms.Label();
            this.tbCountryNew = new System.Windows.Forms.TextBox();
            this.tbCityNew = new System.Windows.Forms.TextBox();
            this.tbPostalCodeNew = new System.Windows.Forms.TextBox();
            this.tbBoxNew = new System.Windows.Forms.TextBox();
            this.tbNumberNew = new System.Windows.Forms.TextBox();
            this.tbStreetNew = new System.Windows.Forms.TextBox();
            this.lblSexNew = new System.Windows.Forms.Label();
            this.lblBirthDateNew = new System.Windows.Forms.Label();
            this.lblPhoneNew = new System.Windows.Forms.Label();
            this.lblGsmNew = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelTitleBar.SuspendLayout();
            this.cmsFoto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhotoOld)).BeginInit();
            this.gbAddressOld.SuspendLayout();
            this.pnlOldValues.SuspendLayout();
            this.pnlNewValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhotoNew)).BeginInit();
            this.gbAddressNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNumberOld
            // 
            this.lblNumberOld.AutoSize = true;
            this.lblNumberOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOld.Location = new System.Drawing.Point(6, 50);
            this.lblNumberOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumberOld.Name = "lblNumberOld";
            this.lblNumberOld.Size = new System.Drawing.Size(58, 13);
            this.lblNumberOld.TabIndex = 12;
            this.lblNumberOld.Text = "Numéro :";
            // 
            // lblCountryOld
            // 
            this.lblCountryOld.AutoSize = true;
            this.lblCountryOld.Location = new System.Drawing.Point(10, 162);
            this.lblCountryOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountryOld.Name = "lblCountryOld";
            this.lblCountryOld.Size = new System.Drawing.Size(36, 13);
            this.lblCountryOld.TabIndex = 8;
            this.lblCountryOld.Text = "Pays :";
            // 
            // lblCityOld
            // 
            this.lblCityOld.AutoSize = true;
            this.lblCityOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCityOld.Location = new System.Drawing.Point(6, 134);
            this.lblCityOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCityOld.Name = "lblCityOld";
            this.lblCityOld.Size = new System.Drawing.Size(69, 13);
            this.lblCityOld.TabIndex = 9;
            this.lblCityOld.Text = "Commune :";
            // 
            // lblPostalCodeOld
            // 
            this.lblPostalCodeOld.AutoSize = true;
            this.lblPostalCodeOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostalCodeOld.Location = new System.Drawing.Point(6, 106);
            this.lblPostalCodeOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPostalCodeOld.Name = "lblPostalCodeOld";
            this.lblPostalCodeOld.Size = new System.Drawing.Size(82, 13);
            this.lblPostalCodeOld.TabIndex = 10;
            this.lblPostalCodeOld.Text = "Code postal :";
            // 
            // panelTitleBar
            // 
            this.panelTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            this.panelTitleBar.Controls.Add(this.btnClose);
            this.panelTitleBar.Controls.Add(this.lblTitleBar);
            this.panelTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitleBar.Location = new System.Drawing.Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new System.Drawing.Size(963, 60);
            this.panelTitleBar.TabIndex = 87;
            this.panelTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitleBar_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(933, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitleBar
            // 
            this.lblTitleBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitleBar.AutoSize = true;
            this.lblTitleBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleBar.ForeColor = System.Drawing.Color.White;
            this.lblTitleBar.Location = new System.Drawing.Point(386, 17);
            this.lblTitleBar.Name = "lblTitleBar";
            this.lblTitleBar.Size = new System.Drawing.Size(192, 26);
            this.lblTitleBar.TabIndex = 0;
            this.lblTitleBar.Text = "Mise à jour via eID";
            // 
            // lblBoxOld
            // 
            this.lblBoxOld.AutoSize = true;
            this.lblBoxOld.Location = new System.Drawing.Point(6, 78);
            this.lblBoxOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBoxOld.Name = "lblBoxOld";
            this.lblBoxOld.Size = new System.Drawing.Size(68, 13);
            this.lblBoxOld.TabIndex = 11;
            this.lblBoxOld.Text = "Boite postal :";
            // 
            // dtpBirthDateOld
            // 
            this.dtpBirthDateOld.Enabled = false;
            this.dtpBirthDateOld.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBirthDateOld.Location = new System.Drawing.Point(130, 94);
            this.dtpBirthDateOld.Margin = new System.Windows.Forms.Padding(2);
            this.dtpBirthDateOld.Name = "dtpBirthDateOld";
            this.dtpBirthDateOld.Size = new System.Drawing.Size(125, 20);
            this.dtpBirthDateOld.TabIndex = 68;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(748, 538);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Annuler";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(120)))), ((int)(((byte)(187)))));
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(852, 538);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Importer";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMailOld
            // 
            this.lblMailOld.AutoSize = true;
            this.lblMailOld.Location = new System.Drawing.Point(28, 222);
            this.lblMailOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMailOld.Name = "lblMailOld";
            this.lblMailOld.Size = new System.Drawing.Size(42, 13);
            this.lblMailOld.TabIndex = 78;
            this.lblMailOld.Text = "E-Mail :";
            // 
            // tbMailOld
            // 
            this.tbMailOld.Location = new System.Drawing.Point(130, 219);
            this.tbMailOld.Margin = new System.Windows.Forms.Padding(2);
            this.tbMailOld.Name = "tbMailOld";
            this.tbMailOld.ReadOnly = true;
            this.tbMailOld.Size = new System.Drawing.Size(125, 20);
            this.tbMailOld.TabIndex = 82;
            this.tbMailOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbMailOld_MouseDoubleClick);
            // 
            // cmsFoto
            // 
            this.cmsFoto.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cmsFoto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.éditerToolStripMenuItem,
            this.EreaseToolStripMenuItem1});
            this.cmsFoto.Name = "contextMenuStrip1";
            this.cmsFoto.Size = new System.Drawing.Size(128, 56);
            // 
            // éditerToolStripMenuItem
            // 
            this.éditerToolStripMenuItem.Image = global::GarroFen.Properties.Resources.pencil35;
            this.éditerToolStripMenuItem.Name = "éditerToolStripMenuItem";
            this.éditerToolStripMenuItem.Size = new System.Drawing.Size(127, 26);
            this.éditerToolStripMenuItem.Text = "Éditer";
            // 
            // EreaseToolStripMenuItem1
            // 
            this.EreaseToolStripMenuItem1.Image = global::GarroFen.Properties.Resources.trash35;
            this.EreaseToolStripMenuItem1.Name = "EreaseToolStripMenuItem1";
            this.EreaseToolStripMenuItem1.Size = new System.Drawing.Size(127, 26);
            this.EreaseToolStripMenuItem1.Text = "Effacer";
            // 
            // pbPhotoOld
            // 
            this.pbPhotoOld.BackgroundImage = global::GarroFen.Properties.Resources.BlankProfileFoto;
            this.pbPhotoOld.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbPhotoOld.Location = new System.Drawing.Point(265, 46);
            this.pbPhotoOld.Margin = new System.Windows.Forms.Padding(2);
            this.pbPhotoOld.Name = "pbPhotoOld";
            this.pbPhotoOld.Size = new System.Drawing.Size(173, 200);
            this.pbPhotoOld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPhotoOld.TabIndex = 79;
            this.pbPhotoOld.TabStop = false;
            // 
            // lblStreetOld
            // 
            this.lblStreetOld.AutoSize = true;
            this.lblStreetOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStreetOld.Location = new System.Drawing.Point(6, 22);
            this.lblStreetOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStreetOld.Name = "lblStreetOld";
            this.lblStreetOld.Size = new System.Drawing.Size(38, 13);
            this.lblStreetOld.TabIndex = 13;
            this.lblStreetOld.Text = "Rue :";
            // 
            // gbAddressOld
            // 
            this.gbAddressOld.Controls.Add(this.lblCountryOld);
            this.gbAddressOld.Controls.Add(this.lblCityOld);
            this.gbAddressOld.Controls.Add(this.lblPostalCodeOld);
            this.gbAddressOld.Controls.Add(this.lblBoxOld);
            this.gbAddressOld.Controls.Add(this.lblNumberOld);
            this.gbAddressOld.Controls.Add(this.lblStreetOld);
            this.gbAddressOld.Controls.Add(this.tbCountryOld);
            this.gbAddressOld.Controls.Add(this.tbCityOld);
            this.gbAddressOld.Controls.Add(this.tbPostalCodeOld);
            this.gbAddressOld.Controls.Add(this.tbBoxOld);
            this.gbAddressOld.Controls.Add(this.tbNumberOld);
            this.gbAddressOld.Controls.Add(this.tbStreetOld);
            this.gbAddressOld.Location = new System.Drawing.Point(31, 257);
            this.gbAddressOld.Margin = new System.Windows.Forms.Padding(2);
            this.gbAddressOld.Name = "gbAddressOld";
            this.gbAddressOld.Padding = new System.Windows.Forms.Padding(2);
            this.gbAddressOld.Size = new System.Drawing.Size(407, 196);
            this.gbAddressOld.TabIndex = 83;
            this.gbAddressOld.TabStop = false;
            this.gbAddressOld.Text = "Adresse";
            // 
            // tbCountryOld
            // 
            this.tbCountryOld.Location = new System.Drawing.Point(99, 155);
            this.tbCountryOld.Margin = new System.Windows.Forms.Padding(4);
            this.tbCountryOld.Name = "tbCountryOld";
            this.tbCountryOld.ReadOnly = true;
            this.tbCountryOld.Size = new System.Drawing.Size(125, 20);
            this.tbCountryOld.TabIndex = 15;
            this.tbCountryOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbCountryOld_MouseDoubleClick);
            // 
            // tbCityOld
            // 
            this.tbCityOld.Location = new System.Drawing.Point(99, 131);
            this.tbCityOld.Margin = new System.Windows.Forms.Padding(4);
            this.tbCityOld.Name = "tbCityOld";
            this.tbCityOld.ReadOnly = true;
            this.tbCityOld.Size = new System.Drawing.Size(125, 20);
            this.tbCityOld.TabIndex = 14;
            this.tbCityOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbCityOld_MouseDoubleClick);
            // 
            // tbPostalCodeOld
            // 
            this.tbPostalCodeOld.Location = new System.Drawing.Point(99, 103);
            this.tbPostalCodeOld.Margin = new System.Windows.Forms.Padding(4);
            this.tbPostalCodeOld.Name = "tbPostalCodeOld";
            this.tbPostalCodeOld.ReadOnly = true;
            this.tbPostalCodeOld.Size = new System.Drawing.Size(125, 20);
            this.tbPostalCodeOld.TabIndex = 13;
            this.tbPostalCodeOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbPostalCodeOld_MouseDoubleClick);
            // 
            // tbBoxOld
            // 
            this.tbBoxOld.Location = new System.Drawing.Point(99, 75);
            this.tbBoxOld.Margin = new System.Windows.Forms.Padding(4);
            this.tbBoxOld.Name = "tbBoxOld";
            this.tbBoxOld.ReadOnly = true;
            this.tbBoxOld.Size = new System.Drawing.Size(125, 20);
            this.tbBoxOld.TabIndex = 12;
            this.tbBoxOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbBoxOld_MouseDoubleClick);
            // 
            // tbNumberOld
            // 
            this.tbNumberOld.Location = new System.Drawing.Point(99, 47);
            this.tbNumberOld.Margin = new System.Windows.Forms.Padding(4);
            this.tbNumberOld.Name = "tbNumberOld";
            this.tbNumberOld.ReadOnly = true;
            this.tbNumberOld.Size = new System.Drawing.Size(125, 20);
            this.tbNumberOld.TabIndex = 11;
            this.tbNumberOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbNumberOld_MouseDoubleClick);
            // 
            // tbStreetOld
            // 
            this.tbStreetOld.Location = new System.Drawing.Point(99, 19);
            this.tbStreetOld.Margin = new System.Windows.Forms.Padding(4);
            this.tbStreetOld.Name = "tbStreetOld";
            this.tbStreetOld.ReadOnly = true;
            this.tbStreetOld.Size = new System.Drawing.Size(302, 20);
            this.tbStreetOld.TabIndex = 10;
            this.tbStreetOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbStreetOld_MouseDoubleClick);
            // 
            // lblBirthDateOld
            // 
            this.lblBirthDateOld.AutoSize = true;
            this.lblBirthDateOld.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBirthDateOld.Location = new System.Drawing.Point(28, 100);
            this.lblBirthDateOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBirthDateOld.Name = "lblBirthDateOld";
            this.lblBirthDateOld.Size = new System.Drawing.Size(102, 13);
            this.lblBirthDateOld.TabIndex = 77;
            this.lblBirthDateOld.Text = "Date de naissance :";
            // 
            // lblGsmOld
            // 
            this.lblGsmOld.AutoSize = true;
            this.lblGsmOld.Location = new System.Drawing.Point(28, 195);
            this.lblGsmOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGsmOld.Name = "lblGsmOld";
            this.lblGsmOld.Size = new System.Drawing.Size(37, 13);
            this.lblGsmOld.TabIndex = 76;
            this.lblGsmOld.Text = "GSM :";
            // 
            // lblPhoneOld
            // 
            this.lblPhoneOld.AutoSize = true;
            this.lblPhoneOld.Location = new System.Drawing.Point(28, 171);
            this.lblPhoneOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPhoneOld.Name = "lblPhoneOld";
            this.lblPhoneOld.Size = new System.Drawing.Size(64, 13);
            this.lblPhoneOld.TabIndex = 75;
            this.lblPhoneOld.Text = "Téléphone :";
            // 
            // lblSexOld
            // 
            this.lblSexOld.AutoSize = true;
            this.lblSexOld.Location = new System.Drawing.Point(28, 146);
            this.lblSexOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSexOld.Name = "lblSexOld";
            this.lblSexOld.Size = new System.Drawing.Size(42, 13);
            this.lblSexOld.TabIndex = 74;
            this.lblSexOld.Text = "Genre :";
            // 
            // tbGsmOld
            // 
            this.tbGsmOld.Location = new System.Drawing.Point(130, 192);
            this.tbGsmOld.Margin = new System.Windows.Forms.Padding(2);
            this.tbGsmOld.Name = "tbGsmOld";
            this.tbGsmOld.ReadOnly = true;
            this.tbGsmOld.Size = new System.Drawing.Size(125, 20);
            this.tbGsmOld.TabIndex = 81;
            this.tbGsmOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbGsmOld_MouseDoubleClick);
            // 
            // tbPhoneOld
            // 
            this.tbPhoneOld.Location = new System.Drawing.Point(130, 168);
            this.tbPhoneOld.Margin = new System.Windows.Forms.Padding(2);
            this.tbPhoneOld.Name = "tbPhoneOld";
            this.tbPhoneOld.ReadOnly = true;
            this.tbPhoneOld.Size = new System.Drawing.Size(125, 20);
            this.tbPhoneOld.TabIndex = 80;
            this.tbPhoneOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbPhoneOld_MouseDoubleClick);
            // 
            // lblPersonTypeOld
            // 
            this.lblPersonTypeOld.AutoSize = true;
            this.lblPersonTypeOld.Location = new System.Drawing.Point(28, 121);
            this.lblPersonTypeOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPersonTypeOld.Name = "lblPersonTypeOld";
            this.lblPersonTypeOld.Size = new System.Drawing.Size(37, 13);
            this.lblPersonTypeOld.TabIndex = 73;
            this.lblPersonTypeOld.Text = "Type :";
            // 
            // cbSexeOld
            // 
            this.cbSexeOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSexeOld.Enabled = false;
            this.cbSexeOld.FormattingEnabled = true;
            this.cbSexeOld.Location = new System.Drawing.Point(130, 143);
            this.cbSexeOld.Margin = new System.Windows.Forms.Padding(2);
            this.cbSexeOld.Name = "cbSexeOld";
            this.cbSexeOld.Size = new System.Drawing.Size(125, 21);
            this.cbSexeOld.TabIndex = 72;
            // 
            // lblFamillyNameOld
            // 
            this.lblFamillyNameOld.AutoSize = true;
            this.lblFamillyNameOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFamillyNameOld.Location = new System.Drawing.Point(28, 73);
            this.lblFamillyNameOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFamillyNameOld.Name = "lblFamillyNameOld";
            this.lblFamillyNameOld.Size = new System.Drawing.Size(57, 13);
            this.lblFamillyNameOld.TabIndex = 71;
            this.lblFamillyNameOld.Text = "Prénom :";
            // 
            // lblNameOld
            // 
            this.lblNameOld.AutoSize = true;
            this.lblNameOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameOld.Location = new System.Drawing.Point(28, 49);
            this.lblNameOld.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNameOld.Name = "lblNameOld";
            this.lblNameOld.Size = new System.Drawing.Size(40, 13);
            this.lblNameOld.TabIndex = 70;
            this.lblNameOld.Text = "Nom :";
            // 
            // cbPersonTypeOld
            // 
            this.cbPersonTypeOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPersonTypeOld.Enabled = false;
            this.cbPersonTypeOld.FormattingEnabled = true;
            this.cbPersonTypeOld.Location = new System.Drawing.Point(130, 118);
            this.cbPersonTypeOld.Margin = new System.Windows.Forms.Padding(2);
            this.cbPersonTypeOld.Name = "cbPersonTypeOld";
            this.cbPersonTypeOld.Size = new System.Drawing.Size(125, 21);
            this.cbPersonTypeOld.TabIndex = 69;
            // 
            // tbFirstNameOld
            // 
            this.tbFirstNameOld.Location = new System.Drawing.Point(130, 70);
            this.tbFirstNameOld.Margin = new System.Windows.Forms.Padding(2);
            this.tbFirstNameOld.Name = "tbFirstNameOld";
            this.tbFirstNameOld.ReadOnly = true;
            this.tbFirstNameOld.Size = new System.Drawing.Size(125, 20);
            this.tbFirstNameOld.TabIndex = 67;
            this.tbFirstNameOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbFirstNameOld_MouseDoubleClick);
            // 
            // tbFamilyNameOld
            // 
            this.tbFamilyNameOld.Location = new System.Drawing.Point(130, 46);
            this.tbFamilyNameOld.Margin = new System.Windows.Forms.Padding(2);
            this.tbFamilyNameOld.Name = "tbFamilyNameOld";
            this.tbFamilyNameOld.ReadOnly = true;
            this.tbFamilyNameOld.Size = new System.Drawing.Size(125, 20);
            this.tbFamilyNameOld.TabIndex = 66;
            this.tbFamilyNameOld.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbFamilyNameOld_MouseDoubleClick);
            // 
            // pnlOldValues
            // 
            this.pnlOldValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOldValues.Controls.Add(this.lblOldValues);
            this.pnlOldValues.Controls.Add(this.pbPhotoOld);
            this.pnlOldValues.Controls.Add(this.tbFamilyNameOld);
            this.pnlOldValues.Controls.Add(this.tbFirstNameOld);
            this.pnlOldValues.Controls.Add(this.cbPersonTypeOld);
            this.pnlOldValues.Controls.Add(this.dtpBirthDateOld);
            this.pnlOldValues.Controls.Add(this.lblNameOld);
            this.pnlOldValues.Controls.Add(this.lblFamillyNameOld);
            this.pnlOldValues.Controls.Add(this.cbSexeOld);
            this.pnlOldValues.Controls.Add(this.lblMailOld);
            this.pnlOldValues.Controls.Add(this.lblPersonTypeOld);
            this.pnlOldValues.Controls.Add(this.tbMailOld);
            this.pnlOldValues.Controls.Add(this.tbPhoneOld);
            this.pnlOldValues.Controls.Add(this.tbGsmOld);
            this.pnlOldValues.Controls.Add(this.gbAddressOld);
            this.pnlOldValues.Controls.Add(this.lblSexOld);
            this.pnlOldValues.Controls.Add(this.lblBirthDateOld);
            this.pnlOldValues.Controls.Add(this.lblPhoneOld);
            this.pnlOldValues.Controls.Add(this.lblGsmOld);
            this.pnlOldValues.Location = new System.Drawing.Point(12, 66);
            this.pnlOldValues.Name = "pnlOldValues";
            this.pnlOldValues.Size = new System.Drawing.Size(467, 467);
            this.pnlOldValues.TabIndex = 89;
            // 
            // lblOldValues
            // 
            this.lblOldValues.AutoSize = true;
            this.lblOldValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOldValues.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.lblOldValues.Location = new System.Drawing.Point(176, 5);
            this.lblOldValues.Name = "lblOldValues";
            this.lblOldValues.Size = new System.Drawing.Size(147, 20);
            this.lblOldValues.TabIndex = 84;
            this.lblOldValues.Text = "Valeurs actuelles";
            // 
            // pnlNewValues
            // 
            this.pnlNewValues.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNewValues.Controls.Add(this.lblNewValues);
            this.pnlNewValues.Controls.Add(this.pbPhotoNew);
            this.pnlNewValues.Controls.Add(this.tbFamilyNameNew);
            this.pnlNewValues.Controls.Add(this.tbFirstNameNew);
            this.pnlNewValues.Controls.Add(this.cbPersonTypeNew);
            this.pnlNewValues.Controls.Add(this.dtpBirthDateNew);
            this.pnlNewValues.Controls.Add(this.lblNameNew);
            this.pnlNewValues.Controls.Add(this.lblFamillyNameNew);
            this.pnlNewValues.Controls.Add(this.cbSexeNew);
            this.pnlNewValues.Controls.Add(this.lblMailNew);
            this.pnlNewValues.Controls.Add(this.lblPersonTypeNew);
            this.pnlNewValues.Controls.Add(this.tbMailNew);
            this.pnlNewValues.Controls.Add(this.tbPhoneNew);
            this.pnlNewValues.Controls.Add(this.tbGsmNew);
            this.pnlNewValues.Controls.Add(this.gbAddressNew);
            this.pnlNewValues.Controls.Add(this.lblSexNew);
            this.pnlNewValues.Controls.Add(this.lblBirthDateNew);
            this.pnlNewValues.Controls.Add(this.lblPhoneNew);
            this.pnlNewValues.Controls.Add(this.lblGsmNew);
            this.pnlNewValues.Location = new System.Drawing.Point(485, 66);
            this.pnlNewValues.Name = "pnlNewValues";
            this.pnlNewValues.Size = new System.Drawing.Size(467, 467);
            this.pnlNewValues.TabIndex = 1;
            // 
            // lblNewValues
            // 
            this.lblNewValues.AutoSize = true;
            this.lblNewValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewValues.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(76)))));
            this.lblNewValues.Location = new System.Drawing.Point(193, 5);
            this.lblNewValues.Name = "lblNewValues";
            this.lblNewValues.Size = new System.Drawing.Size(148, 20);
            this.lblNewValues.TabIndex = 85;
            this.lblNewValues.Text = "Nouvelles valeurs";
            // 
            // pbPhotoNew
            // 
            this.pbPhotoNew.BackgroundImage = global::GarroFen.Properties.Resources.BlankProfileFoto;
            this.pbPhotoNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbPhotoNew.Location = new System.Drawing.Point(265, 46);
            this.pbPhotoNew.Margin = new System.Windows.Forms.Padding(2);
            this.pbPhotoNew.Name = "pbPhotoNew";
            this.pbPhotoNew.Size = new System.Drawing.Size(173, 200);
            this.pbPhotoNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPhotoNew.TabIndex = 79;
            this.pbPhotoNew.TabStop = false;
            // 
            // tbFamilyNameNew
            // 
            this.tbFamilyNameNew.Location = new System.Drawing.Point(130, 46);
            this.tbFamilyNameNew.Margin = new System.Windows.Forms.Padding(2);
            this.tbFamilyNameNew.Name = "tbFamilyNameNew";
            this.tbFamilyNameNew.Size = new System.Drawing.Size(125, 20);
            this.tbFamilyNameNew.TabIndex = 2;
            // 
            // tbFirstNameNew
            // 
            this.tbFirstNameNew.Location = new System.Drawing.Point(130, 70);
            this.tbFirstNameNew.Margin = new System.Windows.Forms.Padding(2);
            this.tbFirstNameNew.Name = "tbFirstNameNew";
            this.tbFirstNameNew.Size = new System.Drawing.Size(125, 20);
            this.tbFirstNameNew.TabIndex = 3;
            // 
            // cbPersonTypeNew
            // 
            this.cbPersonTypeNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPersonTypeNew.FormattingEnabled = true;
            this.cbPersonTypeNew.Location = new System.Drawing.Point(130, 118);
            this.cbPersonTypeNew.Margin = new System.Windows.Forms.Padding(2);
            this.cbPersonTypeNew.Name = "cbPersonTypeNew";
            this.cbPersonTypeNew.Size = new System.Drawing.Size(125, 21);
            this.cbPersonTypeNew.TabIndex = 5;
            // 
            // dtpBirthDateNew
            // 
            this.dtpBirthDateNew.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBirthDateNew.Location = new System.Drawing.Point(130, 94);
            this.dtpBirthDateNew.Margin = new System.Windows.Forms.Padding(2);
            this.dtpBirthDateNew.Name = "dtpBirthDateNew";
            this.dtpBirthDateNew.Size = new System.Drawing.Size(125, 20);
            this.dtpBirthDateNew.TabIndex = 4;
            // 
            // lblNameNew
            // 
            this.lblNameNew.AutoSize = true;
            this.lblNameNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameNew.Location = new System.Drawing.Point(28, 49);
            this.lblNameNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNameNew.Name = "lblNameNew";
            this.lblNameNew.Size = new System.Drawing.Size(40, 13);
            this.lblNameNew.TabIndex = 70;
            this.lblNameNew.Text = "Nom :";
            // 
            // lblFamillyNameNew
            // 
            this.lblFamillyNameNew.AutoSize = true;
            this.lblFamillyNameNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFamillyNameNew.Location = new System.Drawing.Point(28, 73);
            this.lblFamillyNameNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFamillyNameNew.Name = "lblFamillyNameNew";
            this.lblFamillyNameNew.Size = new System.Drawing.Size(57, 13);
            this.lblFamillyNameNew.TabIndex = 71;
            this.lblFamillyNameNew.Text = "Prénom :";
            // 
            // cbSexeNew
            // 
            this.cbSexeNew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSexeNew.FormattingEnabled = true;
            this.cbSexeNew.Location = new System.Drawing.Point(130, 143);
            this.cbSexeNew.Margin = new System.Windows.Forms.Padding(2);
            this.cbSexeNew.Name = "cbSexeNew";
            this.cbSexeNew.Size = new System.Drawing.Size(125, 21);
            this.cbSexeNew.TabIndex = 6;
            // 
            // lblMailNew
            // 
            this.lblMailNew.AutoSize = true;
            this.lblMailNew.Location = new System.Drawing.Point(28, 222);
            this.lblMailNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblMailNew.Name = "lblMailNew";
            this.lblMailNew.Size = new System.Drawing.Size(42, 13);
            this.lblMailNew.TabIndex = 78;
            this.lblMailNew.Text = "E-Mail :";
            // 
            // lblPersonTypeNew
            // 
            this.lblPersonTypeNew.AutoSize = true;
            this.lblPersonTypeNew.Location = new System.Drawing.Point(28, 121);
            this.lblPersonTypeNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPersonTypeNew.Name = "lblPersonTypeNew";
            this.lblPersonTypeNew.Size = new System.Drawing.Size(37, 13);
            this.lblPersonTypeNew.TabIndex = 73;
            this.lblPersonTypeNew.Text = "Type :";
            // 
            // tbMailNew
            // 
            this.tbMailNew.Location = new System.Drawing.Point(130, 219);
            this.tbMailNew.Margin = new System.Windows.Forms.Padding(2);
            this.tbMailNew.Name = "tbMailNew";
            this.tbMailNew.Size = new System.Drawing.Size(125, 20);
            this.tbMailNew.TabIndex = 9;
            // 
            // tbPhoneNew
            // 
            this.tbPhoneNew.Location = new System.Drawing.Point(130, 168);
            this.tbPhoneNew.Margin = new System.Windows.Forms.Padding(2);
            this.tbPhoneNew.Name = "tbPhoneNew";
            this.tbPhoneNew.Size = new System.Drawing.Size(125, 20);
            this.tbPhoneNew.TabIndex = 7;
            // 
            // tbGsmNew
            // 
            this.tbGsmNew.Location = new System.Drawing.Point(130, 192);
            this.tbGsmNew.Margin = new System.Windows.Forms.Padding(2);
            this.tbGsmNew.Name = "tbGsmNew";
            this.tbGsmNew.Size = new System.Drawing.Size(125, 20);
            this.tbGsmNew.TabIndex = 8;
            // 
            // gbAddressNew
            // 
            this.gbAddressNew.Controls.Add(this.lblCountryNew);
            this.gbAddressNew.Controls.Add(this.lblCityNew);
            this.gbAddressNew.Controls.Add(this.lblPostalCodeNew);
            this.gbAddressNew.Controls.Add(this.lblBoxNew);
            this.gbAddressNew.Controls.Add(this.lblNumberNew);
            this.gbAddressNew.Controls.Add(this.lblStreetNew);
            this.gbAddressNew.Controls.Add(this.tbCountryNew);
            this.gbAddressNew.Controls.Add(this.tbCityNew);
            this.gbAddressNew.Controls.Add(this.tbPostalCodeNew);
            this.gbAddressNew.Controls.Add(this.tbBoxNew);
            this.gbAddressNew.Controls.Add(this.tbNumberNew);
            this.gbAddressNew.Controls.Add(this.tbStreetNew);
            this.gbAddressNew.Location = new System.Drawing.Point(31, 257);
            this.gbAddressNew.Margin = new System.Windows.Forms.Padding(2);
            this.gbAddressNew.Name = "gbAddressNew";
            this.gbAddressNew.Padding = new System.Windows.Forms.Padding(2);
            this.gbAddressNew.Size = new System.Drawing.Size(407, 196);
            this.gbAddressNew.TabIndex = 10;
            this.gbAddressNew.TabStop = false;
            this.gbAddressNew.Text = "Adresse";
            // 
            // lblCountryNew
            // 
            this.lblCountryNew.AutoSize = true;
            this.lblCountryNew.Location = new System.Drawing.Point(10, 162);
            this.lblCountryNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCountryNew.Name = "lblCountryNew";
            this.lblCountryNew.Size = new System.Drawing.Size(36, 13);
            this.lblCountryNew.TabIndex = 8;
            this.lblCountryNew.Text = "Pays :";
            // 
            // lblCityNew
            // 
            this.lblCityNew.AutoSize = true;
            this.lblCityNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCityNew.Location = new System.Drawing.Point(6, 134);
            this.lblCityNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCityNew.Name = "lblCityNew";
            this.lblCityNew.Size = new System.Drawing.Size(69, 13);
            this.lblCityNew.TabIndex = 9;
            this.lblCityNew.Text = "Commune :";
            // 
            // lblPostalCodeNew
            // 
            this.lblPostalCodeNew.AutoSize = true;
            this.lblPostalCodeNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPostalCodeNew.Location = new System.Drawing.Point(6, 106);
            this.lblPostalCodeNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPostalCodeNew.Name = "lblPostalCodeNew";
            this.lblPostalCodeNew.Size = new System.Drawing.Size(82, 13);
            this.lblPostalCodeNew.TabIndex = 10;
            this.lblPostalCodeNew.Text = "Code postal :";
            // 
            // lblBoxNew
            // 
            this.lblBoxNew.AutoSize = true;
            this.lblBoxNew.Location = new System.Drawing.Point(6, 78);
            this.lblBoxNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBoxNew.Name = "lblBoxNew";
            this.lblBoxNew.Size = new System.Drawing.Size(68, 13);
            this.lblBoxNew.TabIndex = 11;
            this.lblBoxNew.Text = "Boite postal :";
            // 
            // lblNumberNew
            // 
            this.lblNumberNew.AutoSize = true;
            this.lblNumberNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberNew.Location = new System.Drawing.Point(6, 50);
            this.lblNumberNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumberNew.Name = "lblNumberNew";
            this.lblNumberNew.Size = new System.Drawing.Size(58, 13);
            this.lblNumberNew.TabIndex = 12;
            this.lblNumberNew.Text = "Numéro :";
            // 
            // lblStreetNew
            // 
            this.lblStreetNew.AutoSize = true;
            this.lblStreetNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStreetNew.Location = new System.Drawing.Point(6, 22);
            this.lblStreetNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStreetNew.Name = "lblStreetNew";
            this.lblStreetNew.Size = new System.Drawing.Size(38, 13);
            this.lblStreetNew.TabIndex = 13;
            this.lblStreetNew.Text = "Rue :";
            // 
            // tbCountryNew
            // 
            this.tbCountryNew.Location = new System.Drawing.Point(99, 155);
            this.tbCountryNew.Margin = new System.Windows.Forms.Padding(4);
            this.tbCountryNew.Name = "tbCountryNew";
            this.tbCountryNew.Size = new System.Drawing.Size(125, 20);
            this.tbCountryNew.TabIndex = 16;
            // 
            // tbCityNew
            // 
            this.tbCityNew.Location = new System.Drawing.Point(99, 131);
            this.tbCityNew.Margin = new System.Windows.Forms.Padding(4);
            this.tbCityNew.Name = "tbCityNew";
            this.tbCityNew.Size = new System.Drawing.Size(125, 20);
            this.tbCityNew.TabIndex = 15;
            // 
            // tbPostalCodeNew
            // 
            this.tbPostalCodeNew.Location = new System.Drawing.Point(99, 103);
            this.tbPostalCodeNew.Margin = new System.Windows.Forms.Padding(4);
            this.tbPostalCodeNew.Name = "tbPostalCodeNew";
            this.tbPostalCodeNew.Size = new System.Drawing.Size(125, 20);
            this.tbPostalCodeNew.TabIndex = 14;
            // 
            // tbBoxNew
            // 
            this.tbBoxNew.Location = new System.Drawing.Point(99, 75);
            this.tbBoxNew.Margin = new System.Windows.Forms.Padding(4);
            this.tbBoxNew.Name = "tbBoxNew";
            this.tbBoxNew.Size = new System.Drawing.Size(125, 20);
            this.tbBoxNew.TabIndex = 13;
            // 
            // tbNumberNew
            // 
            this.tbNumberNew.Location = new System.Drawing.Point(99, 47);
            this.tbNumberNew.Margin = new System.Windows.Forms.Padding(4);
            this.tbNumberNew.Name = "tbNumberNew";
            this.tbNumberNew.Size = new System.Drawing.Size(125, 20);
            this.tbNumberNew.TabIndex = 12;
            // 
            // tbStreetNew
            // 
            this.tbStreetNew.Location = new System.Drawing.Point(99, 19);
            this.tbStreetNew.Margin = new System.Windows.Forms.Padding(4);
            this.tbStreetNew.Name = "tbStreetNew";
            this.tbStreetNew.Size = new System.Drawing.Size(302, 20);
            this.tbStreetNew.TabIndex = 11;
            // 
            // lblSexNew
            // 
            this.lblSexNew.AutoSize = true;
            this.lblSexNew.Location = new System.Drawing.Point(28, 146);
            this.lblSexNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSexNew.Name = "lblSexNew";
            this.lblSexNew.Size = new System.Drawing.Size(42, 13);
            this.lblSexNew.TabIndex = 74;
            this.lblSexNew.Text = "Genre :";
            // 
            // lblBirthDateNew
            // 
            this.lblBirthDateNew.AutoSize = true;
            this.lblBirthDateNew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBirthDateNew.Location = new System.Drawing.Point(28, 100);
            this.lblBirthDateNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBirthDateNew.Name = "lblBirthDateNew";
            this.lblBirthDateNew.Size = new System.Drawing.Size(102, 13);
            this.lblBirthDateNew.TabIndex = 77;
            this.lblBirthDateNew.Text = "Date de naissance :";
            // 
            // lblPhoneNew
            // 
            this.lblPhoneNew.AutoSize = true;
            this.lblPhoneNew.Location = new System.Drawing.Point(28, 171);
            this.lblPhoneNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPhoneNew.Name = "lblPhoneNew";
            this.lblPhoneNew.Size = new System.Drawing.Size(64, 13);
            this.lblPhoneNew.TabIndex = 75;
            this.lblPhoneNew.Text = "Téléphone :";
            // 
            // lblGsmNew
            // 
            this.lblGsmNew.AutoSize = true;
            this.lblGsmNew.Location = new System.Drawing.Point(28, 195);
            this.lblGsmNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGsmNew.Name = "lblGsmNew";
            this.lblGsmNew.Size = new System.Drawing.Size(37, 13);
            this.lblGsmNew.TabIndex = 76;
            this.lblGsmNew.Text = "GSM :";
            // 
            // MemberEidImportDiffence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(963, 583);
            this.ControlBox = false;
            this.Controls.Add(this.pnlNewValues);
            this.Controls.Add(this.pnlOldValues);
            this.Controls.Add(this.panelTitleBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MemberEidImportDiffence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MemberEidImportDiffence";
            this.Shown += new System.EventHandler(this.MemberEidImportDiffence_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MemberEidImportDiffence_MouseDown);
            this.panelTitleBar.ResumeLayout(false);
            this.panelTitleBar.PerformLayout();
            this.cmsFoto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPhotoOld)).EndInit();
            this.gbAddressOld.ResumeLayout(false);
            this.gbAddressOld.PerformLayout();
            this.pnlOldValues.ResumeLayout(false);
            this.pnlOldValues.PerformLayout();
            this.pnlNewValues.ResumeLayout(false);
            this.pnlNewValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhotoNew)).EndInit();
            this.gbAddressNew.ResumeLayout(false);
            this.gbAddressNew.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblNumberOld;
        private System.Windows.Forms.Label lblCountryOld;
        private System.Windows.Forms.Label lblCityOld;
        private System.Windows.Forms.Label lblPostalCodeOld;
        /// <summary>
        /// Docked at the top in place of the caption; its MouseDown moves the form.
        /// </summary>
        private System.Windows.Forms.Panel panelTitleBar;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTitleBar;
        private System.Windows.Forms.Label lblBoxOld;
        /// <summary>
        /// Disabled in the designer, so the stored date can be seen but not edited.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpBirthDateOld;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Its right and bottom edges fix the form size in setFrmSize.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMailOld;
        private System.Windows.Forms.TextBox tbMailOld;
        private System.Windows.Forms.ContextMenuStrip cmsFoto;
        private System.Windows.Forms.ToolStripMenuItem éditerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EreaseToolStripMenuItem1;
        private System.Windows.Forms.PictureBox pbPhotoOld;
        private System.Windows.Forms.Label lblStreetOld;
        private System.Windows.Forms.GroupBox gbAddressOld;
        private System.Windows.Forms.TextBox tbCountryOld;
        private System.Windows.Forms.TextBox tbCityOld;
        private System.Windows.Forms.TextBox tbPostalCodeOld;
        private System.Windows.Forms.TextBox tbBoxOld;
        private System.Windows.Forms.TextBox tbNumberOld;
        private System.Windows.Forms.TextBox tbStreetOld;
        private System.Windows.Forms.Label lblBirthDateOld;
        private System.Windows.Forms.Label lblGsmOld;
        private System.Windows.Forms.Label lblPhoneOld;
        private System.Windows.Forms.Label lblSexOld;
        private System.Windows.Forms.TextBox tbGsmOld;
        private System.Windows.Forms.TextBox tbPhoneOld;
        private System.Windows.Forms.Label lblPersonTypeOld;
        /// <summary>
        /// Bound to the original sex table, while cbSexeNew uses a copy.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSexeOld;
        private System.Windows.Forms.Label lblFamillyNameOld;
        private System.Windows.Forms.Label lblNameOld;
        private System.Windows.Forms.ComboBox cbPersonTypeOld;
        private System.Windows.Forms.TextBox tbFirstNameOld;
        private System.Windows.Forms.TextBox tbFamilyNameOld;
        /// <summary>
        /// Both panels are 467 pixels wide, and the constructor centres each header label inside
        /// its panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlOldValues;
        private System.Windows.Forms.Panel pnlNewValues;
        /// <summary>
        /// Its ImageLocation records whether a new photo was loaded, which btnSave reads.
        /// </summary>
        private System.Windows.Forms.PictureBox pbPhotoNew;
        private System.Windows.Forms.TextBox tbFamilyNameNew;
        private System.Windows.Forms.TextBox tbFirstNameNew;
        private System.Windows.Forms.ComboBox cbPersonTypeNew;
        /// <summary>
        /// May show blank through a single-space custom format when no birth date is known.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpBirthDateNew;
        private System.Windows.Forms.Label lblNameNew;
        private System.Windows.Forms.Label lblFamillyNameNew;
        /// <summary>
        /// Selected by position from the enum in initPersonNewValues and read back by row on save.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSexeNew;
        private System.Windows.Forms.Label lblMailNew;
        private System.Windows.Forms.Label lblPersonTypeNew;
        private System.Windows.Forms.TextBox tbMailNew;
        private System.Windows.Forms.TextBox tbPhoneNew;
        private System.Windows.Forms.TextBox tbGsmNew;
        private System.Windows.Forms.GroupBox gbAddressNew;
        private System.Windows.Forms.Label lblCountryNew;
        private System.Windows.Forms.Label lblCityNew;
        private System.Windows.Forms.Label lblPostalCodeNew;
        private System.Windows.Forms.Label lblBoxNew;
        private System.Windows.Forms.Label lblNumberNew;
        private System.Windows.Forms.Label lblStreetNew;
        private System.Windows.Forms.TextBox tbCountryNew;
        private System.Windows.Forms.TextBox tbCityNew;
        private System.Windows.Forms.TextBox tbPostalCodeNew;
        private System.Windows.Forms.TextBox tbBoxNew;
        private System.Windows.Forms.TextBox tbNumberNew;
        private System.Windows.Forms.TextBox tbStreetNew;
        private System.Windows.Forms.Label lblSexNew;
        private System.Windows.Forms.Label lblBirthDateNew;
        private System.Windows.Forms.Label lblPhoneNew;
        private System.Windows.Forms.Label lblGsmNew;
        private System.Windows.Forms.Label lblOldValues;
        private System.Windows.Forms.Label lblNewValues;
        /// <summary>
        /// Carries the copy hint that initToolTip sets on the old text boxes.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        #endregion Windows Form Designer generated code
    }
}
