/*
 * Handles the member window's mouse, keyboard and menu events: context menus for subscriptions,
 * insurance, memos, ranks, courses, contacts and place cards, the member filters, the name search
 * box and the sliding details panel. Every filter handler replaces m_Filter (or m_Filters for
 * composed filters) and then calls loadFilteredMembers, which reloads the list and selects its
 * first row or clears the details. Choosing a row in resultDGW stores the row index, clears
 * DataBindingComplete and starts bgwLoadSelectedMembersData. While that flag is false, further
 * selection changes are ignored and arrow keys are swallowed. Row-dependent menu items are
 * switched on or off from the row counts of the detail grids just before each menu is shown.
 */
using DYMO;
using DYMO.Label.Framework;
using GarroFen.Database;
using GarroFen.Resoucres;
using GarroFen.Resources;
using GarroFen.Resources.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace GarroFen
{
    internal partial class frmMembersDetails : Form
    {
        /// <summary>
        /// Gives the "more" picture box its black-and-white image while the mouse hovers over it.
        /// Senders that are not a PictureBox are left untouched, so any control can share these
        /// handlers.
        /// </summary>
        private void changeMoreImageBlackWhite(object sender) {
        if (sender is PictureBox)
        {
            (sender as PictureBox).Image = Properties.Resources.moreBW; 
        }
    }

    /// <summary>
    /// Restores the coloured "more" image. It is paired with changeMoreImageBlackWhite on
    /// MouseLeave.
    /// </summary>
    private void changeMoreImageColor(object sender) {
        if (sender is PictureBox)
        {
            (sender as PictureBox).Image = Properties.Resources.more; 
        }
    }

        private void pbMoreSub_MouseHover(object sender, EventArgs e) {
            changeMoreImageBlackWhite(sender);
        }

        private void pbMoreSub_MouseLeave(object sender, EventArgs e) {
            changeMoreImageColor(sender);
        }

        /// <summary>
        /// Item 0 depends on a loaded member and is turned off when g_Person is null. Items 1 and 2
        /// need at least one subscription row, so they follow dgvSubscription.RowCount. The menu
        /// opens at (0, Height) relative to the picture box, so it drops down just under it.
        /// </summary>
        private void pbMoreSub_Click(object sender, EventArgs e) {
            if (this.g_Person == null) this.cmsSubscription.Items[0].Enabled = false;
            if (this.dgvSubscription.RowCount > 0)
            {
                this.cmsSubscription.Items[1].Enabled = true;
                this.cmsSubscription.Items[2].Enabled = true;
            }
            else {
                this.cmsSubscription.Items[1].Enabled = false;
                this.cmsSubscription.Items[2].Enabled = false;
            }
            this.cmsSubscription.Show(this.pbMoreSub, new Point(0, this.pbMoreSub.Height));
        }

        /// <summary>
        /// Uses the same rule as the subscription menu: item 0 needs g_Person, and items 1 and 2
        /// need at least one insurance row.
        /// </summary>
        private void pbMoreInsu_Click(object sender, EventArgs e) {
            if (this.g_Person == null) this.cmsInsurance.Items[0].Enabled = false;
            if (this.dgvInsurance.RowCount > 0)
            {
                this.cmsInsurance.Items[1].Enabled = true;
                this.cmsInsurance.Items[2].Enabled = true;
            }
            else {
                this.cmsInsurance.Items[1].Enabled = false;
                this.cmsInsurance.Items[2].Enabled = false;
            }
            this.cmsInsurance.Show(this.pbMoreInsu, new Point(0, this.pbMoreInsu.Height));
        }

        /// <summary>
        /// Uses the same rule for memos, based on dgvMemo's row count.
        /// </summary>
        private void pbMorMemo_Click(object sender, EventArgs e) {
            if (this.g_Person == null) this.cmsMemo.Items[0].Enabled = false;
            if (this.dgvMemo.RowCount > 0)
            {
                this.cmsMemo.Items[1].Enabled = true;
                this.cmsMemo.Items[2].Enabled = true;
            }
            else {
                this.cmsMemo.Items[1].Enabled = false;
                this.cmsMemo.Items[2].Enabled = false;
            }
            this.cmsMemo.Show(this.pbMorMemo, new Point(0, this.pbMorMemo.Height));
        }

        /// <summary>
        /// The course menu has a single row-dependent item, index 1, which is enabled only when
        /// dgvCourses has rows.
        /// </summary>
        private void pbMoreCours_Click(object sender, EventArgs e) {
            if (this.g_Person == null) this.cmsCourse.Items[0].Enabled = false;
            if (this.dgvCourses.RowCount > 0)
                this.cmsCourse.Items[1].Enabled = true;
            else this.cmsCourse.Items[1].Enabled = false;
            this.cmsCourse.Show(this.pbMoreCours, new Point(0, this.pbMoreCours.Height));
        }

        /// <summary>
        /// Uses the same rule for contact persons, based on dgvPersonContact's row count.
        /// </summary>
        private void pbMoreContactPers_Click(object sender, EventArgs e) {
            if (this.g_Person == null) this.cmsPersonContact.Items[0].Enabled = false;
            if (this.dgvPersonContact.RowCount > 0)
            {
                this.cmsPersonContact.Items[1].Enabled = true;
                this.cmsPersonContact.Items[2].Enabled = true;
            }
            else {
                this.cmsPersonContact.Items[1].Enabled = false;
                this.cmsPersonContact.Items[2].Enabled = false;
            }
            this.cmsPersonContact.Show(this.pbMoreContactPers, new Point(0, this.pbMoreContactPers.Height));
        }

        private void pbMorMember_Click(object sender, EventArgs e) {
            this.cmsMemberLite.Show(this.pbMorMember, new Point(0, this.pbMorMember.Height));
        }

        private void btnFilter_Click(object sender, EventArgs e) {
            this.cmsFilters.Show(this.btnFilter, new Point(0, this.btnFilter.Height));
        }

        /// <summary>
        /// Reloads the member list from the current filter state and then shows the first result.
        /// SelectFirstRow is set to false before getAndShowMembers, and the first row is then
        /// chosen explicitly here.
        /// </summary>
        private void loadFilteredMembers() {
            this.SelectFirstRow = false;
            this.getAndShowMembers((BindingSource)null);
            // With at least one row, the first row's Id cell is passed to SelectPerson. With an
            // empty list, ClearUi empties the details, so no data from the previous member stays
            // on screen.
            if (this.resultDGW.Rows.Count > 0)
            {
                this.SelectPerson(this.resultDGW.Rows[0].Cells[GarroFen.Database._DDLDB.TableFields_Person.Id.ToString()].Value.ToString());
            }
            else {
                this.ClearUi();
            }
        }

        /// <summary>
        /// Every single-criterion filter handler follows this order: clear the subtitle, build a
        /// fresh Filter, set the element (what is tested) and the type (which state), then reload.
        /// Any exception is shown in an error box titled with the assembly name. m_Filters is not
        /// reset here.
        /// </summary>
        private void validesToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Subscription;
                this.m_Filter.FilterType = FilterType.Valid;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Subscription filter: members whose subscription expires within seven days.
        /// </summary>
        private void expirantsJ7ToolStripMenuItem1_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Subscription;
                this.m_Filter.FilterType = FilterType.ExpIn7d;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Insurance filter for recent expiries. The time window is not fixed: it comes from the
        /// ExpLessXm setting.
        /// </summary>
        private void expirésRécemmentToolStripMenuItem1_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Insurance;
                // ByteToRecentExpFilterType maps the stored byte setting to one of the FilterType
                // values, so changing that setting changes what "recently expired" means without
                // changing this handler.
                this.m_Filter.FilterType = AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm);
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Subscription counterpart of the recent-expiry insurance filter, using the same ExpLessXm
        /// setting.
        /// </summary>
        private void expirésRécemmentToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Subscription;
                this.m_Filter.FilterType = AppResources.ByteToRecentExpFilterType(AppResources.SettingsMgr.ExpLessXm);
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Subscription filter for members whose subscription has expired.
        /// </summary>
        private void expirésToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Subscription;
                this.m_Filter.FilterType = FilterType.Exp;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Insurance filter: members with valid insurance.
        /// </summary>
        private void validesToolStripMenuItem1_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Insurance;
                this.m_Filter.FilterType = FilterType.Valid;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Insurance filter: members whose insurance expires within seven days.
        /// </summary>
        private void expirantsJ7ToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Insurance;
                this.m_Filter.FilterType = FilterType.ExpIn7d;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Insurance filter: members whose insurance has expired.
        /// </summary>
        private void expirésToolStripMenuItem1_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Insurance;
                this.m_Filter.FilterType = FilterType.Exp;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Course filter. The user picks one course in frmFilterChoice. The filter carries no type
        /// (FilterType.Null) and is defined by the chosen course's id and name instead.
        /// </summary>
        private void coursToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                FilterElement filterElement = FilterElement.Course;
                using (frmFilterChoice frmFilterChoice = new frmFilterChoice(filterElement))
                {
                    frmFilterChoice.ShowDialog();
                    // An empty FilterId means nothing was chosen. In that case the method returns
                    // before the subtitle or the current filter is touched, and the list stays as it
                    // was.
                    if (!(frmFilterChoice.FilterId != ""))
                        return;
                    this.clearFrmSubtitle();
                    this.m_Filter = new Resources.Classes.Filter();
                    this.m_Filter.FilterElement = filterElement;
                    this.m_Filter.FilterType = FilterType.Null;
                    // AId holds the chosen course id and Divers holds its display name.
                    this.m_Filter.AId = frmFilterChoice.FilterId;
                    this.m_Filter.Divers = frmFilterChoice.FilterName;
                    this.loadFilteredMembers();
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Removes both the single filter and the composed filters, then reloads with the
        /// Members/All filter, which brings back the full list.
        /// </summary>
        private void annulerLeFiltreToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                this.clearFrmSubtitle();
                this.m_Filter = (Resources.Classes.Filter)null;
                this.m_Filters = (List<Filter>)null;
                this.m_Filter = new Resources.Classes.Filter();
                this.m_Filter.FilterElement = FilterElement.Members;
                this.m_Filter.FilterType = FilterType.All;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reacts only after data binding is complete and when the list has rows. Selection changes
        /// raised while a grid is being rebound, or while a member's data is still loading, are
        /// therefore ignored.
        /// </summary>
        private void resultDGW_SelectionChanged(object sender, EventArgs e) {
            if (!this.DataBindingComplete || this.resultDGW.RowCount <= 0 || this.Disposing || this.bgwLoadSelectedMembersData.IsBusy)
                return;

        // The grid's current row becomes the selected member: Mono raises SelectionChanged before
        // CellEnter, so MemberRowSelectedNew would still hold the previous row.
        this.m_SelectedMember = this.resultDGW.CurrentCell != null ? this.resultDGW.CurrentCell.RowIndex : this.MemberRowSelectedNew;
        // Clearing the flag before RunWorkerAsync means a further selection change returns early
        // instead of calling RunWorkerAsync on a busy worker, which would throw; SelectPerson sets
        // the flag back while its worker still runs, hence the IsBusy test above. Arrow keys are
        // also blocked while the flag is false.
        this.DataBindingComplete = false;
        this.setNextSeleted();
        this.SetLoading(true);
        this.bgwLoadSelectedMembersData.RunWorkerAsync();
}

        /// <summary>
        /// Keeps the selected index when it is below the last row index and otherwise wraps to 0.
        /// Example with 5 rows: selected 2 gives 2, and selected 4 (the last row) gives 0.
        /// </summary>
        private void setNextSeleted() {
            this.m_SelectedMemberNext = this.m_SelectedMember < this.resultDGW.RowCount - 1 ? this.m_SelectedMember : 0;
        }

        /// <summary>
        /// Items 1 and 2 are enabled for any mouse button, because a click on a cell means a member
        /// row is under the cursor. The rest runs only for a right click.
        /// </summary>
        private void resultDGW_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            this.cmsMembers.Items[1].Enabled = true;
            this.cmsMembers.Items[2].Enabled = true;
            if (e.Button != MouseButtons.Right)
                return;

        // The row index is recorded before the header check, so a right click on the header row
        // stores -1 and then returns without opening the menu.
        this.MemberRowSelectedNew = e.RowIndex;
        this.setNextSeleted();
        if (e.RowIndex == -1)
            return;

        // The row is selected and the current cell moved to its Name column only when the click
        // lands on a different row. Moving CurrentCell changes the grid's current row, so the
        // normal selection handling runs for it as well.
        if (this.MemberRowSelectedNew != this.MemberRowSelectedOld)
        {
        this.MemberRowSelectedOld = this.MemberRowSelectedNew;
        this.resultDGW.Rows[this.MemberRowSelectedNew].Selected = true;
        this.resultDGW.CurrentCell = this.resultDGW.Rows[this.MemberRowSelectedNew].Cells[GarroFen.Database._DDLDB.TableFields_Person.Name.ToString()];
}
        this.cmsMembers.Show(Cursor.Position);
}

        /// <summary>
        /// A right click anywhere on the member grid turns off the row-dependent items 1 and 2 and
        /// refreshes the long-absence entry's text and image before the menu opens at the cursor.
        /// </summary>
        private void resultDGW_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right)
                return;
            this.cmsMembers.Items[1].Enabled = false;
            this.cmsMembers.Items[2].Enabled = false;
            this.setLongAbsenceTxtAndImg();
            this.cmsMembers.Show(Cursor.Position);
        }

        private void cbMembersName_Click(object sender, EventArgs e) {
            this.cbMembersName.DroppedDown = true;
        }

        /// <summary>
        /// Acts only while the combo box has focus, has a selected item, and that item is not the
        /// placeholder entry keyed "-404". The chosen key is the member Id that SelectPerson loads.
        /// </summary>
        private void cbMembersName_SelectedValueChanged(object sender, EventArgs e) {
            if (!this.cbMembersName.Focused || this.cbMembersName.SelectedItem == null || ((KeyValuePair<string, string>)this.cbMembersName.SelectedItem).Key == "-404")
                return;
            string key = ((KeyValuePair<string, string>)this.cbMembersName.SelectedItem).Key;
            this.SelectPerson(key);
        }

        /// <summary>
        /// Same pattern for each detail grid: a cell click enables the row-dependent items, and a
        /// right click on a real row selects it, makes a fixed column the current cell, repaints,
        /// and opens the menu at the cursor.
        /// </summary>
        private void dgvSubscription_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            this.cmsSubscription.Items[1].Enabled = true;
            this.cmsSubscription.Items[2].Enabled = true;
            if (e.Button != MouseButtons.Right || e.RowIndex == -1)
                return;
            this.dgvSubscription.Rows[e.RowIndex].Selected = true;
            this.dgvSubscription.CurrentCell = this.dgvSubscription.Rows[e.RowIndex].Cells[GarroFen.Database._DDLDB.TableFields_Subscription.StartDate.ToString()];
            this.dgvSubscription.Refresh();
            this.cmsSubscription.Show(Cursor.Position);
        }

        /// <summary>
        /// Right-clicking the grid outside a cell path turns off items 1 and 2 so only
        /// row-independent actions remain. Item 0 is turned off when no member is loaded.
        /// </summary>
        private void dgvSubscription_MouseDown(object sender, MouseEventArgs e) {
            if (this.g_Person == null) this.cmsSubscription.Items[0].Enabled = false;
            if (e.Button != MouseButtons.Right)
                return;
            this.cmsSubscription.Items[1].Enabled = false;
            this.cmsSubscription.Items[2].Enabled = false;
            this.cmsSubscription.Show(Cursor.Position);
        }

        private void dgvInsurance_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            this.cmsInsurance.Items[1].Enabled = true;
            this.cmsInsurance.Items[2].Enabled = true;
            if (e.Button != MouseButtons.Right || e.RowIndex == -1)
                return;
            this.dgvInsurance.Rows[e.RowIndex].Selected = true;
            this.dgvInsurance.CurrentCell = this.dgvInsurance.Rows[e.RowIndex].Cells[GarroFen.Database._DDLDB.TableFields_Insurance.StartDate.ToString()];
            this.dgvInsurance.Refresh();
            this.cmsInsurance.Show(Cursor.Position);
        }

        private void dgvInsurance_MouseDown(object sender, MouseEventArgs e) {
            if (this.g_Person == null) this.cmsInsurance.Items[0].Enabled = false;
            if (e.Button != MouseButtons.Right)
                return;
            this.cmsInsurance.Items[1].Enabled = false;
            this.cmsInsurance.Items[2].Enabled = false;
            this.cmsInsurance.Show(Cursor.Position);
        }

        private void dgvMemo_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            this.cmsMemo.Items[1].Enabled = true;
            this.cmsMemo.Items[2].Enabled = true;
            if (e.Button != MouseButtons.Right || e.RowIndex == -1)
                return;
            this.dgvMemo.Rows[e.RowIndex].Selected = true;
            this.dgvMemo.CurrentCell = this.dgvMemo.Rows[e.RowIndex].Cells[GarroFen.Database._DDLDB.TableFields_Memo.Memo.ToString()];
            this.dgvMemo.Refresh();
            this.cmsMemo.Show(Cursor.Position);
        }

        private void dgvMemo_MouseDown(object sender, MouseEventArgs e) {
            if (this.g_Person == null) this.cmsMemo.Items[0].Enabled = false;
            if (e.Button != MouseButtons.Right)
                return;
            this.cmsMemo.Items[1].Enabled = false;
            this.cmsMemo.Items[2].Enabled = false;
            this.cmsMemo.Show(Cursor.Position);
        }

        private void dgvRank_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            this.cmsRank.Items[1].Enabled = true;
            this.cmsRank.Items[2].Enabled = true;
            if (e.Button != MouseButtons.Right || e.RowIndex == -1)
                return;
            this.dgvRank.Rows[e.RowIndex].Selected = true;
            this.dgvRank.CurrentCell = this.dgvRank.Rows[e.RowIndex].Cells[GarroFen.Database._DDLDB.TableFields_PersonRankView.Name.ToString()];
            this.dgvRank.Refresh();
            this.cmsRank.Show(Cursor.Position);
        }

        private void dgvRank_MouseDown(object sender, MouseEventArgs e) {
            if (this.g_Person == null) this.cmsRank.Items[0].Enabled = false;
            if (e.Button != MouseButtons.Right)
                return;
            this.cmsRank.Items[1].Enabled = false;
            this.cmsRank.Items[2].Enabled = false;
            this.cmsRank.Show(Cursor.Position);
        }

        /// <summary>
        /// The course grid has only one row-dependent menu item (index 1), unlike the other grids,
        /// which have two.
        /// </summary>
        private void dgvCourses_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            this.cmsCourse.Items[1].Enabled = true;
            if (e.Button != MouseButtons.Right || e.RowIndex == -1)
                return;
            this.dgvCourses.Rows[e.RowIndex].Selected = true;
            this.dgvCourses.CurrentCell = this.dgvCourses.Rows[e.RowIndex].Cells[GarroFen.Database._DDLDB.TableFields_PersonCourseView.Title.ToString()];
            this.dgvCourses.Refresh();
            this.cmsCourse.Show(Cursor.Position);
        }

        /// <summary>
        /// Counterpart of dgvCourses_CellMouseDown: a right click on the grid turns off item 1, and
        /// item 0 is off when no member is loaded.
        /// </summary>
        private void dgvCourses_MouseDown(object sender, MouseEventArgs e) {
            if (this.g_Person == null) this.cmsCourse.Items[0].Enabled = false;
            if (e.Button != MouseButtons.Right)
                return;
            this.cmsCourse.Items[1].Enabled = false;
            this.cmsCourse.Show(Cursor.Position);
        }

        private void dgvPersonContact_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            this.cmsPersonContact.Items[1].Enabled = true;
            this.cmsPersonContact.Items[2].Enabled = true;
            if (e.Button != MouseButtons.Right || e.RowIndex == -1)
                return;
            this.dgvPersonContact.Rows[e.RowIndex].Selected = true;
            this.dgvPersonContact.CurrentCell = this.dgvPersonContact.Rows[e.RowIndex].Cells[GarroFen.Database._DDLDB.TableFields_PersonContact.Name.ToString()];
            this.dgvPersonContact.Refresh();
            this.cmsPersonContact.Show(Cursor.Position);
        }

        private void dgvPersonContact_MouseDown(object sender, MouseEventArgs e) {
            if (this.g_Person == null) this.cmsPersonContact.Items[0].Enabled = false;
            if (e.Button != MouseButtons.Right)
                return;
            this.cmsPersonContact.Items[1].Enabled = false;
            this.cmsPersonContact.Items[2].Enabled = false;
            this.cmsPersonContact.Show(Cursor.Position);
        }

        /// <summary>
        /// Opens the rank list manager. The ranks are reloaded for the current member row only when
        /// the dialog reports NeedAnUpdate.
        /// </summary>
        private void tsmiRankManage_Click(object sender, EventArgs e) {
            try
            {
                using (frmRankListViewer frmRankListViewer = new frmRankListViewer())
                {
                    frmRankListViewer.ShowDialog();
                    if (!frmRankListViewer.NeedAnUpdate)
                        return;
                    // loadRank receives the row index of resultDGW's current cell, so the reload
                    // targets the member currently shown in the list.
                    this.loadRank(this.resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void tsmiRankDelete_Click(object sender, EventArgs e) {
            this.deleteRank();
        }

        /// <summary>
        /// Builds the "Prenom Nom" caption and passes the member Id to the add-rank dialog. When
        /// g_Person is null, the property access throws and the catch below shows the error.
        /// </summary>
        private void tsmiRankAdd_Click(object sender, EventArgs e) {
            try
            {
                string str = this.g_Person.Prenom + " " + this.g_Person.Nom;
                using (frmRankAddToMember frmRankAddToMember = new frmRankAddToMember(str, this.g_Person.Id))
                {
                    // The dialog can set ForceClose during construction. In that case it is never
                    // shown and nothing is reloaded.
                    if (frmRankAddToMember.ForceClose)
                        return;
                    frmRankAddToMember.ShowDialog();
                    if (!frmRankAddToMember.NeedAnUpdate)
                        return;
                    this.loadRank(this.resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void pbMoreRank_Click(object sender, EventArgs e) {
            if (this.g_Person == null) this.cmsRank.Items[0].Enabled = false;
            if (this.dgvRank.RowCount > 0)
            {
                this.cmsRank.Items[1].Enabled = true;
                this.cmsRank.Items[2].Enabled = true;
            }
            else {
                this.cmsRank.Items[1].Enabled = false;
                this.cmsRank.Items[2].Enabled = false;
            }
            this.cmsRank.Show(this.pbMoreRank, new Point(0, this.pbMoreRank.Height));
        }

        private void pbMoreRank_MouseHover(object sender, EventArgs e) {
            changeMoreImageBlackWhite(sender);
        }

        private void pbMoreRank_MouseLeave(object sender, EventArgs e) {
            changeMoreImageColor(sender);
        }

        private void tsmiRankEdit_Click(object sender, EventArgs e) {
            this.editRank();
        }

        /// <summary>
        /// Column 5 of the rank grid gets a tooltip with the cell's full text, and every other
        /// column clears the tooltip. A null Value or the header row's index -1 raises an
        /// exception, which the empty catch swallows, leaving the tooltip as it was.
        /// </summary>
        private void dgvRank_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            try
            {
                if (e.ColumnIndex == 5)
                    this.toolTip.SetToolTip(this.dgvRank, this.dgvRank[e.ColumnIndex, e.RowIndex].Value.ToString());
                else
                    this.toolTip.SetToolTip(this.dgvRank, "");
            }
            catch {
            }
        }

        /// <summary>
        /// Rank filter, built the same way as the course filter. A choice with an empty FilterId
        /// leaves the list unchanged.
        /// </summary>
        private void gradeToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                FilterElement filterElement = FilterElement.Rank;
                using (frmFilterChoice frmFilterChoice = new frmFilterChoice(filterElement))
                {
                    frmFilterChoice.ShowDialog();
                    if (!(frmFilterChoice.FilterId != ""))
                        return;
                    this.clearFrmSubtitle();
                    this.m_Filter = new Resources.Classes.Filter();
                    this.m_Filter.FilterElement = filterElement;
                    this.m_Filter.FilterType = FilterType.Null;
                    this.m_Filter.AId = frmFilterChoice.FilterId;
                    this.m_Filter.Divers = frmFilterChoice.FilterName;
                    this.loadFilteredMembers();
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnRank_Click(object sender, EventArgs e) {
            this.cmsRank.Show(this.btnRank, new Point(0, this.btnRank.Height));
        }

        /// <summary>
        /// Rebuilds the search combo box from the rows currently in resultDGW on each edit.
        /// Clearing the text restores the full list through initCbShearchMembers.
        /// </summary>
        private void cbMembersName_TextUpdate(object sender, EventArgs e) {
            if (this.cbMembersName.Text == string.Empty)
            {
                this.initCbShearchMembers();
            }
            else {
                string text = this.cbMembersName.Text;
                try
                {
                    // The DataSource must be detached before Items.Clear, because a bound ComboBox
                    // does not allow changing Items directly.
                    this.cbMembersName.DataSource = null;
                    this.cbMembersName.Items.Clear();
                    Dictionary<string, string> dictionary = new Dictionary<string, string>();
                    // The first entry is a placeholder with key "-404" and empty text.
                    // SelectedValueChanged ignores it.
                    dictionary.Add("-404", "");
                    foreach (DataGridViewRow row in this.resultDGW.Rows)
                    {
                        string upper = row.Cells[GarroFen.Database._DDLDB.TableFields_Person.Name.ToString()].Value.ToString() + " " + row.Cells[GarroFen.Database._DDLDB.TableFields_Person.FamillyName.ToString()].Value.ToString();
                        // Matching is a case-insensitive substring test on "Name FamillyName". For
                        // example, typing "ma" matches any row whose joined name, in upper case,
                        // contains "MA". Two rows with the same Id would make Dictionary.Add
                        // throw, and the catch below would show that error.
                        if (upper.ToUpper().Contains(text.ToUpper()))
                            dictionary.Add(row.Cells[GarroFen.Database._DDLDB.TableFields_Person.Id.ToString()].Value.ToString(), row.Cells[GarroFen.Database._DDLDB.TableFields_Person.Name.ToString()].Value.ToString() + " " + row.Cells[GarroFen.Database._DDLDB.TableFields_Person.FamillyName.ToString()].Value.ToString());
                    }
                    // BindingSource over the dictionary exposes KeyValuePair items. Value is what
                    // is displayed and Key is the member Id.
                    this.cbMembersName.DataSource = new BindingSource(dictionary, null);
                    this.cbMembersName.DisplayMember = "Value";
                    this.cbMembersName.ValueMember = "Key";
                    // Rebinding resets the selection and text, so nothing is selected, the typed
                    // text is restored, and the caret goes back to the end so typing can continue.
                    this.cbMembersName.SelectedIndex = -1;
                    this.cbMembersName.Text = text;
                    this.cbMembersName.Select(this.cbMembersName.Text.Length, 0);
                }
                catch (Exception ex) {
                    MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Opens the filter composer with the current composed filters so they can be edited. The
        /// list is reloaded only when the dialog reports NeedUpdate and returns a non-null set.
        /// </summary>
        private void filtresComposésToolStripMenuItem_Click(object sender, EventArgs e) {
            try
            {
                using (frmFilterComposer frmFilterComposer = new frmFilterComposer(this.m_Filters))
                {
                    frmFilterComposer.ShowDialog();
                    if (!frmFilterComposer.NeedUpdate)
                        return;
                    this.m_Filters = frmFilterComposer.Filters;
                }
                if (this.m_Filters == null)
                    return;
                this.clearFrmSubtitle();
                // m_Filter is cleared while m_Filters is kept, which leaves the composed set as
                // the only filter state held by this form.
                this.m_Filter = (Resources.Classes.Filter)null;
                this.loadFilteredMembers();
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the parent window's label when this form closes, so that label does not keep
        /// showing text from this window.
        /// </summary>
        private void frmMembersDetails_FormClosing(object sender, FormClosingEventArgs e) {
            this.m_ParentLabel.Text = "";
        }

        /// <summary>
        /// Tracks the row of the entered cell. MemberRowSelectedNew is updated even for -1, while
        /// MemberRowSelectedOld changes only for a real row different from the last one.
        /// </summary>
        private void resultDGW_CellEnter(object sender, DataGridViewCellEventArgs e) {
            this.MemberRowSelectedNew = e.RowIndex;
            if (e.RowIndex == -1)
                return;
            if (this.MemberRowSelectedNew == this.MemberRowSelectedOld)
                return;
            this.MemberRowSelectedOld = this.MemberRowSelectedNew;
        }

        /// <summary>
        /// While DataBindingComplete is false, arrow keys are marked handled and suppressed, so the
        /// user cannot move to another row while the selected member's data is loading. Other keys
        /// pass through unchanged.
        /// </summary>
        private void resultDGW_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyData & Keys.KeyCode) {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    if (this.DataBindingComplete)
                        break;
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        /// <summary>
        /// Toggles the details panel. Being exactly at the closed height counts as closed, and any
        /// other height counts as open. The method stores the target height, the target top and the
        /// direction for menuAnimationTimer, then starts the timer.
        /// </summary>
        private void bntMoreInfoMenu_Click(object sender, EventArgs e) {
            if (this.pnlMoreInfos.Height == m_pnlMoreInfosHeightClosed)
            {
                // When opening, the panel's top goes to m_pnlMoreInfosHeightOpened and it fills
                // the rest of the form. Example: with a form height of 600 and an opened value of
                // 150, the target top is 150 and the target height is 450.
                this.targetMoreInfosHeight = this.Height - m_pnlMoreInfosHeightOpened;
                this.targetMoreInfosTop = m_pnlMoreInfosHeightOpened;
                this.isMoreInfoExpanding = true;
            }
            else {
                // When closing, the panel shrinks to the closed height anchored at the form's
                // bottom edge. Example: with a form height of 600 and a closed height of 30, the
                // target top is 570.
                this.targetMoreInfosHeight = m_pnlMoreInfosHeightClosed;
                this.targetMoreInfosTop = this.Height - m_pnlMoreInfosHeightClosed;
                this.isMoreInfoExpanding = false;
            }
            this.menuAnimationTimer.Start();
        }

        /// <summary>
        /// Snaps the panel straight to its closed height at the bottom of the form, without
        /// animation.
        /// </summary>
        private void reducePnlMoreInfos() {
            this.pnlMoreInfos.Height = m_pnlMoreInfosHeightClosed;
            this.pnlMoreInfos.Top = this.Height - m_pnlMoreInfosHeightClosed;
        }

        /// <summary>
        /// Same closed position as reducePnlMoreInfos, but also hides the panel.
        /// </summary>
        private void reduceAndHidePnlMoreInfos() {
            this.pnlMoreInfos.Height = m_pnlMoreInfosHeightClosed;
            this.pnlMoreInfos.Top = this.Height - m_pnlMoreInfosHeightClosed;
            this.pnlMoreInfos.Visible = false;
        }

        /// <summary>
        /// Opens the drop-down as soon as the search box gets focus, in the same way as a click.
        /// </summary>
        private void cbMembersName_Enter(object sender, EventArgs e) {
            this.cbMembersName.DroppedDown = true;
        }

        /// <summary>
        /// The place-card menu has four row-dependent items (1, 2, 4 and 5). Item 3 is never
        /// changed here, and item 0 is off when no member is loaded.
        /// </summary>
        private void pbMorePlaceCards_Click(object sender, EventArgs e) {
            if (this.g_Person == null) this.cmsPlacesCards.Items[0].Enabled = false;
            if (this.dgvPlaceCards.RowCount > 0)
            {
                this.cmsPlacesCards.Items[1].Enabled = true;
                this.cmsPlacesCards.Items[2].Enabled = true;
                this.cmsPlacesCards.Items[4].Enabled = true;
                this.cmsPlacesCards.Items[5].Enabled = true;
            }
            else {
                this.cmsPlacesCards.Items[1].Enabled = false;
                this.cmsPlacesCards.Items[2].Enabled = false;
                this.cmsPlacesCards.Items[4].Enabled = false;
                this.cmsPlacesCards.Items[5].Enabled = false;
            }
            this.cmsPlacesCards.Show(this.pbMorePlaceCards, new Point(0, this.pbMorePlaceCards.Height));
        }

        private void pbMorePlaceCards_MouseHover(object sender, EventArgs e) {
            changeMoreImageBlackWhite(sender);
        }

        private void pbMorePlaceCards_MouseLeave(object sender, EventArgs e) {
            changeMoreImageColor(sender);
        }
    }
}
