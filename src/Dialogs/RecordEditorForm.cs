/*
 * Shows a stored contact and its work address read-only on the left and an editable copy on the
 * right, then writes the edits back into EditedRecord and EditedDetail. The caller sets the four
 * record properties before showing the dialog. The constructor fills the organization and user
 * lookups. The Shown handler then loads both sides, attaches tool tips and marks the fields that
 * differ. Double-clicking a read-only field copies its value into the matching editable field.
 * Save checks the required fields, copies identifiers across from the original, sets Saved and
 * closes, so the caller must read Saved to tell a save from a cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using App.Text;
using App.Database.Commands;
using App.Sales;


/* Документ "Контакты" */
namespace Dialogs
{
    /// <summary>
    /// Форма-документ "Контакты"
    /// </summary>
    internal class RecordEditorForm : Form
    {
        /// <summary>
        /// Read-only source shown on the left. On save its Id, TypeId and AttachmentPath are also
        /// copied into the edited record, so it must be set before the dialog is shown and before
        /// save is pressed.
        /// </summary>
        private ProfileRecord originalRecord;
        /// <summary>
        /// контакт
        /// </summary>
        public ProfileRecord OriginalRecord
        {
            get { return originalRecord; }
            set { originalRecord = value; }
        }

        /// <summary>
        /// Receives the edited values on save. If it is null at that point, the exception is caught
        /// by the save handler and the dialog stays open.
        /// </summary>
        private ProfileRecord editedRecord;
        /// <summary>
        /// контакт
        /// </summary>
        public ProfileRecord EditedRecord
        {
            get { return editedRecord; }
            set { editedRecord = value; }
        }

        /// <summary>
        /// Address of the original record. It is shown on the left when not null and is never
        /// written by this form.
        /// </summary>
        private Department originalDetail;
        /// <summary>
        /// рабочий адрес
        /// </summary>
        public Department OriginalDetail
        {
            get { return originalDetail; }
            set { originalDetail = value; }
        }

        /// <summary>
        /// Written on save. When the original record's TypeId is empty, this field is replaced by a
        /// new Department, so callers must read it back after the dialog closes rather than keep
        /// the object they passed in.
        /// </summary>
        private Department editedDetail;
        /// <summary>
        /// рабочий адрес
        /// </summary>
        public Department EditedDetail
        {
            get { return editedDetail; }
            set { editedDetail = value; }
        }

        /// <summary>
        /// Lookup sources created in the constructor. Besides filling the combo boxes, they supply
        /// the column names used to match ids and draw items, so they must exist before the Shown
        /// handler runs.
        /// </summary>
        private GroupRecord groupRecord;
        private Brand brand;

