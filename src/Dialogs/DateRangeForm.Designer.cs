using App.Text;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dialogs {
	internal partial class DateRangeForm {
		private Label endLabel;

		private Label startLabel;

		private DateTimePicker endDatePicker;

		private DateTimePicker startDatePicker;

		private Button cancelButton;

		private Button okButton;

		private Button closeButton;

		private Panel titlePanel;

		private Label titleLabel;

		private GroupBox quickPickGroupBox;

		private Button sixMonthsButton;

		private Button threeMonthsButton;

		private Button oneYearButton;

		private Button nineMonthsButton;

		private Button oneMonthButton;

		private ToolTip toolTip;

		private Button fiveMonthsButton;

		private Button elevenMonthsButton;

		private IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DateRangeForm));
			endLabel = new Label();
			startLabel = new Label();
			endDatePicker = new DateTimePicker();
			startDatePicker = new DateTimePicker();
			cancelButton = new Button();
			okButton = new Button();
			closeButton = new Button();
			titlePanel = new Panel();
			titleLabel = new Label();
			quickPickGroupBox = new GroupBox();
			fiveMonthsButton = new Button();
			sixMonthsButton = new Button();
			threeMonthsButton = new Button();
			oneYearButton = new Button();
			elevenMonthsButton = new Button();
			nineMonthsButton = new Button();
			oneMonthButton = new Button();
			toolTip = new ToolTip(components);
			titlePanel.SuspendLayout();
			quickPickGroupBox.SuspendLayout();
			SuspendLayout();
			endLabel.AutoSize = true;
			endLabel.Location = new Point(10, 231);
			endLabel.Name = StringTable.GetString151();
			endLabel.Size = new Size(65, 13);
			endLabel.TabIndex = 20;
			endLabel.Text = StringTable.GetString152();
			startLabel.AutoSize = true;
			startLabel.Location = new Point(10, 72);
			startLabel.Name = StringTable.GetString153();
			startLabel.Size = new Size(81, 13);
			startLabel.TabIndex = 21;
			startLabel.Text = StringTable.GetString154();
			endDatePicker.Format = DateTimePickerFormat.Short;
			endDatePicker.Location = new Point(97, 225);
			endDatePicker.Name = StringTable.GetString155();
			endDatePicker.Size = new Size(116, 20);
			endDatePicker.TabIndex = 1;
			startDatePicker.Format = DateTimePickerFormat.Short;
			startDatePicker.Location = new Point(97, 66);
			startDatePicker.Name = StringTable.GetString156();
			startDatePicker.Size = new Size(116, 20);
			startDatePicker.TabIndex = 0;
			cancelButton.BackColor = Color.FromArgb(9, 97, 131);
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.FlatAppearance.BorderSize = 0;
			cancelButton.FlatStyle = FlatStyle.Flat;
			cancelButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cancelButton.ForeColor = Color.White;
			cancelButton.Location = new Point(10, 262);
			cancelButton.Margin = new Padding(2);
			cancelButton.Name = StringTable.GetString39();
			cancelButton.Size = new Size(100, 40);
			cancelButton.TabIndex = 3;
			cancelButton.Text = StringTable.GetString40();
			cancelButton.UseVisualStyleBackColor = false;
			cancelButton.Click += new EventHandler(CancelButton_Click);
			okButton.BackColor = Color.FromArgb(9, 97, 131);
			okButton.FlatAppearance.BorderSize = 0;
			okButton.FlatStyle = FlatStyle.Flat;
			okButton.Font = new Font(StringTable.GetString6(), 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			okButton.ForeColor = Color.White;
			okButton.Location = new Point(114, 262);
			okButton.Margin = new Padding(2);
			okButton.Name = StringTable.GetString41();
			okButton.Size = new Size(100, 40);
			okButton.TabIndex = 2;
			okButton.Text = StringTable.GetString42();
			okButton.UseVisualStyleBackColor = false;
			okButton.Click += new EventHandler(OkButton_Click);
			closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			closeButton.FlatAppearance.BorderSize = 0;
			closeButton.FlatStyle = FlatStyle.Flat;
			closeButton.Font = new Font(StringTable.GetString6(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			closeButton.ForeColor = Color.White;
			closeButton.Location = new Point(195, 0);
			closeButton.Name = StringTable.GetString43();
			closeButton.Size = new Size(30, 30);
			closeButton.TabIndex = 4;
			closeButton.Text = StringTable.GetString44();
			closeButton.UseVisualStyleBackColor = true;
			closeButton.Click += new EventHandler(CloseButton_Click);
			titlePanel.BackColor = Color.FromArgb(9, 97, 131);
			titlePanel.Controls.Add(closeButton);
			titlePanel.Controls.Add(titleLabel);
			titlePanel.Dock = DockStyle.Top;
			titlePanel.Location = new Point(0, 0);
			titlePanel.Name = StringTable.GetString45();
			titlePanel.Size = new Size(225, 60);
			titlePanel.TabIndex = 23;
			titlePanel.MouseDown += new MouseEventHandler(TitlePanel_MouseDown);
			titleLabel.Anchor = AnchorStyles.None;
			titleLabel.AutoSize = true;
			titleLabel.Font = new Font(StringTable.GetString6(), 16f, FontStyle.Regular, GraphicsUnit.Point, 0);
			titleLabel.ForeColor = Color.White;
			titleLabel.Location = new Point(56, 16);
			titleLabel.Name = StringTable.GetString46();
			titleLabel.Size = new Size(115, 26);
			titleLabel.TabIndex = 0;
			titleLabel.Text = StringTable.GetString157();
			titleLabel.MouseDown += new MouseEventHandler(TitleLabel_MouseDown);
			quickPickGroupBox.Controls.Add(fiveMonthsButton);
			quickPickGroupBox.Controls.Add(sixMonthsButton);
			quickPickGroupBox.Controls.Add(threeMonthsButton);
			quickPickGroupBox.Controls.Add(oneYearButton);
			quickPickGroupBox.Controls.Add(elevenMonthsButton);
			quickPickGroupBox.Controls.Add(nineMonthsButton);
			quickPickGroupBox.Controls.Add(oneMonthButton);
			quickPickGroupBox.Location = new Point(13, 92);
			quickPickGroupBox.Name = StringTable.GetString158();
			quickPickGroupBox.Size = new Size(200, 127);
			quickPickGroupBox.TabIndex = 25;
			quickPickGroupBox.TabStop = false;
			fiveMonthsButton.Location = new Point(6, 39);
			fiveMonthsButton.Name = StringTable.GetString159();
			fiveMonthsButton.Size = new Size(91, 23);
			fiveMonthsButton.TabIndex = 0;
			fiveMonthsButton.Text = StringTable.GetString160();
			fiveMonthsButton.UseVisualStyleBackColor = true;
			fiveMonthsButton.Click += new EventHandler(FiveMonthsButton_Click);
			sixMonthsButton.Location = new Point(103, 39);
			sixMonthsButton.Name = StringTable.GetString161();
			sixMonthsButton.Size = new Size(91, 23);
			sixMonthsButton.TabIndex = 0;
			sixMonthsButton.Text = StringTable.GetString162();
			toolTip.SetToolTip(sixMonthsButton, StringTable.GetString163());
			sixMonthsButton.UseVisualStyleBackColor = true;
			sixMonthsButton.Click += new EventHandler(SixMonthsButton_Click);
			threeMonthsButton.Location = new Point(103, 10);
			threeMonthsButton.Name = StringTable.GetString164();
			threeMonthsButton.Size = new Size(91, 23);
			threeMonthsButton.TabIndex = 0;
			threeMonthsButton.Text = StringTable.GetString165();
			toolTip.SetToolTip(threeMonthsButton, StringTable.GetString166());
			threeMonthsButton.UseVisualStyleBackColor = true;
			threeMonthsButton.Click += new EventHandler(ThreeMonthsButton_Click);
			oneYearButton.Location = new Point(6, 98);
			oneYearButton.Name = StringTable.GetString167();
			oneYearButton.Size = new Size(188, 23);
			oneYearButton.TabIndex = 0;
			oneYearButton.Text = StringTable.GetString168();
			toolTip.SetToolTip(oneYearButton, StringTable.GetString169());
			oneYearButton.UseVisualStyleBackColor = true;
			oneYearButton.Click += new EventHandler(OneYearButton_Click);
			elevenMonthsButton.Location = new Point(103, 69);
			elevenMonthsButton.Name = StringTable.GetString170();
			elevenMonthsButton.Size = new Size(91, 23);
			elevenMonthsButton.TabIndex = 0;
			elevenMonthsButton.Text = StringTable.GetString171();
			elevenMonthsButton.UseVisualStyleBackColor = true;
			elevenMonthsButton.Click += new EventHandler(ElevenMonthsButton_Click);
			nineMonthsButton.Location = new Point(6, 68);
			nineMonthsButton.Name = StringTable.GetString172();
			nineMonthsButton.Size = new Size(91, 23);
			nineMonthsButton.TabIndex = 0;
			nineMonthsButton.Text = StringTable.GetString173();
			toolTip.SetToolTip(nineMonthsButton, StringTable.GetString174());
			nineMonthsButton.UseVisualStyleBackColor = true;
			nineMonthsButton.Click += new EventHandler(NineMonthsButton_Click);
			oneMonthButton.Location = new Point(6, 10);
			oneMonthButton.Name = StringTable.GetString175();
			oneMonthButton.Size = new Size(91, 23);
			oneMonthButton.TabIndex = 0;
			oneMonthButton.Text = StringTable.GetString176();
			toolTip.SetToolTip(oneMonthButton, StringTable.GetString177());
			oneMonthButton.UseVisualStyleBackColor = true;
			oneMonthButton.Click += new EventHandler(OneMonthButton_Click);
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			base.CancelButton = cancelButton;
			ClientSize = new Size(225, 313);
			ControlBox = false;
			Controls.Add(quickPickGroupBox);
			Controls.Add(titlePanel);
			Controls.Add(endLabel);
			Controls.Add(startLabel);
			Controls.Add(endDatePicker);
			Controls.Add(startDatePicker);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)componentResourceManager.GetObject(StringTable.GetString16());
			Name = StringTable.GetString178();
			StartPosition = FormStartPosition.CenterParent;
			Text = StringTable.GetString157();
			MouseDown += new MouseEventHandler(DateRangeForm_MouseDown);
			titlePanel.ResumeLayout(false);
			titlePanel.PerformLayout();
			quickPickGroupBox.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
