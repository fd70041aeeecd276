/*
 * Turns clicks on the main window's status labels, combo boxes and grids into Filter objects. It
 * hands each one, with a new frmMembersDetails, to OpenChildForm, which is the path every member
 * list takes. A single criterion travels as the third argument, and a composed set travels as a
 * List<Filter> in the fourth, with the other left null. The IsLocked setting is shared state:
 * lockApp and unlockApp flip it, persist it and enable or disable the filter panels, while the
 * lock icon handlers read it to pick images. Grid handlers set CurrentCell before calling
 * showMemberDatas, which reads the member ID from that cell's row, and a timer moves the side
 * menu's width toward targetMenuWidth one step per tick.
 */
using GarroFen.Business;
using GarroFen.Forms;
using GarroFen.Resources.Classes;
using GarroFen.Resoucres;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GarroFen
{
    partial class frmMain : Form
    {
        #region Desing Edits
        /// <summary>
        /// Mouse-leave handlers restore a label's resting style: regular font, that label's own
        /// resting colour and the default cursor. The matching hover handler underlines the label
        /// in a shared blue and shows the hand cursor, so the label reads as a link.
        /// </summary>
        private void lblExpiredSubscriptions_MouseLeave(object sender, EventArgs e)
        {
            // new Font(font, style) builds a fresh Font from the current one, keeping family and
            // size while replacing the whole style, so Regular also drops any other style such as
            // bold.
            lblExpiredSubscriptions.Font = new Font(lblExpiredSubscriptions.Font, FontStyle.Regular);
            lblExpiredSubscriptions.ForeColor = Color.FromArgb(185, 10, 0);
            // Cursor here is the form's cursor, not the label's, so child controls without their
            // own cursor show the hand too until a leave handler resets it.
            Cursor = Cursors.Default;
        }
        private void lblValidInsurance_MouseHover(object sender, EventArgs e)
        {
            lblValidInsurance.Font = new Font(lblValidInsurance.Font, FontStyle.Underline);
            lblValidInsurance.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        private void lblValidInsurance_MouseLeave(object sender, EventArgs e)
        {
            lblValidInsurance.Font = new Font(lblValidInsurance.Font, FontStyle.Regular);
            lblValidInsurance.ForeColor = Color.FromArgb(0, 124, 0);
            Cursor = Cursors.Default;
        }

        private void lblSoonExpiredInsurance_MouseHover(object sender, EventArgs e)
        {
            lblSoonExpiredInsurance.Font = new Font(lblSoonExpiredInsurance.Font, FontStyle.Underline);
            lblSoonExpiredInsurance.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        private void lblSoonExpiredInsurance_MouseLeave(object sender, EventArgs e)
        {
            lblSoonExpiredInsurance.Font = new Font(lblSoonExpiredInsurance.Font, FontStyle.Regular);
            lblSoonExpiredInsurance.ForeColor = Color.FromArgb(241, 112, 48);
            Cursor = Cursors.Default;
        }

        private void lblExpiredRecentInsurance_MouseHover(object sender, EventArgs e)
        {
            lblExpiredRecentInsurance.Font = new Font(lblExpiredRecentInsurance.Font, FontStyle.Underline);
            lblExpiredRecentInsurance.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        private void lblExpiredRecentInsurance_MouseLeave(object sender, EventArgs e)
        {
            lblExpiredRecentInsurance.Font = new Font(lblExpiredRecentInsurance.Font, FontStyle.Regular);
            lblExpiredRecentInsurance.ForeColor = Color.FromArgb(255, 61, 51);
            Cursor = Cursors.Default;
        }

        private void lblExpiredInsurance_MouseHover(object sender, EventArgs e)
        {
            lblExpiredInsurance.Font = new Font(lblExpiredInsurance.Font, FontStyle.Underline);
            lblExpiredInsurance.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        private void lblExpiredInsurance_MouseLeave(object sender, EventArgs e)
        {
            lblExpiredInsurance.Font = new Font(lblExpiredInsurance.Font, FontStyle.Regular);
            lblExpiredInsurance.ForeColor = Color.FromArgb(185, 10, 0);
            Cursor = Cursors.Default;
        }
        #endregion
        #region Filters
        /// <summary>
        /// Each status label builds one Filter pairing an element (Subscription or Insurance) with
        /// a status. It then opens a fresh frmMembersDetails through OpenChildForm with that single
        /// filter and no list.
        /// </summary>
        private void lblValidSubscriptions_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Subscription;
            filter.FilterType = FilterType.Valid;

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        private void lblSoonExpiredSubscriptions_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Subscription;
            // ExpIn7d is a fixed window; unlike the recent-expiry label, this one does not read
            // the settings.
            filter.FilterType = FilterType.ExpIn7d;

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        private void lblExpiredRecentSubscriptions_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Subscription;
            // The recent-expiry window comes from the ExpLessXm setting read at click time, so a
            // changed setting applies to the next click; ByteToRecentExpFilterType turns that byte
            // into the FilterType.
            filter.FilterType = AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm);

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        private void lblExpiredSubscriptions_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Subscription;
            filter.FilterType = FilterType.Exp;

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        private void lblValidInsurance_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Insurance;
            filter.FilterType = FilterType.Valid;

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        private void lblSoonExpiredInsurance_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Insurance;
            filter.FilterType = FilterType.ExpIn7d;

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        private void lblExpiredRecentInsurance_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Insurance;
            // Insurance reads the same ExpLessXm setting as subscriptions, so both recent-expiry
            // lists share one window length.
            filter.FilterType = AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm);

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        private void lblExpiredInsurance_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Insurance;
            filter.FilterType = FilterType.Exp;

            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }
        #endregion

        #region Locker

        /// <summary>
        /// Any value other than "Nie" counts as locked here, because lockApp writes "Tak" and
        /// unlockApp writes "Nie". An unexpected stored value therefore leads to the password
        /// prompt.
        /// </summary>
        private void pbLock_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.IsLocked == "Nie")
            {
                lockApp();
            }
            else
            {
                unlockApp();
            }
        }

        /// <summary>
        /// Locking needs no password: it persists the locked flag, swaps the icon, logs the change
        /// and disables the panels and the members button that lead to member lists.
        /// </summary>
        private void lockApp()
        {
            Properties.Settings.Default.IsLocked = "Tak";
            // Save persists the flag, so the locked state is what the settings hold on the next
            // start.
            Properties.Settings.Default.Save();
            pbLock.Image = Properties.Resources.Locked;
            ShowLogs("L'application est verrouillée.", default, default, false);

            pnlQuickInfoAboAssu.Enabled = false;
            btnMembersDetails.Enabled = false;
            pnlQuickFilters.Enabled = false;
            pnlCompoFilters.Enabled = false;
        }
        /// <summary>
        /// Unlocking reverses every step of lockApp, but only when the password dialog reports
        /// success.
        /// </summary>
        private void unlockApp()
        {
            frmPassword frmPassword = new frmPassword();
            // ShowDialog blocks until frmPassword closes, so Unlock is read only after the user is
            // done with it. A failed or cancelled dialog leaves the setting, icon and panels in
            // the locked state.
            frmPassword.ShowDialog();

            if (frmPassword.Unlock)
            {
                Properties.Settings.Default.IsLocked = "Nie";
                Properties.Settings.Default.Save();
                pbLock.Image = Properties.Resources.Unlocked;
                ShowLogs("L'application est déverrouillée.", default, default, false);

                pnlQuickInfoAboAssu.Enabled = true;
                btnMembersDetails.Enabled = true;
                pnlQuickFilters.Enabled = true;
                pnlCompoFilters.Enabled = true;

                // Prerequisites are loaded on a successful unlock if they were not loaded yet.
                // startLoader runs first so the loader is up while LoadPrerequisites works.
                if(ArePrerequisitesLoaded == false)
                {
                    startLoader();
                    LoadPrerequisites();
                }
            }
            frmPassword.Dispose();

            
        }
        /// <summary>
        /// On hover, the icon previews the action a click would take: an unlocked app shows the
        /// linear locked icon and the lock tooltip, and a locked app shows the reverse.
        /// </summary>
        private void pbLock_MouseHover(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.IsLocked == "Nie")
            {
                pbLock.Image = Properties.Resources.Locked_Linear;
                toolTip.SetToolTip(pbLock, "Verrouiller");
            }
            else
            {
                pbLock.Image = Properties.Resources.Unlocked_Linear;
                toolTip.SetToolTip(pbLock, "Déverrouiller");
            }
        }

        /// <summary>
        /// Leaving restores the icon for the current state, the same image that lockApp or
        /// unlockApp set.
        /// </summary>
        private void pbLock_MouseLeave(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.IsLocked == "Nie")
            {
                pbLock.Image = Properties.Resources.Unlocked;
            }
            else
            {
                pbLock.Image = Properties.Resources.Locked;
            }
        }
        #endregion

        /// <summary>
        /// Public entry point for persisting settings; it only delegates to SettingsMgr.saveToXml.
        /// </summary>
        public void saveSettings()
        {
            AppResources.SettingsMgr.saveToXml();
        }
        /// <summary>
        /// Opens the member list for the course chosen in cbCourse. The selected item must be a
        /// DataRowView whose value column, named by BU_Course.ValueFieldName, holds a GUID.
        /// </summary>
        private void btnExecQuickFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbCourse.SelectedIndex != -1)
                {
                    BU_Course buCourse = new BU_Course();
                    DataRowView drv = cbCourse.SelectedItem as DataRowView;
                    // Parsing through Guid both checks the stored value and normalises it, so AId
                    // gets the lowercase hyphenated form. A null row or a non-GUID value throws,
                    // and the catch below reports it.
                    Guid rowId = new Guid(drv.Row[buCourse.ValueFieldName()].ToString());

                    Filter filter = new Filter();
                    filter.FilterElement = FilterElement.Course;
                    // Course filters carry no status, so FilterType is Null and the selection
                    // travels in AId, with the displayed course name in Divers.
                    filter.FilterType = FilterType.Null;
                    filter.AId = rowId.ToString();
                    filter.Divers = cbCourse.Text;

                    OpenChildForm(new frmMembersDetails(), sender, filter, null);
                }
                else
                {
                    // An empty selection shows an information message and opens nothing.
                    MessageBox.Show("Auncun cours n'est sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Every handler here reports exceptions the same way, with the message under the
                // assembly name as caption, so failures stay inside the handler.
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same flow as the course quick filter, reading cbRank and the value column named by
        /// BU_Rank.
        /// </summary>
        private void btnExecRankQuickFilter_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbRank.SelectedIndex != -1)
                {
                    BU_Rank buRank = new BU_Rank();
                    DataRowView drv = cbRank.SelectedItem as DataRowView;
                    Guid rowId = new Guid(drv.Row[buRank.ValueFieldName()].ToString());

                    Filter filter = new Filter();
                    filter.FilterElement = FilterElement.Rank;
                    filter.FilterType = FilterType.Null;
                    filter.AId = rowId.ToString();
                    filter.Divers = cbRank.Text;

                    OpenChildForm(new frmMembersDetails(), sender, filter, null);
                }
                else
                {
                    MessageBox.Show("Auncun grade n'est sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Setting SelectedIndex to -1 clears the combo box, which btnExecFilterCompo_Click reads
        /// as no criterion for that field. On the data-bound course and rank combos a single -1
        /// can leave the first row selected, so it is set twice there.
        /// </summary>
        private void bntClearCompoFilterCourse_Click(object sender, EventArgs e)
        {
            cbCourseFiltreCompo.SelectedIndex = -1;
            cbCourseFiltreCompo.SelectedIndex = -1;
        }
        private void bntClearCompoFilterRank_Click(object sender, EventArgs e)
        {
            cbRankFiltresCompo.SelectedIndex = -1;
            cbRankFiltresCompo.SelectedIndex = -1;
        }
        private void bntClearCompoFilterAbo_Click(object sender, EventArgs e)
        {
            cbAboFiltreCompo.SelectedIndex = -1;
        }
        private void bntClearCompoFilterAssu_Click(object sender, EventArgs e)
        {
            cbAssuFiltreCompo.SelectedIndex = -1;
        }
        /// <summary>
        /// Builds one Filter per combo box that has a selection, so between zero and four filters,
        /// and opens a single member list with all of them. Example: a chosen course plus Abo index
        /// 1 gives two filters, Course with the course ID and Subscription with ExpIn7d.
        /// </summary>
        private void btnExecFilterCompo_Click(object sender, EventArgs e)
        {
            try
            {
                List<Filter> filters = new List<Filter>();

                if (cbCourseFiltreCompo.SelectedIndex != -1)
                {
                    BU_Course buCours = new BU_Course();
                    DataRowView drv = cbCourseFiltreCompo.SelectedItem as DataRowView;
                    Guid rowId = new Guid(drv.Row[buCours.ValueFieldName()].ToString());

                    Filter filter = new Filter();
                    filter.FilterElement = FilterElement.Course;
                    filter.FilterType = FilterType.Null;
                    filter.AId = rowId.ToString();
                    filter.Divers = cbCourseFiltreCompo.Text;

                    filters.Add(filter);
                }
                if (cbRankFiltresCompo.SelectedIndex != -1)
                {
                    BU_Rank buRank = new BU_Rank();
                    DataRowView drv = cbRankFiltresCompo.SelectedItem as DataRowView;
                    Guid rowId = new Guid(drv.Row[buRank.ValueFieldName()].ToString());

                    Filter filter = new Filter();
                    filter.FilterElement = FilterElement.Rank;
                    filter.FilterType = FilterType.Null;
                    filter.AId = rowId.ToString();
                    filter.Divers = cbRankFiltresCompo.Text;

                    filters.Add(filter);
                }
                if (cbAboFiltreCompo.SelectedIndex != -1)
                {
                    Filter filter = new Filter();
                    filter.FilterElement = FilterElement.Subscription;

                    // The Abo combo's item order is fixed by this switch: index 0 is valid, 1
                    // expires within seven days, 2 expired recently and 3 expired. Reordering the
                    // items changes which filter each one means.
                    switch (cbAboFiltreCompo.SelectedIndex)
                    {
                        case 0:
                            filter.FilterType = FilterType.Valid;
                            break;
                        case 1:
                            filter.FilterType = FilterType.ExpIn7d;
                            break;
                        case 2:
                            // ExpLessXm is mapped here: 1, 2 and 3 give the one-, two- and
                            // three-month windows, and any other value falls back to one month.
                            // For example, a stored 2 yields ExpLess2m, and a stored 0 or 5 yields
                            // ExpLess1m.
                            switch (AppResources.SettingsMgr.ExpLessXm)
                            {
                                case 1:
                                    filter.FilterType = FilterType.ExpLess1m;
                                    break;
                                case 2:
                                    filter.FilterType = FilterType.ExpLess2m;
                                    break;
                                case 3:
                                    filter.FilterType = FilterType.ExpLess3m;
                                    break;
                                default:
                                    filter.FilterType = FilterType.ExpLess1m;
                                    break;
                            }
                            break;
                        case 3:
                            filter.FilterType = FilterType.Exp;
                            break;
                    }

                    filters.Add(filter);
                }
                if (cbAssuFiltreCompo.SelectedIndex != -1)
                {
                    Filter filter = new Filter();
                    filter.FilterElement = FilterElement.Insurance;

                    // Same index mapping as the subscription combo, applied to insurance.
                    switch (cbAssuFiltreCompo.SelectedIndex)
                    {
                        case 0:
                            filter.FilterType = FilterType.Valid;
                            break;
                        case 1:
                            filter.FilterType = FilterType.ExpIn7d;
                            break;
                        case 2:
                            switch (AppResources.SettingsMgr.ExpLessXm)
                            {
                                case 1:
                                    filter.FilterType = FilterType.ExpLess1m;
                                    break;
                                case 2:
                                    filter.FilterType = FilterType.ExpLess2m;
                                    break;
                                case 3:
                                    filter.FilterType = FilterType.ExpLess3m;
                                    break;
                                default:
                                    filter.FilterType = FilterType.ExpLess1m;
                                    break;
                            }
                            break;
                        case 3:
                            filter.FilterType = FilterType.Exp;
                            break;
                    }

                    filters.Add(filter);
                }

                // With nothing selected, no form opens and the user gets a message instead.
                if (filters.Count > 0)
                {
                    // The list goes in the fourth argument and the single-filter argument stays
                    // null, the opposite of the single-criterion handlers.
                    OpenChildForm(new frmMembersDetails(), sender, null, filters);
                }
                else
                {
                    MessageBox.Show("Auncun filtre n'est sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each click creates and shows a new modeless frmTest, so several can be open at once.
        /// </summary>
        private void btnShowFrmTest_Click(object sender, EventArgs e)
        {
            try
            {
                frmTest frmTest = new frmTest();
                frmTest.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Same hover styling as the status labels.
        /// </summary>
        private void lblLongTermAbs_MouseHover(object sender, EventArgs e)
        {
            lblLongTermAbs.Font = new Font(lblLongTermAbs.Font, FontStyle.Underline);
            lblLongTermAbs.ForeColor = Color.FromArgb(0, 0, 204);
            Cursor = Cursors.Hand;
        }

        private void lblLongTermAbs_MouseLeave(object sender, EventArgs e)
        {
            lblLongTermAbs.Font = new Font(lblLongTermAbs.Font, FontStyle.Regular);
            // The resting colour is the named Blue, so on leave the label stays blue but loses its
            // underline.
            lblLongTermAbs.ForeColor = Color.Blue;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The long-absence list uses the Divers element with the Absents type; no ID or name is
        /// set on this filter.
        /// </summary>
        private void lblLongTermAbs_Click(object sender, EventArgs e)
        {
            Filter filter = new Filter();
            filter.FilterElement = FilterElement.Divers;
            filter.FilterType = FilterType.Absents;
            OpenChildForm(new frmMembersDetails(), sender, filter, null);
        }

        /// <summary>
        /// Copies only the selected part of rtbLogs, as Unicode text. An empty selection warns
        /// instead of touching the clipboard, and a clipboard that cannot be opened throws into the
        /// catch.
        /// </summary>
        private void copierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (rtbLogs.SelectedText != "")
                {
                    Clipboard.SetText(rtbLogs.SelectedText, TextDataFormat.UnicodeText);
                }
                else
                {
                    MessageBox.Show("Auncun texte sélectionné.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Both context-menu items reuse showMemberDatas, where the flag picks the grid: false
        /// reads the check-in grid and true the birthday grid. They rely on the right-click handler
        /// having made the clicked row current.
        /// </summary>
        private void afficherMembreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showMemberDatas(false, sender);
        }

        private void afficherLeMembreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showMemberDatas(true, sender);
        }

        /// <summary>
        /// On a right click over a data row (RowIndex -1 is the header), selects the row and makes
        /// its name cell current before showing the menu. The menu action therefore reads that row
        /// and not the previously current one.
        /// </summary>
        private void dgwScanCheck_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (e.RowIndex != -1)
                    {
                        dgwScanCheck.Rows[e.RowIndex].Selected = true;
                        // Making a cell in the clicked row current is what matters, since
                        // showMemberDatas reads only CurrentCell.RowIndex.
                        dgwScanCheck.CurrentCell = dgwScanCheck.Rows[e.RowIndex].Cells["dgvColNome"];
                        // Refresh repaints the new selection before the menu opens over it.
                        dgwScanCheck.Refresh();
                        // The menu opens at the mouse's screen position, taken from
                        // Cursor.Position.
                        cmsLiveChecking.Show(Cursor.Position);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgwBirthdays_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (e.RowIndex != -1)
                    {
                        dgwBirthdays.Rows[e.RowIndex].Selected = true;
                        dgwBirthdays.CurrentCell = dgwBirthdays.Rows[e.RowIndex].Cells["MemberName"];
                        dgwBirthdays.Refresh();
                        cmsBirthday.Show(Cursor.Position);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a birthday row opens that member directly, after making the row current
        /// for showMemberDatas.
        /// </summary>
        private void dgwBirthdays_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    dgwBirthdays.Rows[e.RowIndex].Selected = true;
                    dgwBirthdays.CurrentCell = dgwBirthdays.Rows[e.RowIndex].Cells["MemberName"];
                    showMemberDatas(true, sender);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgwScanCheck_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    // Same steps as the birthday grid, using the check-in grid's own column names.
                    dgwScanCheck.Rows[e.RowIndex].Selected = true;
                    dgwScanCheck.CurrentCell = dgwScanCheck.Rows[e.RowIndex].Cells["dgvColNome"];

                    showMemberDatas(false, sender);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens one member by ID in frmMembersDetails, taking the row from the chosen grid's
        /// CurrentCell, so callers must set CurrentCell first. The ID and name column names differ
        /// between the two grids. A null CurrentCell or an empty cell value throws and is reported
        /// by the catch.
        /// </summary>
        private void showMemberDatas(bool forBirthdays, object sender)
        {
            try
            {
                Filter filter = new Filter();
                filter.FilterElement = FilterElement.Members;
                filter.FilterType = FilterType.OneByID;
                if (forBirthdays)
                {
                    // AId holds the member ID as text and Divers the display name, the same
                    // pairing the course and rank filters use.
                    filter.AId = dgwBirthdays.Rows[dgwBirthdays.CurrentCell.RowIndex].Cells["ID"].Value.ToString();
                    filter.Divers = dgwBirthdays.Rows[dgwBirthdays.CurrentCell.RowIndex].Cells["MemberName"].Value.ToString();
                }
                else
                {
                    filter.AId = dgwScanCheck.Rows[dgwScanCheck.CurrentCell.RowIndex].Cells["dgvColID"].Value.ToString();
                    filter.Divers = dgwScanCheck.Rows[dgwScanCheck.CurrentCell.RowIndex].Cells["dgvColNome"].Value.ToString();
                }

                OpenChildForm(new frmMembersDetails(), sender, filter, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the window size, height first, into lblServerDate on every resize; a form 800
        /// wide and 600 tall shows "600 x 800".
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            lblServerDate.Text = Height.ToString() + " x " + Width.ToString();
        }

        /// <summary>
        /// Each tick moves pnlMenu one PanelAnimationSteps step toward targetMenuWidth, in the
        /// direction isExpanding gives, and clamps so it never overshoots. The timer stops on the
        /// tick after the target is reached. Example: width 60, target 200 and step 30 widen to 90,
        /// 120, 150, 180, then 210 clamped to 200, and the next tick sets the captions and stops.
        /// The step must be positive, or the target is never reached and the timer keeps running.
        /// </summary>
        private void menuAnimationTimer_Tick(object sender, EventArgs e)
        {
            if (isExpanding)
            {
                if (pnlMenu.Width < targetMenuWidth)
                {
                    pnlMenu.Width += AppResources.PanelAnimationSteps;
                    if (pnlMenu.Width > targetMenuWidth) pnlMenu.Width = targetMenuWidth;
                }
                else
                {
                    // Captions are set only once the panel has reached its full width.
                    btnMembersDetails.Text = "   Membres";
                    btnSettings.Text = "   Paramètres";
                    btnHelp.Text = "   Aide";
                    btnAbout.Text = "   A propos";
                    btnStock.Text = "   Stock";
                    btnAccountBook.Text = "   Livre de comptes";

                    menuAnimationTimer.Stop();
                }
            }
            else
            {
                // Collapsing changes no captions here; it only narrows the panel and stops at the
                // target.
                if (pnlMenu.Width > targetMenuWidth)
                {
                    pnlMenu.Width -= AppResources.PanelAnimationSteps;
                    if (pnlMenu.Width < targetMenuWidth) pnlMenu.Width = targetMenuWidth;
                }
                else
                {
                    menuAnimationTimer.Stop();
                }
            }
        }


        /// <summary>
        /// The product viewer gets this form as its first argument and null as its second. Its
        /// title is set before OpenChildForm shows it, and no filter or list is passed.
        /// </summary>
        private void btnStock_Click(object sender, EventArgs e)
        {
            Forms.frmProductListViewer frmProductListViewer = new Forms.frmProductListViewer(this, null);
            frmProductListViewer.Text = "Stock / Produits";
            OpenChildForm(frmProductListViewer, sender, null, null);
        }

        /// <summary>
        /// Disposes the designer's components container only on explicit disposal, then always lets
        /// Form release its controls and window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
