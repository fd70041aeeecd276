/*
 * Collects a start and end date, then either creates a new Policy record or updates the one passed
 * in, depending on which constructor ran. The mode field records that choice, and OkButton_Click
 * branches on it. The pickers are filled by the user, or by ShowDates for an existing record. All
 * quick-pick buttons go through SetEndDate, which works out the end date from the start picker.
 * After a successful save the form stores the record id and closes itself, so the caller can then
 * read Saved and ResultText.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dialogs {
	internal partial class DateRangeForm : Form {
		/// <summary>
		/// Used as a mode flag: Ascending means insert a new record and Descending means update the
		/// policy field.
		/// </summary>
		private SortOrder mode;

		/// <summary>
		/// Set only by the two-argument constructor, so it stays null in insert mode.
		/// </summary>
		private Policy policy;

		private bool saved;

		private string resultText;

		private string policyId;

		[DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
		private static extern void ReleaseCapture();

		[DllImport("user32.DLL", EntryPoint = "SendMessage")]
		private static extern void SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		public DateRangeForm(string policyId) {
			try {
				InitializeComponent();
				saved = false;
				this.policyId = policyId;
				mode = SortOrder.Ascending;
				SetupForm();
				AdjustSize();
				// Centres the title across the panel, e.g. a 225-wide panel and 115-wide label
				// give Left = (225 - 115) / 2 = 55.
				titleLabel.Left = (titlePanel.Size.Width - titleLabel.Size.Width) / 2;
			} catch (Exception ex) {
				// Construction failures are shown rather than rethrown, so the caller still
				// receives a form object.
				MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public DateRangeForm(Policy policy, string policyId) {
			try {
				InitializeComponent();
				saved = false;
				this.policyId = policyId;
				mode = SortOrder.Descending;
				this.policy = policy;
				SetupForm();
				AdjustSize();
				// Fills the pickers from the stored dates before the form is shown.
				ShowDates(policy);
				titleLabel.Left = (titlePanel.Size.Width - titleLabel.Size.Width) / 2;
			} catch (Exception ex) {
				MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void SetupForm() {
			Text = StringTable.GetString1();
			ControlBox = false;
			// Reading Handle creates the window handle if needed, so the screen lookup works
			// before the form is displayed.
			MaximizedBounds = Screen.FromHandle(Handle).WorkingArea;
		}

		private void AdjustSize() {
			// The first term is the border and caption height above the client area; the rest ends
			// the window 10 pixels below the OK button, e.g. 262 + 40 + 10 = 312 at designer
			// positions, and the width is 114 + 100 + 12 = 226.
			Height = RectangleToScreen(ClientRectangle).Top - Top + (okButton.Location.Y + okButton.Height + 10);
			Width = okButton.Location.X + okButton.Width + 12;
		}

		public bool Saved {
			get { return saved; }
			set { saved = value; }
		}

		/// <summary>
		/// Holds the saved record's id as text and stays null until a save succeeds.
		/// </summary>
		public string ResultText {
			get { return resultText; }
			set { resultText = value; }
		}

		private void CancelButton_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// A missing date switches the picker to a custom format from the string table but leaves
		/// its Value unchanged, so OK still saves whatever date the picker holds.
		/// </summary>
		private void ShowDates(Policy policy) {
			if (!policy.StartDate.HasValue) {
				startDatePicker.Format = DateTimePickerFormat.Custom;
				startDatePicker.CustomFormat = StringTable.GetString49();
			} else {
				startDatePicker.Format = DateTimePickerFormat.Short;
				startDatePicker.Value = Convert.ToDateTime(policy.StartDate);
			}

			if (!policy.EndDate.HasValue) {
				endDatePicker.Format = DateTimePickerFormat.Custom;
				endDatePicker.CustomFormat = StringTable.GetString49();
			} else {
				endDatePicker.Format = DateTimePickerFormat.Short;
				endDatePicker.Value = Convert.ToDateTime(policy.EndDate);
			}
		}

		private void OkButton_Click(object sender, EventArgs e) {
			try {
				if (mode == SortOrder.Ascending) {
					Policy newPolicy = new Policy();
					newPolicy.StartDate = startDatePicker.Value;
					newPolicy.EndDate = endDatePicker.Value;
					newPolicy.CancelDate = DateTime.Now;
					// new Guid throws on a null or malformed policyId; the catch reports it, saved
					// stays false and the form stays open.
					newPolicy.PolicyId = new Guid(policyId);
					newPolicy.Insert();
					resultText = newPolicy.Id.ToString();
				} else if (mode == SortOrder.Descending) {
					policy.StartDate = startDatePicker.Value;
					policy.EndDate = endDatePicker.Value;
					policy.PolicyId = new Guid(policyId);
					policy.Update();
					resultText = policy.Id.ToString();
				}

				// Reached only when nothing above threw, and set before closing so the caller sees
				// it once the dialog returns.
				saved = true;
				CancelButton_Click(sender, e);
			} catch (Exception ex) {
				MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void CloseButton_Click(object sender, EventArgs e) {
			Close();
		}

		private void TitlePanel_MouseDown(object sender, MouseEventArgs e) {
			// All three MouseDown handlers release the capture and send the same message to this
			// form's handle, so a press on the title panel, title label or form body behaves
			// alike.
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
		}

		private void DateRangeForm_MouseDown(object sender, MouseEventArgs e) {
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
		}

		private void TitleLabel_MouseDown(object sender, MouseEventArgs e) {
			ReleaseCapture();
			SendMessage(Handle, 274, 61458, 0);
		}

		/// <summary>
		/// Below 12, AddMonths clamps the day, so Jan 31 plus 1 gives Feb 28 or 29; exactly 12 uses
		/// AddYears(1), and larger values leave the end date unchanged.
		/// </summary>
		private void SetEndDate(int months) {
			DateTime value = startDatePicker.Value;
			if (months < 12) {
				endDatePicker.Value = value.AddMonths(months);
			} else if (months == 12) {
				endDatePicker.Value = value.AddYears(1);
			}
		}

		private void OneMonthButton_Click(object sender, EventArgs e) {
			SetEndDate(1);
		}

		private void ThreeMonthsButton_Click(object sender, EventArgs e) {
			SetEndDate(3);
		}

		private void SixMonthsButton_Click(object sender, EventArgs e) {
			SetEndDate(6);
		}

		private void NineMonthsButton_Click(object sender, EventArgs e) {
			SetEndDate(9);
		}

		private void OneYearButton_Click(object sender, EventArgs e) {
			SetEndDate(12);
		}

		private void FiveMonthsButton_Click(object sender, EventArgs e) {
			SetEndDate(5);
		}

		private void ElevenMonthsButton_Click(object sender, EventArgs e) {
			SetEndDate(11);
		}
	}
}
