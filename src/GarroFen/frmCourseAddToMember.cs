/*
 * Lets the user pick one entry from a Subject table and link it to a fixed course id by inserting
 * a PersonCourse record. The constructor loads the table into an owner-drawn combo box.
 * addButton_Click refuses a pair that IsEnrolled already reports and otherwise inserts it. On
 * success, Changed becomes true and DisplayName holds the linked id as a string for the caller to
 * read after closing.
 */
using System;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GarroFen.Business;
using App.Text;

namespace GarroFen
{
	internal class frmCourseAddToMember : Form
	{
		private BU_Course subject;

		private bool changed;

		private Guid courseId;

		private string displayName;

		private Label itemLabel;

		private ComboBox itemComboBox;

		private Button cancelButton;

		private Button addButton;

		private Button closeButton;

		private Label titleLabel;

		private Panel headerPanel;

		private Label infoLabel;

		[DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
		private static extern void ReleaseCapture();

		[DllImport("user32.DLL", EntryPoint = "SendMessage")]
		private static extern void SendMessage(IntPtr handle, int num1, int num2, int num3);

		public bool NeedAnUpdate
		{
			get
			{
				return changed;
			}
			set
			{
				changed = value;
			}
		}

		public string CoursToSelect
		{
			get
			{
				return displayName;
			}
			set
			{
				displayName = value;
			}
		}

		public bool ForceClose
		{
			get
			{
				return cancelled;
			}
			set
			{
				cancelled = value;
			}
		}

		/// <summary>
		/// Set only when the loaded table has no rows and the dialog closes itself during
		/// construction.
		/// </summary>
		private bool cancelled = false;

		private System.ComponentModel.IContainer components = null;

		public frmCourseAddToMember(string str, Guid guidTemp)
		{
			try
			{
				InitializeComponent();
				InitializeWindow();
				AdjustSize();
				// Centres the title in the header, for example (288 - 70) / 2 = 109.
				titleLabel.Left = (headerPanel.Size.Width - titleLabel.Size.Width) / 2;
				NeedAnUpdate = false;
				courseId = guidTemp;
				infoLabel.Text = StringTable.GetString68() + str;
				subject = new BU_Course();
				LoadItems();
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
			base.Height = RectangleToScreen(base.ClientRectangle).Top - Top + (addButton.Location.Y + addButton.Height + 10);
			base.Width = addButton.Location.X + addButton.Width + 12;
		}

		private void LoadItems()
		{
			// If GetTable returns false, the combo stays empty and disabled, and Add then fails
			// inside its catch. If it returns an empty table, the user is told and the dialog
			// closes.
			if (subject.select_all(out DataTable dataTable))
			{
				if (dataTable.Rows.Count > 0)
				{
					// The column names come from the Subject object; the value column must hold
					// text that parses as a Guid for addButton_Click.
					itemComboBox.DisplayMember = subject.DisplayFieldName();
					itemComboBox.ValueMember = subject.ValueFieldName();
					itemComboBox.DataSource = dataTable;
					itemComboBox.DrawMode = DrawMode.OwnerDrawFixed;
					itemComboBox.DrawItem += new DrawItemEventHandler(itemComboBox_DrawItem);
				}
				else
				{
					MessageBox.Show(StringTable.GetString69() + Environment.NewLine + StringTable.GetString70(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ForceClose = true;
					Close();
				}
			}
			else
			{
				itemComboBox.Enabled = false;
			}
		}

		private void itemComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			try
			{
				e.DrawBackground();
				DataRowView objRow = itemComboBox.Items[e.Index] as DataRowView;
				// Draws the same display column that DisplayMember names, read from the row's
				// DataRowView.
				string text = objRow[subject.DisplayFieldName()].ToString();
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(text, e.Font, brush, e.Bounds);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			try
			{
				DataRowView objRow = itemComboBox.SelectedItem as DataRowView;
				Guid gAtomicValue = new Guid(objRow.Row[subject.ValueFieldName()].ToString());
				BU_LPersonCourse objModuleVerwijderbaar = new BU_LPersonCourse();
				// Duplicate check against the stored links; a duplicate shows a message and leaves
				// the dialog open with Changed unchanged.
				if (objModuleVerwijderbaar.AlreadyHaveThisCourse(courseId, gAtomicValue))
				{
					string text = StringTable.GetString71();
					MessageBox.Show(text, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					objModuleVerwijderbaar.CourseId = gAtomicValue;
					objModuleVerwijderbaar.PersonId = courseId;
					objModuleVerwijderbaar.insert();
					CoursToSelect = objModuleVerwijderbaar.CourseId.ToString();
					// Changed is set only here, after Insert returns, so cancelling or closing
					// leaves it false.
					changed = true;
					CloseDialog();
				}
			}
			catch (Exception ex2)
			{
				MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex2.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			CloseDialog();
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			CloseDialog();
		}

		private void CloseDialog()
		{
			Close();
		}

		private void headerPanel_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
		}

		private void ItemPickerDialog_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmCourseAddToMember));
			itemLabel = new System.Windows.Forms.Label();
			itemComboBox = new System.Windows.Forms.ComboBox();
			cancelButton = new System.Windows.Forms.Button();
			addButton = new System.Windows.Forms.Button();
			closeButton = new System.Windows.Forms.Button();
			titleLabel = new System.Windows.Forms.Label();
			headerPanel = new System.Windows.Forms.Panel();
			infoLabel = new System.Windows.Forms.Label();
			headerPanel.SuspendLayout();
			SuspendLayout();
			itemLabel.AutoSize = true;
			itemLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			itemLabel.Location = new System.Drawing.Point(15, 105);
			itemLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			itemLabel.Name = StringTable.GetString72();
			itemLabel.Size = new System.Drawing.Size(54, 13);
			itemLabel.TabIndex = 40;
			itemLabel.Text = StringTable.GetString73();
			itemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			itemComboBox.FormattingEnabled = true;
			itemComboBox.Location = new System.Drawing.Point(73, 102);
			itemComboBox.Margin = new System.Windows.Forms.Padding(2);
			itemComboBox.Name = StringTable.GetString74();
			itemComboBox.Size = new System.Drawing.Size(204, 21);
			itemComboBox.TabIndex = 0;
			cancelButton.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
			cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cancelButton.FlatAppearance.BorderSize = 0;
			cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cancelButton.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cancelButton.ForeColor = System.Drawing.Color.White;
			cancelButton.Location = new System.Drawing.Point(73, 143);
			cancelButton.Margin = new System.Windows.Forms.Padding(2);
			cancelButton.Name = StringTable.GetString39();
			cancelButton.Size = new System.Drawing.Size(100, 40);
			cancelButton.TabIndex = 2;
			cancelButton.Text = StringTable.GetString40();
			cancelButton.UseVisualStyleBackColor = false;
			cancelButton.Click += new System.EventHandler(cancelButton_Click);
			addButton.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
			addButton.FlatAppearance.BorderSize = 0;
			addButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			addButton.Font = new System.Drawing.Font(StringTable.GetString6(), 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			addButton.ForeColor = System.Drawing.Color.White;
			addButton.Location = new System.Drawing.Point(177, 143);
			addButton.Margin = new System.Windows.Forms.Padding(2);
			addButton.Name = StringTable.GetString75();
			addButton.Size = new System.Drawing.Size(100, 40);
			addButton.TabIndex = 1;
			addButton.Text = StringTable.GetString76();
			addButton.UseVisualStyleBackColor = false;
			addButton.Click += new System.EventHandler(addButton_Click);
			closeButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			closeButton.FlatAppearance.BorderSize = 0;
			closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			closeButton.Font = new System.Drawing.Font(StringTable.GetString6(), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			closeButton.ForeColor = System.Drawing.Color.White;
			closeButton.Location = new System.Drawing.Point(258, 0);
			closeButton.Name = StringTable.GetString43();
			closeButton.Size = new System.Drawing.Size(30, 30);
			closeButton.TabIndex = 3;
			closeButton.Text = StringTable.GetString44();
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += new System.EventHandler(closeButton_Click);
			titleLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			titleLabel.AutoSize = true;
			titleLabel.Font = new System.Drawing.Font(StringTable.GetString6(), 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			titleLabel.ForeColor = System.Drawing.Color.White;
			titleLabel.Location = new System.Drawing.Point(97, 18);
			titleLabel.Name = StringTable.GetString46();
			titleLabel.Size = new System.Drawing.Size(70, 26);
			titleLabel.TabIndex = 0;
			titleLabel.Text = StringTable.GetString77();
			headerPanel.BackColor = System.Drawing.Color.FromArgb(9, 97, 131);
			headerPanel.Controls.Add(closeButton);
			headerPanel.Controls.Add(titleLabel);
			headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			headerPanel.Location = new System.Drawing.Point(0, 0);
			headerPanel.Name = StringTable.GetString45();
			headerPanel.Size = new System.Drawing.Size(288, 60);
			headerPanel.TabIndex = 36;
			headerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(headerPanel_MouseDown);
			infoLabel.AutoSize = true;
			infoLabel.Location = new System.Drawing.Point(15, 74);
			infoLabel.Name = StringTable.GetString78();
			infoLabel.Size = new System.Drawing.Size(126, 13);
			infoLabel.TabIndex = 41;
			infoLabel.Text = StringTable.GetString79();
			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(288, 194);
			base.ControlBox = false;
			Controls.Add(infoLabel);
			Controls.Add(itemLabel);
			Controls.Add(itemComboBox);
			Controls.Add(cancelButton);
			Controls.Add(addButton);
			Controls.Add(headerPanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringTable.GetString16());
			Name = StringTable.GetString80();
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = StringTable.GetString80();
			MouseDown += new System.Windows.Forms.MouseEventHandler(ItemPickerDialog_MouseDown);
			headerPanel.ResumeLayout(false);
			headerPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}

}
