/*
 * Edits one person in a dialog that runs in one of two modes, create or edit, chosen by the
 * constructor and kept in mode. The edit constructor copies an existing record, its address and
 * its account into the controls through LoadRecord. OK reads the controls back and either inserts
 * the person, address and account rows after a duplicate check by national number and name, or
 * updates them. A card read runs on a background worker, fills cardRecord and cardAddress, and
 * then either fills the form or hands both to a comparison editor. The caller reads NeedAnUpdate,
 * PersonIdToSelect, PersonsToShow and Filter after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Text;
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using Egelke.Eid.Client;
using Egelke.Eid.Client.Model;

namespace GarroFen
{
internal partial class frmMember : Form
{
    /// <summary>
    /// Window message and command passed to SendMessage by the three MouseDown handlers, so that
    /// dragging the header, its label or the form body moves the window.
    /// </summary>
    private const int WM_SYSCOMMAND = 0x112;
    private const int SC_DRAGMOVE = 0xF012;

    /// <summary>
    /// Create or Edit, fixed by the constructor. It picks the save branch in btnOk_Click and the
    /// completion handler for a card read, and it decides whether photo changes touch record.
    /// </summary>
    private Mode mode;
    /// <summary>
    /// Person data read from the card on the worker thread. It stays null until a read creates it
    /// and is not cleared between reads. Its NationalNumber and Nationality come from the card,
    /// and btnOk_Click copies both into a new record.
    /// </summary>
    private BU_Person cardRecord;
    /// <summary>
    /// Address parsed from the card: postal code, municipality (City), street, house number and
    /// box.
    /// </summary>
    private BU_Address cardAddress;
    /// <summary>
    /// Set only when btnOk_Click reaches its end, including when a duplicate stopped the insert.
    /// </summary>
    private bool accepted;
    /// <summary>
    /// Id of the inserted or updated record as a string, or the GetString1 value when the user
    /// chose to view duplicates. In create mode it stays null when a duplicate stopped the save and
    /// no list was requested.
    /// </summary>
    private string resultId;
    /// <summary>
    /// Matching rows from the duplicate search, handed to the caller together with matchSearch.
    /// </summary>
    private BindingSource searchResults;
    /// <summary>
    /// Set only when the user asks to see duplicates; its Column records whether the name or the
    /// national number matched.
    /// </summary>
    private Filter matchSearch;
    /// <summary>
    /// Source of the civility list and of the column names used to show and match its rows.
    /// </summary>
    private BU_Sex brand;
    /// <summary>
    /// Source of the group list and of the column names used to show and match its rows.
    /// </summary>
    private BU_PersonType groupRecord;
    /// <summary>
    /// Created anew for each card read, so handlers attached on an earlier click stay on the old
    /// worker.
    /// </summary>
    private BackgroundWorker cardWorker;
    private BackgroundWorker diagnosticsWorker;
    /// <summary>
    /// Text built by the diagnostics worker and shown when it completes; reset at the start of each
    /// run.
    /// </summary>
    private string diagnosticsLog;
    /// <summary>
    /// Person being edited. It is null in create mode and is replaced by the comparison editor's
    /// record after a card update.
    /// </summary>
    private BU_Person record;
    /// <summary>
    /// Member card shown in the account box; an edit save writes its Number back when the record
    /// already has a card.
    /// </summary>
    private BU_MemberCard account;
    /// <summary>
    /// Address passed in with the person. When it is null, LoadRecord looks the address up by the
    /// record's AddressId and an edit save inserts a new one.
    /// </summary>
    private BU_Address address;

/// <summary>
/// Create mode: no record is loaded, so the controls start with only the lists filled. Failures
/// during set-up are shown in a message box instead of reaching the caller.
/// </summary>
public frmMember(BU_MemberCard userAccount, BU_Address department)
{
    try
    {
        InitializeForm();
        account = userAccount;
        address = department;
        mode = Mode.Add;
        UpdateAccountIndicator();
    }
    catch (Exception ex)
    {
        MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
}

/// <summary>
/// Edit mode. record must be set before LoadRecord reads it, and UpdateAccountIndicator runs after
/// LoadRecord because it tests the account text that LoadRecord fills.
/// </summary>
public frmMember(BU_Person profileRecord, BU_MemberCard userAccount, BU_Address department)
{
    try
    {
        InitializeForm();
        account = userAccount;
        address = department;
        mode = Mode.Edit;
        record = profileRecord;
        LoadRecord();
        UpdateAccountIndicator();
    }
    catch (Exception ex)
    {
        MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
}
/// <summary>
/// InitializeComponent must run first because every later step touches controls. Both date pickers
/// start in the custom GetString49 format, which is how the form shows a date as not set until one
/// is picked or loaded.
/// </summary>
private void InitializeForm()
{
    InitializeComponent();
    accepted = false;
    brand = new BU_Sex();
    groupRecord = new BU_PersonType();
    SetupWindow();
    AdjustSize();
    LoadGroups();
    LoadCivilities();
    // The diagnostics button only appears when diagnostics are enabled in the settings.
    btnCardDiagnostics.Visible = AppResources.SettingsMgr.EnableDebug;
    dtpBirthDate.Format = DateTimePickerFormat.Custom;
    dtpBirthDate.CustomFormat = StringTable.GetString49();
    dtpVisitDate.Format = DateTimePickerFormat.Custom;
    dtpVisitDate.CustomFormat = StringTable.GetString49();
}
/// <summary>
/// Fits the window to the OK button, its bottom-right control. The first term is the distance from
/// the window top to the client area top, that is, title bar and border. At design size the OK
/// button sits at (336, 595) with size 100 by 40, which gives a client height of 595 + 40 + 10 =
/// 645 plus that offset, and a width of 336 + 100 + 12 = 448.
/// </summary>
private void AdjustSize()
{
    this.Height = this.RectangleToScreen(this.ClientRectangle).Top - this.Top +(btnOk.Location.Y + btnOk.Height + 10);
    this.Width = btnOk.Location.X + btnOk.Width + 12;
}
/// <summary>
/// Places the warning icon and the print button on the same spot, right of the account box, and
/// shows exactly one of them. The warning shows when the account text equals the GetString1 value,
/// the print button otherwise. At design size the spot is x = 100 + 277 + 5 = 382, y = 20.
/// </summary>
private void UpdateAccountIndicator()
{
    picAccountWarning.Location = new Point(txtAccount.Location.X +(txtAccount.Width + 5), txtAccount.Location.Y);
    btnPrintLabel.Location = picAccountWarning.Location;
    if (txtAccount.Text == StringTable.GetString1())
    {
        picAccountWarning.Visible = true;
        btnPrintLabel.Visible = false;
    }
    else
    {
        picAccountWarning.Visible = false;
        btnPrintLabel.Visible = true;
    }
}
/// <summary>
/// Reading Handle creates the window handle if it does not exist yet, so the screen can be found
/// during construction. The form can then maximize only to that screen's working area.
/// </summary>
private void SetupWindow()
{
    this.Text = StringTable.GetString1();
    ControlBox = false;
    MaximizedBounds = Screen.FromHandle(this.Handle).WorkingArea;
}
/// <summary>
/// Binds the civility table and draws its items itself. When the table cannot be loaded the box is
/// disabled and left without rows, so nothing can be selected and no SexId is saved.
/// </summary>
private void LoadCivilities()
{
    DataTable table;
    if(brand.select_all(out table))
    {
        cboCivility.DisplayMember = brand.DisplayFieldName();
        cboCivility.ValueMember = brand.ValueFieldName();
        cboCivility.DataSource = table;
        cboCivility.DrawMode = DrawMode.OwnerDrawFixed;
        cboCivility.DrawItem += new DrawItemEventHandler(this.CivilityDrawItem);
    }else{
        cboCivility.Enabled = false;
    }
}
/// <summary>
/// Same pattern as LoadCivilities for the group list; on failure no PersonTypeId is saved.
/// </summary>
private void LoadGroups()
{
    DataTable table;
    if(groupRecord.select_all(out table))
    {
        cboGroup.DisplayMember = groupRecord.DisplayMemberFieldName();
        cboGroup.ValueMember = groupRecord.ValueMemberFieldName();
        cboGroup.DataSource = table;
        cboGroup.DrawMode = DrawMode.OwnerDrawFixed;
        cboGroup.DrawItem += new DrawItemEventHandler(this.GroupDrawItem);
        }else{
        cboGroup.Enabled = false;
    }
}
/// <summary>
/// Owner draw for the civility list. The background is drawn first, so the selection highlight
/// appears even for index -1, the edit area with no item, which then gets no text.
/// </summary>
private void CivilityDrawItem(object sender, DrawItemEventArgs e)
{
    e.DrawBackground();
    if (e.Index < 0) return;
    DataRowView row = cboCivility.Items[e.Index] as DataRowView;
    string text = row[brand.DisplayFieldName()].ToString();
    using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
}
/// <summary>
/// Same drawing as CivilityDrawItem, reading the text from the group table's primary column.
/// </summary>
private void GroupDrawItem(object sender, DrawItemEventArgs e)
{
    e.DrawBackground();
    if (e.Index < 0) return;
    DataRowView row = cboGroup.Items[e.Index] as DataRowView;
    string text = row[groupRecord.DisplayMemberFieldName()].ToString();
    using (SolidBrush brush = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
}
/// <summary>
/// Copies record, address and account into the controls. Last name comes from Nom and first name
/// from Prenom, matching how btnOk_Click writes them back.
/// </summary>
private void LoadRecord()
{
    txtLastName.Text = record.Nom;
    txtFirstName.Text = record.Prenom;
    // A missing birth date keeps the custom format, so the picker shows no date; a present one
    // switches to Short and sets the value.
    if (!record.BirthDate.HasValue)
    {
        dtpBirthDate.Format = DateTimePickerFormat.Custom;
        dtpBirthDate.CustomFormat = StringTable.GetString49();
    }
    else
    {
        dtpBirthDate.Format = DateTimePickerFormat.Short;
        dtpBirthDate.Value = Convert.ToDateTime(record.BirthDate);
    }
    // Selects the group whose value column equals the record's PersonTypeId. Guid.ToString gives the
    // lowercase hyphenated form, so the column text must be in that form to match. With no match
    // the selection is left as it was.
    if (record.PersonTypeId != Guid.Empty)
    {
        int index = 0;
        foreach (DataRowView row in cboGroup.Items)
        {
            if (row.Row[groupRecord.ValueMemberFieldName()].ToString() == record.PersonTypeId.ToString())
            {
                cboGroup.SelectedIndex = index;
                break;
            }
            index++;
        }
    }
    // Same lookup for civility, matched against SexId.
    if (record.SexId != Guid.Empty)
    {
        int position = 0;
        foreach (DataRowView row in cboCivility.Items)
        {
            if (row.Row[brand.ValueFieldName()].ToString() == record.SexId.ToString())
            {
                cboCivility.SelectedIndex = position;
                break;
            }
            position++;
        }
    }
    txtProfession.Text = record.Phone;
    txtReference.Text = record.Gsm;
    try
    {
        // A PhotoName other than the GetString1 value is loaded through MemberPhotoManager, which
        // also returns the local path. That path goes into ImageLocation, which btnOk_Click saves
        // as the PhotoName, so it must stay in step with the shown image.
        if (record.PhotoName != StringTable.GetString1())
        {
            MemberPhotoManager imageStore = new MemberPhotoManager();
            string imagePath;
            Image photo = imageStore.DownloadFromCloud(record.PhotoName, out imagePath);
            // Clearing the background removes the default-photo placeholder from behind the loaded
            // image.
            picPhoto.BackgroundImage = null;
            picPhoto.Image = photo;
            picPhoto.ImageLocation = imagePath;
        }
        else
        {
            picPhoto.Image = (Image)Properties.Resources.BlankProfileFoto;
        }
    }
    catch (Exception ex)
    {
        MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    txtDescription.Text = record.EmailAddress;
    // A passed-in address takes precedence; otherwise the stored one is looked up by the record's
    // AddressId. With neither, the address boxes stay unfilled and an edit save inserts a new
    // address.
    if (address == null)
    {
        if (record.AddressId != Guid.Empty)
        {
            BU_Address storedAddress = new BU_Address();
            // select_where replaces storedAddress through its out parameter; with no row it is a
            // new empty address, so the address boxes are left empty.
            storedAddress.select_where(_DDLDB.TableFields_Address.Id.ToString(), record.AddressId, out storedAddress);
            if (storedAddress != null)
            {
                txtStreet.Text = storedAddress.Street;
                txtNumber.Text = storedAddress.Number;
                txtBox.Text = storedAddress.Box;
                txtPostalCode.Text = storedAddress.PostalCode;
                txtCity.Text = storedAddress.City;
                txtCountry.Text = storedAddress.Country;
            }
        }
    }
    else
    {
        txtStreet.Text = address.Street;
        txtNumber.Text = address.Number;
        txtBox.Text = address.Box;
        txtPostalCode.Text = address.PostalCode;
        txtCity.Text = address.City;
        txtCountry.Text = address.Country;
    }
    // The designer disables the print button, and it is enabled only here, when an account was
    // passed in.
    if (account != null)
    {
        txtAccount.Text = account.Number;
        btnPrintLabel.Enabled = true;
    }
    // Setting Checked fires chkVisited_CheckedChanged, which sets the visit date to today. The
    // block below must come after it, so that the stored IsLongAbsenceDateStart, or the not-set
    // format when there is none, replaces that value.
    if (record.IsLongAbsence)
    {
        chkVisited.Checked = true;
    }
    else
    {
        chkVisited.Checked = false;
    }
    if (!record.IsLongAbsenceDateStart.HasValue)
    {
        dtpVisitDate.Format = DateTimePickerFormat.Custom;
        dtpVisitDate.CustomFormat = StringTable.GetString49();
    }
    else
    {
        dtpVisitDate.Format = DateTimePickerFormat.Short;
        dtpVisitDate.Value = Convert.ToDateTime(record.IsLongAbsenceDateStart);
    }
}
/// <summary>
/// btnCancel is also the form's CancelButton, so pressing Escape reaches this handler too.
/// </summary>
private void btnCancel_Click(object sender, System.EventArgs e)
{
    Close();
}
/// <summary>
/// Saves the form. The required fields are the ones with bold labels: last name, first name,
/// street, number, postal code and city. Any of them equal to the GetString1 value stops the save
/// with a warning. Create inserts new rows after a duplicate check; Edit updates record, its
/// address and its account. Any exception is shown in a message box and leaves the dialog open.
/// </summary>
private void btnOk_Click(object sender, EventArgs e)
{
    try
    {
        if (txtLastName.Text == StringTable.GetString1() || txtFirstName.Text == StringTable.GetString1() || txtStreet.Text == StringTable.GetString1() || txtNumber.Text == StringTable.GetString1() || txtPostalCode.Text == StringTable.GetString1() || txtCity.Text == StringTable.GetString1())
        {
            MessageBox.Show(StringTable.GetString20(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        BU_Person newRecord;
        BU_Address newAddress;
        BU_MemberCard newAccount;

        if (mode == Mode.Add)
        {
            newRecord = new BU_Person();
            newRecord.Nom = txtLastName.Text;
            newRecord.Prenom = txtFirstName.Text;
            newRecord.BirthDate = dtpBirthDate.Value;
            // SelectedIndex -1 means no row is chosen, for example when the list failed to load,
            // and the group id is then left unset. The same holds for civility below.
            if(cboGroup.SelectedIndex != -1)
            {
                DataRowView groupRow = cboGroup.SelectedItem as DataRowView;
                newRecord.PersonTypeId = new Guid(groupRow.Row[groupRecord.ValueMemberFieldName()].ToString());
            }
            if(cboCivility.SelectedIndex != -1)
            {
                DataRowView civilityRow = cboCivility.SelectedItem as DataRowView;
                newRecord.SexId = new Guid(civilityRow.Row[brand.ValueFieldName()].ToString());
            }
            newRecord.Phone = txtProfession.Text;
            newRecord.Gsm = txtReference.Text;
            // ImageLocation is null after the photo was deleted or when none was chosen; the
            // GetString1 value is then saved instead of a path.
            if (picPhoto.ImageLocation != null)
            {
                newRecord.PhotoName = picPhoto.ImageLocation;
            }
            else
            {
                newRecord.PhotoName = StringTable.GetString1();
            }
            newRecord.EmailAddress = txtDescription.Text;
            // NationalNumber and Nationality come from the card. Without a card read both get the
            // GetString1 value, which makes IsDuplicate skip the national-number search.
            if(cardRecord != null)
            {
                newRecord.NationalNumber = cardRecord.NationalNumber;
                newRecord.Nationality = cardRecord.Nationality;
            }
            else
            {
                newRecord.NationalNumber = StringTable.GetString1();
                newRecord.Nationality = StringTable.GetString1();
            }
            // When a duplicate is reported nothing is inserted, yet execution still reaches
            // accepted = true and Close. The caller then sees NeedAnUpdate with resultId either null
            // or set to the GetString1 value by the search.
            if(!IsDuplicate(newRecord))
            {
                newAddress = new BU_Address();
                newAddress.Street = txtStreet.Text;
                newAddress.Number = txtNumber.Text;
                newAddress.Box = txtBox.Text;
                newAddress.PostalCode = txtPostalCode.Text;
                newAddress.City = txtCity.Text;
                newAddress.Country = txtCountry.Text;
                // The record takes the address and card Ids before either is inserted, so it
                // links to whatever Id each object holds at this point.
                newRecord.AddressId = newAddress.Id;
                newAccount = new BU_MemberCard();
                // The card number is the last number plus one, through a 16-bit conversion: a
                // result of 41 gives the number 42. A value above 32767 makes Convert.ToInt16 throw
                // before anything is inserted, and the outer catch shows the error.
                int number = Convert.ToInt16(newAccount.getLastNumber());
                number = number + 1;
                newAccount.Number = number.ToString();
                newRecord.MemberCardId = newAccount.Id;
                newAccount.insert();
                newRecord.IsLongAbsence = chkVisited.Checked;
                newRecord.IsLongAbsenceDateStart = dtpVisitDate.Value;
                // The record is inserted last, after the card and address rows that its
                // MemberCardId and AddressId point to.
                newAddress.insert();
                newRecord.insert();
                resultId = newRecord.Id.ToString();
            }
    }else if(mode == Mode.Edit)
    {
        record.Nom = txtLastName.Text;
        record.Prenom = txtFirstName.Text;
        record.BirthDate = dtpBirthDate.Value;
        if(cboGroup.SelectedIndex != -1)
        {
            DataRowView groupRow = cboGroup.SelectedItem as DataRowView;
            record.PersonTypeId = new Guid(groupRow.Row[groupRecord.ValueMemberFieldName()].ToString());
        }
        if(cboCivility.SelectedIndex != -1)
        {
            DataRowView civilityRow = cboCivility.SelectedItem as DataRowView;
            record.SexId = new Guid(civilityRow.Row[brand.ValueFieldName()].ToString());
        }
        record.Phone = txtProfession.Text;
        record.Gsm = txtReference.Text;
        if (picPhoto.ImageLocation != null)
        {
            record.PhotoName = picPhoto.ImageLocation;
        }
        else
        {
            record.PhotoName = StringTable.GetString1();
        }
        record.EmailAddress = txtDescription.Text;
        // An existing address is updated in place. Without one, a new address is inserted and
        // linked through AddressId before record.update runs.
        if(address != null)
        {
            address.Street = txtStreet.Text;
            address.Number = txtNumber.Text;
            address.Box = txtBox.Text;
            address.PostalCode = txtPostalCode.Text;
            address.City = txtCity.Text;
            address.Country = txtCountry.Text;
            address.update();
        }
        else
        {
            BU_Address createdAddress = new BU_Address();
            createdAddress.Street = txtStreet.Text;
            createdAddress.Number = txtNumber.Text;
            createdAddress.Box = txtBox.Text;
            createdAddress.PostalCode = txtPostalCode.Text;
            createdAddress.City = txtCity.Text;
            createdAddress.Country = txtCountry.Text;
            createdAddress.insert();
            record.AddressId = createdAddress.Id;
        }
        // With a card already linked, the shown number is written back to account. With none, a
        // new card with the next number is created, but only if the account box differs from the
        // GetString1 value.
        if(record.MemberCardId != Guid.Empty)
        {
            account.Number = txtAccount.Text;
            account.update();
        }
        else
        {
            if(txtAccount.Text != StringTable.GetString1())
            {
                BU_MemberCard createdAccount = new BU_MemberCard();
                int number = Convert.ToInt16(createdAccount.getLastNumber());
                number = number + 1;
                createdAccount.Number = number.ToString();
                createdAccount.insert();
                record.MemberCardId = createdAccount.Id;
            }
        }
        record.IsLongAbsence = chkVisited.Checked;
        // Unchecking clears the visit date, so a stored date only exists while the person is
        // marked visited.
        if(chkVisited.Checked) record.IsLongAbsenceDateStart = dtpVisitDate.Value; else record.IsLongAbsenceDateStart = null;
        record.update();
        resultId = record.Id.ToString();
    }
    // Both modes and the duplicate path reach this point; the caller tells them apart through
    // PersonIdToSelect, PersonsToShow and Filter.
    accepted = true;
    Close();
    }
    catch(Exception ex)
    {
        MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);            
    }
}
/// <summary>
/// A candidate whose NationalNumber differs from the GetString1 value is checked by
/// national number first, and the name search runs only if that finds no duplicate. Without a
/// national number only the name search runs. For example, a national-number match that the user
/// accepts as a different person still goes on to the name search.
/// </summary>
private bool IsDuplicate(BU_Person candidate)
{
    bool duplicate = false;
    if (candidate.NationalNumber != StringTable.GetString1())
    {
        if (!IsDuplicateByNationalNumber(candidate))
        {
            duplicate = IsDuplicateByName(candidate);
        }
        else
        {
            duplicate = true;
        }
    }
    else
    {
        duplicate = IsDuplicateByName(candidate);
    }
    return duplicate;
}
/// <summary>
/// Looks for persons whose Name column equals Nom and whose FamillyName column equals Prenom, the
/// columns BU_Person writes them to; both must differ from the GetString1 value or no search is made. On
/// a match the user is asked whether to save anyway. Yes returns false, so the insert proceeds. No
/// returns true, and a second question offers to show the matches; accepting it stores them for the
/// caller, tagged with the Name column.
/// </summary>
private bool IsDuplicateByName(BU_Person candidate)
{
    bool duplicate = false;
    BindingSource results = new BindingSource();
    if (candidate.Nom != StringTable.GetString1() && candidate.Prenom != StringTable.GetString1())
    {
        if (candidate.select_where(out results, _DDLDB.TableFields_Person.Name.ToString(), _DDLDB.TableFields_Person.FamillyName.ToString(), candidate.Nom, candidate.Prenom))
        {
            if (results.Count > 0)
            {
                string message = StringTable.GetText643();
                message = message + Environment.NewLine + Environment.NewLine + StringTable.GetText644();
                var answer = MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.No)
                {
                    duplicate = true;
                    message = StringTable.GetText645();
                    answer = MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (answer == DialogResult.Yes)
                    {
                        searchResults = results;
                        // PersonIdToSelect holds the GetString1 value instead of a record Id while the
                        // matches are handed over.
                        resultId = StringTable.GetString1();
                        matchSearch = new Filter();
                        matchSearch.FilterElement = FilterElement.Members;
                        matchSearch.FilterType = FilterType.MemberName;
                    }
                }
            }
        }
    }
    return duplicate;
}
/// <summary>
/// Same dialogue as IsDuplicateByName, searching the NationalNumber column for the candidate's
/// NationalNumber and tagging the filter with FilterType.NatNumber.
/// </summary>
private bool IsDuplicateByNationalNumber(BU_Person candidate)
{
    bool duplicate = false;
    BindingSource results = new BindingSource();
    if (candidate.select_where(out results, _DDLDB.TableFields_Person.NationalNumber.ToString(), candidate.NationalNumber))
    {
        if (results.Count > 0)
        {
            string message = StringTable.GetText646();
            message = message + Environment.NewLine + Environment.NewLine + StringTable.GetText644();
            var answer = MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.No)
            {
                duplicate = true;
                message = StringTable.GetText645();
                answer = MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    searchResults = results;
                    resultId = StringTable.GetString1();
                    matchSearch = new Filter();
                    matchSearch.FilterElement = FilterElement.Members;
                    matchSearch.FilterType = FilterType.NatNumber;
                }
            }
        }
    }
    return duplicate;
}
/// <summary>
/// Lets the user pick one image file; the photo menu's edit item also leads here. Files over 150000
/// bytes are refused with a warning that shows the size: a 200000-byte file is refused, one of
/// exactly 150000 bytes is accepted. An accepted file's path goes into ImageLocation, which the
/// save writes as the attachment path.
/// </summary>
private void picPhoto_DoubleClick(object sender, EventArgs e)
{
    OpenFileDialog dialog = new OpenFileDialog();
    dialog.Title = StringTable.GetText647();
    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
    dialog.Filter = StringTable.GetText648();
    // FilterIndex is one-based, so the second filter in the GetText648 list is preselected.
    dialog.FilterIndex = 2;
    dialog.RestoreDirectory = true;
    dialog.CheckFileExists = true;
    dialog.CheckPathExists = true;
    dialog.Multiselect = false;

    if (dialog.ShowDialog() == DialogResult.OK)
    {
        try
        {
            long fileSize = new FileInfo(dialog.FileName).Length;
            if (fileSize > 150000)
            {
                string message = StringTable.GetText649() + AppResources.BytesToString(fileSize) + Environment.NewLine;
                message = message + StringTable.GetText650();
                DialogResult answer = MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // In edit mode the current photo is kept in PhotoToDelete before it is replaced.
                if (mode == (Mode.Edit)) record.PhotoToDelete = record.PhotoName;
                string fileName = dialog.FileName;
                Image photo;
                using (Stream stream = File.OpenRead(fileName))
                {
                    photo = Image.FromStream(stream);
                }
                picPhoto.BackgroundImage = null;
                picPhoto.Image = photo;
                picPhoto.ImageLocation = fileName;
            }
        }
        catch(Exception ex)
        {
            MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }
}
private void btnClose_Click(object sender, EventArgs e)
{
    Close();
}
/// <summary>
/// Releasing the mouse capture and sending the system drag-move command hands the drag to Windows,
/// which moves the window while the button is held. The label and form body handlers below do the
/// same.
/// </summary>
private void pnlHeader_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    ReleaseCapture();
    SendMessage(Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
}
private void lblHeader_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    ReleaseCapture();
    SendMessage(Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
}
private void Form_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
    ReleaseCapture();
    SendMessage(Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
}
/// <summary>
/// Swaps the menu icon for its hover image; MouseLeave restores it.
/// </summary>
private void picPhotoMenu_MouseHover(object sender, System.EventArgs e)
{
    picPhotoMenu.Image = (Image)Properties.Resources.moreBW;
}
private void picPhotoMenu_MouseLeave(object sender, System.EventArgs e)
{
    picPhotoMenu.Image = (Image)Properties.Resources.more;
}
/// <summary>
/// Opens the photo menu just below the icon, aligned with its left edge.
/// </summary>
private void picPhotoMenu_Click(object sender, System.EventArgs e)
{
    mnuPhoto.Show(picPhotoMenu,(new System.Drawing.Point(0, picPhotoMenu.Height)));
}
/// <summary>
/// Removes the photo. In edit mode the old name moves to PhotoToDelete and PhotoName is set to the
/// GetString1 value. Clearing ImageLocation makes a later save store the GetString1 value too, and
/// the default photo returns as the background.
/// </summary>
private void mnuPhotoDelete_Click(object sender, System.EventArgs e)
{
    try
    {
        if (mode == Mode.Edit)
        {
            record.PhotoToDelete = record.PhotoName;
            record.PhotoName = StringTable.GetString1();
        }
        picPhoto.Image = null;
        picPhoto.ImageLocation = null;
        picPhoto.BackgroundImage = (Image)Properties.Resources.BlankProfileFoto;
    }
    catch (Exception ex)
    {
        MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
}
private void mnuPhotoEdit_Click(object sender, System.EventArgs e)
{
    picPhoto_DoubleClick(sender, e);
}
/// <summary>
/// Starts a card read on a fresh worker. In create mode the controls are disabled and the result
/// fills the form. In edit mode the user must confirm first and the result goes to the comparison
/// editor; declining leaves the controls enabled and runs no worker.
/// </summary>
private void btnReadCard_Click(object sender, System.EventArgs e)
{
    try
    {
        cardWorker = new BackgroundWorker();
        cardWorker.WorkerReportsProgress = true;
        cardWorker.WorkerSupportsCancellation = true;
        cardWorker.DoWork += new DoWorkEventHandler(this.cardWorker_DoWork);
        if (mode == Mode.Add)
        {
            DisableControls();
            cardWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.cardWorker_CreateCompleted);
            cardWorker.RunWorkerAsync();
        }
        else if (mode == Mode.Edit)
        {
            {
                string msg = StringTable.GetText651();
                var answer = MessageBox.Show(msg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    DisableControls();
                    cardWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.cardWorker_UpdateCompleted);
                    cardWorker.RunWorkerAsync();
                }
            }
        }
    }
    catch (Exception ex)
    {
        MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
}
/// <summary>
/// Runs on the worker thread, so cursor changes go through Invoke to the UI thread. It reads only
/// when the card reader is enabled (UseEIDReader); otherwise cardRecord keeps its earlier value,
/// which is null on a first read. The EIDReaderCompatibility entry "Windows 10" uses the PKCS#11
/// reader EidReadDataBE, and every other value, "Windows 10 & 11" included, uses the eID client.
/// </summary>
private void cardWorker_DoWork(object sender, DoWorkEventArgs e)
{
try
{
this.Invoke(new MethodInvoker(ShowWaitCursor));
if (AppResources.SettingsMgr.UseEIDReader)
{
string readerMode = AppResources.SettingsMgr.EIDReaderCompatibility;
if (readerMode == "Windows 10") ReadCardWithPkcs11();
else if (readerMode == "Windows 10 & 11") ReadCardWithEidClient();
else ReadCardWithEidClient();
}
}
catch (Exception ex)
{
MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + ex.GetType().ToString(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
// On this thread EnableControls finds InvokeRequired true and re-enables each control through
// BeginInvoke.
EnableControls();
}
finally
{
this.Invoke(new MethodInvoker(ShowDefaultCursor));
}
}
/// <summary>
/// Reads the card through EidReadDataBE, the PKCS#11 reader, on its default module. A slot description
/// equal to the GetString1 value means there is no card, and only a message is shown. Each field is
/// read in its own try, so a field that fails gets a blank or null value and the rest still load.
/// </summary>
private void ReadCardWithPkcs11()
{
EidReadDataBE reader = new EidReadDataBE();
if (reader.GetSlotDescription() != StringTable.GetString1())
{
cardRecord = new BU_Person();
try
{
cardRecord.Prenom = reader.GetSurname();
}
catch (Exception)
{
cardRecord.Prenom = StringTable.GetString1();
}
try
{
cardRecord.Nom = reader.GetFirstnames();
}
catch (Exception)
{
cardRecord.Nom = StringTable.GetString1();
}
try
{
// The card date is trimmed and split on spaces. Three parts (day, month, year) become day,
// separator, BirthDateMonthToInt(month), separator, year. With four parts the third is dropped and the
// fourth is used as the year. Other shapes go to DateTime.Parse unchanged, and any parse failure
// leaves the birth date null.
string birthDate = reader.GetDateOfBirth().Trim();
string[] parts = birthDate.Split(' ');
if (parts.Length == 4)
{
birthDate = parts[0] + StringTable.GetString49() + Convert.ToString(reader.BirthDateMonthToInt(parts[1])) + StringTable.GetString49() + parts[3];
}
else if (parts.Length == 3)
{
birthDate = parts[0] + StringTable.GetString49() + Convert.ToString(reader.BirthDateMonthToInt(parts[1])) + StringTable.GetString49() + parts[2];
}
cardRecord.BirthDate = DateTime.Parse(birthDate, AppResources.cultureInfo);
}
catch (Exception)
{
cardRecord.BirthDate = null;
}
try
{
cardRecord.NationalNumber = reader.GetNationalNumber();
}
catch (Exception)
{
cardRecord.NationalNumber = StringTable.GetString1();
}
try
{
cardRecord.Nationality = reader.GetNationality();
}
catch (Exception)
{
cardRecord.Nationality = StringTable.GetString1();
}
try
{
// The photo bytes are saved as a PNG in the temp folder, named from the national number plus the
// GetText655 suffix, and that path becomes PhotoName.
byte[] photoBytes = reader.GetPhotoFile();
Bitmap photo = new Bitmap(new MemoryStream(photoBytes));
string photoPath = Path.Combine(Path.GetTempPath(), cardRecord.NationalNumber + StringTable.GetText655());
photo.Save(photoPath, ImageFormat.Png);
cardRecord.PhotoName = photoPath;
}
catch (Exception)
{
cardRecord.PhotoName = StringTable.GetString1();
}
try
{
// GetText656 maps to M, the three values GetText657 to GetText659 map to F, and anything
// else maps to No.
string gender = reader.GetGender();
if (gender == StringTable.GetText656()) cardRecord.SexEnum = Sex.M;
else if (gender == StringTable.GetText657() || gender == StringTable.GetText658() || gender == StringTable.GetText659()) cardRecord.SexEnum = Sex.F;
else cardRecord.SexEnum = Sex.No;
}
catch (Exception)
{
cardRecord.SexEnum = Sex.No;
}
cardAddress = new BU_Address();
try
{
cardAddress.PostalCode = reader.GetAddress_zip();
}
catch (Exception)
{
cardAddress.PostalCode = StringTable.GetString1();
}
try
{
cardAddress.City = reader.GetAddress_municipality();
}
catch (Exception)
{
cardAddress.City = StringTable.GetString1();
}
try
{
// Splits the card's street line into street, number and box. Matches of the GetText660 regex are
// replaced by the GetString49 separator, then the text is split on spaces. If the last word starts
// with the GetString0 marker, that word minus its first character is the box, the word before it
// is the number and the rest is the street; otherwise the last word is the number. For example,
// words A, B, 12, m5 with m as the marker give street A B, number 12, box 5.
string streetAndNumber = reader.GetAddress_street_and_number();
streetAndNumber = new Regex(StringTable.GetText660(), RegexOptions.None).Replace(streetAndNumber, StringTable.GetString49());
string[] words = streetAndNumber.Trim().Split(' ');
if (words[words.Length - 1].Substring(0, 1) == StringTable.GetString0())
{
string street = StringTable.GetString1();
for (int i = 0; i < words.Length - 2; i++)
{
street = street + words[i] + StringTable.GetString49();
}
cardAddress.Street = street.Trim();
cardAddress.Number = words[words.Length - 2];
cardAddress.Box = words[words.Length - 1].Substring(1);
}
else
{
string street = StringTable.GetString1();
for (int i = 0; i < words.Length - 1; i++)
{
street = street + words[i] + StringTable.GetString49();
}
cardAddress.Street = street.Trim();
cardAddress.Number = words[words.Length - 1];
}
}
catch (Exception ex)
{
string error = ex.Message;
// A line with no text fails at Substring, and a single word that starts with the marker fails at
// the index of the word before it. Both land here and leave street, number and box blank.
cardAddress.Street = StringTable.GetString1();
cardAddress.Number = StringTable.GetString1();
cardAddress.Box = StringTable.GetString1();
}
}
else
{
MessageBox.Show(StringTable.GetText661() + Environment.NewLine + StringTable.GetText662(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
}
}
/// <summary>
/// Reads the card through the eID client library, taking the first EidCard among the terminal's
/// cards. Field handling mirrors ReadCardWithPkcs11: surname into Prenom, first names into Nom,
/// national number into NationalNumber and nationality into Nationality, and a failure on one field
/// leaves only that field blank. An error while opening the card is shown and leaves cardRecord as it was.
/// </summary>
private void ReadCardWithEidClient()
{
    try
    {
        using (Readers readers = new Readers(ReaderScope.Terminal))
        {
            EidCard card = readers.ListCards().Where(item => item is EidCard).FirstOrDefault() as EidCard;
            using (card)
            {
                card.Open(false);
                X509Certificate2 authCert = card.AuthCert;
                Identity identity = card.Identity;
                cardRecord = new BU_Person();
                try
                {
                    cardRecord.Prenom = identity.Surname;
                }
                catch (Exception)
                {
                    cardRecord.Prenom = StringTable.GetString1();
                }
                try
                {
                    cardRecord.Nom = identity.FirstNames;
                }
                catch (Exception)
                {
                    cardRecord.Nom = StringTable.GetString1();
                }
                try
                {
                    cardRecord.BirthDate = identity.DateOfBirth;
                }
                catch (Exception)
                {
                    cardRecord.BirthDate = null;
                }
                try
                {
                    cardRecord.NationalNumber = identity.NationalNr;
                }
                catch (Exception)
                {
                    cardRecord.NationalNumber = StringTable.GetString1();
                }
                try
                {
                    cardRecord.Nationality = identity.Nationality;
                }
                catch (Exception)
                {
                    cardRecord.Nationality = StringTable.GetString1();
                }
                try
                {
                    byte[] photoBytes = card.Picture;
                    Bitmap photo = new Bitmap(new MemoryStream(photoBytes));
                    string photoPath = Path.Combine(Path.GetTempPath(), cardRecord.NationalNumber + StringTable.GetText655());
                    photo.Save(photoPath, ImageFormat.Png);
                    cardRecord.PhotoName = photoPath;
                }
                catch (Exception)
                {
                    cardRecord.PhotoName = StringTable.GetString1();
                }
                try
                {
                    // Library genders map straight onto the three Sex values; any other value
                    // becomes No.
                    switch (identity.Gender)
                    {
                        case Gender.Male:
                            cardRecord.SexEnum = Sex.M;
                            break;
                        case Gender.Female:
                            cardRecord.SexEnum = Sex.F;
                            break;
                        default:
                            cardRecord.SexEnum = Sex.No;
                            break;
                    }
                }
                catch (Exception)
                {
                    cardRecord.SexEnum = Sex.No;
                }
                cardAddress = new BU_Address();
                // The holder address is read once, outside the per-field blocks, so a failure here
                // ends the whole read through the outer catch.
                Address holderAddress = card.Address;
                try
                {
                    cardAddress.PostalCode = holderAddress.Zip;
                }
                catch (Exception)
                {
                    cardAddress.PostalCode = StringTable.GetString1();
                }
                try
                {
                    cardAddress.City = holderAddress.Municipality;
                }
                catch (Exception)
                {
                    cardAddress.City = StringTable.GetString1();
                }
                try
                {
                    // Same street, number and box split as in ReadCardWithPkcs11.
                    string streetAndNumber = holderAddress.StreetAndNumber;
                    streetAndNumber = new Regex(StringTable.GetText660(), RegexOptions.None).Replace(streetAndNumber, StringTable.GetString49());
                    string[] words = streetAndNumber.Trim().Split(' ');
                    if (words[words.Length - 1].Substring(0, 1) == StringTable.GetString0())
                    {
                        string street = StringTable.GetString1();
                        for (int i = 0; i < words.Length - 2; i++)
                        {
                            street = street + words[i] + StringTable.GetString49();
                        }
                        cardAddress.Street = street.Trim();
                        cardAddress.Number = words[words.Length - 2];
                        cardAddress.Box = words[words.Length - 1].Substring(1);
                    }
                    else
                    {
                        string street = StringTable.GetString1();
                        for (int i = 0; i < words.Length - 1; i++)
                        {
                            street = street + words[i] + StringTable.GetString49();
                        }
                        cardAddress.Street = street.Trim();
                        cardAddress.Number = words[words.Length - 1];
                    }
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    cardAddress.Street = StringTable.GetString1();
                    cardAddress.Number = StringTable.GetString1();
                    cardAddress.Box = StringTable.GetString1();
                }
            }
        }
    }
    catch (Exception ex)
    {
        System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
    }
}
/// <summary>
/// Runs on the UI thread after a create-mode read and copies the card data into the form. The
/// labels of values the card did not supply (birth date, street and number) turn red. Controls are
/// re-enabled and the cursor is reset in finally, even when filling fails.
/// </summary>
private void cardWorker_CreateCompleted(object sender, RunWorkerCompletedEventArgs e)
{
    try
    {
        if (cardRecord != null)
        {
            this.Cursor = Cursors.WaitCursor;
            txtLastName.Text = cardRecord.Prenom;
            txtFirstName.Text = cardRecord.Nom;
            if (!cardRecord.BirthDate.HasValue)
            {
                dtpBirthDate.Format = DateTimePickerFormat.Custom;
                dtpBirthDate.CustomFormat = StringTable.GetString49();
                lblBirthDate.ForeColor = Color.FromArgb(185, 10, 0);
            }
            else
            {
                dtpBirthDate.Format = DateTimePickerFormat.Short;
                dtpBirthDate.Value = Convert.ToDateTime(cardRecord.BirthDate);
            }
            // The photo that the reader saved to the temp folder is shown, and its path is kept in
            // ImageLocation so that the save stores it.
            if (cardRecord.PhotoName != StringTable.GetString1())
            {
                picPhoto.BackgroundImage = null;
                picPhoto.Image = System.Drawing.Image.FromFile(cardRecord.PhotoName);
                picPhoto.ImageLocation = cardRecord.PhotoName;
            }
            // Civility is chosen by position, not by value: M selects row 2, F row 1 and
            // anything else row 0. This relies on the order of the civility table; with fewer rows
            // the assignment throws and the catch below reports it.
            switch (cardRecord.SexEnum)
            {
                case Sex.M:
                    cboCivility.SelectedIndex = 2;
                    break;
                case Sex.F:
                    cboCivility.SelectedIndex = 1;
                    break;
                default:
                    cboCivility.SelectedIndex = 0;
                    break;
            }
            // Postal code and city are copied even when blank; street and number are copied only
            // when present, and otherwise their labels are flagged.
            if (cardAddress != null)
            {
                txtPostalCode.Text = cardAddress.PostalCode;
                txtCity.Text = cardAddress.City;
                if (cardAddress.Street == StringTable.GetString1())
                {
                    lblStreet.ForeColor = System.Drawing.Color.FromArgb(185, 10, 0);
                }
                else
                {
                    txtStreet.Text = cardAddress.Street;
                }
                if (cardAddress.Number == StringTable.GetString1())
                {
                    lblNumber.ForeColor = System.Drawing.Color.FromArgb(185, 10, 0);
                }
                else
                {
                    txtNumber.Text = cardAddress.Number;
                }
                txtBox.Text = cardAddress.Box;
            }
            if (cardRecord.MemberCardId != System.Guid.Empty) txtAccount.Text = cardRecord.MemberCardId.ToString();
            // As in LoadRecord, the checkbox is set first, so the today value set by its event is
            // then replaced by the date block below.
            chkVisited.Checked = cardRecord.IsLongAbsence;
            lblVisitDate.Enabled = chkVisited.Checked;
            dtpVisitDate.Enabled = chkVisited.Checked;
            if (!cardRecord.IsLongAbsenceDateStart.HasValue)
            {
                dtpVisitDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpVisitDate.CustomFormat = StringTable.GetString49();
            }
            else
            {
                dtpVisitDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                dtpVisitDate.Value = System.Convert.ToDateTime(cardRecord.BirthDate);
            }
        }
    }
    catch (Exception ex)
    {
        System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
    }
    finally
    {
        EnableControls();
        this.Cursor = System.Windows.Forms.Cursors.Default;
    }
}
/// <summary>
/// Runs after an edit-mode read. The comparison editor gets the stored record and address next to
/// the card's. If it reports UpdateDatas, record is replaced by its PersonNewValues, the address
/// shown by the NewAddress it filled for that same address, and the form is reloaded. A null cardRecord, for instance when the card reader is disabled on a first read, only
/// shows an error.
/// </summary>
private void cardWorker_UpdateCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
{
    try
    {
        if(cardRecord != null)
        {
            MemberEidImportDiffence editor = new MemberEidImportDiffence();
            editor.PersonOldValues = record;
            editor.OldAddress = address;
            editor.PersonNewValues = cardRecord;
            editor.NewAddress = cardAddress;
            editor.ShowDialog();
            if(editor.UpdateDatas)
            {
                record = editor.PersonNewValues;
                if (address != null && editor.NewAddress.Id == address.Id) address = editor.NewAddress;
                LoadRecord();
            }
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + StringTable.GetText663(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
        }
    }
    finally
    {
        EnableControls();
        this.Cursor = System.Windows.Forms.Cursors.Default;
    }
}
/// <summary>
/// Locks the inputs while the card worker runs. It is called on the UI thread from
/// btnReadCard_Click, so it sets Enabled directly.
/// </summary>
private void DisableControls()
{
    txtLastName.Enabled = false;
    txtFirstName.Enabled = false;
    dtpBirthDate.Enabled = false;
    cboGroup.Enabled = false;
    cboCivility.Enabled = false;
    txtProfession.Enabled = false;
    txtReference.Enabled = false;
    txtDescription.Enabled = false;
    picPhoto.Enabled = false;
    picPhotoMenu.Enabled = false;
    grpAddress.Enabled = false;
    btnOk.Enabled = false;
    btnCancel.Enabled = false;
    btnReadCard.Enabled = false;
    btnCardDiagnostics.Enabled = false;
    txtAccount.Enabled = false;
    chkVisited.Enabled = false;
}
/// <summary>
/// Re-enables what DisableControls locked, checking each control with InvokeRequired. From the
/// worker thread the matching Enable helper is queued with BeginInvoke on the control's thread;
/// from the UI thread Enabled is set at once. BeginInvoke returns without waiting, so the controls
/// may come back only after this method returns.
/// </summary>
private void EnableControls()
{
    if (txtLastName.InvokeRequired)
    {
        txtLastName.BeginInvoke(new MethodInvoker(EnableLastName));
    }
    else
    {
        txtLastName.Enabled = true;
    }
    if (txtFirstName.InvokeRequired)
    {
        txtFirstName.BeginInvoke(new MethodInvoker(EnableFirstName));
    }
    else
    {
        txtFirstName.Enabled = true;
    }
    if (dtpBirthDate.InvokeRequired)
    {
        dtpBirthDate.BeginInvoke(new MethodInvoker(EnableBirthDate));
    }
    else
    {
        dtpBirthDate.Enabled = true;
    }
    if (cboGroup.InvokeRequired)
    {
        cboGroup.BeginInvoke(new MethodInvoker(EnableGroup));
    }
    else
    {
        cboGroup.Enabled = true;
    }
    if (cboCivility.InvokeRequired)
    {
        cboCivility.BeginInvoke(new MethodInvoker(EnableCivility));
    }
    else
    {
        cboCivility.Enabled = true;
    }
    if (txtProfession.InvokeRequired)
    {
        txtProfession.BeginInvoke(new MethodInvoker(EnableProfession));
    }
    else
    {
        txtProfession.Enabled = true;
    }
    if (txtReference.InvokeRequired)
    {
        txtReference.BeginInvoke(new MethodInvoker(EnableReference));
    }
    else
    {
        txtReference.Enabled = true;
    }
    if (txtDescription.InvokeRequired)
    {
        txtDescription.BeginInvoke(new MethodInvoker(EnableDescription));
    }
    else
    {
        txtDescription.Enabled = true;
    }
    if (picPhoto.InvokeRequired)
    {
        picPhoto.BeginInvoke(new MethodInvoker(EnablePhoto));
    }
    else
    {
        picPhoto.Enabled = true;
    }
    if (picPhotoMenu.InvokeRequired)
    {
        picPhotoMenu.BeginInvoke(new MethodInvoker(EnablePhotoMenu));
    }
    else
    {
        picPhotoMenu.Enabled = true;
    }
    if (grpAddress.InvokeRequired)
    {
        grpAddress.BeginInvoke(new MethodInvoker(EnableAddress));
    }
    else
    {
        grpAddress.Enabled = true;
    }
    if (btnOk.InvokeRequired)
    {
        btnOk.BeginInvoke(new MethodInvoker(EnableOk));
    }
    else
    {
        btnOk.Enabled = true;
    }
    if (btnCancel.InvokeRequired)
    {
        btnCancel.BeginInvoke(new MethodInvoker(EnableCancel));
    }
    else
    {
        btnCancel.Enabled = true;
    }
    if (btnReadCard.InvokeRequired)
    {
        btnReadCard.BeginInvoke(new MethodInvoker(EnableReadCard));
    }
    else
    {
        btnReadCard.Enabled = true;
    }
    if (btnCardDiagnostics.InvokeRequired)
    {
        btnCardDiagnostics.BeginInvoke(new MethodInvoker(EnableCardDiagnostics));
    }
    else
    {
        btnCardDiagnostics.Enabled = true;
    }
    if (txtAccount.InvokeRequired)
    {
        txtAccount.BeginInvoke(new MethodInvoker(EnableAccount));
    }
    else
    {
        txtAccount.Enabled = true;
    }
    if (chkVisited.InvokeRequired)
    {
        chkVisited.BeginInvoke(new MethodInvoker(EnableVisited));
    }
    else
    {
        chkVisited.Enabled = true;
    }
}
/// <summary>
/// Picking a date switches the picker from the not-set custom format to Short. Assigning the same
/// Value back leaves it unchanged and does not raise ValueChanged again, so this handler does not
/// loop.
/// </summary>
private void dtpBirthDate_ValueChanged(object sender, System.EventArgs e)
{
    DateTime selectedDate = dtpBirthDate.Value;
    dtpBirthDate.Format = DateTimePickerFormat.Short;
    dtpBirthDate.Value = selectedDate;
}

/// <summary>
/// Runs the PKCS#11 (EidReadDataBE) diagnostic on its own worker; unlike a card read, it disables no controls.
/// </summary>
private void btnCardDiagnostics_Click(object sender, System.EventArgs e)
{
try
{
diagnosticsWorker = new BackgroundWorker();
diagnosticsWorker.WorkerReportsProgress = true;
diagnosticsWorker.WorkerSupportsCancellation = true;
diagnosticsWorker.DoWork += new DoWorkEventHandler(diagnosticsWorker_DoWork);
diagnosticsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(diagnosticsWorker_RunWorkerCompleted);
diagnosticsWorker.RunWorkerAsync();
}
catch (Exception ex)
{
MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
}
}
/// <summary>
/// Builds a text log of every PKCS#11 field on the worker thread, wrapping each value with the
/// GetText668 suffix. Only the photo has its own try, so a failure there is logged and the run
/// continues; any other failure ends the run with an error that is both logged and displayed. The
/// photo name falls back to GetText673 when field four equals the GetString1 value.
/// </summary>
private void diagnosticsWorker_DoWork(object sender, DoWorkEventArgs e)
{
diagnosticsLog = StringTable.GetString1();
try
{
this.Invoke(new MethodInvoker(ShowDiagnosticsWaitCursor));
diagnosticsLog = diagnosticsLog + StringTable.GetText664();
EidReadDataBE reader = new EidReadDataBE();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText665();
if (reader.GetSlotDescription() != StringTable.GetString1())
{
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText666();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText667() + reader.GetSurname() + StringTable.GetText668();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText669() + reader.GetFirstnames() + StringTable.GetText668();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText670() + reader.GetDateOfBirth() + StringTable.GetText668();
string photoName = reader.GetNationalNumber();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText671() + photoName + StringTable.GetText668();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText672() + reader.GetNationality() + StringTable.GetText668();
try
{
byte[] photoBytes = reader.GetPhotoFile();
Bitmap photo = new Bitmap(new MemoryStream(photoBytes));
if (photoName == StringTable.GetString1()) { photoName = StringTable.GetText673(); }
string photoPath = Path.Combine(Path.GetTempPath(), photoName + StringTable.GetText655());
photo.Save(photoPath, ImageFormat.Png);
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText674() + photoPath;
}
catch (Exception ex)
{
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText675() + ex.Message;
}
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText676() + reader.GetGender() + StringTable.GetText668();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText677() + reader.GetAddress_street_and_number() + StringTable.GetText668();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText678() + reader.GetAddress_zip() + StringTable.GetText668();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText679() + reader.GetAddress_municipality() + StringTable.GetText668();
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText680();
}
else
{
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText661();
MessageBox.Show(StringTable.GetText661() + Environment.NewLine + StringTable.GetText662(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
}
}
catch (Exception ex)
{
diagnosticsLog = diagnosticsLog + Environment.NewLine + StringTable.GetText681() + ex.Message;
MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + ex.GetType().ToString(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
EnableControls();
}
finally
{
this.Invoke(new MethodInvoker(ShowDiagnosticsDefaultCursor));
}
}
/// <summary>
/// Shows the log non-modally, so the edit dialog stays usable; the log is shown whether the run
/// succeeded or not.
/// </summary>
private void diagnosticsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
    frmDebug viewer = new frmDebug();
    viewer.Texte = diagnosticsLog;
    viewer.Show();
}
/// <summary>
/// Checking enables the visit date and sets it to today in Short format; unchecking disables it and
/// returns to the not-set custom format. Changes to Checked made in code run this too, which is why
/// LoadRecord sets the date after the checkbox.
/// </summary>
private void chkVisited_CheckedChanged(object sender, System.EventArgs e)
{
    lblVisitDate.Enabled = chkVisited.Checked;
    dtpVisitDate.Enabled = chkVisited.Checked;
    if (chkVisited.Checked)
    {
        dtpVisitDate.Format = DateTimePickerFormat.Short;
        dtpVisitDate.Value = DateTime.Today;
    }
    else
    {
        dtpVisitDate.Format = DateTimePickerFormat.Custom;
        dtpVisitDate.CustomFormat = StringTable.GetString49();
    }
}
/// <summary>
/// Needs a configured label printer; without one only an information message is shown. The photo
/// path is gNewLocalSubDirectoryPhotoPath combined with PhotoName, and Path.Combine returns the
/// second part alone when it is rooted, so a full path from the file dialog or a card read is used
/// as is. The photo is copied as PNG into memory for frmMemberCardPreview; a missing file raises an error that
/// is shown in a message box.
/// </summary>
private void btnPrintLabel_Click(object sender, System.EventArgs e)
{
    if (AppResources.SettingsMgr.DymoPrinterName == StringTable.GetString1())
    {
        System.Windows.Forms.MessageBox.Show(StringTable.GetText463(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
    }
    else
    {
        try
        {
            // The stream is disposed when the modal label dialog closes, so it is only valid while
            // that dialog is open.
            using (MemoryStream photoStream = new MemoryStream())
            {
                string photoPath = Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, record.PhotoName);
                if (File.Exists(photoPath))
                {
                    Bitmap photo = new Bitmap(photoPath);
                    photo.Save(photoStream, ImageFormat.Png);
                }
                else
                {
                    throw new Exception(StringTable.GetText464() + record.PhotoName + StringTable.GetText465());
                }
                Forms.frmMemberCardPreview labelDialog = new Forms.frmMemberCardPreview(account, txtFirstName.Text, txtLastName.Text, photoStream);
                labelDialog.ShowDialog();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }
}
/// <summary>
/// Releases the designer's component container before the base form is disposed.
/// </summary>
protected override void Dispose(bool disposing)
{
    if (disposing && components != null)
        components.Dispose();
    base.Dispose(disposing);
}

#region Code généré par le Concepteur Windows Forms
/// <summary>
/// Designer layout. Control names and captions come from StringTable, and the bold labels mark the
/// fields that btnOk_Click requires. btnCancel is the form's CancelButton, so Escape triggers it;
/// the handlers for the date picker, checkbox, photo, photo menu and header are wired here.
/// </summary>
private void InitializeComponent()
{
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMember));
    this.txtLastName = new System.Windows.Forms.TextBox();
    this.txtFirstName = new System.Windows.Forms.TextBox();
    this.cboGroup = new System.Windows.Forms.ComboBox();
    this.lblLastName = new System.Windows.Forms.Label();
    this.lblFirstName = new System.Windows.Forms.Label();
    this.lblBirthDate = new System.Windows.Forms.Label();
    this.lblGroup = new System.Windows.Forms.Label();
    this.cboCivility = new System.Windows.Forms.ComboBox();
    this.lblCivility = new System.Windows.Forms.Label();
    this.lblProfession = new System.Windows.Forms.Label();
    this.txtProfession = new System.Windows.Forms.TextBox();
    this.txtReference = new System.Windows.Forms.TextBox();
    this.lblReference = new System.Windows.Forms.Label();
    this.grpAddress = new System.Windows.Forms.GroupBox();
    this.picAddress = new System.Windows.Forms.PictureBox();
    this.lblCountry = new System.Windows.Forms.Label();
    this.lblCity = new System.Windows.Forms.Label();
    this.lblPostalCode = new System.Windows.Forms.Label();
    this.lblBox = new System.Windows.Forms.Label();
    this.lblNumber = new System.Windows.Forms.Label();
    this.lblStreet = new System.Windows.Forms.Label();
    this.txtCountry = new System.Windows.Forms.TextBox();
    this.txtCity = new System.Windows.Forms.TextBox();
    this.txtPostalCode = new System.Windows.Forms.TextBox();
    this.txtBox = new System.Windows.Forms.TextBox();
    this.txtNumber = new System.Windows.Forms.TextBox();
    this.txtStreet = new System.Windows.Forms.TextBox();
    this.btnPrintLabel = new System.Windows.Forms.Button();
    this.txtDescription = new System.Windows.Forms.TextBox();
    this.lblDescription = new System.Windows.Forms.Label();
    this.btnOk = new System.Windows.Forms.Button();
    this.btnCancel = new System.Windows.Forms.Button();
    this.dtpBirthDate = new System.Windows.Forms.DateTimePicker();
    this.btnClose = new System.Windows.Forms.Button();
    this.pnlHeader = new System.Windows.Forms.Panel();
    this.lblHeader = new System.Windows.Forms.Label();
    this.mnuPhoto = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.mnuPhotoEdit = new System.Windows.Forms.ToolStripMenuItem();
    this.mnuPhotoDelete = new System.Windows.Forms.ToolStripMenuItem();
    this.btnCardDiagnostics = new System.Windows.Forms.Button();
    this.btnReadCard = new System.Windows.Forms.Button();
    this.picPhotoMenu = new System.Windows.Forms.PictureBox();
    this.picPhoto = new System.Windows.Forms.PictureBox();
    this.grpAccount = new System.Windows.Forms.GroupBox();
    this.picAccountWarning = new System.Windows.Forms.PictureBox();
    this.lblAccount = new System.Windows.Forms.Label();
    this.txtAccount = new System.Windows.Forms.TextBox();
    this.grpVisit = new System.Windows.Forms.GroupBox();
    this.lblVisitDate = new System.Windows.Forms.Label();
    this.dtpVisitDate = new System.Windows.Forms.DateTimePicker();
    this.chkVisited = new System.Windows.Forms.CheckBox();
    this.toolTip = new System.Windows.Forms.ToolTip(this.components);
    this.grpAddress.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picAddress)).BeginInit();
    this.pnlHeader.SuspendLayout();
    this.mnuPhoto.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picPhotoMenu)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
    this.grpAccount.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picAccountWarning)).BeginInit();
    this.grpVisit.SuspendLayout();
    this.SuspendLayout();
    // 
    // txtLastName
    // 
    this.txtLastName.Location = new System.Drawing.Point(106, 65);
    this.txtLastName.Margin = new System.Windows.Forms.Padding(2);
    this.txtLastName.Name = StringTable.GetText491();
    this.txtLastName.Size = new System.Drawing.Size(125, 20);
    this.txtLastName.TabIndex = 0;
    // 
    // txtFirstName
    // 
    this.txtFirstName.Location = new System.Drawing.Point(106, 89);
    this.txtFirstName.Margin = new System.Windows.Forms.Padding(2);
    this.txtFirstName.Name = StringTable.GetText490();
    this.txtFirstName.Size = new System.Drawing.Size(125, 20);
    this.txtFirstName.TabIndex = 1;
    // 
    // cboGroup
    // 
    this.cboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cboGroup.FormattingEnabled = true;
    this.cboGroup.Location = new System.Drawing.Point(106, 137);
    this.cboGroup.Margin = new System.Windows.Forms.Padding(2);
    this.cboGroup.Name = StringTable.GetText682();
    this.cboGroup.Size = new System.Drawing.Size(125, 21);
    this.cboGroup.TabIndex = 3;
    // 
    // lblLastName
    // 
    this.lblLastName.AutoSize = true;
    this.lblLastName.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblLastName.Location = new System.Drawing.Point(4, 68);
    this.lblLastName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblLastName.Name = StringTable.GetText485();
    this.lblLastName.Size = new System.Drawing.Size(40, 13);
    this.lblLastName.TabIndex = 4;
    this.lblLastName.Text = StringTable.GetText486();
    // 
    // lblFirstName
    // 
    this.lblFirstName.AutoSize = true;
    this.lblFirstName.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblFirstName.Location = new System.Drawing.Point(4, 92);
    this.lblFirstName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblFirstName.Name = StringTable.GetText483();
    this.lblFirstName.Size = new System.Drawing.Size(57, 13);
    this.lblFirstName.TabIndex = 4;
    this.lblFirstName.Text = StringTable.GetText484();
    // 
    // lblBirthDate
    // 
    this.lblBirthDate.AutoSize = true;
    this.lblBirthDate.ForeColor = System.Drawing.SystemColors.ControlText;
    this.lblBirthDate.Location = new System.Drawing.Point(4, 119);
    this.lblBirthDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblBirthDate.Name = StringTable.GetText471();
    this.lblBirthDate.Size = new System.Drawing.Size(102, 13);
    this.lblBirthDate.TabIndex = 4;
    this.lblBirthDate.Text = StringTable.GetText472();
    // 
    // lblGroup
    // 
    this.lblGroup.AutoSize = true;
    this.lblGroup.Location = new System.Drawing.Point(4, 140);
    this.lblGroup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblGroup.Name = StringTable.GetText481();
    this.lblGroup.Size = new System.Drawing.Size(37, 13);
    this.lblGroup.TabIndex = 4;
    this.lblGroup.Text = StringTable.GetText482();
    // 
    // cboCivility
    // 
    this.cboCivility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cboCivility.FormattingEnabled = true;
    this.cboCivility.Location = new System.Drawing.Point(106, 162);
    this.cboCivility.Margin = new System.Windows.Forms.Padding(2);
    this.cboCivility.Name = StringTable.GetText683();
    this.cboCivility.Size = new System.Drawing.Size(125, 21);
    this.cboCivility.TabIndex = 4;
    // 
    // lblCivility
    // 
    this.lblCivility.AutoSize = true;
    this.lblCivility.Location = new System.Drawing.Point(4, 165);
    this.lblCivility.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblCivility.Name = StringTable.GetText479();
    this.lblCivility.Size = new System.Drawing.Size(42, 13);
    this.lblCivility.TabIndex = 4;
    this.lblCivility.Text = StringTable.GetText480();
    // 
    // lblProfession
    // 
    this.lblProfession.AutoSize = true;
    this.lblProfession.Location = new System.Drawing.Point(4, 190);
    this.lblProfession.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblProfession.Name = StringTable.GetText477();
    this.lblProfession.Size = new System.Drawing.Size(64, 13);
    this.lblProfession.TabIndex = 4;
    this.lblProfession.Text = StringTable.GetText478();
    // 
    // txtProfession
    // 
    this.txtProfession.Location = new System.Drawing.Point(106, 187);
    this.txtProfession.Margin = new System.Windows.Forms.Padding(2);
    this.txtProfession.Name = StringTable.GetText489();
    this.txtProfession.Size = new System.Drawing.Size(125, 20);
    this.txtProfession.TabIndex = 5;
    // 
    // txtReference
    // 
    this.txtReference.Location = new System.Drawing.Point(106, 211);
    this.txtReference.Margin = new System.Windows.Forms.Padding(2);
    this.txtReference.Name = StringTable.GetText488();
    this.txtReference.Size = new System.Drawing.Size(125, 20);
    this.txtReference.TabIndex = 6;
    // 
    // lblReference
    // 
    this.lblReference.AutoSize = true;
    this.lblReference.Location = new System.Drawing.Point(4, 214);
    this.lblReference.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblReference.Name = StringTable.GetText475();
    this.lblReference.Size = new System.Drawing.Size(37, 13);
    this.lblReference.TabIndex = 4;
    this.lblReference.Text = StringTable.GetText476();
    // 
    // grpAddress
    // 
    this.grpAddress.Controls.Add(this.picAddress);
    this.grpAddress.Controls.Add(this.lblCountry);
    this.grpAddress.Controls.Add(this.lblCity);
    this.grpAddress.Controls.Add(this.lblPostalCode);
    this.grpAddress.Controls.Add(this.lblBox);
    this.grpAddress.Controls.Add(this.lblNumber);
    this.grpAddress.Controls.Add(this.lblStreet);
    this.grpAddress.Controls.Add(this.txtCountry);
    this.grpAddress.Controls.Add(this.txtCity);
    this.grpAddress.Controls.Add(this.txtPostalCode);
    this.grpAddress.Controls.Add(this.txtBox);
    this.grpAddress.Controls.Add(this.txtNumber);
    this.grpAddress.Controls.Add(this.txtStreet);
    this.grpAddress.Location = new System.Drawing.Point(7, 276);
    this.grpAddress.Margin = new System.Windows.Forms.Padding(2);
    this.grpAddress.Name = StringTable.GetText684();
    this.grpAddress.Padding = new System.Windows.Forms.Padding(2);
    this.grpAddress.Size = new System.Drawing.Size(428, 186);
    this.grpAddress.TabIndex = 9;
    this.grpAddress.TabStop = false;
    this.grpAddress.Text = StringTable.GetString47();
    // 
    // picAddress
    // 
    this.picAddress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.picAddress.Enabled = false;
    this.picAddress.Location = new System.Drawing.Point(283, 46);
    this.picAddress.Name = StringTable.GetText685();
    this.picAddress.Size = new System.Drawing.Size(107, 107);
    this.picAddress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
    this.picAddress.TabIndex = 17;
    this.picAddress.TabStop = false;
    this.picAddress.Visible = false;
    // 
    // lblCountry
    // 
    this.lblCountry.AutoSize = true;
    this.lblCountry.Location = new System.Drawing.Point(8, 158);
    this.lblCountry.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblCountry.Name = StringTable.GetString37();
    this.lblCountry.Size = new System.Drawing.Size(36, 13);
    this.lblCountry.TabIndex = 8;
    this.lblCountry.Text = StringTable.GetString38();
    // 
    // lblCity
    // 
    this.lblCity.AutoSize = true;
    this.lblCity.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblCity.Location = new System.Drawing.Point(6, 134);
    this.lblCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblCity.Name = StringTable.GetString35();
    this.lblCity.Size = new System.Drawing.Size(69, 13);
    this.lblCity.TabIndex = 9;
    this.lblCity.Text = StringTable.GetString36();
    // 
    // lblPostalCode
    // 
    this.lblPostalCode.AutoSize = true;
    this.lblPostalCode.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblPostalCode.Location = new System.Drawing.Point(6, 106);
    this.lblPostalCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblPostalCode.Name = StringTable.GetString33();
    this.lblPostalCode.Size = new System.Drawing.Size(82, 13);
    this.lblPostalCode.TabIndex = 10;
    this.lblPostalCode.Text = StringTable.GetString34();
    // 
    // lblBox
    // 
    this.lblBox.AutoSize = true;
    this.lblBox.Location = new System.Drawing.Point(6, 78);
    this.lblBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblBox.Name = StringTable.GetString31();
    this.lblBox.Size = new System.Drawing.Size(68, 13);
    this.lblBox.TabIndex = 11;
    this.lblBox.Text = StringTable.GetString32();
    // 
    // lblNumber
    // 
    this.lblNumber.AutoSize = true;
    this.lblNumber.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblNumber.Location = new System.Drawing.Point(6, 50);
    this.lblNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblNumber.Name = StringTable.GetString29();
    this.lblNumber.Size = new System.Drawing.Size(58, 13);
    this.lblNumber.TabIndex = 12;
    this.lblNumber.Text = StringTable.GetString30();
    // 
    // lblStreet
    // 
    this.lblStreet.AutoSize = true;
    this.lblStreet.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblStreet.Location = new System.Drawing.Point(6, 22);
    this.lblStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblStreet.Name = StringTable.GetString27();
    this.lblStreet.Size = new System.Drawing.Size(38, 13);
    this.lblStreet.TabIndex = 13;
    this.lblStreet.Text = StringTable.GetString28();
    // 
    // txtCountry
    // 
    this.txtCountry.Location = new System.Drawing.Point(100, 155);
    this.txtCountry.Margin = new System.Windows.Forms.Padding(4);
    this.txtCountry.Name = StringTable.GetString26();
    this.txtCountry.Size = new System.Drawing.Size(125, 20);
    this.txtCountry.TabIndex = 15;
    // 
    // txtCity
    // 
    this.txtCity.Location = new System.Drawing.Point(100, 131);
    this.txtCity.Margin = new System.Windows.Forms.Padding(4);
    this.txtCity.Name = StringTable.GetString25();
    this.txtCity.Size = new System.Drawing.Size(125, 20);
    this.txtCity.TabIndex = 14;
    // 
    // txtPostalCode
    // 
    this.txtPostalCode.Location = new System.Drawing.Point(100, 103);
    this.txtPostalCode.Margin = new System.Windows.Forms.Padding(4);
    this.txtPostalCode.Name = StringTable.GetString24();
    this.txtPostalCode.Size = new System.Drawing.Size(125, 20);
    this.txtPostalCode.TabIndex = 13;
    // 
    // txtBox
    // 
    this.txtBox.Location = new System.Drawing.Point(100, 75);
    this.txtBox.Margin = new System.Windows.Forms.Padding(4);
    this.txtBox.Name = StringTable.GetString23();
    this.txtBox.Size = new System.Drawing.Size(125, 20);
    this.txtBox.TabIndex = 12;
    // 
    // txtNumber
    // 
    this.txtNumber.Location = new System.Drawing.Point(100, 47);
    this.txtNumber.Margin = new System.Windows.Forms.Padding(4);
    this.txtNumber.Name = StringTable.GetString22();
    this.txtNumber.Size = new System.Drawing.Size(125, 20);
    this.txtNumber.TabIndex = 11;
    // 
    // txtStreet
    // 
    this.txtStreet.Location = new System.Drawing.Point(100, 19);
    this.txtStreet.Margin = new System.Windows.Forms.Padding(4);
    this.txtStreet.Name = StringTable.GetString21();
    this.txtStreet.Size = new System.Drawing.Size(308, 20);
    this.txtStreet.TabIndex = 10;
    // 
    // btnPrintLabel
    // 
    this.btnPrintLabel.BackgroundImage = (System.Drawing.Image)Properties.Resources.PrintMemberCard_35x35;
    this.btnPrintLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnPrintLabel.Enabled = false;
    this.btnPrintLabel.Location = new System.Drawing.Point(385, 18);
    this.btnPrintLabel.Name = StringTable.GetText516();
    this.btnPrintLabel.Size = new System.Drawing.Size(23, 23);
    this.btnPrintLabel.TabIndex = 16;
    this.toolTip.SetToolTip(this.btnPrintLabel, StringTable.GetText540());
    this.btnPrintLabel.UseVisualStyleBackColor = true;
    this.btnPrintLabel.Visible = false;
    this.btnPrintLabel.Click += new System.EventHandler(this.btnPrintLabel_Click);
    // 
    // txtDescription
    // 
    this.txtDescription.Location = new System.Drawing.Point(106, 238);
    this.txtDescription.Margin = new System.Windows.Forms.Padding(2);
    this.txtDescription.Name = StringTable.GetText487();
    this.txtDescription.Size = new System.Drawing.Size(125, 20);
    this.txtDescription.TabIndex = 7;
    // 
    // lblDescription
    // 
    this.lblDescription.AutoSize = true;
    this.lblDescription.Location = new System.Drawing.Point(4, 241);
    this.lblDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblDescription.Name = StringTable.GetText473();
    this.lblDescription.Size = new System.Drawing.Size(42, 13);
    this.lblDescription.TabIndex = 4;
    this.lblDescription.Text = StringTable.GetText474();
    // 
    // btnOk
    // 
    this.btnOk.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
    this.btnOk.FlatAppearance.BorderSize = 0;
    this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.btnOk.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnOk.ForeColor = System.Drawing.Color.White;
    this.btnOk.Location = new System.Drawing.Point(336, 595);
    this.btnOk.Margin = new System.Windows.Forms.Padding(2);
    this.btnOk.Name = StringTable.GetString41();
    this.btnOk.Size = new System.Drawing.Size(100, 40);
    this.btnOk.TabIndex = 18;
    this.btnOk.Text = StringTable.GetString42();
    this.btnOk.UseVisualStyleBackColor = false;
    this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
    // 
    // btnCancel
    // 
    this.btnCancel.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.btnCancel.FlatAppearance.BorderSize = 0;
    this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.btnCancel.Font = new System.Drawing.Font(StringTable.GetString6(), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnCancel.ForeColor = System.Drawing.Color.White;
    this.btnCancel.Location = new System.Drawing.Point(232, 595);
    this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
    this.btnCancel.Name = StringTable.GetString39();
    this.btnCancel.Size = new System.Drawing.Size(100, 40);
    this.btnCancel.TabIndex = 17;
    this.btnCancel.Text = StringTable.GetString40();
    this.btnCancel.UseVisualStyleBackColor = false;
    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
    // 
    // dtpBirthDate
    // 
    this.dtpBirthDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.dtpBirthDate.Location = new System.Drawing.Point(106, 113);
    this.dtpBirthDate.Margin = new System.Windows.Forms.Padding(2);
    this.dtpBirthDate.Name = StringTable.GetText686();
    this.dtpBirthDate.Size = new System.Drawing.Size(125, 20);
    this.dtpBirthDate.TabIndex = 2;
    this.dtpBirthDate.ValueChanged += new System.EventHandler(this.dtpBirthDate_ValueChanged);
    // 
    // btnClose
    // 
    this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
    this.btnClose.FlatAppearance.BorderSize = 0;
    this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.btnClose.Font = new System.Drawing.Font(StringTable.GetString6(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnClose.ForeColor = System.Drawing.Color.White;
    this.btnClose.Location = new System.Drawing.Point(419, 0);
    this.btnClose.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.btnClose.Name = StringTable.GetString43();
    this.btnClose.Size = new System.Drawing.Size(30, 30);
    this.btnClose.TabIndex = 18;
    this.btnClose.Text = StringTable.GetString44();
    this.btnClose.UseVisualStyleBackColor = true;
    this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
    // 
    // pnlHeader
    // 
    this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
    this.pnlHeader.Controls.Add(this.btnClose);
    this.pnlHeader.Controls.Add(this.lblHeader);
    this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
    this.pnlHeader.Location = new System.Drawing.Point(0, 0);
    this.pnlHeader.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.pnlHeader.Name = StringTable.GetString45();
    this.pnlHeader.Size = new System.Drawing.Size(450, 60);
    this.pnlHeader.TabIndex = 23;
    this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlHeader_MouseDown);
    // 
    // lblHeader
    // 
    this.lblHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
    this.lblHeader.AutoSize = true;
    this.lblHeader.Font = new System.Drawing.Font(StringTable.GetString6(), 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblHeader.ForeColor = System.Drawing.Color.White;
    this.lblHeader.Location = new System.Drawing.Point(178, 17);
    this.lblHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblHeader.Name = StringTable.GetString46();
    this.lblHeader.Size = new System.Drawing.Size(92, 26);
    this.lblHeader.TabIndex = 0;
    this.lblHeader.Text = StringTable.GetText554();
    this.lblHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblHeader_MouseDown);
    // 
    // mnuPhoto
    // 
    this.mnuPhoto.Font = new System.Drawing.Font(StringTable.GetText526(), 12F);
    this.mnuPhoto.ImageScalingSize = new System.Drawing.Size(28, 28);
    this.mnuPhoto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPhotoEdit,
            this.mnuPhotoDelete});
    this.mnuPhoto.Name = StringTable.GetText527();
    this.mnuPhoto.Size = new System.Drawing.Size(152, 72);
    // 
    // mnuPhotoEdit
    // 
    this.mnuPhotoEdit.Image = (System.Drawing.Image)Properties.Resources.pencil35;
    this.mnuPhotoEdit.Name = StringTable.GetText529();
    this.mnuPhotoEdit.Size = new System.Drawing.Size(151, 34);
    this.mnuPhotoEdit.Text = StringTable.GetString104();
    this.mnuPhotoEdit.Click += new System.EventHandler(this.mnuPhotoEdit_Click);
    // 
    // mnuPhotoDelete
    // 
    this.mnuPhotoDelete.Image = (System.Drawing.Image)Properties.Resources.trash35;
    this.mnuPhotoDelete.Name = StringTable.GetText687();
    this.mnuPhotoDelete.Size = new System.Drawing.Size(151, 34);
    this.mnuPhotoDelete.Text = StringTable.GetString353();
    this.mnuPhotoDelete.Click += new System.EventHandler(this.mnuPhotoDelete_Click);
    // 
    // btnCardDiagnostics
    // 
    this.btnCardDiagnostics.BackgroundImage = (System.Drawing.Image)Properties.Resources.ladybug;
    this.btnCardDiagnostics.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnCardDiagnostics.FlatAppearance.BorderSize = 0;
    this.btnCardDiagnostics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.btnCardDiagnostics.Location = new System.Drawing.Point(173, 594);
    this.btnCardDiagnostics.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.btnCardDiagnostics.Name = StringTable.GetText688();
    this.btnCardDiagnostics.Size = new System.Drawing.Size(40, 40);
    this.btnCardDiagnostics.TabIndex = 66;
    this.btnCardDiagnostics.UseVisualStyleBackColor = true;
    this.btnCardDiagnostics.Click += new System.EventHandler(this.btnCardDiagnostics_Click);
    // 
    // btnReadCard
    // 
    this.btnReadCard.BackgroundImage = (System.Drawing.Image)Properties.Resources.id_card;
    this.btnReadCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.btnReadCard.FlatAppearance.BorderSize = 0;
    this.btnReadCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.btnReadCard.Location = new System.Drawing.Point(7, 594);
    this.btnReadCard.Margin = new System.Windows.Forms.Padding(2);
    this.btnReadCard.Name = StringTable.GetText689();
    this.btnReadCard.Size = new System.Drawing.Size(54, 39);
    this.btnReadCard.TabIndex = 16;
    this.btnReadCard.UseVisualStyleBackColor = false;
    this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
    // 
    // picPhotoMenu
    // 
    this.picPhotoMenu.BackColor = System.Drawing.Color.Transparent;
    this.picPhotoMenu.Image = (System.Drawing.Image)Properties.Resources.more;
    this.picPhotoMenu.Location = new System.Drawing.Point(414, 65);
    this.picPhotoMenu.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.picPhotoMenu.Name = StringTable.GetText690();
    this.picPhotoMenu.Size = new System.Drawing.Size(22, 43);
    this.picPhotoMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
    this.picPhotoMenu.TabIndex = 65;
    this.picPhotoMenu.TabStop = false;
    this.picPhotoMenu.Click += new System.EventHandler(this.picPhotoMenu_Click);
    this.picPhotoMenu.MouseLeave += new System.EventHandler(this.picPhotoMenu_MouseLeave);
    this.picPhotoMenu.MouseHover += new System.EventHandler(this.picPhotoMenu_MouseHover);
    // 
    // picPhoto
    // 
    this.picPhoto.BackgroundImage = (System.Drawing.Image)Properties.Resources.BlankProfileFoto;
    this.picPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
    this.picPhoto.Location = new System.Drawing.Point(241, 65);
    this.picPhoto.Margin = new System.Windows.Forms.Padding(2);
    this.picPhoto.Name = StringTable.GetText631();
    this.picPhoto.Size = new System.Drawing.Size(173, 200);
    this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
    this.picPhoto.TabIndex = 5;
    this.picPhoto.TabStop = false;
    this.picPhoto.DoubleClick += new System.EventHandler(this.picPhoto_DoubleClick);
    // 
    // grpAccount
    // 
    this.grpAccount.Controls.Add(this.picAccountWarning);
    this.grpAccount.Controls.Add(this.lblAccount);
    this.grpAccount.Controls.Add(this.btnPrintLabel);
    this.grpAccount.Controls.Add(this.txtAccount);
    this.grpAccount.Location = new System.Drawing.Point(7, 467);
    this.grpAccount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.grpAccount.Name = StringTable.GetText691();
    this.grpAccount.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.grpAccount.Size = new System.Drawing.Size(428, 55);
    this.grpAccount.TabIndex = 67;
    this.grpAccount.TabStop = false;
    this.grpAccount.Text = StringTable.GetText540();
    // 
    // picAccountWarning
    // 
    this.picAccountWarning.BackgroundImage = (System.Drawing.Image)Properties.Resources.warning_red;
    this.picAccountWarning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.picAccountWarning.Location = new System.Drawing.Point(406, 18);
    this.picAccountWarning.Name = StringTable.GetText692();
    this.picAccountWarning.Size = new System.Drawing.Size(23, 23);
    this.picAccountWarning.TabIndex = 24;
    this.picAccountWarning.TabStop = false;
    this.toolTip.SetToolTip(this.picAccountWarning, StringTable.GetText693());
    this.picAccountWarning.Visible = false;
    // 
    // lblAccount
    // 
    this.lblAccount.AutoSize = true;
    this.lblAccount.Location = new System.Drawing.Point(6, 23);
    this.lblAccount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.lblAccount.Name = StringTable.GetText694();
    this.lblAccount.Size = new System.Drawing.Size(50, 13);
    this.lblAccount.TabIndex = 16;
    this.lblAccount.Text = StringTable.GetString30();
    // 
    // txtAccount
    // 
    this.txtAccount.Location = new System.Drawing.Point(100, 20);
    this.txtAccount.Margin = new System.Windows.Forms.Padding(4);
    this.txtAccount.Name = StringTable.GetText695();
    this.txtAccount.ReadOnly = true;
    this.txtAccount.Size = new System.Drawing.Size(277, 20);
    this.txtAccount.TabIndex = 17;
    // 
    // grpVisit
    // 
    this.grpVisit.Controls.Add(this.lblVisitDate);
    this.grpVisit.Controls.Add(this.dtpVisitDate);
    this.grpVisit.Controls.Add(this.chkVisited);
    this.grpVisit.Location = new System.Drawing.Point(7, 528);
    this.grpVisit.Name = StringTable.GetText696();
    this.grpVisit.Size = new System.Drawing.Size(428, 55);
    this.grpVisit.TabIndex = 68;
    this.grpVisit.TabStop = false;
    this.grpVisit.Text = StringTable.GetString372();
    // 
    // lblVisitDate
    // 
    this.lblVisitDate.AutoSize = true;
    this.lblVisitDate.Enabled = false;
    this.lblVisitDate.ForeColor = System.Drawing.SystemColors.ControlText;
    this.lblVisitDate.Location = new System.Drawing.Point(194, 24);
    this.lblVisitDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.lblVisitDate.Name = StringTable.GetText697();
    this.lblVisitDate.Size = new System.Drawing.Size(85, 13);
    this.lblVisitDate.TabIndex = 19;
    this.lblVisitDate.Text = StringTable.GetText698();
    // 
    // dtpVisitDate
    // 
    this.dtpVisitDate.Enabled = false;
    this.dtpVisitDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.dtpVisitDate.Location = new System.Drawing.Point(283, 20);
    this.dtpVisitDate.Margin = new System.Windows.Forms.Padding(2);
    this.dtpVisitDate.Name = StringTable.GetText699();
    this.dtpVisitDate.Size = new System.Drawing.Size(125, 20);
    this.dtpVisitDate.TabIndex = 18;
    // 
    // chkVisited
    // 
    this.chkVisited.AutoSize = true;
    this.chkVisited.Location = new System.Drawing.Point(9, 23);
    this.chkVisited.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.chkVisited.Name = StringTable.GetText700();
    this.chkVisited.Size = new System.Drawing.Size(95, 11);
    this.chkVisited.TabIndex = 17;
    this.chkVisited.Text = StringTable.GetText701();
    this.chkVisited.UseVisualStyleBackColor = true;
    this.chkVisited.CheckedChanged += new System.EventHandler(this.chkVisited_CheckedChanged);
    // 
    // frmMember
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
    this.CancelButton = this.btnCancel;
    this.ClientSize = new System.Drawing.Size(450, 646);
    this.ControlBox = false;
    this.Controls.Add(this.grpVisit);
    this.Controls.Add(this.grpAccount);
    this.Controls.Add(this.btnCardDiagnostics);
    this.Controls.Add(this.btnReadCard);
    this.Controls.Add(this.picPhotoMenu);
    this.Controls.Add(this.pnlHeader);
    this.Controls.Add(this.dtpBirthDate);
    this.Controls.Add(this.btnCancel);
    this.Controls.Add(this.btnOk);
    this.Controls.Add(this.grpAddress);
    this.Controls.Add(this.picPhoto);
    this.Controls.Add(this.lblBirthDate);
    this.Controls.Add(this.lblDescription);
    this.Controls.Add(this.lblReference);
    this.Controls.Add(this.lblProfession);
    this.Controls.Add(this.lblCivility);
    this.Controls.Add(this.lblGroup);
    this.Controls.Add(this.lblFirstName);
    this.Controls.Add(this.lblLastName);
    this.Controls.Add(this.cboCivility);
    this.Controls.Add(this.cboGroup);
    this.Controls.Add(this.txtDescription);
    this.Controls.Add(this.txtReference);
    this.Controls.Add(this.txtProfession);
    this.Controls.Add(this.txtFirstName);
    this.Controls.Add(this.txtLastName);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString16())));
    this.Margin = new System.Windows.Forms.Padding(2);
    this.Name = StringTable.GetText702();
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = StringTable.GetText554();
    this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
    this.grpAddress.ResumeLayout(false);
    this.grpAddress.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picAddress)).EndInit();
    this.pnlHeader.ResumeLayout(false);
    this.pnlHeader.PerformLayout();
    this.mnuPhoto.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.picPhotoMenu)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
    this.grpAccount.ResumeLayout(false);
    this.grpAccount.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.picAccountWarning)).EndInit();
    this.grpVisit.ResumeLayout(false);
    this.grpVisit.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
}

/// <summary>
/// Targets for Invoke from the card worker, which sets the cursor through the UI thread.
/// </summary>
private void ShowWaitCursor()
{
    this.Cursor = Cursors.WaitCursor;
}

private void ShowDefaultCursor()
{
    this.Cursor = Cursors.Default;
}

/// <summary>
/// Targets that EnableControls queues through BeginInvoke, one per control.
/// </summary>
private void EnableLastName()
{
    txtLastName.Enabled = true;
}

private void EnableFirstName()
{
    txtFirstName.Enabled = true;
}

private void EnableBirthDate()
{
    dtpBirthDate.Enabled = true;
}

private void EnableGroup()
{
    cboGroup.Enabled = true;
}

private void EnableCivility()
{
    cboCivility.Enabled = true;
}

private void EnableProfession()
{
    txtProfession.Enabled = true;
}

private void EnableReference()
{
    txtReference.Enabled = true;
}

private void EnableDescription()
{
    txtDescription.Enabled = true;
}

private void EnablePhoto()
{
    picPhoto.Enabled = true;
}

private void EnablePhotoMenu()
{
    picPhotoMenu.Enabled = true;
}

private void EnableAddress()
{
    grpAddress.Enabled = true;
}

private void EnableOk()
{
    btnOk.Enabled = true;
}

private void EnableCancel()
{
    btnCancel.Enabled = true;
}

private void EnableReadCard()
{
    btnReadCard.Enabled = true;
}

private void EnableCardDiagnostics()
{
    btnCardDiagnostics.Enabled = true;
}

private void EnableAccount()
{
    txtAccount.Enabled = true;
}

private void EnableVisited()
{
    chkVisited.Enabled = true;
}

/// <summary>
/// Cursor targets for the diagnostics worker's Invoke calls.
/// </summary>
private void ShowDiagnosticsWaitCursor()
{
    this.Cursor = Cursors.WaitCursor;
}

private void ShowDiagnosticsDefaultCursor()
{
    this.Cursor = Cursors.Default;
}
#endregion
/// <summary>
/// user32 imports used by the three drag handlers.
/// </summary>
[System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
    private static extern void ReleaseCapture();
    [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
    private static extern void SendMessage(System.IntPtr hWnd, int msg, int wParam, int lParam);
    /// <summary>
    /// Read by the caller after the dialog closes. It is true once a save ran to its end, including
    /// when a duplicate stopped the insert.
    /// </summary>
    public bool NeedAnUpdate
    {
      get { return accepted; }
      set { accepted = value; }
    }
    /// <summary>
    /// Id of the saved record, or the GetString1 value when duplicates are handed back instead.
    /// </summary>
    public string PersonIdToSelect
    {
      get { return resultId; }
      set { resultId = value; }
    }
    /// <summary>
    /// Duplicate matches, set only when the user asked to see them.
    /// </summary>
    public System.Windows.Forms.BindingSource PersonsToShow
    {
      get { return searchResults; }
      set { searchResults = value; }
    }
    /// <summary>
    /// Kind and matched column for the duplicate list; null unless duplicates are handed back.
    /// </summary>
    internal Filter Filter
    {
      get { return matchSearch; }
      set { matchSearch = value; }
    }
}
}