        /// <summary>
        /// Set true only by a save that passes validation; every other way of closing leaves it
        /// false.
        /// </summary>
        private bool saved;
        /// <summary>
        /// сохранить
        /// </summary>
        public bool Saved
        {
            get { return saved; }
            set { saved = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public RecordEditorForm()
        {
            // Any exception during setup is shown in a message box and swallowed, so the form is
            // still returned and can be shown with empty or disabled lookups.
            try
            {
                InitializeComponent();

                InitCaption();

                // Runs after InitializeComponent because it reads button2's position and size.
                AdjustSize();

                // Centers each heading in its panel by integer halving. With the designer sizes
                // 963 and 192, the title lands at (963 - 192) / 2 = 385.
                label36.Left = (panel5.Width - label36.Width) / 2;
                label34.Left = (panel6.Width - label34.Width) / 2;
                label30.Left = (panel7.Width - label30.Width) / 2;

                saved = false;

                // Lookups are filled here, before Shown, so the display methods find bound items
                // to match ids against.
                groupRecord = new GroupRecord();
                LoadGroups();

                brand = new Brand();
                LoadBrands();
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #region функции

        /// <summary>
        /// заголовок
        /// </summary>
        private void InitCaption()
        {
            // Replaces the designer caption with the GetString1 string. With no control box, the
            // window closes only through its buttons or Escape, which triggers CancelButton.
            Text = StringTable.GetString1();
            ControlBox = false;

            // Reading Handle creates the window if needed. Maximizing is then limited to the
            // working area of the screen that holds the window.
            MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
        }

        /// <summary>
        /// размер и позиция
        /// </summary>
        private void AdjustSize()
        {
            // Height is the non-client height (client top in screen coordinates minus Top) plus
            // button2's bottom edge and a 10-pixel margin. At the designer layout that is the
            // border height plus 538 + 40 + 10 = 588.
            Height = RectangleToScreen(ClientRectangle).Top - Top + (button2.Location.Y + button2.Height + 10);
            // At the designer layout this gives 852 + 100 + 12 = 964, ending 12 pixels past
            // button2's right edge.
            Width = button2.Location.X + button2.Width + 12;
        }

        /// <summary>
        /// показать данные
        /// </summary>
        private void ShowOriginalData()
        {
            // общие данные

            if (originalRecord != null)
            {
                // Called from the Shown handler after the lookups are bound. Each block is skipped
                // when its object is null, leaving the designer defaults in place.
                textBox9.Text = originalRecord.Title;
                textBox8.Text = originalRecord.Code;

                dateTimePicker2.Format = DateTimePickerFormat.Short;
                // Without a start date the read-only picker keeps its default value, which
                // HighlightDifferences later compares with the edited picker.
                if (originalRecord.StartDate.HasValue)
                {
                    dateTimePicker2.Value = Convert.ToDateTime(originalRecord.StartDate);
                }

                // организация

                if (originalRecord.Identifier != Guid.Empty)
                {
                    // Walks the bound rows and selects the first whose value column, as text,
                    // equals the Guid's string form. If no row matches, the selection stays as the
                    // binding left it.
                    int index = 0;
                    foreach (DataRowView drv in this.comboBox2.Items)
                    {
                        // The match is by string, so the column text must equal Guid.ToString's
                        // lower-case hyphenated form exactly.
                        if (drv.Row[groupRecord.GetSecondaryLabel()].ToString() == originalRecord.Identifier.ToString())
                        {
                            this.comboBox2.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }

                // пользователь

                if (originalRecord.ParentId != Guid.Empty)
                {
                    // Same matching as for the organization, but against the user lookup's value
                    // column and the record's ParentId.
                    int index = 0;
                    foreach (DataRowView drv in this.comboBox1.Items)
                    {
                        if (drv.Row[brand.GetSecondaryText()].ToString() == originalRecord.ParentId.ToString())
                        {
                            this.comboBox1.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }

                // фото

                if (originalRecord.AttachmentPath != StringTable.GetString1() && originalRecord.AttachmentPath != null)
                {
                    // The photo is loaded only when the path is non-null and differs from the
                    // GetString1 string. The out text from LoadOrDownloadImage is discarded.
                    ImageStore inf = new ImageStore();
                    Image image = inf.LoadOrDownloadImage(originalRecord.AttachmentPath, out string _);

                    // Clearing the background removes the placeholder image so it does not show
                    // around the zoomed photo.
                    pictureBox1.BackgroundImage = null;
                    pictureBox1.Image = image;
                }

                // рабочие данные

                textBox11.Text = originalRecord.Note; // телефон
                textBox10.Text = originalRecord.Reference; // эл.почта

                textBox1.Text = originalRecord.Description; // примечание
            }

            // рабочий адрес

            if (originalDetail != null)
            {
                // Address parts go into the read-only boxes inside groupBox1.
                textBox22.Text = originalDetail.Code; // регион
                textBox21.Text = originalDetail.Title; // город
                textBox20.Text = originalDetail.Description; // улица
                textBox19.Text = originalDetail.Location; // дом
                textBox18.Text = originalDetail.Instructor; // квартира
                textBox17.Text = originalDetail.Semester; // индекс
            }
        }

        /// <summary>
        /// показать данные (на один контакт)
        /// </summary>
        private void ShowEditedData()
        {
            // общие данные

            if (editedRecord != null)
            {
                textBox14.Text = editedRecord.Title; // фио
                textBox13.Text = editedRecord.Code; // должность

                // A missing date is shown by switching the editable picker to the custom
                // GetString49 format in a distinct color. Its Value is left unchanged, and save
                // writes it as the start date only once a date has been picked.
                if (!editedRecord.StartDate.HasValue)
                {
                    dateTimePicker1.Format = DateTimePickerFormat.Custom;
                    dateTimePicker1.CustomFormat = StringTable.GetString49();
                    dateTimePicker1.ForeColor = Color.FromArgb(185, 10, 0);
                    dateTimePicker1.ValueChanged += dateTimePicker1_ValueChanged;
                }
                else
                {
                    dateTimePicker1.Format = DateTimePickerFormat.Short;
                    dateTimePicker1.Value = Convert.ToDateTime(editedRecord.StartDate);
                }

                // организация

                if (editedRecord.Identifier != Guid.Empty)
                {
                    // Same string matching as on the left side, applied to the editable
                    // organization box.
                    int index = 0;
                    foreach (DataRowView drv in this.comboBox4.Items)
                    {
                        if (drv.Row[groupRecord.GetSecondaryLabel()].ToString() == editedRecord.Identifier.ToString())
                        {
                            this.comboBox4.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }

                // пол

                switch (editedRecord.Category)
                {
                    // Selects by fixed position in comboBox3's list: enFemale picks index 2,
                    // enMale index 1, and anything else index 0.
                    case ErrorSeverity.enFemale: comboBox3.SelectedIndex = 2; break; // женщина
                    case ErrorSeverity.enMale: comboBox3.SelectedIndex = 1; break; // мужчина
                    default: comboBox3.SelectedIndex = 0; break; // не указан
                }

                // фото

                if (editedRecord.AttachmentPath != StringTable.GetString1() && editedRecord.AttachmentPath != null)
                {
                    // Image.FromFile reads the file directly. ImageLocation is recorded because
                    // save reads it to decide whether the record keeps a photo path.
                    pictureBox2.BackgroundImage = null;
                    using (Image fileImage = Image.FromFile(editedRecord.AttachmentPath))
                    {
                        pictureBox2.Image = new Bitmap(fileImage);
                    }
                    pictureBox2.ImageLocation = editedRecord.AttachmentPath;
                }

                // рабочие данные

                textBox6.Text = editedRecord.Note; // телефон
                textBox7.Text = editedRecord.Reference; // эл.почта

                textBox5.Text = editedRecord.Description; // примечание
            }

            // рабочий адрес

            if (editedDetail != null)
            {
                textBox33.Text = editedDetail.Code; // регион
                textBox32.Text = editedDetail.Title; // город
                textBox31.Text = editedDetail.Description; // улица
                textBox30.Text = editedDetail.Location; // дом
                textBox29.Text = editedDetail.Instructor; // квартира
                textBox28.Text = editedDetail.Semester; // индекс
            }
        }

        /// <summary>
        /// дата: выбрана пользователем
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Format = DateTimePickerFormat.Short;
        }

        /// <summary>
        /// выбор организации
        /// </summary>
        private void LoadGroups()
        {
            // On success, both organization boxes bind the same DataTable object, with
            // DisplayMember and ValueMember set before DataSource. On failure, both boxes are
            // disabled.
            if (groupRecord.GetTable(out DataTable dataTable))
            {
                comboBox2.DisplayMember = groupRecord.GetPrimaryLabel();
                comboBox2.ValueMember = groupRecord.GetSecondaryLabel();
                comboBox2.DataSource = dataTable;

                // Owner drawing hands item painting to the DrawItem handlers, which read the
                // display column themselves.
                comboBox2.DrawMode = DrawMode.OwnerDrawFixed;
                comboBox2.DrawItem += comboBox2_DrawItem;

                comboBox4.DisplayMember = groupRecord.GetPrimaryLabel();
                comboBox4.ValueMember = groupRecord.GetSecondaryLabel();
                comboBox4.DataSource = dataTable;

                comboBox4.DrawMode = DrawMode.OwnerDrawFixed;
                comboBox4.DrawItem += comboBox4_DrawItem;
            }
            else
            {
                comboBox2.Enabled = false;
                comboBox4.Enabled = false;
            }
        }

        /// <summary>
        /// выбор организации: рисуем элемент
        /// </summary>
        private void comboBox2_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is negative when there is no item to paint, such as an empty selection. The
            // background is drawn first, so the box is still cleared.
            if (e.Index < 0) return;

            DataRowView drv = comboBox2.Items[e.Index] as DataRowView;
            string text = drv[groupRecord.GetPrimaryLabel()].ToString();
            e.Graphics.DrawString(text, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
        }

        /// <summary>
        /// выбор организации: рисуем элемент
        /// </summary>
        private void comboBox4_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Same drawing as comboBox2's handler, but reading items from comboBox4.
            if (e.Index < 0) return;

            DataRowView drv = comboBox4.Items[e.Index] as DataRowView;
            string text = drv[groupRecord.GetPrimaryLabel()].ToString();
            e.Graphics.DrawString(text, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
        }

        /// <summary>
        /// выбор пользователя
        /// </summary>
        private void LoadBrands()
        {
            if (brand.GetTable(out DataTable dataTable))
            {
                // comboBox3 binds a copy of the table, giving it a data source separate from
                // comboBox1's.
                DataTable dataTableReg = dataTable.Copy();

                comboBox1.DisplayMember = brand.GetPrimaryText();
                comboBox1.ValueMember = brand.GetSecondaryText();
                comboBox1.DataSource = dataTable;

                comboBox1.DrawMode = DrawMode.OwnerDrawFixed;
                comboBox1.DrawItem += comboBox1_DrawItem;

                comboBox3.DisplayMember = brand.GetPrimaryText();
                comboBox3.ValueMember = brand.GetSecondaryText();
                comboBox3.DataSource = dataTableReg;

                comboBox3.DrawMode = DrawMode.OwnerDrawFixed;
                comboBox3.DrawItem += comboBox3_DrawItem;
            }
            else
            {
                comboBox1.Enabled = false;
                comboBox3.Enabled = false;
            }
        }

        /// <summary>
        /// выбор пользователя: рисуем элемент
        /// </summary>
        private void comboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Same drawing as the organization handlers, using the user lookup's display column.
            if (e.Index < 0) return;

            DataRowView drv = comboBox1.Items[e.Index] as DataRowView;
            string text = drv[brand.GetPrimaryText()].ToString();
            e.Graphics.DrawString(text, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
        }

        /// <summary>
        /// выбор пользователя: рисуем элемент
        /// </summary>
        private void comboBox3_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Same drawing, reading items from comboBox3's copied table.
            if (e.Index < 0) return;

            DataRowView drv = comboBox3.Items[e.Index] as DataRowView;
            string text = drv[brand.GetPrimaryText()].ToString();
            e.Graphics.DrawString(text, e.Font, new SolidBrush(e.ForeColor), e.Bounds);
        }

        /// <summary>
        /// Native calls used only by the two MouseDown handlers below.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(IntPtr hwnd, int wmsg, int wparam, int lparam);

        /// <summary>
        /// перемещение формы - клик
        /// </summary>
        private void panel5_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released before the message is sent, so the message is handled
            // while no control holds the mouse. The form's own MouseDown handler uses the same
            // pair of calls.
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// событие "нажатие на кнопку закрыть"
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Closes without touching Saved, so the caller sees no save.
            Close();
        }

        /// <summary>
        /// событие "нажатие на кнопку отмена"
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // button1 is also the form's CancelButton, so pressing Escape ends up here as well.
            Close();
        }

        /// <summary>
        /// перемещение формы - клик
        /// </summary>
        private void RecordEditorForm_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// событие "показ"
        /// </summary>
        private void RecordEditorForm_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than in the constructor, so properties set after construction
            // are used. Highlighting must come last because it compares text already loaded on
            // both sides.
            LoadToolTips();

            ShowOriginalData();
            ShowEditedData();

            HighlightDifferences();
        }

        /// <summary>
        /// загрузка подсказок
        /// </summary>
        private void LoadToolTips()
        {
            // The same help text goes on every read-only original box, the ones that have
            // double-click copy handlers.
            string helpText = StringTable.LookupString987();

            toolTip1.SetToolTip(textBox9, helpText);
            toolTip1.SetToolTip(textBox8, helpText);
            toolTip1.SetToolTip(textBox11, helpText);
            toolTip1.SetToolTip(textBox10, helpText);
            toolTip1.SetToolTip(textBox1, helpText);

            toolTip1.SetToolTip(textBox22, helpText);
            toolTip1.SetToolTip(textBox21, helpText);
            toolTip1.SetToolTip(textBox20, helpText);
            toolTip1.SetToolTip(textBox19, helpText);
            toolTip1.SetToolTip(textBox18, helpText);
            toolTip1.SetToolTip(textBox17, helpText);
        }

        /// <summary>
        /// выделить отличающиеся значения
        /// </summary>
        private void HighlightDifferences()
        {
            // на один контакт

            if (textBox14.Text != textBox9.Text)
            {
                // Each check compares an editable box with its original and colors both labels on
                // a mismatch. Colors are only ever set, never reset, and the method runs once, so
                // later edits and double-click copies do not change the marks.
                label49.ForeColor = Color.FromArgb(241, 112, 48);
                label15.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox13.Text != textBox8.Text)
            {
                label50.ForeColor = Color.FromArgb(241, 112, 48);
                label16.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox6.Text != textBox11.Text)
            {
                label51.ForeColor = Color.FromArgb(241, 112, 48);
                label31.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox7.Text != textBox10.Text)
            {
                label52.ForeColor = Color.FromArgb(241, 112, 48);
                label32.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox5.Text != textBox1.Text)
            {
                label54.ForeColor = Color.FromArgb(241, 112, 48);
                label8.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox33.Text != textBox22.Text)
            {
                label56.ForeColor = Color.FromArgb(241, 112, 48);
                label33.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox32.Text != textBox21.Text)
            {
                label57.ForeColor = Color.FromArgb(241, 112, 48);
                label23.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox31.Text != textBox20.Text)
            {
                label58.ForeColor = Color.FromArgb(241, 112, 48);
                label24.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox30.Text != textBox19.Text)
            {
                label59.ForeColor = Color.FromArgb(241, 112, 48);
                label27.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox29.Text != textBox18.Text)
            {
                label60.ForeColor = Color.FromArgb(241, 112, 48);
                label25.ForeColor = Color.FromArgb(241, 112, 48);
            }

            if (textBox28.Text != textBox17.Text)
            {
                label61.ForeColor = Color.FromArgb(241, 112, 48);
                label21.ForeColor = Color.FromArgb(241, 112, 48);
            }

            // на несколько контактов

            if (dateTimePicker2.Value != dateTimePicker1.Value)
            {
                // Compares full DateTime values, time of day included.
                label53.ForeColor = Color.FromArgb(241, 112, 48);
                label17.ForeColor = Color.FromArgb(241, 112, 48);
            }

            // Lookup pairs are compared by displayed text, so two different rows with the same
            // display name count as equal.
            if (comboBox2.Text != comboBox4.Text)
            {
                label55.ForeColor = Color.FromArgb(241, 112, 48);
                label19.ForeColor = Color.FromArgb(241, 112, 48);
            }

            // Compares the user lookup's displayed text on both sides, the same way as the
            // organization pair.
            if (comboBox1.Text != comboBox3.Text)
            {
                label62.ForeColor = Color.FromArgb(241, 112, 48);
                label9.ForeColor = Color.FromArgb(241, 112, 48);
            }
        }
        #endregion


        #region действия пользователя

        /// <summary>
        /// событие "нажатие на кнопку сохранить"
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The required fields are name, position, region, city, house and flat in the
                // editable copy. If any equals the GetString1 string, a warning is shown and save
                // stops, leaving the dialog open and Saved false.
                if (textBox14.Text == StringTable.GetString1()
                    || textBox13.Text == StringTable.GetString1()
                    || textBox33.Text == StringTable.GetString1()
                    || textBox32.Text == StringTable.GetString1()
                    || textBox30.Text == StringTable.GetString1()
                    || textBox29.Text == StringTable.GetString1())
                {
                    MessageBox.Show(StringTable.GetString20(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The edited record takes the original's Id. A null original or edited record
                // throws here, and the catch below keeps the dialog open.
                editedRecord.Id = originalRecord.Id;

                editedRecord.SetTitle(textBox14.Text); // фио
                editedRecord.SetCode(textBox13.Text); // должность
                // Writes the picker's Value unless the record had no start date and no date has
                // been picked, which leaves the picker in the custom format.
                if (dateTimePicker1.Format != DateTimePickerFormat.Custom)
                {
                    editedRecord.SetStartDate(dateTimePicker1.Value); // д.р.
                }

                // With no selection, the record's previous identifier is left in place.
                if (comboBox4.SelectedIndex != -1)
                {
                    DataRowView drv = comboBox4.SelectedItem as DataRowView;
                    // new Guid throws if the column text is not a Guid. The catch reports it, and
                    // fields set before this point keep their new values.
                    editedRecord.SetIdentifier(new Guid(drv.Row[groupRecord.GetSecondaryLabel()].ToString()));
                }

                if (comboBox3.SelectedIndex != -1)
                {
                    DataRowView drv = comboBox3.SelectedItem as DataRowView;
                    // Reads the id from comboBox3's own copy of the user table.
                    editedRecord.SetParentId(new Guid(drv.Row[brand.GetSecondaryText()].ToString()));
                }

                editedRecord.SetNote(textBox6.Text); // телефон
                editedRecord.SetReference(textBox7.Text); // эл.почта
                editedRecord.SetDescription(textBox5.Text); // примечание

                // фото

                if (pictureBox2.ImageLocation != null)
                {
                    // When a photo was loaded, AttachmentName receives the original record's path
                    // and AttachmentPath the new location. Otherwise the path is set to the
                    // GetString1 string.
                    editedRecord.SetAttachmentName(originalRecord.AttachmentPath);
                    editedRecord.SetAttachmentPath(pictureBox2.ImageLocation);
                }
                else
                {
                    editedRecord.SetAttachmentPath(StringTable.GetString1());
                }

                // рабочий адрес

                editedRecord.SetTypeId(originalRecord.TypeId);

                // The address link follows the original. A non-empty TypeId becomes the Id of
                // editedDetail, which must then be non-null. An empty one creates a fresh
                // Department whose Id is then stored as the record's TypeId.
                if (editedRecord.TypeId != Guid.Empty)
                {
                    editedDetail.Id = editedRecord.TypeId;

                    editedDetail.SetCode(textBox33.Text); // регион
                    editedDetail.SetTitle(textBox32.Text); // город
                    editedDetail.SetDescription(textBox31.Text); // улица
                    editedDetail.SetLocation(textBox30.Text); // дом
                    editedDetail.SetInstructor(textBox29.Text); // квартира
                    editedDetail.SetSemester(textBox28.Text); // индекс
                }
                else
                {
                    // This replaces whatever object the caller placed in EditedDetail.
                    editedDetail = new Department();

                    editedDetail.SetCode(textBox33.Text); // регион
                    editedDetail.SetTitle(textBox32.Text); // город
                    editedDetail.SetDescription(textBox31.Text); // улица
                    editedDetail.SetLocation(textBox30.Text); // дом
                    editedDetail.SetInstructor(textBox29.Text); // квартира
                    editedDetail.SetSemester(textBox28.Text); // индекс

                    editedRecord.SetTypeId(editedDetail.Id);
                }

                // Set just before Close. It is the caller's only sign of a save, since button2
                // assigns no DialogResult.
                saved = true;

                Close();
            }
            catch (Exception ex)
            {
                // Failures after validation end here. Fields already written keep their new
                // values, and Saved stays false.
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочего индекса из исходного"
        /// </summary>
        private void textBox17_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Each double-click handler copies a read-only original into its editable twin. Label
            // highlights are not recalculated afterwards.
            textBox28.Text = textBox17.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочей квартиры из исходной"
        /// </summary>
        private void textBox18_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox29.Text = textBox18.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочей улицы из исходной"
        /// </summary>
        private void textBox20_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox31.Text = textBox20.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочего дома из исходного"
        /// </summary>
        private void textBox19_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox30.Text = textBox19.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочего города из исходного"
        /// </summary>
        private void textBox21_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox32.Text = textBox21.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочего региона из исходного"
        /// </summary>
        private void textBox22_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox33.Text = textBox22.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочего примечания из исходного"
        /// </summary>
        private void textBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox5.Text = textBox1.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочей эл.почты из исходной"
        /// </summary>
        private void textBox10_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox7.Text = textBox10.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочего телефона из исходного"
        /// </summary>
        private void textBox11_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox6.Text = textBox11.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочей должности из исходной"
        /// </summary>
        private void textBox8_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox13.Text = textBox8.Text;
        }

        /// <summary>
        /// событие "нажатие на кнопку заполнения рабочего фио из исходного"
        /// </summary>
        private void textBox9_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBox14.Text = textBox9.Text;
        }

        #endregion


        /// <summary>
        /// Уничтожение
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the tool tip and the context menu, then runs the
            // base cleanup.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }


        #region элементы формы

        /// <summary>
        /// Created first in InitializeComponent. The tool tip and context menu are registered with
        /// it, so Dispose releases them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The left panel (panel6) holds the read-only original and the right panel (panel7) the
        /// editable copy. The pairs are textBox9/14, 8/13, 11/6, 10/7 and 1/5; address boxes 22/33,
        /// 21/32, 20/31, 19/30, 18/29 and 17/28; plus dateTimePicker2/1, comboBox2/4, comboBox1/3
        /// and pictureBox1/2.
        /// </summary>
        private Label label57;
        private Label label61;
        private Label label60;
        private Label label59;
        private Panel panel5;
        private Button button3;
        private Label label36;
        private Label label58;
        private DateTimePicker dateTimePicker2;
        private Button button1;
        private Button button2;
        private Label label54;
        private TextBox textBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private PictureBox pictureBox1;
        private Label label56;
        private GroupBox groupBox1;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private Label label53;
        private Label label52;
        private Label label51;
        private Label label62;
        private TextBox textBox10;
        private TextBox textBox11;
        private Label label55;
        private ComboBox comboBox1;
        private Label label50;
        private Label label49;
        private ComboBox comboBox2;
        private TextBox textBox8;
        private TextBox textBox9;
        private Panel panel6;
        private Panel panel7;
        private PictureBox pictureBox2;
        private TextBox textBox14;
        private TextBox textBox13;
        private ComboBox comboBox4;
        private DateTimePicker dateTimePicker1;
        private Label label15;
        private Label label16;
        private ComboBox comboBox3;
        private Label label8;
        private Label label19;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private GroupBox groupBox2;
        private Label label21;
        private Label label25;
        private Label label27;
        private Label label24;
        private Label label23;
        private Label label33;
        private TextBox textBox28;
        private TextBox textBox29;
        private TextBox textBox30;
        private TextBox textBox31;
        private TextBox textBox32;
        private TextBox textBox33;
        private Label label9;
        private Label label17;
        private Label label31;
        private Label label32;
        private Label label34;
        private Label label30;
        private ToolTip toolTip1;

        /// <summary>
        /// создание элементов формы
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordEditorForm));
            this.label57 = new Label();
            this.label61 = new Label();
            this.label60 = new Label();
            this.label59 = new Label();
            this.panel5 = new Panel();
            this.button3 = new Button();
            this.label36 = new Label();
            this.label58 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.button1 = new Button();
            this.button2 = new Button();
            this.label54 = new Label();
            this.textBox1 = new TextBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.pictureBox1 = new PictureBox();
            this.label56 = new Label();
            this.groupBox1 = new GroupBox();
            this.textBox17 = new TextBox();
            this.textBox18 = new TextBox();
            this.textBox19 = new TextBox();
            this.textBox20 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox22 = new TextBox();
            this.label53 = new Label();
            this.label52 = new Label();
            this.label51 = new Label();
            this.label62 = new Label();
            this.textBox10 = new TextBox();
            this.textBox11 = new TextBox();
            this.label55 = new Label();
            this.comboBox1 = new ComboBox();
            this.label50 = new Label();
            this.label49 = new Label();
            this.comboBox2 = new ComboBox();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.panel6 = new Panel();
            this.label34 = new Label();
            this.panel7 = new Panel();
            this.label30 = new Label();
            this.pictureBox2 = new PictureBox();
            this.textBox14 = new TextBox();
            this.textBox13 = new TextBox();
            this.comboBox4 = new ComboBox();
            this.dateTimePicker1 = new DateTimePicker();
            this.label15 = new Label();
            this.label16 = new Label();
            this.comboBox3 = new ComboBox();
            this.label8 = new Label();
            this.label19 = new Label();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.groupBox2 = new GroupBox();
            this.label21 = new Label();
            this.label25 = new Label();
            this.label27 = new Label();
            this.label24 = new Label();
            this.label23 = new Label();
            this.label33 = new Label();
            this.textBox28 = new TextBox();
            this.textBox29 = new TextBox();
            this.textBox30 = new TextBox();
            this.textBox31 = new TextBox();
            this.textBox32 = new TextBox();
            this.textBox33 = new TextBox();
            this.label9 = new Label();
            this.label17 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.panel5.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label57.Location = new Point(6, 50);
            this.label57.Margin = new Padding(4, 0, 4, 0);
            this.label57.Name = StringTable.LookupString988();
            this.label57.Size = new Size(58, 13);
            this.label57.TabIndex = 12;
            this.label57.Text = StringTable.GetString30();
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new Point(10, 162);
            this.label61.Margin = new Padding(4, 0, 4, 0);
            this.label61.Name = StringTable.LookupString989();
            this.label61.Size = new Size(36, 13);
            this.label61.TabIndex = 8;
            this.label61.Text = StringTable.GetString38();
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label60.Location = new Point(6, 134);
            this.label60.Margin = new Padding(4, 0, 4, 0);
            this.label60.Name = StringTable.LookupString990();
            this.label60.Size = new Size(69, 13);
            this.label60.TabIndex = 9;
            this.label60.Text = StringTable.GetString36();
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label59.Location = new Point(6, 106);
            this.label59.Margin = new Padding(4, 0, 4, 0);
            this.label59.Name = StringTable.LookupString991();
            this.label59.Size = new Size(82, 13);
            this.label59.TabIndex = 10;
            this.label59.Text = StringTable.GetString34();
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.FromArgb(89, 120, 187);
            this.panel5.Controls.Add(this.button3);
            this.panel5.Controls.Add(this.label36);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = StringTable.GetString45();
            this.panel5.Size = new Size(963, 60);
            this.panel5.TabIndex = 87;
            this.panel5.MouseDown += new MouseEventHandler(this.panel5_MouseDown);
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font(StringTable.GetString6(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button3.ForeColor = Color.White;
            this.button3.Location = new Point(933, 0);
            this.button3.Name = StringTable.GetString43();
            this.button3.Size = new Size(30, 30);
            this.button3.TabIndex = 19;
            this.button3.Text = StringTable.GetString44();
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label36
            // 
            this.label36.Anchor = AnchorStyles.None;
            this.label36.AutoSize = true;
            this.label36.Font = new Font(StringTable.GetString6(), 16F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label36.ForeColor = Color.White;
            this.label36.Location = new Point(386, 17);
            this.label36.Name = StringTable.GetString46();
            this.label36.Size = new Size(192, 26);
            this.label36.TabIndex = 0;
            this.label36.Text = StringTable.LookupString992();
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new Point(6, 78);
            this.label58.Margin = new Padding(4, 0, 4, 0);
            this.label58.Name = StringTable.LookupString993();
            this.label58.Size = new Size(68, 13);
            this.label58.TabIndex = 11;
            this.label58.Text = StringTable.GetString32();
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Enabled = false;
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new Point(130, 94);
            this.dateTimePicker2.Margin = new Padding(2);
            this.dateTimePicker2.Name = StringTable.LookupString994();
            this.dateTimePicker2.Size = new Size(125, 20);
            this.dateTimePicker2.TabIndex = 68;
            // 
            // button1
            // 
            this.button1.BackColor = Color.FromArgb(89, 120, 187);
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(748, 538);
            this.button1.Margin = new Padding(2);
            this.button1.Name = StringTable.GetString39();
            this.button1.Size = new Size(100, 40);
            this.button1.TabIndex = 17;
            this.button1.Text = StringTable.GetString40();
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = Color.FromArgb(89, 120, 187);
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.White;
            this.button2.Location = new Point(852, 538);
            this.button2.Margin = new Padding(2);
            this.button2.Name = StringTable.GetString41();
            this.button2.Size = new Size(100, 40);
            this.button2.TabIndex = 18;
            this.button2.Text = StringTable.LookupString995();
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new Point(28, 222);
            this.label54.Margin = new Padding(2, 0, 2, 0);
            this.label54.Name = StringTable.LookupString996();
            this.label54.Size = new Size(42, 13);
            this.label54.TabIndex = 78;
            this.label54.Text = StringTable.GetText474();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(130, 219);
            this.textBox1.Margin = new Padding(2);
            this.textBox1.Name = StringTable.LookupString997();
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(125, 20);
            this.textBox1.TabIndex = 82;
            this.textBox1.MouseDoubleClick += new MouseEventHandler(this.textBox1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new Font(StringTable.GetText526(), 12F);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 });
            this.contextMenuStrip1.Name = StringTable.GetText527();
            this.contextMenuStrip1.Size = new Size(128, 56);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ButtonImages.FirstMenuIcon();
            this.toolStripMenuItem1.Name = StringTable.GetText529();
            this.toolStripMenuItem1.Size = new Size(127, 26);
            this.toolStripMenuItem1.Text = StringTable.LookupString998();
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = ButtonImages.SecondMenuIcon();
            this.toolStripMenuItem2.Name = StringTable.GetText687();
            this.toolStripMenuItem2.Size = new Size(127, 26);
            this.toolStripMenuItem2.Text = StringTable.GetString353();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ButtonImages.PhotoPlaceholder();
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(265, 46);
            this.pictureBox1.Margin = new Padding(2);
            this.pictureBox1.Name = StringTable.LookupString999();
            this.pictureBox1.Size = new Size(173, 200);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 79;
            this.pictureBox1.TabStop = false;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label56.Location = new Point(6, 22);
            this.label56.Margin = new Padding(4, 0, 4, 0);
            this.label56.Name = StringTable.LookupString1000();
            this.label56.Size = new Size(38, 13);
            this.label56.TabIndex = 13;
            this.label56.Text = StringTable.GetString28();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label61);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.label59);
            this.groupBox1.Controls.Add(this.label58);
            this.groupBox1.Controls.Add(this.label57);
            this.groupBox1.Controls.Add(this.label56);
            this.groupBox1.Controls.Add(this.textBox17);
            this.groupBox1.Controls.Add(this.textBox18);
            this.groupBox1.Controls.Add(this.textBox19);
            this.groupBox1.Controls.Add(this.textBox20);
            this.groupBox1.Controls.Add(this.textBox21);
            this.groupBox1.Controls.Add(this.textBox22);
            this.groupBox1.Location = new Point(31, 257);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = StringTable.LookupString1001();
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(407, 196);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.GetString47();
            // 
            // textBox17
            // 
            this.textBox17.Location = new Point(99, 155);
            this.textBox17.Margin = new Padding(4);
            this.textBox17.Name = StringTable.LookupString1002();
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new Size(125, 20);
            this.textBox17.TabIndex = 15;
            this.textBox17.MouseDoubleClick += new MouseEventHandler(this.textBox17_MouseDoubleClick);
            // 
            // textBox18
            // 
            this.textBox18.Location = new Point(99, 131);
            this.textBox18.Margin = new Padding(4);
            this.textBox18.Name = StringTable.LookupString1003();
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new Size(125, 20);
            this.textBox18.TabIndex = 14;
            this.textBox18.MouseDoubleClick += new MouseEventHandler(this.textBox18_MouseDoubleClick);
            // 
            // textBox19
            // 
            this.textBox19.Location = new Point(99, 103);
            this.textBox19.Margin = new Padding(4);
            this.textBox19.Name = StringTable.LookupString1004();
            this.textBox19.ReadOnly = true;
            this.textBox19.Size = new Size(125, 20);
            this.textBox19.TabIndex = 13;
            this.textBox19.MouseDoubleClick += new MouseEventHandler(this.textBox19_MouseDoubleClick);
            // 
            // textBox20
            // 
            this.textBox20.Location = new Point(99, 75);
            this.textBox20.Margin = new Padding(4);
            this.textBox20.Name = StringTable.LookupString1005();
            this.textBox20.ReadOnly = true;
            this.textBox20.Size = new Size(125, 20);
            this.textBox20.TabIndex = 12;
            this.textBox20.MouseDoubleClick += new MouseEventHandler(this.textBox20_MouseDoubleClick);
            // 
            // textBox21
            // 
            this.textBox21.Location = new Point(99, 47);
            this.textBox21.Margin = new Padding(4);
            this.textBox21.Name = StringTable.LookupString1006();
            this.textBox21.ReadOnly = true;
            this.textBox21.Size = new Size(125, 20);
            this.textBox21.TabIndex = 11;
            this.textBox21.MouseDoubleClick += new MouseEventHandler(this.textBox21_MouseDoubleClick);
            // 
            // textBox22
            // 
            this.textBox22.Location = new Point(99, 19);
            this.textBox22.Margin = new Padding(4);
            this.textBox22.Name = StringTable.LookupString1007();
            this.textBox22.ReadOnly = true;
            this.textBox22.Size = new Size(302, 20);
            this.textBox22.TabIndex = 10;
            this.textBox22.MouseDoubleClick += new MouseEventHandler(this.textBox22_MouseDoubleClick);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = SystemColors.ControlText;
            this.label53.Location = new Point(28, 100);
            this.label53.Margin = new Padding(2, 0, 2, 0);
            this.label53.Name = StringTable.LookupString1008();
            this.label53.Size = new Size(102, 13);
            this.label53.TabIndex = 77;
            this.label53.Text = StringTable.GetText472();
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new Point(28, 195);
            this.label52.Margin = new Padding(2, 0, 2, 0);
            this.label52.Name = StringTable.LookupString1009();
            this.label52.Size = new Size(37, 13);
            this.label52.TabIndex = 76;
            this.label52.Text = StringTable.GetText476();
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new Point(28, 171);
            this.label51.Margin = new Padding(2, 0, 2, 0);
            this.label51.Name = StringTable.LookupString1010();
            this.label51.Size = new Size(64, 13);
            this.label51.TabIndex = 75;
            this.label51.Text = StringTable.GetText478();
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new Point(28, 146);
            this.label62.Margin = new Padding(2, 0, 2, 0);
            this.label62.Name = StringTable.LookupString1011();
            this.label62.Size = new Size(42, 13);
            this.label62.TabIndex = 74;
            this.label62.Text = StringTable.GetText480();
            // 
            // textBox10
            // 
            this.textBox10.Location = new Point(130, 192);
            this.textBox10.Margin = new Padding(2);
            this.textBox10.Name = StringTable.LookupString1012();
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new Size(125, 20);
            this.textBox10.TabIndex = 81;
            this.textBox10.MouseDoubleClick += new MouseEventHandler(this.textBox10_MouseDoubleClick);
            // 
            // textBox11
            // 
            this.textBox11.Location = new Point(130, 168);
            this.textBox11.Margin = new Padding(2);
            this.textBox11.Name = StringTable.LookupString1013();
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new Size(125, 20);
            this.textBox11.TabIndex = 80;
            this.textBox11.MouseDoubleClick += new MouseEventHandler(this.textBox11_MouseDoubleClick);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new Point(28, 121);
            this.label55.Margin = new Padding(2, 0, 2, 0);
            this.label55.Name = StringTable.LookupString1014();
            this.label55.Size = new Size(37, 13);
            this.label55.TabIndex = 73;
            this.label55.Text = StringTable.GetText482();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(130, 143);
            this.comboBox1.Margin = new Padding(2);
            this.comboBox1.Name = StringTable.LookupString1015();
            this.comboBox1.Size = new Size(125, 21);
            this.comboBox1.TabIndex = 72;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label50.Location = new Point(28, 73);
            this.label50.Margin = new Padding(2, 0, 2, 0);
            this.label50.Name = StringTable.LookupString1016();
            this.label50.Size = new Size(57, 13);
            this.label50.TabIndex = 71;
            this.label50.Text = StringTable.GetText484();
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label49.Location = new Point(28, 49);
            this.label49.Margin = new Padding(2, 0, 2, 0);
            this.label49.Name = StringTable.LookupString1017();
            this.label49.Size = new Size(40, 13);
            this.label49.TabIndex = 70;
            this.label49.Text = StringTable.GetText486();
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Enabled = false;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(130, 118);
            this.comboBox2.Margin = new Padding(2);
            this.comboBox2.Name = StringTable.LookupString1018();
            this.comboBox2.Size = new Size(125, 21);
            this.comboBox2.TabIndex = 69;
            // 
            // textBox8
            // 
            this.textBox8.Location = new Point(130, 70);
            this.textBox8.Margin = new Padding(2);
            this.textBox8.Name = StringTable.LookupString1019();
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new Size(125, 20);
            this.textBox8.TabIndex = 67;
            this.textBox8.MouseDoubleClick += new MouseEventHandler(this.textBox8_MouseDoubleClick);
            // 
            // textBox9
            // 
            this.textBox9.Location = new Point(130, 46);
            this.textBox9.Margin = new Padding(2);
            this.textBox9.Name = StringTable.LookupString1020();
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new Size(125, 20);
            this.textBox9.TabIndex = 66;
            this.textBox9.MouseDoubleClick += new MouseEventHandler(this.textBox9_MouseDoubleClick);
            // 
            // panel6
            // 
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label34);
            this.panel6.Controls.Add(this.pictureBox1);
            this.panel6.Controls.Add(this.textBox9);
            this.panel6.Controls.Add(this.textBox8);
            this.panel6.Controls.Add(this.comboBox2);
            this.panel6.Controls.Add(this.dateTimePicker2);
            this.panel6.Controls.Add(this.label49);
            this.panel6.Controls.Add(this.label50);
            this.panel6.Controls.Add(this.comboBox1);
            this.panel6.Controls.Add(this.label54);
            this.panel6.Controls.Add(this.label55);
            this.panel6.Controls.Add(this.textBox1);
            this.panel6.Controls.Add(this.textBox11);
            this.panel6.Controls.Add(this.textBox10);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Controls.Add(this.label62);
            this.panel6.Controls.Add(this.label53);
            this.panel6.Controls.Add(this.label51);
            this.panel6.Controls.Add(this.label52);
            this.panel6.Location = new Point(12, 66);
            this.panel6.Name = StringTable.LookupString1021();
            this.panel6.Size = new Size(467, 467);
            this.panel6.TabIndex = 89;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new Font(StringTable.GetString6(), 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label34.ForeColor = Color.FromArgb(51, 51, 76);
            this.label34.Location = new Point(176, 5);
            this.label34.Name = StringTable.LookupString1022();
            this.label34.Size = new Size(147, 20);
            this.label34.TabIndex = 84;
            this.label34.Text = StringTable.LookupString1023();
            // 
            // panel7
            // 
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label30);
            this.panel7.Controls.Add(this.pictureBox2);
            this.panel7.Controls.Add(this.textBox14);
            this.panel7.Controls.Add(this.textBox13);
            this.panel7.Controls.Add(this.comboBox4);
            this.panel7.Controls.Add(this.dateTimePicker1);
            this.panel7.Controls.Add(this.label15);
            this.panel7.Controls.Add(this.label16);
            this.panel7.Controls.Add(this.comboBox3);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.label19);
            this.panel7.Controls.Add(this.textBox5);
            this.panel7.Controls.Add(this.textBox6);
            this.panel7.Controls.Add(this.textBox7);
            this.panel7.Controls.Add(this.groupBox2);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label17);
            this.panel7.Controls.Add(this.label31);
            this.panel7.Controls.Add(this.label32);
            this.panel7.Location = new Point(485, 66);
            this.panel7.Name = StringTable.LookupString1024();
            this.panel7.Size = new Size(467, 467);
            this.panel7.TabIndex = 1;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new Font(StringTable.GetString6(), 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label30.ForeColor = Color.FromArgb(51, 51, 76);
            this.label30.Location = new Point(193, 5);
            this.label30.Name = StringTable.LookupString1025();
            this.label30.Size = new Size(148, 20);
            this.label30.TabIndex = 85;
            this.label30.Text = StringTable.LookupString1026();
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ButtonImages.PhotoPlaceholder();
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox2.Location = new Point(265, 46);
            this.pictureBox2.Margin = new Padding(2);
            this.pictureBox2.Name = StringTable.LookupString1027();
            this.pictureBox2.Size = new Size(173, 200);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 79;
            this.pictureBox2.TabStop = false;
            // 
            // textBox14
            // 
            this.textBox14.Location = new Point(130, 46);
            this.textBox14.Margin = new Padding(2);
            this.textBox14.Name = StringTable.LookupString1028();
            this.textBox14.Size = new Size(125, 20);
            this.textBox14.TabIndex = 2;
            // 
            // textBox13
            // 
            this.textBox13.Location = new Point(130, 70);
            this.textBox13.Margin = new Padding(2);
            this.textBox13.Name = StringTable.LookupString1029();
            this.textBox13.Size = new Size(125, 20);
            this.textBox13.TabIndex = 3;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new Point(130, 118);
            this.comboBox4.Margin = new Padding(2);
            this.comboBox4.Name = StringTable.LookupString1030();
            this.comboBox4.Size = new Size(125, 21);
            this.comboBox4.TabIndex = 5;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(130, 94);
            this.dateTimePicker1.Margin = new Padding(2);
            this.dateTimePicker1.Name = StringTable.LookupString1031();
            this.dateTimePicker1.Size = new Size(125, 20);
            this.dateTimePicker1.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label15.Location = new Point(28, 49);
            this.label15.Margin = new Padding(2, 0, 2, 0);
            this.label15.Name = StringTable.LookupString1032();
            this.label15.Size = new Size(40, 13);
            this.label15.TabIndex = 70;
            this.label15.Text = StringTable.GetText486();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label16.Location = new Point(28, 73);
            this.label16.Margin = new Padding(2, 0, 2, 0);
            this.label16.Name = StringTable.LookupString1033();
            this.label16.Size = new Size(57, 13);
            this.label16.TabIndex = 71;
            this.label16.Text = StringTable.GetText484();
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(130, 143);
            this.comboBox3.Margin = new Padding(2);
            this.comboBox3.Name = StringTable.LookupString1034();
            this.comboBox3.Size = new Size(125, 21);
            this.comboBox3.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(28, 222);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = StringTable.LookupString1035();
            this.label8.Size = new Size(42, 13);
            this.label8.TabIndex = 78;
            this.label8.Text = StringTable.GetText474();
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(28, 121);
            this.label19.Margin = new Padding(2, 0, 2, 0);
            this.label19.Name = StringTable.LookupString1036();
            this.label19.Size = new Size(37, 13);
            this.label19.TabIndex = 73;
            this.label19.Text = StringTable.GetText482();
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(130, 219);
            this.textBox5.Margin = new Padding(2);
            this.textBox5.Name = StringTable.LookupString1037();
            this.textBox5.Size = new Size(125, 20);
            this.textBox5.TabIndex = 9;
            // 
            // textBox6
            // 
            this.textBox6.Location = new Point(130, 168);
            this.textBox6.Margin = new Padding(2);
            this.textBox6.Name = StringTable.LookupString1038();
            this.textBox6.Size = new Size(125, 20);
            this.textBox6.TabIndex = 7;
            // 
            // textBox7
            // 
            this.textBox7.Location = new Point(130, 192);
            this.textBox7.Margin = new Padding(2);
            this.textBox7.Name = StringTable.LookupString1039();
            this.textBox7.Size = new Size(125, 20);
            this.textBox7.TabIndex = 8;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.textBox28);
            this.groupBox2.Controls.Add(this.textBox29);
            this.groupBox2.Controls.Add(this.textBox30);
            this.groupBox2.Controls.Add(this.textBox31);
            this.groupBox2.Controls.Add(this.textBox32);
            this.groupBox2.Controls.Add(this.textBox33);
            this.groupBox2.Location = new Point(31, 257);
            this.groupBox2.Margin = new Padding(2);
            this.groupBox2.Name = StringTable.LookupString1040();
            this.groupBox2.Padding = new Padding(2);
            this.groupBox2.Size = new Size(407, 196);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringTable.GetString47();
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(10, 162);
            this.label21.Margin = new Padding(4, 0, 4, 0);
            this.label21.Name = StringTable.LookupString1041();
            this.label21.Size = new Size(36, 13);
            this.label21.TabIndex = 8;
            this.label21.Text = StringTable.GetString38();
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label25.Location = new Point(6, 134);
            this.label25.Margin = new Padding(4, 0, 4, 0);
            this.label25.Name = StringTable.LookupString1042();
            this.label25.Size = new Size(69, 13);
            this.label25.TabIndex = 9;
            this.label25.Text = StringTable.GetString36();
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label27.Location = new Point(6, 106);
            this.label27.Margin = new Padding(4, 0, 4, 0);
            this.label27.Name = StringTable.LookupString1043();
            this.label27.Size = new Size(82, 13);
            this.label27.TabIndex = 10;
            this.label27.Text = StringTable.GetString34();
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(6, 78);
            this.label24.Margin = new Padding(4, 0, 4, 0);
            this.label24.Name = StringTable.LookupString1044();
            this.label24.Size = new Size(68, 13);
            this.label24.TabIndex = 11;
            this.label24.Text = StringTable.GetString32();
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label23.Location = new Point(6, 50);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = StringTable.LookupString1045();
            this.label23.Size = new Size(58, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = StringTable.GetString30();
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new Font(StringTable.GetString6(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label33.Location = new Point(6, 22);
            this.label33.Margin = new Padding(4, 0, 4, 0);
            this.label33.Name = StringTable.LookupString1046();
            this.label33.Size = new Size(38, 13);
            this.label33.TabIndex = 13;
            this.label33.Text = StringTable.GetString28();
            // 
            // textBox28
            // 
            this.textBox28.Location = new Point(99, 155);
            this.textBox28.Margin = new Padding(4);
            this.textBox28.Name = StringTable.LookupString1047();
            this.textBox28.Size = new Size(125, 20);
            this.textBox28.TabIndex = 16;
            // 
            // textBox29
            // 
            this.textBox29.Location = new Point(99, 131);
            this.textBox29.Margin = new Padding(4);
            this.textBox29.Name = StringTable.LookupString1048();
            this.textBox29.Size = new Size(125, 20);
            this.textBox29.TabIndex = 15;
            // 
            // textBox30
            // 
            this.textBox30.Location = new Point(99, 103);
            this.textBox30.Margin = new Padding(4);
            this.textBox30.Name = StringTable.LookupString1049();
            this.textBox30.Size = new Size(125, 20);
            this.textBox30.TabIndex = 14;
            // 
            // textBox31
            // 
            this.textBox31.Location = new Point(99, 75);
            this.textBox31.Margin = new Padding(4);
            this.textBox31.Name = StringTable.LookupString1050();
            this.textBox31.Size = new Size(125, 20);
            this.textBox31.TabIndex = 13;
            // 
            // textBox32
            // 
            this.textBox32.Location = new Point(99, 47);
            this.textBox32.Margin = new Padding(4);
            this.textBox32.Name = StringTable.LookupString1051();
            this.textBox32.Size = new Size(125, 20);
            this.textBox32.TabIndex = 12;
            // 
            // textBox33
            // 
            this.textBox33.Location = new Point(99, 19);
            this.textBox33.Margin = new Padding(4);
            this.textBox33.Name = StringTable.LookupString1052();
            this.textBox33.Size = new Size(302, 20);
            this.textBox33.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(28, 146);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = StringTable.LookupString1053();
            this.label9.Size = new Size(42, 13);
            this.label9.TabIndex = 74;
            this.label9.Text = StringTable.GetText480();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = SystemColors.ControlText;
            this.label17.Location = new Point(28, 100);
            this.label17.Margin = new Padding(2, 0, 2, 0);
            this.label17.Name = StringTable.LookupString1054();
            this.label17.Size = new Size(102, 13);
            this.label17.TabIndex = 77;
            this.label17.Text = StringTable.GetText472();
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(28, 171);
            this.label31.Margin = new Padding(2, 0, 2, 0);
            this.label31.Name = StringTable.LookupString1055();
            this.label31.Size = new Size(64, 13);
            this.label31.TabIndex = 75;
            this.label31.Text = StringTable.GetText478();
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(28, 195);
            this.label32.Margin = new Padding(2, 0, 2, 0);
            this.label32.Name = StringTable.LookupString1056();
            this.label32.Size = new Size(37, 13);
            this.label32.TabIndex = 76;
            this.label32.Text = StringTable.GetText476();
            // 
            // RecordEditorForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.button1;
            this.ClientSize = new Size(963, 583);
            this.ControlBox = false;
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject(StringTable.GetString16());
            this.Name = StringTable.LookupString1057();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.LookupString1057();
            this.Shown += new EventHandler(this.RecordEditorForm_Shown);
            this.MouseDown += new MouseEventHandler(this.RecordEditorForm_MouseDown);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
