/*
 * Member-detail actions for the frmMembersDetails form: context-menu handlers that add, edit and
 * delete a member and the records listed in its grids (courses, memos, contact persons, ranks,
 * subscriptions and insurances). An edit or delete first resolves a target row in its grid and
 * asks for confirmation where data is removed. It then calls the matching BU_ business object and
 * reloads only the affected grid for the row current in resultDGW, or reloads the whole member
 * list after a member change. Modal dialogs report back through NeedAnUpdate plus an id to
 * reselect, while g_Person, g_Address and g_MemberCard hold the member shown.
 */
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using static GarroFen.Database._DDLDB;

namespace GarroFen
{
    partial class frmMembersDetails
    {
        /// <summary>
        /// Removes the course link selected in dgvCourses from g_Person after a Yes/No
        /// confirmation, then reloads the course grid. Only the BU_LPersonCourse record whose Id
        /// comes from the lPersonCourseId column is deleted.
        /// </summary>
        private void deleteCourse()
        {
            try
            {
                string Message;
                //Check selected cours
                if (dgvCourses.RowCount == 1)
                {
                    // With exactly one row the user need not click: row 0 is selected and made
                    // current, so the CurrentCell check below passes. With two or more rows
                    // nothing is chosen automatically, and the user's current cell decides.
                    dgvCourses.Rows[0].Selected = true;
                    dgvCourses.CurrentCell = dgvCourses.Rows[0].Cells[TableFields_PersonCourseView.Title.ToString()];
                }
                // Zero rows, or several rows with no current cell, end here with an information
                // box and no deletion.
                if (dgvCourses.CurrentCell == null)
                {
                    Message = "Aucun cours sélectionné.";
                    MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Confirm the deletion 
                Message = "Êtes-vous sûr de vouloir supprimer le cours : " + dgvCourses.Rows[dgvCourses.CurrentCell.RowIndex].Cells[TableFields_PersonCourseView.Title.ToString()].Value.ToString() + Environment.NewLine +
                                                        "de la liste des cours suivis par : " + g_Person.Prenom + " " + g_Person.Nom + " ?";
                // The title shown comes from the same row whose lPersonCourseId is deleted below,
                // so the user confirms exactly the record that is removed.
                DialogResult Response = MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Response == DialogResult.Yes)
                {
                    // Delete the course of the member.
                    BU_LPersonCourse lpc = new BU_LPersonCourse();
                    // new Guid throws a FormatException if the cell does not hold a GUID string,
                    // and Value.ToString throws on a null cell. Both land in the catch below and
                    // nothing is deleted.
                    lpc.Id = new Guid(dgvCourses.Rows[dgvCourses.CurrentCell.RowIndex].Cells[TableFields_PersonCourseView.lPersonCourseId.ToString()].Value.ToString());
                    lpc.delete();

                    // The grid is refilled for the member row current in resultDGW. This needs
                    // resultDGW to have a current cell; otherwise the exception is reported by the
                    // catch after the delete has already happened.
                    loadCourse(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is shown with its message, and the method never
                // rethrows.
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens frmMemo in create mode for g_Person. When the dialog reports a change, it reloads
        /// the memo grid and highlights the memo the dialog names.
        /// </summary>
        private void addMemo()
        {
            try
            {
                // Create an instance of frmAddMemo
                frmMemo frm_Add = new frmMemo(g_Person.Id.ToString());

                // Show frmAddMemo in dialog mode
                frm_Add.ShowDialog();

                if (frm_Add.NeedAnUpdate)
                {
                    // The reload must come before SelectMemo, because the new memo's row exists in
                    // dgvMemo only after loadMemos.
                    loadMemos(resultDGW.CurrentCell.RowIndex);

                    // Select the memo
                    SelectMemo(frm_Add.MemoIdToSelect);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs after each rebind of dgvMemo: it clears the selection, reorders columns and colours
        /// rows by importance.
        /// </summary>
        private void dgvMemo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // With no row selected, an edit or delete needs a fresh pick, unless the grid holds a
            // single row.
            dgvMemo.ClearSelection();

            // change display order of columns
            dgvMemo.Columns[TableFields_Memo.Memo.ToString()].DisplayIndex = 0;
            dgvMemo.Columns["NotificationImg"].DisplayIndex = 1;
            // Setting DisplayIndex shifts the other columns, so the order of these three
            // assignments matters. Memo goes to 0 and NotificationImg to 1, then IsPopup to 0
            // pushes both right, ending with IsPopup, Memo, NotificationImg on the left.
            dgvMemo.Columns[TableFields_Memo.IsPopup.ToString()].DisplayIndex = 0;
            foreach (DataGridViewRow row in dgvMemo.Rows)
            {
                // change color of memo based on importance
                switch (row.Cells[TableFields_Memo.ImportanceLevel.ToString()].Value)
                {
                    // The cell value is an object compared against string constants. "Not", null
                    // and any other value leave the row's default style.
                    case "Not":
                        break;
                    // High rows get white text on a dark red background, and Medium rows white
                    // text on orange.
                    case "High":
                        row.DefaultCellStyle.ForeColor = Color.White;
                        row.DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0);
                        break;
                    case "Medium":
                        row.DefaultCellStyle.ForeColor = Color.White;
                        row.DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48);
                        break;
                }
            }
        }
        /// <summary>
        /// Loads the selected memo by Id and opens frmMemo in edit mode for it. If the dialog
        /// saved, it reloads the grid and reselects the memo.
        /// </summary>
        private void editMemo()
        {
            try
            {
                string Message;
                //Check selected Memo
                if (dgvMemo.RowCount == 1)
                {
                    dgvMemo.Rows[0].Selected = true;
                    dgvMemo.CurrentCell = dgvMemo.Rows[0].Cells[TableFields_Memo.Memo.ToString()];
                }
                // The same rule as the course check applies: a single row is picked automatically,
                // and otherwise a current cell is required.
                if (dgvMemo.CurrentCell == null)
                {
                    Message = "Aucun mémo sélectionné.";
                    MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Select the matching memo
                BU_Memo member = new BU_Memo();
                // select_where fills the out variable, replacing the empty BU_Memo created above;
                // that returned instance is the one frmMemo edits.
                member.select_where(TableFields_Memo.Id.ToString(), new Guid(dgvMemo.Rows[dgvMemo.CurrentCell.RowIndex].Cells[TableFields_Memo.Id.ToString()].Value.ToString()), out member);

                frmMemo frm_Edit = new frmMemo(member, g_Person.Id.ToString());
                // show the window
                frm_Edit.ShowDialog();

                if (frm_Edit.NeedAnUpdate)
                {
                    // loadMemos rebuilds the grid, so the memo is reselected afterwards by the id
                    // the dialog returns rather than by row index.
                    loadMemos(resultDGW.CurrentCell.RowIndex);

                    // Select the memo
                    SelectMemo(frm_Edit.MemoIdToSelect);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edits the rank link selected in dgvRank through frmRankAddToMember, passing the loaded
        /// link, a display name and g_Person.Id. The rank grid is reloaded when the dialog reports
        /// a change.
        /// </summary>
        private void editRank()
        {
            try
            {
                string Message;
                //Check selected rank
                if (dgvRank.RowCount == 1)
                {
                    dgvRank.Rows[0].Selected = true;
                    dgvRank.CurrentCell = dgvRank.Rows[0].Cells[TableFields_PersonRankView.Name.ToString()];
                }
                if (dgvRank.CurrentCell == null)
                {
                    Message = "Aucun grade sélectionné.";
                    MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Select the matching rank
                BU_LPersonRank lpr = new BU_LPersonRank();
                // The record is read through TableFields_lPersonRank.Id using the lPersonRankId
                // cell, the same link id that deleteMember uses for ranks.
                lpr.select_where(TableFields_lPersonRank.Id.ToString(), new Guid(dgvRank.Rows[dgvRank.CurrentCell.RowIndex].Cells[TableFields_PersonRankView.lPersonRankId.ToString()].Value.ToString()), out lpr);

                // Nom comes before Prenom here, the reverse of the order used in this file's
                // confirmation messages.
                string membername = g_Person.Nom + " " + g_Person.Prenom;

                frmRankAddToMember frm_EditRank = new frmRankAddToMember(lpr, membername, g_Person.Id);
                // show the window
                frm_EditRank.ShowDialog();

                if (frm_EditRank.NeedAnUpdate)
                {
                    // Unlike memos and contacts, no row is reselected after the rank grid reloads.
                    loadRank(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Deletes the selected memo after a confirmation that quotes a shortened text from its row
        /// and warns that removal is final, then reloads the memo grid.
        /// </summary>
        private void deleteMemo()
        {
            try
            {
                string Message;
                //Check selected Memo
                if (dgvMemo.RowCount == 1)
                {
                    dgvMemo.Rows[0].Selected = true;
                    dgvMemo.CurrentCell = dgvMemo.Rows[0].Cells[TableFields_Memo.Memo.ToString()];
                }
                if (dgvMemo.CurrentCell == null)
                {
                    Message = "Aucun mémo sélectionné.";
                    MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Confirm the deletion 
                Message = "Êtes-vous sûr de vouloir supprimer le mémo : " + Environment.NewLine + Environment.NewLine;
                // The quoted text is the Memo cell cut to 20 characters. A 25-character
                // value shows its first 20 characters followed by "...", while a value of 20
                // characters or fewer is shown whole.
                if (dgvMemo.Rows[dgvMemo.CurrentCell.RowIndex].Cells[TableFields_Memo.Memo.ToString()].Value.ToString().Length > 20)
                {
                    Message += dgvMemo.Rows[dgvMemo.CurrentCell.RowIndex].Cells[TableFields_Memo.Memo.ToString()].Value.ToString().Substring(0, 20) + "...";
                }
                else
                {
                    Message += dgvMemo.Rows[dgvMemo.CurrentCell.RowIndex].Cells[TableFields_Memo.Memo.ToString()].Value.ToString();
                }
                Message += Environment.NewLine + Environment.NewLine + "Du membre : " + g_Person.Prenom + " " + g_Person.Nom + " ?" + Environment.NewLine + Environment.NewLine + "La suppression du mémo sera définitive!";
                DialogResult Response = MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Response == DialogResult.Yes)
                {
                    // Delete the memo.
                    BU_Memo memo = new BU_Memo();
                    // Only the Id is set before delete, so the record is identified solely by the
                    // GUID in the Id column.
                    memo.Id = new Guid(dgvMemo.Rows[dgvMemo.CurrentCell.RowIndex].Cells[TableFields_Memo.Id.ToString()].Value.ToString());
                    memo.delete();
                    loadMemos(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens frmPersonContact in create mode for g_Person. When it reports a change, the
        /// contact grid is reloaded and the contact it returns is selected.
        /// </summary>
        private void addPersonContact()
        {
            try
            {
                // Create an instance of frmAddPersonContact
                frmPersonContact frm_Add = new frmPersonContact(g_Person.Id.ToString());

                // Show frmAddPersonContact in dialog mode
                frm_Add.ShowDialog();

                if (frm_Add.NeedAnUpdate)
                {
                    // The reload precedes SelectPersonContact so the returned id can be found in
                    // the refreshed grid.
                    loadPersoncontact(resultDGW.CurrentCell.RowIndex);

                    // Select the person contact
                    SelectPersonContact(frm_Add.PersonContactIdToSelect);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Edits the contact selected in dgvPersonContact. The record is loaded by Id and edited in
        /// frmPersonContact, then the grid is reloaded and the contact reselected by id.
        /// </summary>
        private void editPersonContact()
        {
            try
            {
                string Message;
                //Check selected person contact
                if (dgvPersonContact.RowCount == 1)
                {
                    dgvPersonContact.Rows[0].Selected = true;
                    dgvPersonContact.CurrentCell = dgvPersonContact.Rows[0].Cells[TableFields_PersonContact.Name.ToString()];

                }
                if (dgvPersonContact.CurrentCell == null)
                {
                    Message = "Aucune personne de contact sélectionnée.";
                    MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Select the matching person contact
                BU_PersonContact personContact = new BU_PersonContact();
                // select_where replaces personContact through its out parameter. An unparsable Id
                // cell throws here, before any dialog opens.
                personContact.select_where(TableFields_PersonContact.Id.ToString(), new Guid(dgvPersonContact.Rows[dgvPersonContact.CurrentCell.RowIndex].Cells[TableFields_PersonContact.Id.ToString()].Value.ToString()), out personContact);

                frmPersonContact frm_Edit = new frmPersonContact(personContact, g_Person.Id.ToString());
                // show the window
                frm_Edit.ShowDialog();

                if (frm_Edit.NeedAnUpdate)
                {
                    loadPersoncontact(resultDGW.CurrentCell.RowIndex);

                    // Select the person contact
                    SelectPersonContact(frm_Edit.PersonContactIdToSelect);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Deletes the selected contact person after confirmation, then reloads the contact grid.
        /// The message quotes the contact's Name, FamillyName and Relationship cells together with
        /// the member's name.
        /// </summary>
        private void deletePersonContact()
        {
            try
            {
                string Message;
                //Check selected person contact
                if (dgvPersonContact.RowCount == 1)
                {
                    dgvPersonContact.Rows[0].Selected = true;
                    dgvPersonContact.CurrentCell = dgvPersonContact.Rows[0].Cells[TableFields_PersonContact.Name.ToString()];

                }
                if (dgvPersonContact.CurrentCell == null)
                {
                    Message = "Aucune personne de contact sélectionnée.";
                    MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Confirm the deletion 
                Message = "Êtes-vous sûr de vouloir supprimer la personne de contact : " + Environment.NewLine + Environment.NewLine +
                          dgvPersonContact.Rows[dgvPersonContact.CurrentCell.RowIndex].Cells[TableFields_PersonContact.Name.ToString()].Value.ToString() + " " +
                          dgvPersonContact.Rows[dgvPersonContact.CurrentCell.RowIndex].Cells[TableFields_PersonContact.FamillyName.ToString()].Value.ToString() + " (" +
                          dgvPersonContact.Rows[dgvPersonContact.CurrentCell.RowIndex].Cells[TableFields_PersonContact.Relationship.ToString()].Value.ToString() + ")" +
                          Environment.NewLine + Environment.NewLine + "Du membre : " + g_Person.Prenom + " " + g_Person.Nom + " ?" + Environment.NewLine + Environment.NewLine + "La suppression de la personne de contact sera définitive!";
                // Reaching this dialog requires Name, FamillyName and Relationship to be non-null
                // in the row, since each Value.ToString above throws on null and sends control to
                // the catch.
                DialogResult Response = MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Response == DialogResult.Yes)
                {
                    // Delete the PersonContact.
                    BU_PersonContact persCon = new BU_PersonContact();
                    persCon.Id = new Guid(dgvPersonContact.Rows[dgvPersonContact.CurrentCell.RowIndex].Cells[TableFields_PersonContact.Id.ToString()].Value.ToString());
                    persCon.delete();
                    loadPersoncontact(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the selection after each rebind, so no contact is preselected.
        /// </summary>
        private void dgvPersonContact_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvPersonContact.ClearSelection();
        }

        private void pbPhoto_MouseEnter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the member menu under the button. Its delete (item 1) and edit (item 2) entries
        /// are enabled only when the member list has rows; item 0 is left as it is.
        /// </summary>
        private void btnMembers_Click(object sender, EventArgs e)
        {
            if (resultDGW.RowCount > 0)
            {
                // Can delete the current member
                cmsMembers.Items[1].Enabled = true;
                // Can edit the current member
                cmsMembers.Items[2].Enabled = true;
            }
            else
            {
                // can not delete the current member
                cmsMembers.Items[1].Enabled = false;
                // can not edit the current member
                cmsMembers.Items[2].Enabled = false;
            }
            // The point (0, Height) is in button coordinates, so the menu's top-left corner sits
            // at the button's bottom-left edge.
            cmsMembers.Show(btnMembers, new System.Drawing.Point(0, btnMembers.Height));
        }

        /// <summary>
        /// Opens frmMember in add mode with the current card and address objects. Depending on what
        /// the dialog returns, it either reloads all members and selects the new one, or shows the
        /// list of persons the dialog hands back.
        /// </summary>
        private void ajouterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Create an instance of frmAddMember
                frmMember frm_Add = new frmMember(g_MemberCard, g_Address);

                // Show frmAddMember in dialog mode
                frm_Add.ShowDialog();

                if (frm_Add.NeedAnUpdate)
                {
                    // Select Id to select exist if it's an add mode
                    if (frm_Add.PersonIdToSelect != "")
                    {
                        // SelectFirstRow is cleared before each reload here, and the row to select
                        // is then set explicitly by SelectPerson.
                        SelectFirstRow = false;
                        getAndShowMembers(null);
                        SelectPerson(frm_Add.PersonIdToSelect);
                        // Raised after every member change in this file, as in editMember and
                        // deleteMember.
                        m_NeedUpdateSubscriptionCount = true;
                    }
                    else if (frm_Add.PersonsToShow != null)
                    {
                        // Second outcome: no single new id, but a list of persons. The dialog's
                        // Filter is adopted when present; otherwise m_Filter is reset to
                        // FilterElement.Members with FilterType.Null.
                        SelectFirstRow = false;
                        if (frm_Add.Filter != null)
                        {
                            m_Filter = frm_Add.Filter;
                        }
                        else
                        {
                            m_Filter.FilterElement = FilterElement.Members;
                            m_Filter.FilterType = FilterType.Null;
                        }
                        getAndShowMembers(frm_Add.PersonsToShow);
                        // The first row of the shown list is selected. An empty list makes Rows[0]
                        // throw, which the catch reports.
                        SelectPerson(resultDGW.Rows[0].Cells[TableFields_Person.Id.ToString()].Value.ToString());
                        m_NeedUpdateSubscriptionCount = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Both menu items route to editMember, so the two menus behave identically.
        /// </summary>
        private void éditerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            editMember();
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            editMember();
        }
        /// <summary>
        /// Opens frmMember in edit mode for g_Person with its card and address. On a change, it
        /// reloads the whole member list and reselects the same person by Id.
        /// </summary>
        private void editMember()
        {
            try
            {
                frmMember frm_Edit = new frmMember(g_Person, g_MemberCard, g_Address);
                // show the window
                frm_Edit.ShowDialog();

                if (frm_Edit.NeedAnUpdate)
                {
                    SelectFirstRow = false;
                    getAndShowMembers(null);
                    // Reselecting by g_Person.Id rather than by row index keeps the edited member
                    // selected even if the reload reorders the list.
                    SelectPerson(g_Person.Id.ToString());
                    m_NeedUpdateSubscriptionCount = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void supprimerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            deleteMember();
        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            deleteMember();
        }
        /// <summary>
        /// Deletes the current member and every record shown in its grids after a single
        /// confirmation that warns the removal is final.
        /// </summary>
        private void deleteMember()
        {
            try
            {
                // Confirm the deletion 
                string Message = "Êtes-vous sûr de vouloir supprimer le membre : " + Environment.NewLine + Environment.NewLine + g_Person.Prenom + " " + g_Person.Nom
                    + Environment.NewLine + Environment.NewLine + "ainsi que toutes les informations qui y sont liés (abonnements, assurances, mémos, etc.)?" + Environment.NewLine + Environment.NewLine + "La suppression du membre ainsi que de toutes ces données sera définitive!";
                DialogResult Response = MessageBox.Show(Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Response == DialogResult.Yes)
                {
                    try
                    {
                        // The loader stays on for the whole cascade and is hidden in the finally,
                        // so it is cleared whether the deletion completes or fails.
                        SetLoading(true);

                        // Delete all the memberships of the person.
                        foreach (DataGridViewRow row in dgvSubscription.Rows)
                        {
                            BU_Subscription subscription = new BU_Subscription();
                            subscription.Id = new Guid(row.Cells[TableFields_Subscription.Id.ToString()].Value.ToString());
                            subscription.delete();
                        }

                        // Delete all the insurences of the person.
                        foreach (DataGridViewRow row in dgvInsurance.Rows)
                        {
                            BU_Insurance insurance = new BU_Insurance();
                            insurance.Id = new Guid(row.Cells[TableFields_Insurance.Id.ToString()].Value.ToString());
                            insurance.delete();
                        }

                        // Delete all the people contact.
                        foreach (DataGridViewRow row in dgvPersonContact.Rows)
                        {
                            BU_PersonContact personContact = new BU_PersonContact();
                            personContact.Id = new Guid(row.Cells[TableFields_PersonContact.Id.ToString()].Value.ToString());
                            personContact.delete();
                        }

                        // Delete all the people notes.
                        foreach (DataGridViewRow row in dgvMemo.Rows)
                        {
                            BU_Memo memos = new BU_Memo();
                            memos.Id = new Guid(row.Cells[TableFields_Memo.Id.ToString()].Value.ToString());
                            memos.delete();
                        }

                        // Delete all the places opend with those card.
                        foreach (DataGridViewRow row in dgvPlaceCards.Rows)
                        {
                            // Card access rows reuse a variable named memos, but they create
                            // BU_CardXAccess objects keyed by the CardXAccess Id column.
                            BU_CardXAccess memos = new BU_CardXAccess();
                            memos.Id = new Guid(row.Cells[TableFields_CardXAccess.Id.ToString()].Value.ToString());
                            memos.delete();
                        }

                        // Delete all the ranks
                        foreach (DataGridViewRow row in dgvRank.Rows)
                        {
                            BU_LPersonRank rank = new BU_LPersonRank();
                            // Ranks and courses are deleted through their link ids, lPersonRankId
                            // and lPersonCourseId, the same columns that editRank and deleteCourse
                            // use.
                            rank.Id = new Guid(row.Cells[TableFields_PersonRankView.lPersonRankId.ToString()].Value.ToString());
                            rank.delete();
                        }

                        // Delete all the courses
                        foreach (DataGridViewRow row in dgvCourses.Rows)
                        {
                            BU_LPersonCourse mc = new BU_LPersonCourse();
                            mc.Id = new Guid(row.Cells[TableFields_PersonCourseView.lPersonCourseId.ToString()].Value.ToString());
                            mc.delete();
                        }

                        // The photo is removed from cloud storage only when pbPhoto has a
                        // location, and only the file-name part is passed. For example, a location
                        // ending in "\photos\x.jpg" passes "x.jpg".
                        if (pbPhoto.ImageLocation != "" && pbPhoto.ImageLocation != null)
                        {
                            // Delete the photo
                            MemberPhotoManager MemberPhotoManager = new MemberPhotoManager();
                            MemberPhotoManager.DeleteFromCloud(Path.GetFileName(pbPhoto.ImageLocation));
                        }

                        // Delete all presence
                        BU_Presence presence = new BU_Presence();
                        // Presences are removed by passing the person's Id instead of iterating a
                        // grid.
                        presence.DeleteOnPersonId(g_Person.Id);

                        // Delete person data
                        string AddressId = g_Person.AddressId.ToString();
                        string memberCardId = g_Person.MemberCardId.ToString();
                        g_Person.delete();
                        // Delete memberCard Data
                        if (AddressId != "")
                        {
                            g_Address.delete();
                        }
                        if (memberCardId != "" && g_MemberCard != null)
                        {
                            g_MemberCard.delete();
                        }
                        // With the person gone, the full list is reloaded. The first remaining
                        // member is selected, or the detail view is cleared when no member is
                        // left.
                        SelectFirstRow = false;
                        getAndShowMembers(null);
                        m_NeedUpdateSubscriptionCount = true;
                        m_NeedUpdateInsuranceCount = true;
                        if (resultDGW.Rows.Count > 0)
                        {
                            SelectPerson(resultDGW.Rows[0].Cells[TableFields_Person.Id.ToString()].Value.ToString());
                        }
                        else
                        {
                            ClearUi();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors within the cascade show only the exception message, and the steps
                        // completed before the failure remain done.
                        MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        SetLoading(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer catch covers building the confirmation, for example when g_Person is
                // null.
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// The subscription and insurance handlers below call one helper and then raise their count
        /// flag unconditionally, whatever the helper did.
        /// </summary>
        private void tsmiAddSubscription_Click(object sender, EventArgs e)
        {
            addSubscription();
            m_NeedUpdateSubscriptionCount = true;
        }
        private void tsmiEditSubscription_Click(object sender, EventArgs e)
        {
            editSubscription();
            m_NeedUpdateSubscriptionCount = true;
        }
        private void tsmiDelSubscription_Click(object sender, EventArgs e)
        {
            deleteSubscription();
            m_NeedUpdateSubscriptionCount = true;
        }
        /// <summary>
        /// This button opens the subscription menu anchored under btnSubscription.
        /// </summary>
        private void btnEditMember_Click(object sender, EventArgs e)
        {
            cmsSubscription.Show(btnSubscription, new System.Drawing.Point(0, btnSubscription.Height));
        }
        private void tsmiAddInsurence_Click(object sender, EventArgs e)
        {
            addInsurance();
            NeedUpdateInsuranceCount = true;
        }
        private void tsmiEditInsurence_Click(object sender, EventArgs e)
        {
            editInsurance();
            NeedUpdateInsuranceCount = true;
        }
        private void tsmiDelInsurence_Click(object sender, EventArgs e)
        {
            deleteInsurance();
            NeedUpdateInsuranceCount = true;
        }
        /// <summary>
        /// This button opens the insurance menu under btnDeleteMember.
        /// </summary>
        private void btnDeleteMember_Click(object sender, EventArgs e)
        {
            cmsInsurance.Show(btnDeleteMember, new System.Drawing.Point(0, btnDeleteMember.Height));
        }
        private void btnMemo_Click(object sender, EventArgs e)
        {
            cmsMemo.Show(btnMemo, new System.Drawing.Point(0, btnMemo.Height));
        }
        private void tsmiAddMemo_Click(object sender, EventArgs e)
        {
            addMemo();
        }
        private void tsmiEditMemo_Click(object sender, EventArgs e)
        {
            editMemo();
        }
        private void tsmiDelMemo_Click(object sender, EventArgs e)
        {
            deleteMemo();
        }
        private void tsmiAddPersonContact_Click(object sender, EventArgs e)
        {
            addPersonContact();
        }
        private void tsmiEditPersonContact_Click(object sender, EventArgs e)
        {
            editPersonContact();
        }
        private void tsmiDelPersonContact_Click(object sender, EventArgs e)
        {
            deletePersonContact();
        }
        /// <summary>
        /// DisplayLoader_start_Th runs this on a new thread, and SetLoading marshals its work back
        /// to the UI thread through Invoke.
        /// </summary>
        private void DisplayLoader()
        {
            SetLoading(true);
        }
        private void DisplayLoader_start_Th()
        {
            Thread thread = new Thread(new ThreadStart(DisplayLoader));
            thread.Start();
        }
        /// <summary>
        /// Prepares the form on load: it applies the theme and separators, puts controls in
        /// read-only view mode and shows the loader. It then ensures the local directory exists,
        /// loads members, focuses the member grid and collapses the bottom panel.
        /// </summary>
        private void frmMembersDetails_Load(object sender, EventArgs e)
        {
            LoadTheme();

            initialiseSeparators();
            try
            {
                // Switch to view mode
                DataBindingComplete = false;
                // DataBindingComplete is reset to false before loading, and again in the catch on
                // any error.
                SetControlsReadOnly();
                SetLoading(true);
                // Create the local directory if needed
                createLocalDirectory();

                // Load the datas from the selected Person
                LoadMembers();

                ActiveControl = resultDGW;


                // Close bottom panel by default
                pnlMoreInfos.Height = m_pnlMoreInfosHeightClosed;
                // Top is set to the form height minus the collapsed height, keeping the panel's
                // bottom edge on the form's bottom edge. For example, a height of 600 with a
                // closed height of 30 puts Top at 570.
                pnlMoreInfos.Top = Height - m_pnlMoreInfosHeightClosed;
                pnlMoreInfos.BackColor = Color.Gainsboro;
            }
            catch (Exception ex)
            {
                DataBindingComplete = false;
                SetLoading(false);
                MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the selection after rebind, so editRank needs either a single row or a current
        /// cell picked by the user.
        /// </summary>
        private void dgvRank_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvRank.ClearSelection();
        }

        private void dgvCourses_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvCourses.ClearSelection();
        }

        /// <summary>
        /// Opens frmCourseAddToMember for g_Person unless its constructor already set ForceClose.
        /// Afterwards it reloads the course grid and selects the course the dialog returns.
        /// </summary>
        private void tsmiCourseAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string membername = g_Person.Prenom + " " + g_Person.Nom;
                frmCourseAddToMember frm = new frmCourseAddToMember(membername, g_Person.Id);
                // ForceClose is read before ShowDialog, so a form that flags itself during
                // construction is never shown.
                if (!frm.ForceClose)
                {
                    frm.ShowDialog();
                    // update data
                    if (frm.NeedAnUpdate)
                    {
                        loadCourse(resultDGW.CurrentCell.RowIndex);

                        // Select the new course
                        SelectCours(frm.CoursToSelect);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCourse_Click(object sender, EventArgs e)
        {
            cmsCourse.Show(btnCourse, new System.Drawing.Point(0, btnCourse.Height));
        }

        private void btnPersonContact_Click(object sender, EventArgs e)
        {
            cmsPersonContact.Show(btnPersonContact, new System.Drawing.Point(0, btnPersonContact.Height));
        }

        /// <summary>
        /// Opens the course title manager and reloads the member's course grid if the manager
        /// reports a change, so the grid reflects changes made there.
        /// </summary>
        private void tsmiCourseManage_Click(object sender, EventArgs e)
        {
            try
            {
                frmCourseTitleListViewer frm = new frmCourseTitleListViewer();
                frm.ShowDialog();
                
                if (frm.NeedAnUpdate)
                {
                    // Update dgv
                    loadCourse(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsmiCourseDelete_Click(object sender, EventArgs e)
        {
            deleteCourse();
        }
        /// <summary>
        /// Shows or hides the main window's loader and switches this form's cursor between wait and
        /// default.
        /// </summary>
        private void SetLoading(Boolean displayLoader)
        {
            try
            {
                // Show or hide the loader of the main window
                if (displayLoader)
                {
                    // Invoke runs the delegate on the thread that owns this form and blocks until
                    // it has run. This lets SetLoading be called from a worker thread, such as the
                    // one DisplayLoader_start_Th starts.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        // The loader is started only when AppResources.FrmMain is set and is a
                        // frmMain; otherwise only the cursor changes.
                        if (GarroFen.Resoucres.AppResources.FrmMain != null && (object)GarroFen.Resoucres.AppResources.FrmMain is frmMain)
                        {
                            ((object)GarroFen.Resoucres.AppResources.FrmMain as frmMain).startLoader();
                        }
                        this.Cursor = Cursors.WaitCursor;
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        if (GarroFen.Resoucres.AppResources.FrmMain != null && (object)GarroFen.Resoucres.AppResources.FrmMain is frmMain)
                        {
                            ((object)GarroFen.Resoucres.AppResources.FrmMain as frmMain).stopLoader();
                        }
                        this.Cursor = Cursors.Default;
                    }));
                }
            }
            catch (Exception ex)
            {
                // Errors here, such as Invoke failing, are shown rather than thrown, so callers
                // like deleteMember's finally carry on.
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

    }
}
