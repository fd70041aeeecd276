/*
 * Runs a small dialog that either creates a new category or edits a given one, chosen by which
 * constructor is used. Both constructors build the controls, size the window, center the title and
 * fill the kind list. The edit constructor then copies the category's name, sort number and kind
 * into the controls. On save the inputs are checked, the category is inserted or updated, its id
 * is kept, saved is set and the dialog closes. Before showing the dialog the caller sets the
 * parent id, and afterwards it reads IsSaved and GetSavedId.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Text;
using GarroFen.Business;
using GarroFen.Resoucres;
using GarroFen.Utils;

namespace GarroFen.Forms;

internal class EntryEditForm : Form
{
	/// <summary>
	/// Used as an add/edit flag. Add means a new category is inserted on save, and Edit
	/// means the category passed to the constructor is updated.
	/// </summary>
	private Mode mode;

	private bool saved;

	private BU_ProductDuration category;

	private string savedId;

	/// <summary>
	/// Used only when inserting. Set it through SetParentId before Save is pressed, otherwise new
	/// categories get 0.
	/// </summary>
	private int parentId;

	private Panel headerPanel;

	private Button closeButton;

	private Label titleLabel;

	private Button decreaseButton;

	private Button increaseButton;

	private NumericUpDown sortOrderUpDown;

	private Label nameLabel;

	private Label sortOrderLabel;

	private TextBox nameTextBox;

	private Button cancelButton;

	private Button saveButton;

	private Label kindLabel;

	private ComboBox kindComboBox;

	private IContainer components = null;

	[DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
	private static extern void ReleaseCapture();

	[DllImport("user32.DLL", EntryPoint = "SendMessage")]
	private static extern void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

	public bool IsSaved()
	{
		return saved;
	}

	public void SetSaved(bool value)
	{
		saved = value;
	}

	public string GetSavedId()
	{
		return savedId;
	}

	public void SetSavedId(string value)
	{
		savedId = value;
	}

	public int GetParentId()
	{
		return parentId;
	}

	public void SetParentId(int value)
	{
		parentId = value;
	}

	/// <summary>
	/// Add mode. Any exception during setup is shown in a message box and swallowed, so the form
	/// still exists and can be shown.
	/// </summary>
	public EntryEditForm()
	{
		try
		{
			InitializeComponent();
			saved = false;
			mode = Mode.Add;
			ApplyWindowSettings();
			AdjustSize();
			// Centers the title in the header. With the designer sizes this is (258 - 71) / 2 =
			// 93.
			titleLabel.Left = (headerPanel.Size.Width - titleLabel.Size.Width) / 2;
			FillKindList();
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Edit mode. The list must be filled before LoadCategory runs, because loading selects a kind
	/// by searching the list items.
	/// </summary>
	public EntryEditForm(BU_ProductDuration category)
	{
		try
		{
			InitializeComponent();
			saved = false;
			mode = Mode.Edit;
			this.category = category;
			ApplyWindowSettings();
			AdjustSize();
			titleLabel.Left = (headerPanel.Size.Width - titleLabel.Size.Width) / 2;
			FillKindList();
			LoadCategory(this.category);
		}
		catch (Exception ex)
		{
			MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Lists every Duration except Null, each wrapped as a label/value pair, and selects the first
	/// so that a kind is chosen whenever any exist.
	/// </summary>
	private void FillKindList()
	{
		kindComboBox.Items.Clear();
		foreach (Duration kind in Enum.GetValues(typeof(Duration)))
		{
			if (kind == Duration.Null)
			{
				continue;
			}
			string label = AppResources.DurationTranslation(kind);
			ComboBoxItem item = new ComboBoxItem();
			item.Text = label;
			item.Value = kind;
			kindComboBox.Items.Add(item);
		}
		if (kindComboBox.Items.Count > 0)
		{
			kindComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// The kind is found by comparing each item's value text with the stored description, which is
	/// the format saveButton_Click writes. An unknown or empty description falls back to the first
	/// item.
	/// </summary>
	private void LoadCategory(BU_ProductDuration source)
	{
		nameTextBox.Text = source.Name;
		// A value outside 0 to 99999999 throws here, and the constructor's catch reports it.
		sortOrderUpDown.Value = source.DurationValue;
		kindComboBox.SelectedIndex = -1;
		for (int i = 0; i < kindComboBox.Items.Count; i++)
		{
			ComboBoxItem item = kindComboBox.Items[i] as ComboBoxItem;
			if (item != null && item.Value != null && item.Value.ToString() == source.DurationUnit)
			{
				kindComboBox.SelectedIndex = i;
				break;
			}
		}
		if (kindComboBox.SelectedIndex == -1 && kindComboBox.Items.Count > 0)
		{
			kindComboBox.SelectedIndex = 0;
		}
	}

	private void ApplyWindowSettings()
	{
		Text = StringTable.GetString1();
		ControlBox = false;
		// Reading Handle creates the window handle at this point. Maximizing is limited to the
		// working area of the window's screen.
		MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
	}

	private void AdjustSize()
	{
		// Adds the gap between the window top and the client top to the bottom of the save button
		// plus a 10 pixel margin. With the designer values the client part is 162 + 40 + 10 = 212.
		Height = RectangleToScreen(ClientRectangle).Top - Top + (saveButton.Location.Y + saveButton.Height + 10);
		// With the designer values this is 150 + 100 + 12 = 262.
		Width = saveButton.Location.X + saveButton.Width + 12;
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void cancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// The header, the title and the form surface all run this same pair of calls, so a change must
	/// be made in all three handlers.
	/// </summary>
	private void headerPanel_MouseDown(object sender, MouseEventArgs e)
	{
		ReleaseCapture();
		SendMessage(Handle, 274, 61458, 0);
	}

	private void EntryEditForm_MouseDown(object sender, MouseEventArgs e)
	{
		ReleaseCapture();
		SendMessage(Handle, 274, 61458, 0);
	}

	private void titleLabel_MouseDown(object sender, MouseEventArgs e)
	{
		ReleaseCapture();
		SendMessage(Handle, 274, 61458, 0);
	}

	private void increaseButton_Click(object sender, EventArgs e)
	{
		// The guard keeps Value between Minimum and Maximum, because setting it outside that range
		// throws.
		if (sortOrderUpDown.Value < sortOrderUpDown.Maximum)
		{
			sortOrderUpDown.Value += 1m;
		}
	}

	private void decreaseButton_Click(object sender, EventArgs e)
	{
		if (sortOrderUpDown.Value > sortOrderUpDown.Minimum)
		{
			sortOrderUpDown.Value -= 1m;
		}
	}

	private void saveButton_Click(object sender, EventArgs e)
	{
		try
		{
			if (string.IsNullOrWhiteSpace(nameTextBox.Text))
			{
				MessageBox.Show(StringTable.GetString1507(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				nameTextBox.Focus();
				return;
			}
			// The list is a drop-down list, so its text is empty only when no item is selected.
			if (string.IsNullOrWhiteSpace(kindComboBox.Text))
			{
				MessageBox.Show(StringTable.GetString1508(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				kindComboBox.Focus();
				return;
			}
			if (mode == Mode.Add)
			{
				BU_ProductDuration newCategory = new BU_ProductDuration();
				newCategory.Name = nameTextBox.Text;
				newCategory.DurationValue = (int)sortOrderUpDown.Value;
				// The kind is stored as the text of its enum value, which LoadCategory later
				// matches to reselect it.
				newCategory.DurationUnit = (kindComboBox.SelectedItem as ComboBoxItem).Value.ToString();
				newCategory.CreatedAt = DateTime.Now;
				newCategory.Order = parentId;
				newCategory.insert();
				savedId = newCategory.Id.ToString();
			}
			else if (mode == Mode.Edit)
			{
				category.Name = nameTextBox.Text;
				category.DurationValue = (int)sortOrderUpDown.Value;
				category.DurationUnit = (kindComboBox.SelectedItem as ComboBoxItem).Value.ToString();
				category.update();
				savedId = category.Id.ToString();
			}
			saved = true;
			// Closing goes through the cancel handler, so success is reported only by saved and
			// savedId.
			cancelButton_Click(sender, e);
		}
		catch (Exception ex)
		{
			// A failed insert or update leaves saved false and the dialog open.
			MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void EntryEditForm_Load(object sender, EventArgs e)
	{
		// Hides the spin buttons of the NumericUpDown, so the value changes only by typing or
		// through the plus and minus buttons.
		sortOrderUpDown.Controls[0].Visible = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout. The sort number runs from 0 to 99999999 and starts at 1, and the kind box
	/// allows only listed items.
	/// </summary>
	private void InitializeComponent()
	{
		headerPanel = new Panel();
		closeButton = new Button();
		titleLabel = new Label();
		decreaseButton = new Button();
		increaseButton = new Button();
		sortOrderUpDown = new NumericUpDown();
		nameLabel = new Label();
		sortOrderLabel = new Label();
		nameTextBox = new TextBox();
		cancelButton = new Button();
		saveButton = new Button();
		kindLabel = new Label();
		kindComboBox = new ComboBox();
		headerPanel.SuspendLayout();
		((ISupportInitialize)sortOrderUpDown).BeginInit();
		SuspendLayout();
		headerPanel.BackColor = Color.FromArgb(89, 120, 187);
		headerPanel.Controls.Add(closeButton);
		headerPanel.Controls.Add(titleLabel);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Location = new Point(0, 0);
		headerPanel.Name = StringTable.GetString45();
		headerPanel.Size = new Size(258, 60);
		headerPanel.TabIndex = 48;
		headerPanel.MouseDown += headerPanel_MouseDown;
		closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		closeButton.FlatAppearance.BorderSize = 0;
		closeButton.FlatStyle = FlatStyle.Flat;
		closeButton.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		closeButton.ForeColor = Color.White;
		closeButton.Location = new Point(228, 0);
		closeButton.Name = StringTable.GetString43();
		closeButton.Size = new Size(30, 30);
		closeButton.TabIndex = 3;
		closeButton.Text = StringTable.GetString44();
		closeButton.UseVisualStyleBackColor = true;
		closeButton.Click += closeButton_Click;
		titleLabel.Anchor = AnchorStyles.None;
		titleLabel.AutoSize = true;
		titleLabel.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
		titleLabel.ForeColor = Color.White;
		titleLabel.Location = new Point(76, 17);
		titleLabel.Name = StringTable.GetString46();
		titleLabel.Size = new Size(71, 26);
		titleLabel.TabIndex = 0;
		titleLabel.Text = StringTable.GetString1496();
		titleLabel.MouseDown += titleLabel_MouseDown;
		decreaseButton.BackgroundImage = Properties.Resources.minus35;
		decreaseButton.BackgroundImageLayout = ImageLayout.Stretch;
		decreaseButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 254);
		decreaseButton.Location = new Point(221, 96);
		decreaseButton.Name = StringTable.GetString1509();
		decreaseButton.Size = new Size(24, 24);
		decreaseButton.TabIndex = 53;
		decreaseButton.UseVisualStyleBackColor = true;
		decreaseButton.Click += decreaseButton_Click;
		increaseButton.BackgroundImage = Properties.Resources.plus35;
		increaseButton.BackgroundImageLayout = ImageLayout.Stretch;
		increaseButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 254);
		increaseButton.Location = new Point(191, 96);
		increaseButton.Name = StringTable.GetString1510();
		increaseButton.Size = new Size(24, 24);
		increaseButton.TabIndex = 52;
		increaseButton.UseVisualStyleBackColor = true;
		increaseButton.Click += increaseButton_Click;
		sortOrderUpDown.Location = new Point(71, 97);
		sortOrderUpDown.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
		sortOrderUpDown.Name = StringTable.GetString1511();
		sortOrderUpDown.Size = new Size(110, 23);
		sortOrderUpDown.TabIndex = 51;
		sortOrderUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
		nameLabel.AutoSize = true;
		nameLabel.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		nameLabel.Location = new Point(8, 71);
		nameLabel.Margin = new Padding(2, 0, 2, 0);
		nameLabel.Name = StringTable.GetString1512();
		nameLabel.Size = new Size(61, 17);
		nameLabel.TabIndex = 49;
		nameLabel.Text = StringTable.GetString83();
		sortOrderLabel.AutoSize = true;
		sortOrderLabel.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		sortOrderLabel.Location = new Point(8, 97);
		sortOrderLabel.Margin = new Padding(2, 0, 2, 0);
		sortOrderLabel.Name = StringTable.GetString1513();
		sortOrderLabel.Size = new Size(55, 17);
		sortOrderLabel.TabIndex = 50;
		sortOrderLabel.Text = StringTable.GetString1514();
		nameTextBox.Location = new Point(71, 69);
		nameTextBox.Margin = new Padding(2, 2, 2, 2);
		nameTextBox.Name = StringTable.GetString1515();
		nameTextBox.Size = new Size(175, 23);
		nameTextBox.TabIndex = 45;
		cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		cancelButton.BackColor = Color.FromArgb(89, 120, 187);
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.FlatAppearance.BorderSize = 0;
		cancelButton.FlatStyle = FlatStyle.Flat;
		cancelButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		cancelButton.ForeColor = Color.White;
		cancelButton.Location = new Point(46, 162);
		cancelButton.Margin = new Padding(2, 2, 2, 2);
		cancelButton.Name = StringTable.GetString39();
		cancelButton.Size = new Size(100, 40);
		cancelButton.TabIndex = 47;
		cancelButton.Text = StringTable.GetString40();
		cancelButton.UseVisualStyleBackColor = false;
		cancelButton.Click += cancelButton_Click;
		saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		saveButton.BackColor = Color.FromArgb(89, 120, 187);
		saveButton.FlatAppearance.BorderSize = 0;
		saveButton.FlatStyle = FlatStyle.Flat;
		saveButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
		saveButton.ForeColor = Color.White;
		saveButton.Location = new Point(150, 162);
		saveButton.Margin = new Padding(2, 2, 2, 2);
		saveButton.Name = StringTable.GetString75();
		saveButton.Size = new Size(100, 40);
		saveButton.TabIndex = 46;
		saveButton.Text = StringTable.GetString42();
		saveButton.UseVisualStyleBackColor = false;
		saveButton.Click += saveButton_Click;
		kindLabel.AutoSize = true;
		kindLabel.Location = new Point(7, 126);
		kindLabel.Margin = new Padding(2, 0, 2, 0);
		kindLabel.Name = StringTable.GetString1516();
		kindLabel.Size = new Size(48, 17);
		kindLabel.TabIndex = 60;
		kindLabel.Text = StringTable.GetText482();
		kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		kindComboBox.FormattingEnabled = true;
		kindComboBox.Location = new Point(70, 125);
		kindComboBox.Margin = new Padding(2, 2, 2, 2);
		kindComboBox.Name = StringTable.GetString1517();
		kindComboBox.Size = new Size(175, 24);
		kindComboBox.TabIndex = 59;
		AutoScaleDimensions = new SizeF(96f, 96f);
		AutoScaleMode = AutoScaleMode.Dpi;
		ClientSize = new Size(258, 210);
		ControlBox = false;
		Controls.Add(kindLabel);
		Controls.Add(kindComboBox);
		Controls.Add(headerPanel);
		Controls.Add(decreaseButton);
		Controls.Add(increaseButton);
		Controls.Add(sortOrderUpDown);
		Controls.Add(nameLabel);
		Controls.Add(sortOrderLabel);
		Controls.Add(nameTextBox);
		Controls.Add(cancelButton);
		Controls.Add(saveButton);
		Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 254);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Margin = new Padding(4, 4, 4, 4);
		Name = StringTable.GetString1518();
		StartPosition = FormStartPosition.CenterParent;
		Text = StringTable.GetString1518();
		Load += EntryEditForm_Load;
		MouseDown += EntryEditForm_MouseDown;
		headerPanel.ResumeLayout(false);
		headerPanel.PerformLayout();
		((ISupportInitialize)sortOrderUpDown).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
