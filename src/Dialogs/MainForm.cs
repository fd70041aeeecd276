/*
 * Implements a settings window that reads saved settings into its controls and writes each change
 * back the moment the user makes it. The constructor builds the controls, applies the lock state,
 * and copies CommonHelpers.LogSettings into checkboxes, radio buttons and combo boxes while
 * _AreCheckBoxesSilentlyChanged is true. Every change handler checks that flag, so loading values
 * raises events without saving them again. Once the flag is cleared, each handler stores one
 * setting and calls SaveSettings at once; there is no OK or Cancel step. The device handlers also
 * enable or disable related controls, show warning icons, and restart the serial port monitor kept
 * in CommonHelpers.ActiveReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using App.Text;
using App.Database.Commands;

namespace Dialogs
{
    internal class MainForm : Form
    {
        /// <summary>
        /// Starts false and becomes true only when the language or remember-login setting changes;
        /// nothing in this form reads it, so it is exposed through IsDirty for other code.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Starts true so that the constructor can set control values without the change handlers
        /// saving them; the constructor clears it as its last step. If the constructor throws
        /// before that step, its catch block clears the flag so that later changes are still saved.
        /// </summary>
        private bool _AreCheckBoxesSilentlyChanged = true;
        /// <summary>
        /// Owns the designer components created with it (toolTipHelp), which Dispose releases.
        /// </summary>
        private IContainer components = null;

        private Button buttonOpenSettingsFolder;
        private Button buttonClearCache;
        private Label labelStorage;
        private Label labelSeparatorStorage;
        private Label labelOpenSettingsFolder;
        private Label labelClearCache;
        private Label labelSyncStatus;
        private Label labelLock;
        private Label labelSeparatorLock;
        private Label labelLockLogin;
        private Button buttonLockLogin;
        private Label labelGeneral;
        private Label labelSeparatorGeneral;
        private Label labelCourseList;
        private Button buttonCourseList;
        private Button buttonCourses;
        private Label labelCourses;
        private Label labelSeparatorAdvanced;
        private Label labelAdvanced;
        private Label labelZipErrorLogs;
        private CheckBox checkBoxZipErrorLogs;
        private Label labelLanguage;
        private Label labelSeparatorLanguage;
        private Label labelLanguageChoice;
        private RadioButton radioButtonLangNL;
        private RadioButton radioButtonLangFR;
        private RadioButton radioButtonLangEN;
        private Button buttonRanking;
        private Label labelRanking;
        private Label labelSeparatorEid;
        private Label labelEidSettings;
        private CheckBox checkBoxDownloadEid;
        private Label labelDownloadEid;
        private Label labelRememberLoginPass;
        private BackgroundWorker backgroundWorker;
        private CheckBox checkBoxRememberLoginPass;
        private CheckBox checkBoxCardReader;
        private Label labelCardReader;
        private Button buttonOpenExportFolder;
        private Label labelOpenExportFolder;
        private TabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageLanguage;
        private TabPage tabPageDevices;
        private TabPage tabPageAdvanced;
        private TabPage tabPageStorage;
        private TabPage tabPageAccount;
        private Label labelDevicesHardwareSettings;
        private Label labelSeparatorDevices;
        /// <summary>
        /// Filled by PrintersTest with the model names of connected label printers; the selected
        /// text is saved as LabelPrinterName.
        /// </summary>
        private ComboBox comboBoxPrinter;
        private Label labelEidPort;
        /// <summary>
        /// Items come from AddPortsToEidComboBox; the selected port name is saved as EidComPort and
        /// is used to open the serial monitor.
        /// </summary>
        private ComboBox comboBoxEidPort;
        /// <summary>
        /// Warning icon whose tooltip is set to the text that matches the port problem found at
        /// load time.
        /// </summary>
        private PictureBox pictureBoxDownloadError;
        private ToolTip toolTipHelp;
        private Button buttonRefreshPorts;
        private Label labelUseLabelPrinter;
        private CheckBox checkBoxLabelPrinter;
        private Label labelPrinter;
        private PictureBox pictureBoxPrinterError;
        private Label labelCustomCardReader;
        private Label labelSeparatorCustomCardReader;
        private Label labelCustomCardReaderName;
        /// <summary>
        /// Holds two fixed items added in InitializeComponent; the selected item's text is saved as
        /// CustomCardReaderName.
        /// </summary>
        private ComboBox comboBoxCustomCardReader;
        private Label labelUseCustomCardReader;
        private CheckBox checkBoxCustomCardReader;
        private PictureBox pictureBoxCustomCardReaderError;
        private Button buttonPortTool;
        private Label labelSession;
        private Label labelSeparatorSession;
        private Label labelIdleInfo;
        /// <summary>
        /// Holds two fixed items; the selected index, not the text, is saved as IdleTime.
        /// </summary>
        private ComboBox comboBoxIdle;
        private Label labelIdle;

        /// <summary>
        /// Get / Set IsDirty
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }
        /// <summary>
        /// Builds the controls, then loads saved settings into them in a fixed order. Any exception
        /// stops loading at that point and shows one error box, leaving the remaining controls at
        /// their designer defaults.
        /// </summary>
        public MainForm()
        {
            #region try error
            try
            {
                // Must come first: it creates every control and wires the change handlers, so
                // every assignment below raises those handlers.
                InitializeComponent();

                // Needs the form size set by InitializeComponent, because each separator width is
                // taken from this.Width.
                AdjustLabelSeparators();

                IsDirty = false;

                // Disable end user settings when locked
                if (AppSettings.Default.IsLocked == StringTable.GetString287())
                {
                    buttonOpenSettingsFolder.Enabled = false;
                    buttonClearCache.Enabled = false;
                    buttonCourseList.Enabled = false;
                    buttonCourses.Enabled = false;
                    checkBoxDownloadEid.Enabled = false;
                    checkBoxCustomCardReader.Enabled = false;
                    checkBoxLabelPrinter.Enabled = false;
                    buttonRanking.Enabled = false;
                    checkBoxZipErrorLogs.Enabled = false;
                    checkBoxCardReader.Enabled = false;

                    radioButtonLangNL.Enabled = false;
                    radioButtonLangFR.Enabled = false;
                    radioButtonLangEN.Enabled = false;
                    checkBoxRememberLoginPass.Enabled = false;

                    buttonOpenExportFolder.Enabled = false;
                }

                // Apply user settings
                if (CommonHelpers.LogSettings.ErrorZipping)
                {
                    checkBoxZipErrorLogs.Checked = true;
                }

                if (CommonHelpers.LogSettings.UseCardReader)
                {
                    checkBoxCardReader.Checked = true;
                }

                // Ids 1, 2 and 3 are the same ids the three language handlers store. Any other id
                // falls back to the Dutch button and saves the settings.
                switch (CommonHelpers.LogSettings.LangId)
                {
                    case 1:
                        radioButtonLangNL.Checked = true;
                        break;
                    case 2:
                        radioButtonLangFR.Checked = true;
                        break;
                    case 3:
                        radioButtonLangEN.Checked = true;
                        break;
                    default:
                        radioButtonLangNL.Checked = true;
                        CommonHelpers.LogSettings.LangId = 1;
                        CommonHelpers.LogSettings.SaveSettings();
                        break;
                }

                // IdleTime holds a combo index written as text by
                // comboBoxIdle_SelectedIndexChanged, such as "1". Text that is not a number, or an
                // index past the two items, throws here; the outer catch then stops the rest of
                // the loading.
                if (CommonHelpers.LogSettings.IdleTime != StringTable.GetString1() && CommonHelpers.LogSettings.IdleTime != null)
                {
                    // Changing the index raises comboBoxIdle_SelectedIndexChanged, which updates
                    // the info text; the silent flag keeps it from saving.
                    comboBoxIdle.SelectedIndex = Convert.ToInt32(CommonHelpers.LogSettings.IdleTime);
                } else
                {
                    comboBoxIdle.SelectedIndex = 0;
                }

                // Keeps the info label in step even if setting the index raised no change event.
                UpdateIdleInfo();

                // With eID enabled, the port list is rebuilt and one of four cases applies. The
                // saved port is found and selected. The saved port is absent from a non-empty list
                // (GetText768). No ports exist (GetText769). No port is saved but ports exist
                // (GetText770). No port is saved and none exist (GetText771). Every case except
                // the first shows the warning icon and the refresh button.
                if (CommonHelpers.LogSettings.UseEid)
                {
                    checkBoxDownloadEid.Checked = true;
                    comboBoxEidPort.Enabled = true;
                    buttonRefreshPorts.Visible = true;
                    buttonPortTool.Visible = true;

                    AddPortsToEidComboBox();

                    if (CommonHelpers.LogSettings.EidComPort != StringTable.GetString1())
                    {
                        if (comboBoxEidPort.Items.Count > 0)
                        {
                            // FindStringExact returns -1 when the saved name is not in the list.
                            // For example, a saved "COM3" with only "COM1" listed gives -1, which
                            // leaves nothing selected and leads to the warning below.
                            comboBoxEidPort.SelectedIndex = comboBoxEidPort.FindStringExact(CommonHelpers.LogSettings.EidComPort);
                            if (comboBoxEidPort.SelectedIndex == -1)
                            {
                                pictureBoxDownloadError.Visible = true;
                                buttonRefreshPorts.Visible = true;
                                toolTipHelp.SetToolTip(pictureBoxDownloadError, StringTable.GetText768());
                            }
                        }
                        else
                        {
                            pictureBoxDownloadError.Visible = true;
                            buttonRefreshPorts.Visible = true;
                            toolTipHelp.SetToolTip(pictureBoxDownloadError, StringTable.GetText769());
                        }
                    } else
                    {
                        if (comboBoxEidPort.Items.Count > 0)
                        {
                            pictureBoxDownloadError.Visible = true;
                            buttonRefreshPorts.Visible = true;
                            toolTipHelp.SetToolTip(pictureBoxDownloadError, StringTable.GetText770());
                        } else
                        {
                            pictureBoxDownloadError.Visible = true;
                            buttonRefreshPorts.Visible = true;
                            toolTipHelp.SetToolTip(pictureBoxDownloadError, StringTable.GetText771());
                            comboBoxEidPort.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    // With eID disabled, the port box is greyed out and its helper buttons are
                    // hidden, matching the designer defaults.
                    comboBoxEidPort.Enabled = false;
                    buttonRefreshPorts.Visible = false;
                    buttonPortTool.Visible = false;
                }

                if (CommonHelpers.LogSettings.UseLabelPrinter)
                {
                    checkBoxLabelPrinter.Checked = true;
                    comboBoxPrinter.Enabled = true;
                    // Queries the DYMO framework and restores the saved printer; this happens only
                    // when the printer option is on.
                    LoadLabelPrinters();
                }
                else
                {
                    comboBoxPrinter.Enabled = false;
                }

                if (CommonHelpers.LogSettings.UseCustomCardReader)
                {
                    checkBoxCustomCardReader.Checked = true;
                    comboBoxCustomCardReader.Enabled = true;

                    // A saved name selects the matching fixed item, or -1 if it matches neither.
                    // With no saved name, the second of the two items is selected by default.
                    if (CommonHelpers.LogSettings.CustomCardReaderName != StringTable.GetString1())
                    {
                        comboBoxCustomCardReader.SelectedIndex = comboBoxCustomCardReader.FindStringExact(CommonHelpers.LogSettings.CustomCardReaderName);
                    }
                    else
                    {
                        comboBoxCustomCardReader.SelectedIndex = 1;
                    }

                }
                else
                {
                    comboBoxCustomCardReader.Enabled = false;
                }

                if (CommonHelpers.LogSettings.RememberLoginPassword)
                {
                    checkBoxRememberLoginPass.Checked = true;
                }

                // From here on, every change handler saves what the user changes.
                _AreCheckBoxesSilentlyChanged = false;
            } catch (Exception ex)
            {
                // Shows a generic error prefix followed by the exception message, titled with the
                // assembly name.
                _AreCheckBoxesSilentlyChanged = false;
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
        /// <summary>
        /// Sets all the theming regarding colors, styles, etc. to the loaded theme.
        /// </summary>
        private void SetTheme()
        {
            // Refreshes the file count label every time the theme is applied, which MainForm_Load
            // does on every load.
            IndicateAmountFiles();

            // Each call styles only Buttons that sit directly in the given collection; buttons
            // nested deeper are not reached.
            ApplyButtonStyles(tabPageGeneral.Controls);
            ApplyButtonStyles(tabPageLanguage.Controls);
            ApplyButtonStyles(tabPageStorage.Controls);
            ApplyButtonStyles(tabControl.Controls);
            ApplyButtonStyles(tabPageAccount.Controls);
            ApplyButtonStyles(tabPageDevices.Controls);
            ApplyButtonStyles(labelCustomCardReader.Controls);
            ApplyButtonStyles(tabPageAdvanced.Controls);

            // Section headings take the accent colour so they stand out from ordinary labels.
            labelStorage.ForeColor = ColorPalette.AccentColor;
            labelLock.ForeColor = ColorPalette.AccentColor;
            labelGeneral.ForeColor = ColorPalette.AccentColor;
            labelAdvanced.ForeColor = ColorPalette.AccentColor;
            labelLanguage.ForeColor = ColorPalette.AccentColor;
            labelEidSettings.ForeColor = ColorPalette.AccentColor;
            labelDevicesHardwareSettings.ForeColor = ColorPalette.AccentColor;
        }

        /// <summary>
        /// Restyles only controls whose exact runtime type is Button; subclasses of Button fail the
        /// type equality test and keep their look.
        /// </summary>
        private void ApplyButtonStyles(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    Button b = (Button)c;

                    b.BackColor = ColorPalette.AccentColor;
                    b.ForeColor = Color.White;
                    b.FlatAppearance.BorderColor = ColorPalette.BaseColor;
                }
            }
        }

        /// <summary>
        /// Runs once when the form is first shown, after the constructor has loaded all values.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            SetTheme();
            // SetTheme painted these two image buttons with the accent colour because they are
            // plain Buttons on the devices tab; this resets them to the system colour so their
            // images stay readable.
            buttonRefreshPorts.BackColor = SystemColors.Control;
            buttonPortTool.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Gets the dimensions of each of the seperators and adjusts them to the width of the form.
        /// </summary>
        private void AdjustLabelSeparators()
        {
            // Each separator label is turned into a 2-pixel 3D line that reaches from its Left to
            // 30 pixels short of the form width. For example, a form 951 pixels wide and a
            // separator at Left 195 give a width of 951 - 195 - 30 = 726. The Left|Right anchor
            // set in the designer then keeps the line stretching when the form is resized.
            labelSeparatorStorage.Text = StringTable.GetString1();
            labelSeparatorStorage.AutoSize = false;
            labelSeparatorStorage.Height = 2;
            labelSeparatorStorage.Width = this.Width - labelSeparatorStorage.Left - 30;
            labelSeparatorStorage.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorLock.Text = StringTable.GetString1();
            labelSeparatorLock.AutoSize = false;
            labelSeparatorLock.Height = 2;
            labelSeparatorLock.Width = this.Width - labelSeparatorLock.Left - 30;
            labelSeparatorLock.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorGeneral.Text = StringTable.GetString1();
            labelSeparatorGeneral.AutoSize = false;
            labelSeparatorGeneral.Height = 2;
            labelSeparatorGeneral.Width = this.Width - labelSeparatorGeneral.Left - 30;
            labelSeparatorGeneral.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorAdvanced.Text = StringTable.GetString1();
            labelSeparatorAdvanced.AutoSize = false;
            labelSeparatorAdvanced.Height = 2;
            labelSeparatorAdvanced.Width = this.Width - labelSeparatorAdvanced.Left - 30;
            labelSeparatorAdvanced.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorLanguage.Text = StringTable.GetString1();
            labelSeparatorLanguage.AutoSize = false;
            labelSeparatorLanguage.Height = 2;
            labelSeparatorLanguage.Width = this.Width - labelSeparatorLanguage.Left - 30;
            labelSeparatorLanguage.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorEid.Text = StringTable.GetString1();
            labelSeparatorEid.AutoSize = false;
            labelSeparatorEid.Height = 2;
            labelSeparatorEid.Width = this.Width - labelSeparatorEid.Left - 30;
            labelSeparatorEid.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorDevices.Text = StringTable.GetString1();
            labelSeparatorDevices.AutoSize = false;
            labelSeparatorDevices.Height = 2;
            labelSeparatorDevices.Width = this.Width - labelSeparatorDevices.Left - 30;
            labelSeparatorDevices.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorSession.Text = StringTable.GetString1();
            labelSeparatorSession.AutoSize = false;
            labelSeparatorSession.Height = 2;
            labelSeparatorSession.Width = this.Width - labelSeparatorSession.Left - 30;
            labelSeparatorSession.BorderStyle = BorderStyle.Fixed3D;

            labelSeparatorCustomCardReader.Text = StringTable.GetString1();
            labelSeparatorCustomCardReader.AutoSize = false;
            labelSeparatorCustomCardReader.Height = 2;
            labelSeparatorCustomCardReader.Width = this.Width - labelSeparatorCustomCardReader.Left - 30;
            labelSeparatorCustomCardReader.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Opens the roaming settings folder through the shell; failures, such as a missing folder,
        /// show the error box.
        /// </summary>
        private void buttonOpenSettingsFolder_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(CommonHelpers.RoamingSettingsFolder);
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        
        private void ClearCache_Click(object sender, EventArgs e)
        {
            ClearCache();
        }

        /// <summary>
        /// Asks for confirmation, then deletes every file at the top level of RoamingLogsFolder;
        /// subfolders and their files are left in place.
        /// </summary>
        private void ClearCache()
        {
            try
            {
                string confirmMessage = StringTable.GetText772() + Environment.NewLine + Environment.NewLine + StringTable.GetText773();

                DialogResult clearCache = MessageBox.Show(confirmMessage, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (clearCache == DialogResult.Yes)
                {
                    // A missing folder makes EnumerateFiles throw, which ends in the error box
                    // without deleting anything.
                    DirectoryInfo localCacheDir = new DirectoryInfo(CommonHelpers.RoamingLogsFolder);

                    // The wait cursor stays on while the files are deleted and goes back to the
                    // arrow afterwards, or in the catch block if a deletion fails.
                    Cursor = Cursors.WaitCursor;
                    // If a file cannot be deleted, the files before it are already gone and the
                    // loop stops there; the count label is then not refreshed.
                    foreach (FileInfo fileInfo in localCacheDir.EnumerateFiles())
                    {
                        fileInfo.Delete();
                    }

                    Cursor = Cursors.Arrow;

                    // Recounts the files after a successful clear so the storage tab shows the new
                    // numbers.
                    IndicateAmountFiles();

                    confirmMessage = StringTable.GetText774();
                    MessageBox.Show(confirmMessage, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } catch (Exception ex)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show(StringTable.GetText775() + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Indicates how many files are stored in the log and local data directories via the sync label.
        /// </summary>
        private void IndicateAmountFiles()
        {
            labelSyncStatus.Text = GetAmountOfFiles();
        }
        /// <summary>
        /// Returns the string with the amount of files residing in the log and local data directories.
        /// </summary>
        /// <returns></returns>
        private string GetAmountOfFiles()
        {
            // GetText776 is a format template that receives the log count as argument 0 and the
            // local data count as argument 1.
            string amountFilesString = StringTable.GetText776();
            int logFiles = 0;

            // A folder that does not exist counts as 0 files instead of throwing.
            if (System.IO.Directory.Exists(CommonHelpers.RoamingLogsFolder))
            {
                // Counts files matching the GetText777 pattern in all subfolders. This is a wider
                // scope than ClearCache, which deletes only top-level files, so the log count can
                // stay above zero after a clear.
                logFiles = Directory.GetFiles(CommonHelpers.RoamingLogsFolder, StringTable.GetText777(), SearchOption.AllDirectories).Length;
            }

            int dataFiles = 0;

            if (System.IO.Directory.Exists(CommonHelpers.LocalDataRoot))
            {
                dataFiles = Directory.GetFiles(CommonHelpers.LocalDataRoot, StringTable.GetText777(), SearchOption.AllDirectories).Length;
            }

            // With 3 matching log files and no data files, this returns string.Format(template, 3,
            // 0).
            return string.Format(amountFilesString, logFiles, dataFiles);
        }


        /// <summary>
        /// After a Yes, removes any stored password, username and token, then writes the lock value
        /// to AppSettings. This form's controls stay enabled; the lock takes effect the next time a
        /// form is built and the constructor reads IsLocked.
        /// </summary>
        private void buttonLockLogin_Click(object sender, EventArgs e)
        {
            try
            {
                string message = StringTable.GetText778();
          
                DialogResult warningResult = MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (warningResult == DialogResult.Yes)
                {
                    // The credentials are cleared and saved only when some are stored, which
                    // avoids an extra settings write.
                    if (CommonHelpers.LogSettings.HasStoredCredentials)
                    {
                        CommonHelpers.LogSettings.LoginPassword = null;
                        CommonHelpers.LogSettings.LoginUsername = null;
                        CommonHelpers.LogSettings.LoginToken = null;
                        CommonHelpers.LogSettings.SaveSettings();
                    }
                    
                    // AppSettings is saved separately from LogSettings, so the lock persists even
                    // when no credentials were stored.
                    AppSettings.Default.IsLocked = StringTable.GetString190();
                    AppSettings.Default.Save();
                    MessageBox.Show(StringTable.GetText779(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Opens the course list modally; this handler returns only after that dialog closes.
        /// </summary>
        private void buttonCourseList_Click(object sender, EventArgs e)
        {
            using (CourseListForm courseList = new CourseListForm())
            {
                courseList.ShowDialog();
            }
        }

        private void buttonCourses_Click(object sender, EventArgs e)
        {
            using (CoursesForm courses = new CoursesForm())
            {
                courses.ShowDialog();
            }
        }

        /// <summary>
        /// Stores the zip-errors choice as soon as it changes; loads are ignored through the silent
        /// flag.
        /// </summary>
        private void object_checkBoxZipErrors(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.ErrorZipping = checkBoxZipErrorLogs.Checked;
                    CommonHelpers.LogSettings.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the card reader choice immediately, the same way as the zip option.
        /// </summary>
        private void checkBoxCardReader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.UseCardReader = checkBoxCardReader.Checked;
                    CommonHelpers.LogSettings.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Changing the selected radio button raises this event on the button that loses the check
        /// and on the one that gains it. The Checked test lets only the new choice save: going from
        /// Dutch to French runs this handler with Checked false (no action) and the French one with
        /// Checked true (LangId 2).
        /// </summary>
        private void object_radioButtonDutch_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged && radioButtonLangNL.Checked)
                {
                    CommonHelpers.LogSettings.LangId = 1;
                    CommonHelpers.LogSettings.SaveSettings();
                    // Flags that the language changed, which this form does not apply by itself.
                    IsDirty = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void object_radioButtonFrench_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged && radioButtonLangFR.Checked)
                {
                    CommonHelpers.LogSettings.LangId = 2;
                    CommonHelpers.LogSettings.SaveSettings();
                    IsDirty = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void object_radioButtonEnglish_CheckChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged && radioButtonLangEN.Checked)
                {
                    CommonHelpers.LogSettings.LangId = 3;
                    CommonHelpers.LogSettings.SaveSettings();
                    IsDirty = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the ranking dialog modally.
        /// </summary>
        private void buttonRanking_Click(object sender, EventArgs e)
        {
            using (RankingForm ranking = new RankingForm())
            {
                ranking.ShowDialog();
            }
        }

        /// <summary>
        /// Saves UseEid first, then updates the port controls to match.
        /// </summary>
        private void object_checkBoxAutoDownloadEid(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.UseEid = checkBoxDownloadEid.Checked;
                    CommonHelpers.LogSettings.SaveSettings();

                    if (checkBoxDownloadEid.Checked)
                    {
                        comboBoxEidPort.Enabled = true;
                        buttonRefreshPorts.Visible = true;
                        buttonPortTool.Visible = true;

                        // Rebuilds the port list from the ports present now, so no port is
                        // selected afterwards and the warning icon appears until the user picks
                        // one.
                        AddPortsToEidComboBox();

                        if (comboBoxEidPort.SelectedIndex == -1)
                        {
                            pictureBoxDownloadError.Visible = true;
                        }
                    }
                    else
                    {
                        // Clearing the selection while a port is selected raises
                        // comboBoxEidPort_SelectedIndexChanged, which saves the unset port value
                        // and stops any running monitor. It must run before the box is disabled so
                        // that the handler still runs with the silent flag off.
                        comboBoxEidPort.SelectedIndex = -1;
                        comboBoxEidPort.Enabled = false;
                        buttonRefreshPorts.Visible = false;
                        pictureBoxDownloadError.Visible = false;
                        buttonPortTool.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the custom reader option; when it is enabled with no reader selected, the warning
        /// icon is shown.
        /// </summary>
        private void checkBoxCustomCardReader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.UseCustomCardReader = checkBoxCustomCardReader.Checked;
                    CommonHelpers.LogSettings.SaveSettings();

                    if (checkBoxCustomCardReader.Checked)
                    {
                        comboBoxCustomCardReader.Enabled = true;

                        if (comboBoxCustomCardReader.SelectedIndex == -1)
                        {
                            pictureBoxCustomCardReaderError.Visible = true;
                        }
                    }
                    else
                    {
                        comboBoxCustomCardReader.Enabled = false;
                        pictureBoxCustomCardReaderError.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the remember-password choice and marks the form dirty, like a language change.
        /// </summary>
        private void checkBoxRememberLoginPass_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.RememberLoginPassword = checkBoxRememberLoginPass.Checked;
                    CommonHelpers.LogSettings.SaveSettings();
                    IsDirty = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows an information message instead of an error when the export folder has not been
        /// created yet.
        /// </summary>
        private void buttonOpenExportFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (Directory.Exists(CommonHelpers.RoamingExportFolder))
                {
                    Process.Start(CommonHelpers.RoamingExportFolder);
                } else
                {
                    MessageBox.Show(StringTable.GetText780(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Populates the printer combobox and selects the saved label printer.
        /// </summary>
        private void LoadLabelPrinters()
        {
            PrintersTest();

            if (CommonHelpers.LogSettings.LabelPrinterName != StringTable.GetString1())
            {
                // Setting the index raises comboBoxPrinter_SelectedIndexChanged. During the
                // constructor that only hides the warning; after loading it also saves the printer
                // name.
                comboBoxPrinter.SelectedIndex = comboBoxPrinter.FindStringExact(CommonHelpers.LogSettings.LabelPrinterName);
            }
            else
            {
                comboBoxPrinter.SelectedIndex = -1;
            }

            if (comboBoxPrinter.SelectedIndex == -1)
            {
                pictureBoxPrinterError.Visible = true;
                // The tooltip text explains the warning icon when the user hovers over it.
                toolTipHelp.SetToolTip(pictureBoxPrinterError, StringTable.GetText781());
            }
        }

        /// <summary>
        /// Searches for connected DYMO printers and populates the combobox with it's name.
        /// </summary>
        private void PrintersTest()
        {
            // Only printers that implement ILabelWriterPrinter and report IsConnected are listed,
            // by model name. Any exception from the DYMO framework shows GetText782 with the
            // details, and the combo box keeps whatever was added before the failure.
            try
            {
                comboBoxPrinter.Items.Clear();
                DYMO.Label.Framework.Printers printers = new DYMO.Label.Framework.Printers();

                foreach (DYMO.Label.Framework.IPrinter printer in printers)
                {
                    if (printer is DYMO.Label.Framework.ILabelWriterPrinter)
                    {
                        if (printer.IsConnected)
                        {
                            comboBoxPrinter.Items.Add(printer.ModelName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string message = StringTable.GetText782();
                message += Environment.NewLine + Environment.NewLine + StringTable.GetString19() + ex.Message;
                MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Populates the port combobox with the available serial ports.
        /// </summary>
        private void AddPortsToEidComboBox()
        {
            // Clearing first keeps repeated refreshes from listing the same port twice, and it
            // drops any earlier selection.
            comboBoxEidPort.Items.Clear();

            // Returns the serial port names Windows currently knows about, in no guaranteed order;
            // none present gives an empty array and an empty list.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                comboBoxEidPort.Items.Add(port);
            }
        }

        /// <summary>
        /// Saves the chosen printer's text after loading. The warning icon is hidden whenever an
        /// item is selected, even during the silent load.
        /// </summary>
        private void comboBoxPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.LabelPrinterName = comboBoxPrinter.SelectedItem.ToString();
                    CommonHelpers.LogSettings.SaveSettings();
                }

                if (!(comboBoxPrinter.SelectedIndex == -1))
                {
                    pictureBoxPrinterError.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After loading, saves the chosen port, or the unset value when nothing is selected. When
        /// a port is set and eID is on, stops any running monitor and starts a new
        /// SerialPortMonitor on that port. For example, picking "COM4" stops the old monitor,
        /// starts one on COM4 and reports the port name. While the constructor restores the saved
        /// port, none of this runs.
        /// </summary>
        private void comboBoxEidPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_AreCheckBoxesSilentlyChanged)
            {
                // A cleared selection (SelectedItem null) is stored as the unset value, which
                // sends the code to the stop branch below.
                CommonHelpers.LogSettings.EidComPort = comboBoxEidPort.SelectedItem == null ? StringTable.GetString1() : comboBoxEidPort.SelectedItem.ToString();
                CommonHelpers.LogSettings.SaveSettings();

                if (CommonHelpers.LogSettings.EidComPort != StringTable.GetString1())
                {
                    try
                    {
                        if (CommonHelpers.LogSettings.UseEid)
                        {
                            if (CommonHelpers.ActiveReport != null)
                            {
                                CommonHelpers.ActiveReport.Stop();
                            }
                            // The new monitor is stored in ActiveReport before Start runs, so if
                            // Start throws, ActiveReport still holds the new, unstarted monitor.
                            CommonHelpers.ActiveReport = new SerialPortMonitor(CommonHelpers.LogSettings.EidComPort);
                            CommonHelpers.ActiveReport.Start();
                            MessageBox.Show(StringTable.GetText783() + CommonHelpers.LogSettings.EidComPort.ToString(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(StringTable.GetText784() + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // With no port set, any running monitor is stopped, but the reference in
                    // ActiveReport is kept.
                    if (CommonHelpers.ActiveReport != null)
                    {
                        CommonHelpers.ActiveReport.Stop();
                    }
                }
            }

            // The warning icon is hidden once any port is selected, whether or not the selection
            // was saved.
            if (pictureBoxDownloadError.Visible && !(comboBoxEidPort.SelectedIndex == -1))
            {
                pictureBoxDownloadError.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the port list so newly connected devices appear; the previous selection is not
        /// restored.
        /// </summary>
        private void buttonRefreshDevices_Click(object sender, EventArgs e)
        {
            AddPortsToEidComboBox();

            MessageBox.Show(StringTable.GetText785(), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Saves the label printer option. Enabling it loads the printer list and restores the
        /// saved name; disabling it greys out the box and hides its warning.
        /// </summary>
        private void checkBoxLabelPrinter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.UseLabelPrinter = checkBoxLabelPrinter.Checked;
                    CommonHelpers.LogSettings.SaveSettings();

                    if (checkBoxLabelPrinter.Checked)
                    {
                        checkBoxLabelPrinter.Checked = true;
                        comboBoxPrinter.Enabled = true;

                        LoadLabelPrinters();
                    }
                    else
                    {
                        comboBoxPrinter.Enabled = false;
                        pictureBoxPrinterError.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the chosen reader's text after loading and hides the warning icon once an item is
        /// selected.
        /// </summary>
        private void comboBoxCustomCardReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.CustomCardReaderName = comboBoxCustomCardReader.SelectedItem.ToString();
                    CommonHelpers.LogSettings.SaveSettings();
                }

                if (pictureBoxCustomCardReaderError.Visible && !(comboBoxCustomCardReader.SelectedIndex == -1))
                {
                    pictureBoxCustomCardReaderError.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The info text is updated on every change, including the silent load. Only user changes
        /// are saved: the index is saved as text, such as "0", which the constructor reads back
        /// with Convert.ToInt32.
        /// </summary>
        private void comboBoxIdle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateIdleInfo();
                if (!_AreCheckBoxesSilentlyChanged)
                {
                    CommonHelpers.LogSettings.IdleTime = comboBoxIdle.SelectedIndex.ToString();
                    CommonHelpers.LogSettings.SaveSettings();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Shows the information text that belongs to the selected idle option.
        /// </summary>
        private void UpdateIdleInfo()
        {
            // Index 0 shows four lines and index 1 shows three; both include the shared GetText787
            // line. Any other index, including -1 for no selection, sets the text to the
            // GetString1 value.
            if (comboBoxIdle.SelectedIndex == 0)
            {
                labelIdleInfo.Text = StringTable.GetText786() + Environment.NewLine + StringTable.GetText787() + Environment.NewLine + StringTable.GetText788() + Environment.NewLine + StringTable.GetText789();
            }
            else if (comboBoxIdle.SelectedIndex == 1)
            {
                labelIdleInfo.Text = StringTable.GetText790() + Environment.NewLine + StringTable.GetText787() + Environment.NewLine + StringTable.GetText791();
            }
            else
            {
                labelIdleInfo.Text = StringTable.GetString1();
            }
        }

        /// <summary>
        /// Starts an external program whose file name and arguments come from StringTable. This
        /// handler has no try/catch, so a failure to start propagates out of the click event.
        /// </summary>
        private void buttonPortTool_Click(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = StringTable.GetText792(),
                Arguments = StringTable.GetText793()
            };
            Process process = new Process
            {
                StartInfo = startInfo
            };
            process.Start();
        }

        /// <summary>
        /// Disposes the component container (which owns the tooltip) before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its position, name and text from StringTable, places the
        /// controls on the six tab pages and wires all the event handlers. Layout is suspended
        /// while the controls are built and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            buttonOpenSettingsFolder = new Button();
            buttonClearCache = new Button();
            labelStorage = new Label();
            labelSeparatorStorage = new Label();
            labelOpenSettingsFolder = new Label();
            labelClearCache = new Label();
            labelSyncStatus = new Label();
            labelLock = new Label();
            labelSeparatorLock = new Label();
            labelLockLogin = new Label();
            buttonLockLogin = new Button();
            labelGeneral = new Label();
            labelSeparatorGeneral = new Label();
            labelCourseList = new Label();
            buttonCourseList = new Button();
            buttonCourses = new Button();
            labelCourses = new Label();
            labelSeparatorAdvanced = new Label();
            labelAdvanced = new Label();
            labelZipErrorLogs = new Label();
            checkBoxZipErrorLogs = new CheckBox();
            labelLanguage = new Label();
            labelSeparatorLanguage = new Label();
            labelLanguageChoice = new Label();
            radioButtonLangNL = new RadioButton();
            radioButtonLangFR = new RadioButton();
            radioButtonLangEN = new RadioButton();
            buttonRanking = new Button();
            labelRanking = new Label();
            labelSeparatorEid = new Label();
            labelEidSettings = new Label();
            checkBoxDownloadEid = new CheckBox();
            labelDownloadEid = new Label();
            labelRememberLoginPass = new Label();
            backgroundWorker = new BackgroundWorker();
            checkBoxRememberLoginPass = new CheckBox();
            checkBoxCardReader = new CheckBox();
            labelCardReader = new Label();
            buttonOpenExportFolder = new Button();
            labelOpenExportFolder = new Label();
            tabControl = new TabControl();
            tabPageGeneral = new TabPage();
            labelIdleInfo = new Label();
            comboBoxIdle = new ComboBox();
            labelIdle = new Label();
            labelSession = new Label();
            labelSeparatorSession = new Label();
            tabPageLanguage = new TabPage();
            tabPageStorage = new TabPage();
            tabPageAccount = new TabPage();
            tabPageDevices = new TabPage();
            buttonPortTool = new Button();
            pictureBoxCustomCardReaderError = new PictureBox();
            labelUseCustomCardReader = new Label();
            checkBoxCustomCardReader = new CheckBox();
            comboBoxCustomCardReader = new ComboBox();
            labelCustomCardReaderName = new Label();
            labelCustomCardReader = new Label();
            labelSeparatorCustomCardReader = new Label();
            pictureBoxPrinterError = new PictureBox();
            labelPrinter = new Label();
            labelUseLabelPrinter = new Label();
            checkBoxLabelPrinter = new CheckBox();
            buttonRefreshPorts = new Button();
            pictureBoxDownloadError = new PictureBox();
            labelEidPort = new Label();
            comboBoxEidPort = new ComboBox();
            comboBoxPrinter = new ComboBox();
            labelDevicesHardwareSettings = new Label();
            labelSeparatorDevices = new Label();
            tabPageAdvanced = new TabPage();
            toolTipHelp = new ToolTip(components);
            tabControl.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            tabPageLanguage.SuspendLayout();
            tabPageStorage.SuspendLayout();
            tabPageAccount.SuspendLayout();
            tabPageDevices.SuspendLayout();
            ((ISupportInitialize)pictureBoxCustomCardReaderError).BeginInit();
            ((ISupportInitialize)pictureBoxPrinterError).BeginInit();
            ((ISupportInitialize)pictureBoxDownloadError).BeginInit();
            tabPageAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOpenSettingsFolder
            // 
            buttonOpenSettingsFolder.FlatAppearance.BorderColor = SystemColors.Control;
            buttonOpenSettingsFolder.FlatAppearance.BorderSize = 0;
            buttonOpenSettingsFolder.FlatStyle = FlatStyle.Flat;
            buttonOpenSettingsFolder.Location = new Point(372, 73);
            buttonOpenSettingsFolder.Name = StringTable.GetText794();
            buttonOpenSettingsFolder.Size = new Size(100, 40);
            buttonOpenSettingsFolder.TabIndex = 0;
            buttonOpenSettingsFolder.Text = StringTable.GetText795();
            buttonOpenSettingsFolder.UseVisualStyleBackColor = true;
            buttonOpenSettingsFolder.Click += new EventHandler(buttonOpenSettingsFolder_Click);
            // 
            // buttonClearCache
            // 
            buttonClearCache.FlatAppearance.BorderColor = SystemColors.Control;
            buttonClearCache.FlatAppearance.BorderSize = 0;
            buttonClearCache.FlatStyle = FlatStyle.Flat;
            buttonClearCache.Location = new Point(372, 119);
            buttonClearCache.Name = StringTable.GetText796();
            buttonClearCache.Size = new Size(100, 40);
            buttonClearCache.TabIndex = 1;
            buttonClearCache.Text = StringTable.GetText797();
            buttonClearCache.UseVisualStyleBackColor = true;
            buttonClearCache.Click += new EventHandler(ClearCache_Click);
            // 
            // labelStorage
            // 
            labelStorage.AutoSize = true;
            labelStorage.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelStorage.Location = new Point(11, 8);
            labelStorage.Name = StringTable.GetText798();
            labelStorage.Size = new Size(178, 17);
            labelStorage.TabIndex = 2;
            labelStorage.Text = StringTable.GetText799();
            // 
            // labelSeparatorStorage
            // 
            labelSeparatorStorage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorStorage.AutoSize = true;
            labelSeparatorStorage.Location = new Point(195, 18);
            labelSeparatorStorage.Name = StringTable.GetString107();
            labelSeparatorStorage.Size = new Size(38, 17);
            labelSeparatorStorage.TabIndex = 3;
            labelSeparatorStorage.Text = StringTable.GetString108();
            // 
            // labelOpenSettingsFolder
            // 
            labelOpenSettingsFolder.AutoSize = true;
            labelOpenSettingsFolder.Location = new Point(51, 85);
            labelOpenSettingsFolder.Name = StringTable.GetText800();
            labelOpenSettingsFolder.Size = new Size(246, 17);
            labelOpenSettingsFolder.TabIndex = 4;
            labelOpenSettingsFolder.Text = StringTable.GetText801();
            // 
            // labelClearCache
            // 
            labelClearCache.AutoSize = true;
            labelClearCache.Location = new Point(51, 131);
            labelClearCache.Name = StringTable.GetText802();
            labelClearCache.Size = new Size(315, 17);
            labelClearCache.TabIndex = 4;
            labelClearCache.Text = StringTable.GetText803();
            // 
            // labelSyncStatus
            // 
            labelSyncStatus.AutoSize = true;
            labelSyncStatus.Location = new Point(26, 50);
            labelSyncStatus.Name = StringTable.GetText804();
            labelSyncStatus.Size = new Size(512, 17);
            labelSyncStatus.TabIndex = 4;
            labelSyncStatus.Text = StringTable.GetText805();
            // 
            // labelLock
            // 
            labelLock.AutoSize = true;
            labelLock.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelLock.Location = new Point(11, 8);
            labelLock.Name = StringTable.GetText806();
            labelLock.Size = new Size(153, 17);
            labelLock.TabIndex = 2;
            labelLock.Text = StringTable.GetText807();
            // 
            // labelSeparatorLock
            // 
            labelSeparatorLock.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorLock.AutoSize = true;
            labelSeparatorLock.Location = new Point(170, 18);
            labelSeparatorLock.Name = StringTable.GetText555();
            labelSeparatorLock.Size = new Size(38, 17);
            labelSeparatorLock.TabIndex = 3;
            labelSeparatorLock.Text = StringTable.GetString108();
            // 
            // labelLockLogin
            // 
            labelLockLogin.AutoSize = true;
            labelLockLogin.Location = new Point(51, 50);
            labelLockLogin.Name = StringTable.GetText808();
            labelLockLogin.Size = new Size(258, 17);
            labelLockLogin.TabIndex = 4;
            labelLockLogin.Text = StringTable.GetText809();
            // 
            // buttonLockLogin
            // 
            buttonLockLogin.FlatAppearance.BorderColor = SystemColors.Control;
            buttonLockLogin.FlatAppearance.BorderSize = 0;
            buttonLockLogin.FlatStyle = FlatStyle.Flat;
            buttonLockLogin.Location = new Point(315, 38);
            buttonLockLogin.Name = StringTable.GetText810();
            buttonLockLogin.Size = new Size(100, 40);
            buttonLockLogin.TabIndex = 2;
            buttonLockLogin.Text = StringTable.GetText811();
            buttonLockLogin.UseVisualStyleBackColor = true;
            buttonLockLogin.Click += new EventHandler(buttonLockLogin_Click);
            // 
            // labelGeneral
            // 
            labelGeneral.AutoSize = true;
            labelGeneral.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelGeneral.Location = new Point(11, 8);
            labelGeneral.Name = StringTable.GetText812();
            labelGeneral.Size = new Size(57, 17);
            labelGeneral.TabIndex = 2;
            labelGeneral.Text = StringTable.GetText813();
            // 
            // labelSeparatorGeneral
            // 
            labelSeparatorGeneral.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorGeneral.AutoSize = true;
            labelSeparatorGeneral.Location = new Point(74, 18);
            labelSeparatorGeneral.Name = StringTable.GetText556();
            labelSeparatorGeneral.Size = new Size(38, 17);
            labelSeparatorGeneral.TabIndex = 3;
            labelSeparatorGeneral.Text = StringTable.GetString108();
            // 
            // labelCourseList
            // 
            labelCourseList.AutoSize = true;
            labelCourseList.Location = new Point(51, 50);
            labelCourseList.Name = StringTable.GetText814();
            labelCourseList.Size = new Size(123, 17);
            labelCourseList.TabIndex = 4;
            labelCourseList.Text = StringTable.GetText815();
            // 
            // buttonCourseList
            // 
            buttonCourseList.FlatAppearance.BorderColor = SystemColors.Control;
            buttonCourseList.FlatAppearance.BorderSize = 0;
            buttonCourseList.FlatStyle = FlatStyle.Flat;
            buttonCourseList.Location = new Point(218, 38);
            buttonCourseList.Name = StringTable.GetText816();
            buttonCourseList.Size = new Size(100, 40);
            buttonCourseList.TabIndex = 3;
            buttonCourseList.Text = StringTable.GetText795();
            buttonCourseList.UseVisualStyleBackColor = true;
            buttonCourseList.Click += new EventHandler(buttonCourseList_Click);
            // 
            // buttonCourses
            // 
            buttonCourses.FlatAppearance.BorderColor = SystemColors.Control;
            buttonCourses.FlatAppearance.BorderSize = 0;
            buttonCourses.FlatStyle = FlatStyle.Flat;
            buttonCourses.Location = new Point(218, 84);
            buttonCourses.Name = StringTable.GetText817();
            buttonCourses.Size = new Size(100, 40);
            buttonCourses.TabIndex = 4;
            buttonCourses.Text = StringTable.GetText795();
            buttonCourses.UseVisualStyleBackColor = true;
            buttonCourses.Click += new EventHandler(buttonCourses_Click);
            // 
            // labelCourses
            // 
            labelCourses.AutoSize = true;
            labelCourses.Location = new Point(51, 96);
            labelCourses.Name = StringTable.GetText818();
            labelCourses.Size = new Size(78, 17);
            labelCourses.TabIndex = 4;
            labelCourses.Text = StringTable.GetText819();
            // 
            // labelSeparatorAdvanced
            // 
            labelSeparatorAdvanced.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorAdvanced.AutoSize = true;
            labelSeparatorAdvanced.Location = new Point(65, 18);
            labelSeparatorAdvanced.Name = StringTable.GetText558();
            labelSeparatorAdvanced.Size = new Size(38, 17);
            labelSeparatorAdvanced.TabIndex = 6;
            labelSeparatorAdvanced.Text = StringTable.GetString108();
            // 
            // labelAdvanced
            // 
            labelAdvanced.AutoSize = true;
            labelAdvanced.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelAdvanced.Location = new Point(11, 8);
            labelAdvanced.Name = StringTable.GetText820();
            labelAdvanced.Size = new Size(48, 17);
            labelAdvanced.TabIndex = 5;
            labelAdvanced.Text = StringTable.GetString372();
            // 
            // labelZipErrorLogs
            // 
            labelZipErrorLogs.AutoSize = true;
            labelZipErrorLogs.Location = new Point(49, 50);
            labelZipErrorLogs.Name = StringTable.GetText821();
            labelZipErrorLogs.Size = new Size(219, 17);
            labelZipErrorLogs.TabIndex = 7;
            labelZipErrorLogs.Text = StringTable.GetText822();
            // 
            // checkBoxZipErrorLogs
            // 
            checkBoxZipErrorLogs.AutoSize = true;
            checkBoxZipErrorLogs.Font = new Font(StringTable.GetString6(), 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            checkBoxZipErrorLogs.Location = new Point(307, 52);
            checkBoxZipErrorLogs.Name = StringTable.GetText823();
            checkBoxZipErrorLogs.Size = new Size(15, 14);
            checkBoxZipErrorLogs.TabIndex = 5;
            checkBoxZipErrorLogs.UseVisualStyleBackColor = true;
            checkBoxZipErrorLogs.CheckedChanged += new EventHandler(object_checkBoxZipErrors);
            // 
            // labelLanguage
            // 
            labelLanguage.AutoSize = true;
            labelLanguage.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelLanguage.Location = new Point(11, 8);
            labelLanguage.Name = StringTable.GetText824();
            labelLanguage.Size = new Size(46, 17);
            labelLanguage.TabIndex = 5;
            labelLanguage.Text = StringTable.GetText505();
            // 
            // labelSeparatorLanguage
            // 
            labelSeparatorLanguage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorLanguage.AutoSize = true;
            labelSeparatorLanguage.Location = new Point(63, 18);
            labelSeparatorLanguage.Name = StringTable.GetText560();
            labelSeparatorLanguage.Size = new Size(38, 17);
            labelSeparatorLanguage.TabIndex = 6;
            labelSeparatorLanguage.Text = StringTable.GetString108();
            // 
            // labelLanguageChoice
            // 
            labelLanguageChoice.AutoSize = true;
            labelLanguageChoice.Location = new Point(51, 50);
            labelLanguageChoice.Name = StringTable.GetText825();
            labelLanguageChoice.Size = new Size(227, 17);
            labelLanguageChoice.TabIndex = 7;
            labelLanguageChoice.Text = StringTable.GetText826();
            // 
            // radioButtonLangNL
            // 
            radioButtonLangNL.AutoSize = true;
            radioButtonLangNL.Checked = true;
            radioButtonLangNL.Location = new Point(307, 48);
            radioButtonLangNL.Name = StringTable.GetText827();
            radioButtonLangNL.Size = new Size(67, 21);
            radioButtonLangNL.TabIndex = 8;
            radioButtonLangNL.TabStop = true;
            radioButtonLangNL.Text = StringTable.GetText828();
            radioButtonLangNL.UseVisualStyleBackColor = true;
            radioButtonLangNL.CheckedChanged += new EventHandler(object_radioButtonDutch_CheckChanged);
            // 
            // radioButtonLangFR
            // 
            radioButtonLangFR.AutoSize = true;
            radioButtonLangFR.Location = new Point(380, 48);
            radioButtonLangFR.Name = StringTable.GetText829();
            radioButtonLangFR.Size = new Size(67, 21);
            radioButtonLangFR.TabIndex = 8;
            radioButtonLangFR.Text = StringTable.GetText830();
            radioButtonLangFR.UseVisualStyleBackColor = true;
            radioButtonLangFR.CheckedChanged += new EventHandler(object_radioButtonFrench_CheckChanged);
            // 
            // radioButtonLangEN
            // 
            radioButtonLangEN.AutoSize = true;
            radioButtonLangEN.Location = new Point(453, 48);
            radioButtonLangEN.Name = StringTable.GetText831();
            radioButtonLangEN.Size = new Size(67, 21);
            radioButtonLangEN.TabIndex = 8;
            radioButtonLangEN.Text = StringTable.GetText832();
            radioButtonLangEN.UseVisualStyleBackColor = true;
            radioButtonLangEN.CheckedChanged += new EventHandler(object_radioButtonEnglish_CheckChanged);
            // 
            // buttonRanking
            // 
            buttonRanking.FlatAppearance.BorderColor = SystemColors.Control;
            buttonRanking.FlatAppearance.BorderSize = 0;
            buttonRanking.FlatStyle = FlatStyle.Flat;
            buttonRanking.Location = new Point(218, 130);
            buttonRanking.Name = StringTable.GetText833();
            buttonRanking.Size = new Size(100, 40);
            buttonRanking.TabIndex = 4;
            buttonRanking.Text = StringTable.GetText795();
            buttonRanking.UseVisualStyleBackColor = true;
            buttonRanking.Click += new EventHandler(buttonRanking_Click);
            // 
            // labelRanking
            // 
            labelRanking.AutoSize = true;
            labelRanking.Location = new Point(51, 142);
            labelRanking.Name = StringTable.GetText834();
            labelRanking.Size = new Size(87, 17);
            labelRanking.TabIndex = 4;
            labelRanking.Text = StringTable.GetText835();
            // 
            // labelSeparatorEid
            // 
            labelSeparatorEid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorEid.AutoSize = true;
            labelSeparatorEid.Location = new Point(173, 127);
            labelSeparatorEid.Name = StringTable.GetText614();
            labelSeparatorEid.Size = new Size(38, 17);
            labelSeparatorEid.TabIndex = 10;
            labelSeparatorEid.Text = StringTable.GetString108();
            // 
            // labelEidSettings
            // 
            labelEidSettings.AutoSize = true;
            labelEidSettings.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelEidSettings.Location = new Point(13, 117);
            labelEidSettings.Name = StringTable.GetText836();
            labelEidSettings.Size = new Size(154, 17);
            labelEidSettings.TabIndex = 9;
            labelEidSettings.Text = StringTable.GetText837();
            // 
            // checkBoxDownloadEid
            // 
            checkBoxDownloadEid.AutoSize = true;
            checkBoxDownloadEid.Font = new Font(StringTable.GetString6(), 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            checkBoxDownloadEid.Location = new Point(330, 150);
            checkBoxDownloadEid.Name = StringTable.GetText838();
            checkBoxDownloadEid.Size = new Size(15, 14);
            checkBoxDownloadEid.TabIndex = 11;
            checkBoxDownloadEid.UseVisualStyleBackColor = true;
            checkBoxDownloadEid.CheckedChanged += new EventHandler(object_checkBoxAutoDownloadEid);
            // 
            // labelDownloadEid
            // 
            labelDownloadEid.AutoSize = true;
            labelDownloadEid.Location = new Point(52, 147);
            labelDownloadEid.Name = StringTable.GetText839();
            labelDownloadEid.Size = new Size(272, 17);
            labelDownloadEid.TabIndex = 12;
            labelDownloadEid.Text = StringTable.GetText840();
            // 
            // labelRememberLoginPass
            // 
            labelRememberLoginPass.AutoSize = true;
            labelRememberLoginPass.Location = new Point(51, 80);
            labelRememberLoginPass.Name = StringTable.GetText841();
            labelRememberLoginPass.Size = new Size(369, 17);
            labelRememberLoginPass.TabIndex = 13;
            labelRememberLoginPass.Text = StringTable.GetText842();
            // 
            // checkBoxRememberLoginPass
            // 
            checkBoxRememberLoginPass.AutoSize = true;
            checkBoxRememberLoginPass.Location = new Point(453, 82);
            checkBoxRememberLoginPass.Name = StringTable.GetText700();
            checkBoxRememberLoginPass.Size = new Size(15, 14);
            checkBoxRememberLoginPass.TabIndex = 14;
            checkBoxRememberLoginPass.UseVisualStyleBackColor = true;
            checkBoxRememberLoginPass.CheckedChanged += new EventHandler(checkBoxRememberLoginPass_CheckedChanged);
            // 
            // checkBoxCardReader
            // 
            checkBoxCardReader.AutoSize = true;
            checkBoxCardReader.Font = new Font(StringTable.GetString6(), 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            checkBoxCardReader.Location = new Point(307, 82);
            checkBoxCardReader.Name = StringTable.GetText843();
            checkBoxCardReader.Size = new Size(15, 14);
            checkBoxCardReader.TabIndex = 15;
            checkBoxCardReader.UseVisualStyleBackColor = true;
            checkBoxCardReader.CheckedChanged += new EventHandler(checkBoxCardReader_CheckedChanged);
            // 
            // labelCardReader
            // 
            labelCardReader.AutoSize = true;
            labelCardReader.Location = new Point(49, 80);
            labelCardReader.Name = StringTable.GetText844();
            labelCardReader.Size = new Size(111, 17);
            labelCardReader.TabIndex = 16;
            labelCardReader.Text = StringTable.GetText845();
            // 
            // buttonOpenExportFolder
            // 
            buttonOpenExportFolder.FlatAppearance.BorderColor = SystemColors.Control;
            buttonOpenExportFolder.FlatAppearance.BorderSize = 0;
            buttonOpenExportFolder.FlatStyle = FlatStyle.Flat;
            buttonOpenExportFolder.Location = new Point(307, 111);
            buttonOpenExportFolder.Name = StringTable.GetText846();
            buttonOpenExportFolder.Size = new Size(100, 40);
            buttonOpenExportFolder.TabIndex = 17;
            buttonOpenExportFolder.Text = StringTable.GetText795();
            buttonOpenExportFolder.UseVisualStyleBackColor = true;
            buttonOpenExportFolder.Click += new EventHandler(buttonOpenExportFolder_Click);
            // 
            // labelOpenExportFolder
            // 
            labelOpenExportFolder.AutoSize = true;
            labelOpenExportFolder.Location = new Point(49, 123);
            labelOpenExportFolder.Name = StringTable.GetText847();
            labelOpenExportFolder.Size = new Size(177, 17);
            labelOpenExportFolder.TabIndex = 18;
            labelOpenExportFolder.Text = StringTable.GetText848();
            // 
            // tabControl
            // 
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.Controls.Add(tabPageGeneral);
            tabControl.Controls.Add(tabPageLanguage);
            tabControl.Controls.Add(tabPageStorage);
            tabControl.Controls.Add(tabPageAccount);
            tabControl.Controls.Add(tabPageDevices);
            tabControl.Controls.Add(tabPageAdvanced);
            tabControl.Dock = DockStyle.Fill;
            tabControl.ItemSize = new Size(48, 35);
            tabControl.Location = new Point(0, 0);
            tabControl.Name = StringTable.GetText849();
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(935, 680);
            tabControl.TabIndex = 19;
            // 
            // tabPageGeneral
            // 
            tabPageGeneral.Controls.Add(labelIdleInfo);
            tabPageGeneral.Controls.Add(comboBoxIdle);
            tabPageGeneral.Controls.Add(labelIdle);
            tabPageGeneral.Controls.Add(labelSession);
            tabPageGeneral.Controls.Add(labelSeparatorSession);
            tabPageGeneral.Controls.Add(labelGeneral);
            tabPageGeneral.Controls.Add(buttonCourseList);
            tabPageGeneral.Controls.Add(buttonCourses);
            tabPageGeneral.Controls.Add(buttonRanking);
            tabPageGeneral.Controls.Add(labelSeparatorGeneral);
            tabPageGeneral.Controls.Add(labelCourseList);
            tabPageGeneral.Controls.Add(labelCourses);
            tabPageGeneral.Controls.Add(labelRanking);
            tabPageGeneral.Location = new Point(4, 39);
            tabPageGeneral.Name = StringTable.GetText850();
            tabPageGeneral.Padding = new Padding(3);
            tabPageGeneral.Size = new Size(927, 637);
            tabPageGeneral.TabIndex = 0;
            tabPageGeneral.Text = StringTable.GetText813();
            tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // labelIdleInfo
            // 
            labelIdleInfo.AutoSize = true;
            labelIdleInfo.Location = new Point(372, 206);
            labelIdleInfo.Name = StringTable.GetText851();
            labelIdleInfo.Size = new Size(31, 17);
            labelIdleInfo.TabIndex = 36;
            labelIdleInfo.Text = StringTable.GetText852();
            // 
            // comboBoxIdle
            // 
            comboBoxIdle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxIdle.FormattingEnabled = true;
            comboBoxIdle.Items.AddRange(new object[] {
            StringTable.GetText853(),
            StringTable.GetText854()});
            comboBoxIdle.Location = new Point(218, 203);
            comboBoxIdle.Name = StringTable.GetText855();
            comboBoxIdle.Size = new Size(143, 24);
            comboBoxIdle.TabIndex = 35;
            comboBoxIdle.SelectedIndexChanged += new EventHandler(comboBoxIdle_SelectedIndexChanged);
            // 
            // labelIdle
            // 
            labelIdle.AutoSize = true;
            labelIdle.Location = new Point(51, 206);
            labelIdle.Name = StringTable.GetText856();
            labelIdle.Size = new Size(61, 17);
            labelIdle.TabIndex = 34;
            labelIdle.Text = StringTable.GetText857();
            // 
            // labelSession
            // 
            labelSession.AutoSize = true;
            labelSession.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelSession.Location = new Point(11, 179);
            labelSession.Name = StringTable.GetText858();
            labelSession.Size = new Size(75, 17);
            labelSession.TabIndex = 5;
            labelSession.Text = StringTable.GetText515();
            // 
            // labelSeparatorSession
            // 
            labelSeparatorSession.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorSession.AutoSize = true;
            labelSeparatorSession.Location = new Point(92, 184);
            labelSeparatorSession.Name = StringTable.GetText562();
            labelSeparatorSession.Size = new Size(38, 17);
            labelSeparatorSession.TabIndex = 6;
            labelSeparatorSession.Text = StringTable.GetString108();
            // 
            // tabPageLanguage
            // 
            tabPageLanguage.Controls.Add(labelLanguage);
            tabPageLanguage.Controls.Add(labelRememberLoginPass);
            tabPageLanguage.Controls.Add(checkBoxRememberLoginPass);
            tabPageLanguage.Controls.Add(labelSeparatorLanguage);
            tabPageLanguage.Controls.Add(labelLanguageChoice);
            tabPageLanguage.Controls.Add(radioButtonLangNL);
            tabPageLanguage.Controls.Add(radioButtonLangFR);
            tabPageLanguage.Controls.Add(radioButtonLangEN);
            tabPageLanguage.Location = new Point(4, 39);
            tabPageLanguage.Name = StringTable.GetText859();
            tabPageLanguage.Padding = new Padding(3);
            tabPageLanguage.Size = new Size(927, 637);
            tabPageLanguage.TabIndex = 1;
            tabPageLanguage.Text = StringTable.GetText505();
            tabPageLanguage.UseVisualStyleBackColor = true;
            // 
            // tabPageStorage
            // 
            tabPageStorage.Controls.Add(labelStorage);
            tabPageStorage.Controls.Add(labelClearCache);
            tabPageStorage.Controls.Add(buttonOpenSettingsFolder);
            tabPageStorage.Controls.Add(labelSyncStatus);
            tabPageStorage.Controls.Add(buttonClearCache);
            tabPageStorage.Controls.Add(labelSeparatorStorage);
            tabPageStorage.Controls.Add(labelOpenSettingsFolder);
            tabPageStorage.Location = new Point(4, 39);
            tabPageStorage.Name = StringTable.GetText860();
            tabPageStorage.Padding = new Padding(3);
            tabPageStorage.Size = new Size(927, 637);
            tabPageStorage.TabIndex = 4;
            tabPageStorage.Text = StringTable.GetText861();
            tabPageStorage.UseVisualStyleBackColor = true;
            // 
            // tabPageAccount
            // 
            tabPageAccount.Controls.Add(labelLock);
            tabPageAccount.Controls.Add(labelLockLogin);
            tabPageAccount.Controls.Add(buttonLockLogin);
            tabPageAccount.Controls.Add(labelSeparatorLock);
            tabPageAccount.Location = new Point(4, 39);
            tabPageAccount.Name = StringTable.GetText862();
            tabPageAccount.Padding = new Padding(3);
            tabPageAccount.Size = new Size(927, 637);
            tabPageAccount.TabIndex = 5;
            tabPageAccount.Text = StringTable.GetText863();
            tabPageAccount.UseVisualStyleBackColor = true;
            // 
            // tabPageDevices
            // 
            tabPageDevices.BackColor = SystemColors.Control;
            tabPageDevices.Controls.Add(buttonPortTool);
            tabPageDevices.Controls.Add(pictureBoxCustomCardReaderError);
            tabPageDevices.Controls.Add(labelUseCustomCardReader);
            tabPageDevices.Controls.Add(checkBoxCustomCardReader);
            tabPageDevices.Controls.Add(comboBoxCustomCardReader);
            tabPageDevices.Controls.Add(labelCustomCardReaderName);
            tabPageDevices.Controls.Add(labelCustomCardReader);
            tabPageDevices.Controls.Add(labelSeparatorCustomCardReader);
            tabPageDevices.Controls.Add(pictureBoxPrinterError);
            tabPageDevices.Controls.Add(labelPrinter);
            tabPageDevices.Controls.Add(labelUseLabelPrinter);
            tabPageDevices.Controls.Add(checkBoxLabelPrinter);
            tabPageDevices.Controls.Add(buttonRefreshPorts);
            tabPageDevices.Controls.Add(pictureBoxDownloadError);
            tabPageDevices.Controls.Add(labelEidPort);
            tabPageDevices.Controls.Add(comboBoxEidPort);
            tabPageDevices.Controls.Add(comboBoxPrinter);
            tabPageDevices.Controls.Add(labelDevicesHardwareSettings);
            tabPageDevices.Controls.Add(labelSeparatorDevices);
            tabPageDevices.Controls.Add(labelEidSettings);
            tabPageDevices.Controls.Add(labelSeparatorEid);
            tabPageDevices.Controls.Add(labelDownloadEid);
            tabPageDevices.Controls.Add(checkBoxDownloadEid);
            tabPageDevices.Location = new Point(4, 39);
            tabPageDevices.Name = StringTable.GetText864();
            tabPageDevices.Padding = new Padding(3);
            tabPageDevices.Size = new Size(927, 637);
            tabPageDevices.TabIndex = 2;
            tabPageDevices.Text = StringTable.GetText865();
            // 
            // buttonPortTool
            // 
            buttonPortTool.BackColor = SystemColors.Control;
            buttonPortTool.BackgroundImage = ButtonImages.PortTool;
            buttonPortTool.BackgroundImageLayout = ImageLayout.Stretch;
            buttonPortTool.ForeColor = SystemColors.ControlText;
            buttonPortTool.Location = new Point(370, 174);
            buttonPortTool.Name = StringTable.GetText866();
            buttonPortTool.Size = new Size(23, 23);
            buttonPortTool.TabIndex = 34;
            buttonPortTool.UseVisualStyleBackColor = true;
            buttonPortTool.Visible = false;
            buttonPortTool.Click += new EventHandler(buttonPortTool_Click);
            // 
            // pictureBoxCustomCardReaderError
            // 
            pictureBoxCustomCardReaderError.BackgroundImage = ButtonImages.Warning;
            pictureBoxCustomCardReaderError.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBoxCustomCardReaderError.Location = new Point(370, 272);
            pictureBoxCustomCardReaderError.Name = StringTable.GetText867();
            pictureBoxCustomCardReaderError.Size = new Size(23, 23);
            pictureBoxCustomCardReaderError.TabIndex = 30;
            pictureBoxCustomCardReaderError.TabStop = false;
            pictureBoxCustomCardReaderError.Visible = false;
            // 
            // labelUseCustomCardReader
            // 
            labelUseCustomCardReader.AutoSize = true;
            labelUseCustomCardReader.Location = new Point(54, 244);
            labelUseCustomCardReader.Name = StringTable.GetText868();
            labelUseCustomCardReader.Size = new Size(256, 17);
            labelUseCustomCardReader.TabIndex = 29;
            labelUseCustomCardReader.Text = StringTable.GetText869();
            // 
            // checkBoxCustomCardReader
            // 
            checkBoxCustomCardReader.AutoSize = true;
            checkBoxCustomCardReader.Font = new Font(StringTable.GetString6(), 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            checkBoxCustomCardReader.Location = new Point(330, 246);
            checkBoxCustomCardReader.Name = StringTable.GetText870();
            checkBoxCustomCardReader.Size = new Size(15, 14);
            checkBoxCustomCardReader.TabIndex = 28;
            checkBoxCustomCardReader.UseVisualStyleBackColor = true;
            checkBoxCustomCardReader.CheckedChanged += new EventHandler(checkBoxCustomCardReader_CheckedChanged);
            // 
            // comboBoxCustomCardReader
            // 
            comboBoxCustomCardReader.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCustomCardReader.FormattingEnabled = true;
            comboBoxCustomCardReader.Items.AddRange(new object[] {
            StringTable.GetText652(),
            StringTable.GetText653()});
            comboBoxCustomCardReader.Location = new Point(221, 271);
            comboBoxCustomCardReader.Name = StringTable.GetText871();
            comboBoxCustomCardReader.Size = new Size(143, 24);
            comboBoxCustomCardReader.TabIndex = 27;
            comboBoxCustomCardReader.SelectedIndexChanged += new EventHandler(comboBoxCustomCardReader_SelectedIndexChanged);
            // 
            // labelCustomCardReaderName
            // 
            labelCustomCardReaderName.AutoSize = true;
            labelCustomCardReaderName.Location = new Point(54, 274);
            labelCustomCardReaderName.Name = StringTable.GetText872();
            labelCustomCardReaderName.Size = new Size(96, 17);
            labelCustomCardReaderName.TabIndex = 26;
            labelCustomCardReaderName.Text = StringTable.GetText873();
            // 
            // labelCustomCardReader
            // 
            labelCustomCardReader.AutoSize = true;
            labelCustomCardReader.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelCustomCardReader.Location = new Point(13, 214);
            labelCustomCardReader.Name = StringTable.GetText874();
            labelCustomCardReader.Size = new Size(138, 17);
            labelCustomCardReader.TabIndex = 24;
            labelCustomCardReader.Text = StringTable.GetText875();
            // 
            // labelSeparatorCustomCardReader
            // 
            labelSeparatorCustomCardReader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorCustomCardReader.AutoSize = true;
            labelSeparatorCustomCardReader.Location = new Point(157, 224);
            labelSeparatorCustomCardReader.Name = StringTable.GetText876();
            labelSeparatorCustomCardReader.Size = new Size(38, 17);
            labelSeparatorCustomCardReader.TabIndex = 25;
            labelSeparatorCustomCardReader.Text = StringTable.GetString108();
            // 
            // pictureBoxPrinterError
            // 
            pictureBoxPrinterError.BackgroundImage = ButtonImages.Warning;
            pictureBoxPrinterError.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBoxPrinterError.Location = new Point(370, 78);
            pictureBoxPrinterError.Name = StringTable.GetText877();
            pictureBoxPrinterError.Size = new Size(23, 23);
            pictureBoxPrinterError.TabIndex = 23;
            pictureBoxPrinterError.TabStop = false;
            pictureBoxPrinterError.Visible = false;
            // 
            // labelPrinter
            // 
            labelPrinter.AutoSize = true;
            labelPrinter.Location = new Point(54, 80);
            labelPrinter.Name = StringTable.GetText878();
            labelPrinter.Size = new Size(161, 17);
            labelPrinter.TabIndex = 22;
            labelPrinter.Text = StringTable.GetText879();
            // 
            // labelUseLabelPrinter
            // 
            labelUseLabelPrinter.AutoSize = true;
            labelUseLabelPrinter.Location = new Point(54, 50);
            labelUseLabelPrinter.Name = StringTable.GetText880();
            labelUseLabelPrinter.Size = new Size(248, 17);
            labelUseLabelPrinter.TabIndex = 21;
            labelUseLabelPrinter.Text = StringTable.GetText881();
            // 
            // checkBoxLabelPrinter
            // 
            checkBoxLabelPrinter.AutoSize = true;
            checkBoxLabelPrinter.Font = new Font(StringTable.GetString6(), 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            checkBoxLabelPrinter.Location = new Point(330, 52);
            checkBoxLabelPrinter.Name = StringTable.GetText882();
            checkBoxLabelPrinter.Size = new Size(15, 14);
            checkBoxLabelPrinter.TabIndex = 20;
            checkBoxLabelPrinter.UseVisualStyleBackColor = true;
            checkBoxLabelPrinter.CheckedChanged += new EventHandler(checkBoxLabelPrinter_CheckedChanged);
            // 
            // buttonRefreshPorts
            // 
            buttonRefreshPorts.BackgroundImage = ButtonImages.Refresh;
            buttonRefreshPorts.BackgroundImageLayout = ImageLayout.Stretch;
            buttonRefreshPorts.Location = new Point(399, 175);
            buttonRefreshPorts.Name = StringTable.GetText883();
            buttonRefreshPorts.Size = new Size(23, 23);
            buttonRefreshPorts.TabIndex = 19;
            buttonRefreshPorts.UseVisualStyleBackColor = true;
            buttonRefreshPorts.Visible = false;
            buttonRefreshPorts.Click += new EventHandler(buttonRefreshDevices_Click);
            // 
            // pictureBoxDownloadError
            // 
            pictureBoxDownloadError.BackgroundImage = ButtonImages.Warning;
            pictureBoxDownloadError.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBoxDownloadError.Location = new Point(428, 175);
            pictureBoxDownloadError.Name = StringTable.GetText884();
            pictureBoxDownloadError.Size = new Size(23, 23);
            pictureBoxDownloadError.TabIndex = 18;
            pictureBoxDownloadError.TabStop = false;
            pictureBoxDownloadError.Visible = false;
            // 
            // labelEidPort
            // 
            labelEidPort.AutoSize = true;
            labelEidPort.Location = new Point(54, 177);
            labelEidPort.Name = StringTable.GetText885();
            labelEidPort.Size = new Size(77, 17);
            labelEidPort.TabIndex = 17;
            labelEidPort.Text = StringTable.GetText886();
            // 
            // comboBoxEidPort
            // 
            comboBoxEidPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEidPort.FormattingEnabled = true;
            comboBoxEidPort.Location = new Point(221, 174);
            comboBoxEidPort.Name = StringTable.GetText887();
            comboBoxEidPort.Size = new Size(143, 24);
            comboBoxEidPort.TabIndex = 16;
            comboBoxEidPort.SelectedIndexChanged += new EventHandler(comboBoxEidPort_SelectedIndexChanged);
            // 
            // comboBoxPrinter
            // 
            comboBoxPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPrinter.FormattingEnabled = true;
            comboBoxPrinter.Location = new Point(221, 77);
            comboBoxPrinter.Name = StringTable.GetText888();
            comboBoxPrinter.Size = new Size(143, 24);
            comboBoxPrinter.TabIndex = 15;
            comboBoxPrinter.SelectedIndexChanged += new EventHandler(comboBoxPrinter_SelectedIndexChanged);
            // 
            // labelDevicesHardwareSettings
            // 
            labelDevicesHardwareSettings.AutoSize = true;
            labelDevicesHardwareSettings.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            labelDevicesHardwareSettings.Location = new Point(13, 8);
            labelDevicesHardwareSettings.Name = StringTable.GetText889();
            labelDevicesHardwareSettings.Size = new Size(117, 17);
            labelDevicesHardwareSettings.TabIndex = 13;
            labelDevicesHardwareSettings.Text = StringTable.GetText890();
            // 
            // labelSeparatorDevices
            // 
            labelSeparatorDevices.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelSeparatorDevices.AutoSize = true;
            labelSeparatorDevices.Location = new Point(136, 18);
            labelSeparatorDevices.Name = StringTable.GetText610();
            labelSeparatorDevices.Size = new Size(38, 17);
            labelSeparatorDevices.TabIndex = 14;
            labelSeparatorDevices.Text = StringTable.GetString108();
            // 
            // tabPageAdvanced
            // 
            tabPageAdvanced.Controls.Add(labelAdvanced);
            tabPageAdvanced.Controls.Add(labelOpenExportFolder);
            tabPageAdvanced.Controls.Add(labelSeparatorAdvanced);
            tabPageAdvanced.Controls.Add(buttonOpenExportFolder);
            tabPageAdvanced.Controls.Add(labelZipErrorLogs);
            tabPageAdvanced.Controls.Add(checkBoxCardReader);
            tabPageAdvanced.Controls.Add(checkBoxZipErrorLogs);
            tabPageAdvanced.Controls.Add(labelCardReader);
            tabPageAdvanced.Location = new Point(4, 39);
            tabPageAdvanced.Name = StringTable.GetText891();
            tabPageAdvanced.Padding = new Padding(3);
            tabPageAdvanced.Size = new Size(927, 637);
            tabPageAdvanced.TabIndex = 3;
            tabPageAdvanced.Text = StringTable.GetString372();
            tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(935, 680);
            ControlBox = false;
            this.Controls.Add(tabControl);
            this.Font = new Font(StringTable.GetString6(), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Icon = ((Icon)(resources.GetObject(StringTable.GetString16())));
            this.Name = StringTable.GetText892();
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.GetText893();
            Load += new EventHandler(MainForm_Load);
            tabControl.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            tabPageGeneral.PerformLayout();
            tabPageLanguage.ResumeLayout(false);
            tabPageLanguage.PerformLayout();
            tabPageStorage.ResumeLayout(false);
            tabPageStorage.PerformLayout();
            tabPageAccount.ResumeLayout(false);
            tabPageAccount.PerformLayout();
            tabPageDevices.ResumeLayout(false);
            tabPageDevices.PerformLayout();
            ((ISupportInitialize)pictureBoxCustomCardReaderError).EndInit();
            ((ISupportInitialize)pictureBoxPrinterError).EndInit();
            ((ISupportInitialize)pictureBoxDownloadError).EndInit();
            tabPageAdvanced.ResumeLayout(false);
            tabPageAdvanced.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
