/*
 * Adds or edits one BU_CardXAccess record through a borderless dialog with two counts, an end date and a
 * free-text field. The constructor picks the mode: the string-only overload prepares a new record
 * for the given person id, and the overload taking a BU_CardXAccess fills the controls from it.
 * saveButton_Click either builds and inserts a new BU_CardXAccess or updates the existing one, then sets
 * NeedAnUpdate and CardXAccessIdToSelect and closes. Callers read them after the dialog closes.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GarroFen.Business;
using GarroFen.Resoucres;
using App.Text;

namespace GarroFen
{
	internal class frmCardXAccess : Form
	{
		/// <summary>
		/// Set once by the constructor and checked by saveButton_Click to choose between insert and
		/// update.
		/// </summary>
		private Mode mode;

		/// <summary>
		/// Set only by the edit constructor; in Add mode it stays null and the save path never
		/// touches it.
		/// </summary>
		private BU_CardXAccess course;

		/// <summary>
		/// Becomes true only after Insert or Update returns without throwing, so a closed dialog
		/// with NeedAnUpdate false means nothing was written.
		/// </summary>
		private bool saved;

		private string result;

		/// <summary>
		/// In Add mode this must parse as a Guid at save time; otherwise the Guid constructor
		/// throws and the catch shows the error without saving.
		/// </summary>
		private string courseId;

		private Panel headerPanel;

		private Button closeButton;

		private Label titleLabel;

		private Button cancelButton;

		private Button saveButton;

		private Label enrolledLabel;

		private Label capacityLabel;

		private NumericUpDown enrolledUpDown;

		private NumericUpDown capacityUpDown;

		private Button enrolledUpButton;

		private Button enrolledDownButton;

		private Button capacityDownButton;

		private Button capacityUpButton;

		private Label endDateLabel;

		private DateTimePicker endDatePicker;

		private Label roomLabel;

		private RichTextBox roomTextBox;

		[DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
		private static extern void ReleaseCapture();

		[DllImport("user32.DLL", EntryPoint = "SendMessage")]
		private static extern void SendMessage(IntPtr handle, int num1, int num2, int num3);

		public bool NeedAnUpdate
		{
			get
			{
				return saved;
			}
			set
			{
				saved = value;
			}
		}

		public string CardXAccessIdToSelect
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Add mode: enrolled starts at 10 and the end date at one year after the picker's initial
		/// value.
		/// </summary>
		public frmCardXAccess(string str)
		{
			try
			{
				InitializeComponent();
				saved = false;
				courseId = str;
				mode = Mode.Add;
				enrolledUpDown.Value = 10m;
				InitializeWindow();
				AdjustSize();
				DateTime dateTime = endDatePicker.Value;
				endDatePicker.Value = dateTime.AddMonths(12);
				// Hides each NumericUpDown's first child control, its built-in spin buttons, so
				// the separate plus and minus buttons are the only stepping controls.
				enrolledUpDown.Controls[0].Visible = false;
				capacityUpDown.Controls[0].Visible = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public frmCardXAccess(BU_CardXAccess objLicentie, string str)
		{
			try
			{
				InitializeComponent();
				saved = false;
				courseId = str;
				mode = Mode.Edit;
				course = objLicentie;
				InitializeWindow();
				AdjustSize();
				// LoadCourse runs after InitializeWindow and AdjustSize, so it overwrites the
				// designer defaults with the record's values.
				LoadCourse(objLicentie);
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void InitializeWindow()
		{
			Text = StringTable.GetString1();
			base.ControlBox = false;
			base.MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
		}

		private void AdjustSize()
		{
			// The first term is the gap between the window's top edge and its client area, and the
			// rest is the save button's bottom plus 10. For example, 310 + 40 + 10 gives a client
			// height of 360 plus that gap, and the width is 184 + 100 + 12 = 296.
			base.Height = RectangleToScreen(base.ClientRectangle).Top - Top + (saveButton.Location.Y + saveButton.Height + 10);
			base.Width = saveButton.Location.X + saveButton.Width + 12;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void LoadCourse(BU_CardXAccess objLicentie)
		{
			enrolledUpDown.Value = objLicentie.NbAccessMax;
			capacityUpDown.Value = objLicentie.NbAccessUsed;
			// When there is no end date, the picker switches to a custom text format, but its
			// Value is kept. Saving still writes that Value as the end date.
			if (!objLicentie.ExpirationDate.HasValue)
			{
				endDatePicker.Format = DateTimePickerFormat.Custom;
				endDatePicker.CustomFormat = StringTable.GetString49();
			}
			else
			{
				endDatePicker.Format = DateTimePickerFormat.Short;
				endDatePicker.Value = Convert.ToDateTime(objLicentie.ExpirationDate);
			}
			roomTextBox.Text = objLicentie.Memo;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (mode == Mode.Add)
				{
					BU_CardXAccess objLicentie = new BU_CardXAccess();
					objLicentie.NbAccessMax = Convert.ToInt32(enrolledUpDown.Value);
					objLicentie.NbAccessUsed = Convert.ToInt32(capacityUpDown.Value);
					// Creation date is the moment of saving and Order always starts at 0; only the
					// edited fields come from the controls.
					objLicentie.PersonId = new Guid(courseId);
					objLicentie.CreationDate = DateTime.Now;
					objLicentie.ExpirationDate = endDatePicker.Value;
					objLicentie.Order = 0;
					objLicentie.Memo = roomTextBox.Text;
					objLicentie.insert();
					result = objLicentie.Id.ToString();
				}
				else if (mode == Mode.Edit)
				{
					course.NbAccessMax = Convert.ToInt32(enrolledUpDown.Value);
					course.NbAccessUsed = Convert.ToInt32(capacityUpDown.Value);
					course.ExpirationDate = endDatePicker.Value;
					course.Memo = roomTextBox.Text;
					course.update();
					result = course.Id.ToString();
				}
				saved = true;
				// Closes through the cancel handler only after NeedAnUpdate and CardXAccessIdToSelect are set.
				cancelButton_Click(sender, e);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// All three MouseDown handlers release mouse capture and send the same fixed message to
		/// the form's own handle.
		/// </summary>
		private void headerPanel_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
		}

		private void EntryEditorForm2_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
		}

		private void titleLabel_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
		}

		private void enrolledUpButton_Click(object sender, EventArgs e)
		{
			if (enrolledUpDown.Value < enrolledUpDown.Maximum)
			{
				enrolledUpDown.Value += decimal.One;
			}
		}

		private void enrolledDownButton_Click(object sender, EventArgs e)
		{
			if (enrolledUpDown.Value > enrolledUpDown.Minimum)
			{
				enrolledUpDown.Value -= decimal.One;
			}
		}

		private void capacityUpButton_Click(object sender, EventArgs e)
		{
			// Stepping up is allowed only while capacity is at most the enrolled count. With
			// enrolled at 10, capacity can go from 10 to 11, and at 11 the button stops. Typed
			// values are not limited this way.
			if (capacityUpDown.Value < capacityUpDown.Maximum && capacityUpDown.Value <= enrolledUpDown.Value)
			{
				capacityUpDown.Value += decimal.One;
			}
		}

		private void capacityDownButton_Click(object sender, EventArgs e)
		{
			if (capacityUpDown.Value > capacityUpDown.Minimum)
			{
				capacityUpDown.Value -= decimal.One;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmCardXAccess));
			headerPanel = new System.Windows.Forms.Panel();
			closeButton = new System.Windows.Forms.Button();
			titleLabel = new System.Windows.Forms.Label();
			cancelButton = new System.Windows.Forms.Button();
			saveButton = new System.Windows.Forms.Button();
			enrolledLabel = new System.Windows.Forms.Label();
			capacityLabel = new System.Windows.Forms.Label();
			enrolledUpDown = new System.Windows.Forms.NumericUpDown();
			capacityUpDown = new System.Windows.Forms.NumericUpDown();
			enrolledUpButton = new System.Windows.Forms.Button();
			enrolledDownButton = new System.Windows.Forms.Button();
			capacityDownButton = new System.Windows.Forms.Button();
			capacityUpButton = new System.Windows.Forms.Button();
			endDateLabel = new System.Windows.Forms.Label();
			endDatePicker = new System.Windows.Forms.DateTimePicker();
			roomLabel = new System.Windows.Forms.Label();
			roomTextBox = new System.Windows.Forms.RichTextBox();
			headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)enrolledUpDown).BeginInit();
			((System.ComponentModel.ISupportInitialize)capacityUpDown).BeginInit();
			SuspendLayout();
			headerPanel.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
			headerPanel.Controls.Add(closeButton);
			headerPanel.Controls.Add(titleLabel);
			headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			headerPanel.Location = new System.Drawing.Point(0, 0);
			headerPanel.Name = StringTable.GetString45();
			headerPanel.Size = new System.Drawing.Size(295, 60);
			headerPanel.TabIndex = 26;
			headerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(headerPanel_MouseDown);
			closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			closeButton.FlatAppearance.BorderSize = 0;
			closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			closeButton.Font = new System.Drawing.Font(StringTable.GetString6(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			closeButton.ForeColor = System.Drawing.Color.White;
			closeButton.Location = new System.Drawing.Point(265, 0);
			closeButton.Name = StringTable.GetString43();
			closeButton.Size = new System.Drawing.Size(30, 30);
			closeButton.TabIndex = 4;
			closeButton.Text = StringTable.GetString44();
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += new System.EventHandler(closeButton_Click);
			titleLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			titleLabel.AutoSize = true;
			titleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			titleLabel.ForeColor = System.Drawing.Color.White;
			titleLabel.Location = new System.Drawing.Point(66, 17);
			titleLabel.Name = StringTable.GetString46();
			titleLabel.Size = new System.Drawing.Size(167, 26);
			titleLabel.TabIndex = 0;
			titleLabel.Text = StringTable.GetString50();
			titleLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(titleLabel_MouseDown);
			cancelButton.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
			cancelButton.FlatAppearance.BorderSize = 0;
			cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cancelButton.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cancelButton.ForeColor = System.Drawing.Color.White;
			cancelButton.Location = new System.Drawing.Point(80, 310);
			cancelButton.Margin = new System.Windows.Forms.Padding(2);
			cancelButton.Name = StringTable.GetString39();
			cancelButton.Size = new System.Drawing.Size(100, 40);
			cancelButton.TabIndex = 25;
			cancelButton.Text = StringTable.GetString40();
			cancelButton.UseVisualStyleBackColor = false;
			cancelButton.Click += new System.EventHandler(cancelButton_Click);
			saveButton.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
			saveButton.FlatAppearance.BorderSize = 0;
			saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			saveButton.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			saveButton.ForeColor = System.Drawing.Color.White;
			saveButton.Location = new System.Drawing.Point(184, 310);
			saveButton.Margin = new System.Windows.Forms.Padding(2);
			saveButton.Name = StringTable.GetString41();
			saveButton.Size = new System.Drawing.Size(100, 40);
			saveButton.TabIndex = 24;
			saveButton.Text = StringTable.GetString42();
			saveButton.UseVisualStyleBackColor = false;
			saveButton.Click += new System.EventHandler(saveButton_Click);
			enrolledLabel.AutoSize = true;
			enrolledLabel.Location = new System.Drawing.Point(12, 69);
			enrolledLabel.Name = StringTable.GetString51();
			enrolledLabel.Size = new System.Drawing.Size(130, 13);
			enrolledLabel.TabIndex = 27;
			enrolledLabel.Text = StringTable.GetString52();
			capacityLabel.AutoSize = true;
			capacityLabel.Location = new System.Drawing.Point(12, 101);
			capacityLabel.Name = StringTable.GetString53();
			capacityLabel.Size = new System.Drawing.Size(127, 13);
			capacityLabel.TabIndex = 28;
			capacityLabel.Text = StringTable.GetString54();
			enrolledUpDown.Location = new System.Drawing.Point(148, 67);
			enrolledUpDown.Maximum = new decimal(new int[4] { 9999999, 0, 0, 0 });
			enrolledUpDown.Name = StringTable.GetString55();
			enrolledUpDown.Size = new System.Drawing.Size(72, 20);
			enrolledUpDown.TabIndex = 29;
			capacityUpDown.Location = new System.Drawing.Point(148, 98);
			capacityUpDown.Maximum = new decimal(new int[4] { 9999999, 0, 0, 0 });
			capacityUpDown.Name = StringTable.GetString56();
			capacityUpDown.Size = new System.Drawing.Size(72, 20);
			capacityUpDown.TabIndex = 30;
			enrolledUpButton.BackgroundImage = Properties.Resources.plus35;
			enrolledUpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			enrolledUpButton.Location = new System.Drawing.Point(226, 65);
			enrolledUpButton.Name = StringTable.GetString57();
			enrolledUpButton.Size = new System.Drawing.Size(24, 24);
			enrolledUpButton.TabIndex = 31;
			enrolledUpButton.UseVisualStyleBackColor = true;
			enrolledUpButton.Click += new System.EventHandler(enrolledUpButton_Click);
			enrolledDownButton.BackgroundImage = Properties.Resources.minus35;
			enrolledDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			enrolledDownButton.Location = new System.Drawing.Point(256, 65);
			enrolledDownButton.Name = StringTable.GetString58();
			enrolledDownButton.Size = new System.Drawing.Size(24, 24);
			enrolledDownButton.TabIndex = 32;
			enrolledDownButton.UseVisualStyleBackColor = true;
			enrolledDownButton.Click += new System.EventHandler(enrolledDownButton_Click);
			capacityDownButton.BackgroundImage = Properties.Resources.minus35;
			capacityDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			capacityDownButton.Location = new System.Drawing.Point(256, 95);
			capacityDownButton.Name = StringTable.GetString59();
			capacityDownButton.Size = new System.Drawing.Size(24, 24);
			capacityDownButton.TabIndex = 34;
			capacityDownButton.UseVisualStyleBackColor = true;
			capacityDownButton.Click += new System.EventHandler(capacityDownButton_Click);
			capacityUpButton.BackgroundImage = Properties.Resources.plus35;
			capacityUpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			capacityUpButton.Location = new System.Drawing.Point(226, 95);
			capacityUpButton.Name = StringTable.GetString60();
			capacityUpButton.Size = new System.Drawing.Size(24, 24);
			capacityUpButton.TabIndex = 33;
			capacityUpButton.UseVisualStyleBackColor = true;
			capacityUpButton.Click += new System.EventHandler(capacityUpButton_Click);
			endDateLabel.AutoSize = true;
			endDateLabel.Location = new System.Drawing.Point(12, 131);
			endDateLabel.Name = StringTable.GetString61();
			endDateLabel.Size = new System.Drawing.Size(92, 13);
			endDateLabel.TabIndex = 36;
			endDateLabel.Text = StringTable.GetString62();
			endDatePicker.Format = DateTimePickerFormat.Short;
			endDatePicker.Location = new System.Drawing.Point(148, 125);
			endDatePicker.Name = StringTable.GetString63();
			endDatePicker.Size = new System.Drawing.Size(132, 20);
			endDatePicker.TabIndex = 35;
			roomLabel.AutoSize = true;
			roomLabel.Location = new System.Drawing.Point(12, 159);
			roomLabel.Name = StringTable.GetString64();
			roomLabel.Size = new System.Drawing.Size(42, 13);
			roomLabel.TabIndex = 37;
			roomLabel.Text = StringTable.GetString65();
			roomTextBox.Location = new System.Drawing.Point(15, 183);
			roomTextBox.Margin = new System.Windows.Forms.Padding(2);
			roomTextBox.Name = StringTable.GetString66();
			roomTextBox.Size = new System.Drawing.Size(265, 109);
			roomTextBox.TabIndex = 38;
			roomTextBox.Text = StringTable.GetString1();
			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(295, 361);
			base.ControlBox = false;
			Controls.Add(roomTextBox);
			Controls.Add(roomLabel);
			Controls.Add(endDateLabel);
			Controls.Add(endDatePicker);
			Controls.Add(capacityDownButton);
			Controls.Add(capacityUpButton);
			Controls.Add(enrolledDownButton);
			Controls.Add(enrolledUpButton);
			Controls.Add(capacityUpDown);
			Controls.Add(enrolledUpDown);
			Controls.Add(capacityLabel);
			Controls.Add(enrolledLabel);
			Controls.Add(headerPanel);
			Controls.Add(cancelButton);
			Controls.Add(saveButton);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.GetString16());
			Name = StringTable.GetString67();
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = StringTable.GetString67();
			MouseDown += new System.Windows.Forms.MouseEventHandler(EntryEditorForm2_MouseDown);
			headerPanel.ResumeLayout(false);
			headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)enrolledUpDown).EndInit();
			((System.ComponentModel.ISupportInitialize)capacityUpDown).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
