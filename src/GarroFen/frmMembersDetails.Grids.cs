/*
 * Fills the member screen's tab grids and runs the add, edit and delete flows for the member held
 * in g_Person. The contact, rank and course grids are rebound from business-layer queries filtered
 * on g_Person.Id, and their context-menu items are enabled only when rows come back. Edit and
 * delete follow one sequence: pick a current row (a lone row is picked automatically), build a
 * business object from that row's Id as a Guid, then open a modal dialog or a Yes/No prompt. After
 * that they reload the grid, passing resultDGW's current row index, and re-select the affected row
 * by Id. SelectPerson sets which member is shown: it picks the member's row in resultDGW and
 * starts bgwLoadSelectedMembersData. Every failure in these flows ends in an error message box
 * titled with the assembly name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QRCoder;
using GarroFen.Database;
using GarroFen.Business;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security.AccessControl;
using static GarroFen.Database._DDLDB;

namespace GarroFen
{
    internal partial class frmMembersDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebinds the emergency-contact grid to the rows whose PersonId equals g_Person.Id, then
        /// sets visibility, French headers and fill sizing for each column.
        /// </summary>
        private void loadPersoncontact(int pSelectedIndex)
        {
            // Unbinding first keeps the grid empty when the query returns nothing, because
            // DataSource is only reassigned in the branch where rows exist; otherwise the previous
            // member's contacts would stay on screen.
            dgvPersonContact.DataSource = null;
            dgvPersonContact.Refresh();

            BU_PersonContact reqPersonContact = new BU_PersonContact();
            BindingSource bsPersonContact = new BindingSource();
            // The filter is the column name taken from the field enum plus the member's id, and
            // the result comes back through the out BindingSource.
            reqPersonContact.select_where(out bsPersonContact, TableFields_PersonContact.PersonId.ToString(), g_Person.Id);

            // Columns can only be looked up by name once binding has generated them, so all column
            // setup stays inside this branch.
            if (bsPersonContact.Count > 0)
            {
                dgvPersonContact.DataSource = bsPersonContact;

                dgvPersonContact.Columns[TableFields_PersonContact.Id.ToString()].Visible = false;
                dgvPersonContact.Columns[TableFields_PersonContact.Name.ToString()].Visible = true;
                dgvPersonContact.Columns[TableFields_PersonContact.FamillyName.ToString()].Visible = true;
                dgvPersonContact.Columns[TableFields_PersonContact.Phone.ToString()].Visible = true;
                dgvPersonContact.Columns[TableFields_PersonContact.Email.ToString()].Visible = true;
                dgvPersonContact.Columns[TableFields_PersonContact.Relationship.ToString()].Visible = true;
                // This column is hidden by position, not by name, so a change in the order of the
                // bound fields would hide a different column.
                dgvPersonContact.Columns[6].Visible = false;

                dgvPersonContact.Columns[TableFields_PersonContact.Name.ToString()].HeaderText = "Nom";
                dgvPersonContact.Columns[TableFields_PersonContact.FamillyName.ToString()].HeaderText = "Prénom";
                dgvPersonContact.Columns[TableFields_PersonContact.Phone.ToString()].HeaderText = "Tel.";
                dgvPersonContact.Columns[TableFields_PersonContact.Email.ToString()].HeaderText = "Email";
                dgvPersonContact.Columns[TableFields_PersonContact.Relationship.ToString()].HeaderText = "Parenté";

                // Fill mode makes the five visible columns share the grid's width instead of
                // sizing to their content.
                dgvPersonContact.Columns[TableFields_PersonContact.Name.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvPersonContact.Columns[TableFields_PersonContact.FamillyName.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvPersonContact.Columns[TableFields_PersonContact.Phone.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvPersonContact.Columns[TableFields_PersonContact.Email.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvPersonContact.Columns[TableFields_PersonContact.Relationship.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // Menu entries are addressed by position in cmsPersonContact: entries 1 and 2 are
                // usable only when at least one contact exists, and entry 0 is never touched here.
                cmsPersonContact.Items[1].Enabled = true;
                cmsPersonContact.Items[2].Enabled = true;
            }
            else
            {
                cmsPersonContact.Items[1].Enabled = false;
                cmsPersonContact.Items[2].Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as loadPersoncontact, over the person-rank view for g_Person.Id. The three
        /// id columns are hidden and the name, date obtained and memo stay visible.
        /// </summary>
        private void loadRank(int pSelectedIndex)
        {
            dgvRank.DataSource = null;
            dgvRank.Refresh();

            BU_PersonRankView reqRank = new BU_PersonRankView();
            BindingSource bsRank = new BindingSource();
            reqRank.select_where(out bsRank, TableFields_PersonRankView.PersonId.ToString(), g_Person.Id);

            if (bsRank.Count > 0)
            {
                dgvRank.DataSource = bsRank;

                // lPersonRankId stays in the bound data although hidden, because deleteRank reads
                // the row to delete from this column.
                dgvRank.Columns[TableFields_PersonRankView.lPersonRankId.ToString()].Visible = false;
                dgvRank.Columns[TableFields_PersonRankView.PersonId.ToString()].Visible = false;
                dgvRank.Columns[TableFields_PersonRankView.RankId.ToString()].Visible = false;
                dgvRank.Columns[TableFields_PersonRankView.Name.ToString()].Visible = true;
                dgvRank.Columns[TableFields_PersonRankView.ObtainedDate.ToString()].Visible = true;
                dgvRank.Columns[TableFields_PersonRankView.lPersonRankMemo.ToString()].Visible = true;

                dgvRank.Columns[TableFields_PersonRankView.Name.ToString()].HeaderText = "Intitulé";
                dgvRank.Columns[TableFields_PersonRankView.ObtainedDate.ToString()].HeaderText = "Obtention";
                dgvRank.Columns[TableFields_PersonRankView.lPersonRankMemo.ToString()].HeaderText = "Mémo";

                // Entries 1 and 2 of cmsRank depend on the grid having rows, so after the last
                // rank is removed and this runs again, they are disabled.
                cmsRank.Items[1].Enabled = true;
                cmsRank.Items[2].Enabled = true;
            }
            else
            {
                cmsRank.Items[1].Enabled = false;
                cmsRank.Items[2].Enabled = false;
            }
        }

        /// <summary>
        /// Rebinds the course grid for g_Person.Id, showing only the title column. Unlike the other
        /// loaders, only context-menu entry 1 is toggled.
        /// </summary>
        private void loadCourse(int pSelectedIndex)
        {
            dgvCourses.DataSource = null;
            dgvCourses.Refresh();

            BU_PersonCourseView reqCourse = new BU_PersonCourseView();
            BindingSource bsCourse = new BindingSource();
            reqCourse.select_where(out bsCourse, TableFields_PersonCourseView.PersonId.ToString(), g_Person.Id);

            if (bsCourse.Count > 0)
            {
                dgvCourses.DataSource = bsCourse;

                dgvCourses.Columns[TableFields_PersonCourseView.lPersonCourseId.ToString()].Visible = false;
                dgvCourses.Columns[TableFields_PersonCourseView.PersonId.ToString()].Visible = false;
                dgvCourses.Columns[TableFields_PersonCourseView.CourseId.ToString()].Visible = false;
                dgvCourses.Columns[TableFields_PersonCourseView.Title.ToString()].Visible = true;

                dgvCourses.Columns[TableFields_PersonCourseView.Title.ToString()].HeaderText = "Intitulé";

                cmsCourse.Items[1].Enabled = true;
            }
            else
            {
                cmsCourse.Items[1].Enabled = false;
            }
        }

        private void supprimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Blanks every identity field and unbinds every tab grid. SelectPerson calls this when the
        /// result list has no rows.
        /// </summary>
        private void ClearUi()
        {
            // The bitmap is disposed before the reference is dropped, so its GDI resources are
            // freed now rather than at garbage collection. Clearing ImageLocation also stops the
            // PictureBox from loading a file path again.
            if (pbPhoto.Image != null)
            {
                pbPhoto.Image.Dispose();
                pbPhoto.Image = null;
            }
            pbPhoto.ImageLocation = null;

            //Details d'un membre
            tbNom.Text = "";
            tbPrenom.Text = "";
            tbBirthDate.Text = "";
            tbPersonType.Text = "";
            tbSexe.Text = "";
            tbPhone.Text = "";
            tbGsm.Text = "";
            tbMail.Text = "";
            tbNumNat.Text = "";

            //Les onglets du milieu
            tbStreet.Text = "";
            tbNumber.Text = "";
            tbBox.Text = "";
            tbPostalCode.Text = "";
            tbCity.Text = "";
            tbCountry.Text = "";
            // A null DataSource removes the generated rows and columns, and Refresh repaints the
            // emptied grid at once.
            dgvSubscription.DataSource = null;
            dgvSubscription.Refresh();
            dgvInsurance.DataSource = null;
            dgvInsurance.Refresh();
            dgvPlaceCards.DataSource = null;
            dgvPlaceCards.Refresh();
            dgvCourses.DataSource = null;
            dgvCourses.Refresh();
            dgvMemo.DataSource = null;
            dgvMemo.Refresh();
            dgvRank.DataSource = null;
            dgvRank.Refresh();
            dgvPersonContact.DataSource = null;
            dgvPersonContact.Refresh();
        }

        /// <summary>
        /// Looks for the resultDGW row whose Id cell text equals pPersonId, selects it and starts
        /// the background load of that member's data. If no row matches, it falls back to the row
        /// index held in m_SelectedMemberNext.
        /// </summary>
        private void SelectPerson(string pPersonId)
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is still running,
            // so a selection made during a load is dropped, not queued.
            if (bgwLoadSelectedMembersData.IsBusy)
                return;

            if (resultDGW.RowCount == 0)
            {
                ClearUi();
            }
            else
            {
                bool SelectedPersonInList = false;

                for (int i = 0; i < resultDGW.RowCount; i++)
                {
                    // Ids are compared as strings, so every row must have a non-null Id cell, or
                    // ToString throws. The break stops at the first match.
                    if (resultDGW.Rows[i].Cells[TableFields_Person.Id.ToString()].Value.ToString() == pPersonId)
                    {
                        // The flag is false while the selection and current cell are changed in
                        // code, and it is set back to true only after both are done.
                        DataBindingComplete = false;

                        resultDGW.Rows[i].Selected = true;
                        m_SelectedMember = i;
                        // m_SelectedMember and the loading state are set before the worker starts,
                        // so they already point at the new row when the work begins.
                        SetLoading(true);

                        bgwLoadSelectedMembersData.RunWorkerAsync();
                        resultDGW.CurrentCell = resultDGW.Rows[i].Cells[TableFields_Person.Name.ToString()];

                        DataBindingComplete = true;
                        SelectedPersonInList = true;
                        break;
                    }
                }

                //Si la personne sélectionné n'est plus dans la liste (Soit par le code d'accès soit par la recherche)
                //On prend la prochaine sur la liste
                if (!SelectedPersonInList && resultDGW.Rows.Count > 0)
                {
                    DataBindingComplete = false;

                    resultDGW.Rows[m_SelectedMemberNext].Selected = true;
                    m_SelectedMember = m_SelectedMemberNext;
                    SetLoading(true);

                    bgwLoadSelectedMembersData.RunWorkerAsync();
                    resultDGW.CurrentCell = resultDGW.Rows[m_SelectedMemberNext].Cells[TableFields_Person.Name.ToString()];

                    DataBindingComplete = true;
                }
            }
        }
        /// <summary>
        /// Scans the subscription grid for the row whose Id cell text matches and moves both the
        /// selection and the cursor there. If nothing matches, it does nothing. The cursor goes to
        /// StartDate, which must be a visible column, because WinForms refuses an invisible
        /// CurrentCell.
        /// </summary>
        private void SelectSubscription(string pSubscriptionId)
        {
            for (int i = 0; i < dgvSubscription.RowCount; i++)
            {
                if (dgvSubscription.Rows[i].Cells[TableFields_Subscription.Id.ToString()].Value.ToString() == pSubscriptionId)
                {
                    dgvSubscription.Rows[i].Selected = true;
                    dgvSubscription.CurrentCell = dgvSubscription.Rows[i].Cells[TableFields_Subscription.StartDate.ToString()];
                    break;
                }
            }
        }

        private void SelectInsurance(string pInsuranceId)
        {
            for (int i = 0; i < dgvInsurance.RowCount; i++)
            {
                if (dgvInsurance.Rows[i].Cells[TableFields_Insurance.Id.ToString()].Value.ToString() == pInsuranceId)
                {
                    dgvInsurance.Rows[i].Selected = true;
                    dgvInsurance.CurrentCell = dgvInsurance.Rows[i].Cells[TableFields_Insurance.StartDate.ToString()];
                    break;
                }
            }
        }

        /// <summary>
        /// Same scan over the place-card grid, placing the cursor on the NbAccessUsed column.
        /// </summary>
        private void SelectPlacesCards(string pPlaceCardId)
        {
            for (int i = 0; i < dgvPlaceCards.RowCount; i++)
            {
                if (dgvPlaceCards.Rows[i].Cells[TableFields_CardXAccess.Id.ToString()].Value.ToString() == pPlaceCardId)
                {
                    dgvPlaceCards.Rows[i].Selected = true;
                    dgvPlaceCards.CurrentCell = dgvPlaceCards.Rows[i].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()];
                    break;
                }
            }
        }

        /// <summary>
        /// Scans the memo grid's Id column for the given value and places the cursor on the Memo
        /// column.
        /// </summary>
        private void SelectMemo(string pInsuranceId)
        {
            for (int i = 0; i < dgvMemo.RowCount; i++)
            {
                if (dgvMemo.Rows[i].Cells[TableFields_Memo.Id.ToString()].Value.ToString() == pInsuranceId)
                {
                    dgvMemo.Rows[i].Selected = true;
                    dgvMemo.CurrentCell = dgvMemo.Rows[i].Cells[TableFields_Memo.Memo.ToString()];
                    break;
                }
            }
        }

        /// <summary>
        /// Searches dgvCourses by course Id (the id frmCourseAddToMember returns) and places the
        /// cursor on the Title column.
        /// </summary>
        private void SelectCours(string pSubscriptionId)
        {
            for (int i = 0; i < dgvCourses.RowCount; i++)
            {
                if (dgvCourses.Rows[i].Cells[TableFields_PersonCourseView.CourseId.ToString()].Value.ToString() == pSubscriptionId)
                {
                    dgvCourses.Rows[i].Selected = true;
                    dgvCourses.CurrentCell = dgvCourses.Rows[i].Cells[TableFields_PersonCourseView.Title.ToString()];
                    break;
                }
            }
        }

        /// <summary>
        /// Scans the contact grid's Id column and places the cursor on the Name column of the first
        /// match.
        /// </summary>
        private void SelectPersonContact(string pInsuranceId)
        {
            for (int i = 0; i < dgvPersonContact.RowCount; i++)
            {
                if (dgvPersonContact.Rows[i].Cells[TableFields_PersonContact.Id.ToString()].Value.ToString() == pInsuranceId)
                {
                    dgvPersonContact.Rows[i].Selected = true;
                    dgvPersonContact.CurrentCell = dgvPersonContact.Rows[i].Cells[TableFields_PersonContact.Name.ToString()];
                    break;
                }
            }
        }

        private void tmsiAddAddress_Click(object sender, EventArgs e)
        {
            addAddress();
        }

        /// <summary>
        /// Opens the address dialog modally. When it reports NeedAnUpdate, the whole member list is
        /// refreshed through getAndShowMembers(null) rather than a single grid.
        /// </summary>
        private void addAddress()
        {
            frmAddress frmAddAddress = new frmAddress();
            frmAddAddress.ShowDialog();

            if (frmAddAddress.NeedAnUpdate)
            {
                getAndShowMembers(null);
            }
            frmAddAddress.Dispose();
        }

        /// <summary>
        /// Opens the subscription dialog in add mode for the current member. If it saved, the grid
        /// is reloaded and the new row is selected by the id the dialog returns.
        /// </summary>
        private void addSubscription()
        {
            try
            {
                frmSubscription frmAddsubscription = new frmSubscription(g_Person.Id.ToString());
                frmAddsubscription.ShowDialog();

                if (frmAddsubscription.NeedAnUpdate)
                {
                    // The reload must come before the selection: rebinding raises
                    // DataBindingComplete, whose handler clears the selection. If resultDGW has no
                    // current cell, reading RowIndex throws, and the catch below reports it.
                    loadSubscriptions(resultDGW.CurrentCell.RowIndex);
                    SelectSubscription(frmAddsubscription.SubscriptionIdToSelect);
                }
                frmAddsubscription.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, reload or re-selection ends here as a message box
                // titled with the assembly name, and the method returns normally.
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edits the subscription under the grid cursor: it loads the record by Id, opens it in the
        /// dialog and refreshes the grid if the dialog changed it.
        /// </summary>
        private void editSubscription()
        {
            try
            {
                // A lone row is picked automatically, so the user need not click it first. Traced:
                // with 1 row, row 0 is edited; with 3 rows and no cursor, the message appears.
                // With 0 rows, CurrentCell is null, so the same message appears.
                if (dgvSubscription.RowCount == 1)
                {
                    dgvSubscription.Rows[0].Selected = true;
                    dgvSubscription.CurrentCell = dgvSubscription.Rows[0].Cells[TableFields_Subscription.StartDate.ToString()];
                }
                else if (dgvSubscription.CurrentCell == null)
                {
                    string str = "Aucun abonnement sélectionné.";
                    MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                BU_Subscription reqSubscription = new BU_Subscription();
                // new Guid throws FormatException if the cell text is not a GUID. select_where
                // fills reqSubscription through its out parameter.
                reqSubscription.select_where(TableFields_Subscription.Id.ToString(), new Guid(dgvSubscription.Rows[dgvSubscription.CurrentCell.RowIndex].Cells[TableFields_Subscription.Id.ToString()].Value.ToString()), out reqSubscription);
                
                // The constructor that takes the loaded record opens the dialog in edit mode;
                // addSubscription passes only the member id.
                frmSubscription frmEditSubscription = new frmSubscription(reqSubscription, g_Person.Id.ToString());
                frmEditSubscription.ShowDialog();

                if (frmEditSubscription.NeedAnUpdate)
                {
                    loadSubscriptions(resultDGW.CurrentCell.RowIndex);
                    SelectSubscription(frmEditSubscription.SubscriptionIdToSelect);
                }
                frmEditSubscription.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaves a freshly bound subscription grid with nothing highlighted, which is why callers
        /// re-select a row after each reload.
        /// </summary>
        private void dgvSubscription_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvSubscription.ClearSelection();
        }

        /// <summary>
        /// Add flow for insurance records, following the same order as addSubscription: modal
        /// dialog, reload when NeedAnUpdate, then re-select by the returned id.
        /// </summary>
        private void addInsurance()
        {
            try
            {
                frmInsurance frmAddInsurance = new frmInsurance(g_Person.Id.ToString());
                frmAddInsurance.ShowDialog();

                if (frmAddInsurance.NeedAnUpdate)
                {
                    loadInsurances(resultDGW.CurrentCell.RowIndex);
                    SelectInsurance(frmAddInsurance.InsuranceIdToSelect);
                }
                frmAddInsurance.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Add flow for prepaid visit cards. The new card is re-selected through the
        /// CardXAccessIdToSelect id returned by the dialog.
        /// </summary>
        private void addPlacesCards()
        {
            try
            {
                frmCardXAccess frmAddPlacesCards = new frmCardXAccess(g_Person.Id.ToString());
                frmAddPlacesCards.ShowDialog();

                if (frmAddPlacesCards.NeedAnUpdate)
                {
                    loadPlacesCards(resultDGW.CurrentCell.RowIndex);
                    SelectPlacesCards(frmAddPlacesCards.CardXAccessIdToSelect);
                }
                frmAddPlacesCards.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edit flow for insurance records, mirroring editSubscription: auto-pick a lone row, load
        /// by Id, open the dialog in edit mode, reload and re-select.
        /// </summary>
        private void editInsurance()
        {
            try
            {
                if (dgvInsurance.RowCount == 1)
                {
                    dgvInsurance.Rows[0].Selected = true;
                    dgvInsurance.CurrentCell = dgvInsurance.Rows[0].Cells[TableFields_Insurance.StartDate.ToString()];
                }
                else if (dgvInsurance.CurrentCell == null)
                {
                    string str = "Aucun assurance sélectionné.";
                    MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                BU_Insurance reqInsurance = new BU_Insurance();
                reqInsurance.select_where(TableFields_Insurance.Id.ToString(), new Guid(dgvInsurance.Rows[dgvInsurance.CurrentCell.RowIndex].Cells[TableFields_Insurance.Id.ToString()].Value.ToString()), out reqInsurance);

                frmInsurance frmEditInsurance = new frmInsurance(reqInsurance, g_Person.Id.ToString());
                frmEditInsurance.ShowDialog();

                if (frmEditInsurance.NeedAnUpdate)
                {
                    loadInsurances(resultDGW.CurrentCell.RowIndex);
                    SelectInsurance(frmEditInsurance.InsuranceIdToSelect);
                }
                frmEditInsurance.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edit flow for visit cards. The lone-row cursor is placed on NbAccessUsed, the column
        /// SelectPlacesCards also uses.
        /// </summary>
        private void editPlacesCards()
        {
            try
            {
                if (dgvPlaceCards.RowCount == 1)
                {
                    dgvPlaceCards.Rows[0].Selected = true;
                    dgvPlaceCards.CurrentCell = dgvPlaceCards.Rows[0].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()];
                }
                else if (dgvPlaceCards.CurrentCell == null)
                {
                    string str = "Aucune carte de places sélectionnée.";
                    MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                BU_CardXAccess reqCardXAccess = new BU_CardXAccess();
                reqCardXAccess.select_where(TableFields_CardXAccess.Id.ToString(), new Guid(dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.Id.ToString()].Value.ToString()), out reqCardXAccess);

                frmCardXAccess frmEditPlacesCards = new frmCardXAccess(reqCardXAccess, g_Person.Id.ToString());
                frmEditPlacesCards.ShowDialog();

                if (frmEditPlacesCards.NeedAnUpdate)
                {
                    loadPlacesCards(resultDGW.CurrentCell.RowIndex);
                    SelectPlacesCards(frmEditPlacesCards.CardXAccessIdToSelect);
                }
                frmEditPlacesCards.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvInsurance_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgvInsurance.ClearSelection();
        }

        /// <summary>
        /// Deletes the subscription under the cursor after a Yes/No prompt that shows its start and
        /// end dates and the member's name.
        /// </summary>
        private void deleteSubscription()
        {
            try
            {
                string str;
                if (dgvSubscription.RowCount == 1)
                {
                    dgvSubscription.Rows[0].Selected = true;
                    dgvSubscription.CurrentCell = dgvSubscription.Rows[0].Cells[TableFields_Subscription.StartDate.ToString()];
                }
                else if (dgvSubscription.CurrentCell == null)
                {
                    str = "Aucun abonnement sélectionné.";
                    MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The date cells are cast straight to DateTime, so a null or DBNull value throws,
                // and the catch below reports it. In the custom format, "/" is replaced by the
                // current culture's date separator.
                str = "Êtes-vous sûr de vouloir supprimer l'abonnement : " + Environment.NewLine +
                    Environment.NewLine + ((DateTime)dgvSubscription.Rows[dgvSubscription.CurrentCell.RowIndex].Cells[TableFields_Subscription.StartDate.ToString()].Value).ToString("dd/MM/yyyy") + " - " + ((DateTime)dgvSubscription.Rows[dgvSubscription.CurrentCell.RowIndex].Cells[TableFields_Subscription.EndDate.ToString()].Value).ToString("dd/MM/yyyy") + " " + Environment.NewLine +
                    Environment.NewLine + "Du membre : " + g_Person.Prenom + " " + g_Person.Nom + " ?" + Environment.NewLine + Environment.NewLine +
                    "La suppression de l'abonnement sera définitive!";
                DialogResult result = MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Only an explicit Yes deletes; No returns with nothing changed.
                if (result == DialogResult.Yes)
                {
                    BU_Subscription reqSubscription = new BU_Subscription();
                    // A fresh business object gets only its Id before delete() is called; none of
                    // the other fields are loaded.
                    reqSubscription.Id = new Guid(dgvSubscription.Rows[dgvSubscription.CurrentCell.RowIndex].Cells[TableFields_Subscription.Id.ToString()].Value.ToString());
                    reqSubscription.delete();

                    // No row is re-selected after the reload, so the grid ends up with no
                    // selection.
                    loadSubscriptions(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the insurance record under the cursor after a Yes/No prompt showing its period
        /// and the member's name.
        /// </summary>
        private void deleteInsurance()
        {
            try
            {
                string str;
                if (dgvInsurance.RowCount == 1)
                {
                    dgvInsurance.Rows[0].Selected = true;
                    dgvInsurance.CurrentCell = dgvInsurance.Rows[0].Cells[TableFields_Insurance.StartDate.ToString()];
                }
                else if (dgvInsurance.CurrentCell == null)
                {
                    str = "Aucun assurance sélectionné.";
                    MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                str = "Êtes-vous sûr de vouloir supprimer l'assurance : " + Environment.NewLine +
                    Environment.NewLine + ((DateTime)dgvInsurance.Rows[dgvInsurance.CurrentCell.RowIndex].Cells[TableFields_Insurance.StartDate.ToString()].Value).ToString("dd/MM/yyyy") + " - " + ((DateTime)dgvInsurance.Rows[dgvInsurance.CurrentCell.RowIndex].Cells[TableFields_Insurance.EndDate.ToString()].Value).ToString("dd/MM/yyyy") + " " + Environment.NewLine +
                    Environment.NewLine + "Du membre : " + g_Person.Prenom + " " + g_Person.Nom + " ?" + Environment.NewLine + Environment.NewLine +
                    "La suppression de l'assurance sera définitive!";
                DialogResult result = MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    BU_Insurance reqInsurance = new BU_Insurance();
                    // Here the Id is read from column index 0, while the prompt reads its columns
                    // by name, so the insurance data must keep Id as its first column.
                    reqInsurance.Id = new Guid(dgvInsurance.Rows[dgvInsurance.CurrentCell.RowIndex].Cells[0].Value.ToString());
                    reqInsurance.delete();

                    loadInsurances(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the visit card under the cursor after a prompt that shows its usage and the
        /// member's name.
        /// </summary>
        private void deletePlacesCards()
        {
            try
            {
                string str;
                if (dgvPlaceCards.RowCount == 1)
                {
                    dgvPlaceCards.Rows[0].Selected = true;
                    dgvPlaceCards.CurrentCell = dgvPlaceCards.Rows[0].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()];
                }
                else if (dgvPlaceCards.CurrentCell == null)
                {
                    str = "Aucune carte à places sélectionnée.";
                    MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The two counters go through ToString without a cast: with 3 visits used out of
                // 10, the prompt shows "3 / 10".
                str = "Êtes-vous sûr de vouloir supprimer la carte : " + Environment.NewLine +
                    Environment.NewLine + dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()].Value.ToString() + " / " + dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.NbAccessMax.ToString()].Value.ToString() + Environment.NewLine +
                    Environment.NewLine + "Du membre : " + g_Person.Prenom + " " + g_Person.Nom + " ?" + Environment.NewLine + Environment.NewLine +
                    "La suppression de la carte sera définitive!";
                DialogResult result = MessageBox.Show(str, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    BU_CardXAccess reqCardXAccess = new BU_CardXAccess();
                    reqCardXAccess.Id = new Guid(dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.Id.ToString()].Value.ToString());
                    reqCardXAccess.delete();

                    loadPlacesCards(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes one rank from the member's rank list after a Yes/No prompt naming the rank and
        /// the member.
        /// </summary>
        private void deleteRank()
        {
            try
            {
                string strr;
                if (dgvRank.RowCount == 1)
                {
                    dgvRank.Rows[0].Selected = true;
                    // For a lone row the cursor goes to the Name column, the same cell the prompt
                    // reads.
                    dgvRank.CurrentCell = dgvRank.Rows[0].Cells[TableFields_PersonRankView.Name.ToString()];
                }
                else if (dgvRank.CurrentCell == null)
                {
                    strr = "Aucun grade sélectionné.";
                    MessageBox.Show(strr, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                strr = "Êtes-vous sûr de vouloir supprimer le grade : " + dgvRank.Rows[dgvRank.CurrentCell.RowIndex].Cells[TableFields_PersonRankView.Name.ToString()].Value.ToString() + Environment.NewLine + 
                    "de la liste des grades de : " + g_Person.Prenom + " " + g_Person.Nom + " ?";
                DialogResult result = MessageBox.Show(strr, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    BU_LPersonRank reqPersonRank = new BU_LPersonRank();
                    // The key is taken from the hidden lPersonRankId column, not RankId, and given
                    // to BU_LPersonRank, so the row deleted is the one with that lPersonRankId.
                    reqPersonRank.Id = new Guid(dgvRank.Rows[dgvRank.CurrentCell.RowIndex].Cells[TableFields_PersonRankView.lPersonRankId.ToString()].Value.ToString());
                    reqPersonRank.delete();

                    // The reload rebinds the rank grid and resets cmsRank entries 1 and 2 to match
                    // the remaining row count.
                    loadRank(resultDGW.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
