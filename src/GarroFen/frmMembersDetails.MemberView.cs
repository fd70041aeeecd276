/*
 * Shows one member's details and the search results behind them, driven by the results grid
 * `resultDGW`. When that grid finishes binding, the first row becomes current, the member is
 * loaded only if `SelectFirstRow` is set, and the name search combobox is rebuilt from the same
 * rows. `initUiPersonDatas` runs on the UI thread through `Invoke`. It reads the row at
 * `m_SelectedMember`, fills `g_Person`, `g_Address` and `g_MemberCard`, and writes the identity,
 * address and card fields. It then calls the grid loaders, which all query by `g_Person.Id`, so
 * `g_Person` must be assigned before any of them run. Each loader clears its grid, rebinds it, and
 * colour-codes dates against `AppResources.gServerDate`. The subtitle methods write the parent
 * form's label through `Invoke`, so they can be called from another thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GarroFen.Database;
using GarroFen.Resoucres;
using GarroFen.Resources.Classes;
using GarroFen.Business;
using GarroFen.Properties;
using System.Collections.Generic;
using Syncfusion.Windows.Forms;
using Google.Cloud.Storage.V1;
using System.Security.Policy;
using Newtonsoft.Json;
using System.Data.SqlTypes;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using System.Runtime.Remoting.Contexts;
using System.Security.Authentication.ExtendedProtection;
using System.Data.SqlClient;
using System.Security.AccessControl;


namespace GarroFen
{
    internal partial class frmMembersDetails : Form
    {
		//------------------------------------------------------------------------------------------------------------------------------------------
		//Métodes auxiliaires
		private void OnMouseLeaveButton(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = SystemColors.Control;
        }
        /// <summary>
        /// Leaves the identity, contact and address text boxes enabled but read-only, so their text
        /// stays selectable and copyable and keeps normal colours instead of being greyed out.
        /// Edits can then only go through the editing path.
        /// </summary>
        private void SetControlsReadOnly()
        {
            //readonly par défaut quand aucune action (éviter que l'utilisateur modifie directement une info sans passer par l'édition)
            tbNom.Enabled = true; tbNom.ReadOnly = true;
            tbPrenom.Enabled = true; tbPrenom.ReadOnly = true;
            tbBirthDate.Enabled = true; tbBirthDate.ReadOnly = true;
            tbPersonType.Enabled = true; tbPersonType.ReadOnly = true;
            tbSexe.Enabled = true; tbSexe.ReadOnly = true;
            tbPhone.Enabled = true; tbPhone.ReadOnly = true;
            tbGsm.Enabled = true; tbGsm.ReadOnly = true;
            tbMail.Enabled = true; tbMail.ReadOnly = true;
            tbNumNat.Enabled = true; tbNumNat.ReadOnly = true;
            tbStreet.Enabled = true; tbStreet.ReadOnly = true;
            tbNumber.Enabled = true; tbNumber.ReadOnly = true;
            tbBox.Enabled = true; tbBox.ReadOnly = true;
            tbPostalCode.Enabled = true; tbPostalCode.ReadOnly = true;
            tbCity.Enabled = true; tbCity.ReadOnly = true;
            tbCountry.Enabled = true; tbCountry.ReadOnly = true;
        }
        /// <summary>
        /// Creates the app data folder and the photo subfolder when they are missing. There is no
        /// catch here, so an IO or permission error goes back to the caller.
        /// </summary>
        private void createLocalDirectory()
        {
            //Créer les dossier local nécessaire à GarroFen
            if (!Directory.Exists(AppResources.gAppDataPath))
            {
                Directory.CreateDirectory(AppResources.gAppDataPath);
            }
            if (!Directory.Exists(AppResources.gNewLocalSubDirectoryPhotoPath))
            {
                Directory.CreateDirectory(AppResources.gNewLocalSubDirectoryPhotoPath);
            }
        }
		//------------------------------------------------------------------------------------------------------------------------------------------
		//Chargement de la grille résultat membres -> événements

		//quand la grille a fini de remplir ses datas, selectionne la première ligne (la personne n'est chargée que si SelectFirstRow)
		private void resultDGW_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Any error here, including one raised while loading the first member, is shown in a
            // message box captioned with the assembly name.
            try
            {

                // With an empty grid nothing is done: the current cell, the selection counters and
                // the combobox are left unchanged.
                if (resultDGW.Rows.Count > 0)
                {
                    // Makes the Name cell of row 0 current. WinForms throws if that column is
                    // hidden, and the catch below would then report it.
                    resultDGW.CurrentCell = resultDGW.Rows[0].Cells[_DDLDB.TableFields_Person.Name.ToString()];
					// Binding alone never loads a member. `SelectPerson` is only called with row
					// 0's Id when `SelectFirstRow` is true.
					if (SelectFirstRow)
						SelectPerson(resultDGW.Rows[0].Cells[_DDLDB.TableFields_Person.Id.ToString()].Value.ToString());

					// Both selection counters are reset to row 0 to match the cell made current
					// above.
					MemberRowSelectedNew = 0;
					MemberRowSelectedOld = 0;

					tsmi_Enable();
					// Rebuilt only after the grid has rows, because the combobox entries are read
					// directly from `resultDGW.Rows`.
					initCbShearchMembers();
				}
            }
            catch (Exception ex)
            {
                MessageBox.Show(("Erreur : " + Environment.NewLine + ex.Message), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

		/// <summary>
		/// Fills the member search combobox with one entry per results row. Each entry's key is the
		/// person Id and its display text is the name followed by the family name.
		/// </summary>
		private void initCbShearchMembers() //alimente la combobox de recherche de membres
		{

			try
			{
				//reset du binding et des sélection utilisateurs avant chargement des données
				cbMembersName.DataSource = null;
				cbMembersName.Text = "";
				cbMembersName.Items.Clear();

				//chargement du binding
				Dictionary<string, string> members = new Dictionary<string, string>();
				// A first entry with an empty display text is added under the key -404, ahead of
				// every member row.
				members.Add("-404", "");

				// Example: a row with Name "A" and family name "B" becomes Key = Id, Value = "A
				// B". A repeated Id makes `Dictionary.Add` throw `ArgumentException`, and a null
				// cell value throws `NullReferenceException`. Both are shown by the catch.
				foreach (DataGridViewRow row in resultDGW.Rows) {
					members.Add(row.Cells[_DDLDB.TableFields_Person.Id.ToString()].Value.ToString(), row.Cells[_DDLDB.TableFields_Person.Name.ToString()].Value.ToString() + " " + row.Cells[_DDLDB.TableFields_Person.FamillyName.ToString()].Value.ToString());
				}
				// The `BindingSource` enumerates `KeyValuePair` items, which is why
				// `DisplayMember` and `ValueMember` are the property names "Value" and "Key".
				cbMembersName.DataSource = new BindingSource(members, null);
				cbMembersName.DisplayMember = "Value";
				cbMembersName.ValueMember = "Key";
				// Set after binding, so the combobox starts with nothing selected and its text
				// empty.
				cbMembersName.SelectedIndex = -1;
			}
			catch (Exception ex)
			{
				MessageBox.Show(("Erreur : " + Environment.NewLine + ex.Message), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}
		//------------------------------------------------------------------------------------------------------------------------------------------

		private void setFrmSubtitle()
        {

            // Builds the parent label text from `m_Filter`, from `m_Filters`, or from both, then
            // writes it on the UI thread.
            string aSubTitle = "";
            if (m_Filter != null) //methode 1
                aSubTitle = m_Filter.toString();

            // When `m_Filter` is also set, more than one filter is appended to its text, while
            // exactly one filter replaces it.
            if (m_Filters != null) //methode 2
            {
                if (m_Filters.Count > 1)
                {
                    // The separator is skipped after the filter that `Equals` the last one.
                    // Example with filters A and B: "(A) " + " + " + "(B) " gives "(A)  + (B) ".
                    Filter lastFilter = m_Filters[m_Filters.Count - 1];
                    foreach (Filter f in m_Filters)
                    {
                        aSubTitle += "(" + f.toString() + ") "; if (!f.Equals(lastFilter)) { aSubTitle += " + "; }
                    }
                }
                else if (m_Filters.Count == 1)
                {
                    aSubTitle = m_Filters[0].toString();
                }
            }
            // A non-empty subtitle is shown with the member count. Otherwise the label is emptied
            // rather than left with an older text.
            if(aSubTitle != "")
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // Example: subtitle "X" and 12 members give "< X = 12 >". With a 800 px panel
                    // and a 200 px label, Left = (800 - 200) / 2 = 300, which centres the label.
                    m_ParentLabel.Text = "< " + aSubTitle + " = " + m_MembersCout.ToString() + " >";
                    m_ParentLabel.Left = (m_ParentTitlePanelSize - m_ParentLabel.Size.Width) / 2;
                });
            }
            else
            {
                this.Invoke((MethodInvoker)delegate
                {
                    m_ParentLabel.Text = "";
                });
            }

        }

        private void clearFrmSubtitle()
        {
            // Marshalled through `Invoke` so the parent label is only touched on the UI thread.
            this.Invoke((MethodInvoker)delegate
            {
                m_ParentLabel.Text = "";
            });
        }
        /// <summary>
        /// Loads the member at row `m_SelectedMember` of `resultDGW` into the screen. The whole
        /// body runs inside `Invoke`, so the person, lookup and grid queries all execute on the UI
        /// thread.
        /// </summary>
        private void initUiPersonDatas()
        {
            //Before this method is called, user has selected a member in main form or has created a new one in UCAddMemberVeiw or in frmMemberCardImport
            //Initialize (load) his informations in the Ui
            int pSelectedIndex = m_SelectedMember;

            // `Control.Invoke` rethrows exceptions from the delegate on the calling thread, so
            // errors from any loader below land in this catch.
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    #region MemberInfo
                    #region PersonDatas

                    g_Person = new BU_Person();
                    // `new Guid(...)` throws `FormatException` when the row's Id cell is not a
                    // Guid. The `out` parameter replaces the `g_Person` created just above.
                    g_Person.select_where(_DDLDB.TableFields_Person.Id.ToString(), new Guid(resultDGW.Rows[pSelectedIndex].Cells[_DDLDB.TableFields_Person.Id.ToString()].Value.ToString()), out g_Person);

                    tbNom.Text = g_Person.Nom;
                    tbPrenom.Text = g_Person.Prenom;

                    //Personne type
                    BU_PersonType aPersonType = new BU_PersonType();
                    // Type and sex are stored as Ids on the person, so each needs its own lookup
                    // to get a display name.
                    aPersonType.select_where(_DDLDB.TableFields_uPersonType.Id.ToString(), g_Person.PersonTypeId, out aPersonType);
                    tbPersonType.Text = aPersonType.Name;

                    //Birth date
                    if (g_Person.BirthDate == null)
                    {
                        tbBirthDate.Text = ""; //clear avant la sélection du member (afin de ne pas garder en textbox la valeur de la personne sélectionnée precedemment)
                    }
                    else
                    {
                        // Example: a birth date of 7 March 1990 shows as "07/03/1990" (day first).
                        tbBirthDate.Text = Convert.ToDateTime(g_Person.BirthDate).ToString("dd/MM/yyyy");
                    }
                    //SexId
                    BU_Sex aSex = new BU_Sex();
                    aSex.select_where(_DDLDB.TableFields_Sex.Id.ToString(), g_Person.SexId, out aSex);
                    tbSexe.Text = aSex.Name;


                    //Phone
                    tbPhone.Text = g_Person.Phone;
                    //Gsm
                    tbGsm.Text = g_Person.Gsm;

                    // A non-empty photo name is downloaded. The returned image is displayed, and
                    // the returned local path is kept in `ImageLocation`.
                    if (g_Person.PhotoName != "")
                    {
                        //gestionnaire temporaire qui contiendra la photo téléchargée
                        MemberPhotoManager temporaryDownloadedPhotoManager = new MemberPhotoManager();

                        //download
                        string aDownloadedPath = "";
                        Image aDownloadedPhoto = temporaryDownloadedPhotoManager.DownloadFromCloud(g_Person.PhotoName, out aDownloadedPath);

                        pbPhoto.Image = aDownloadedPhoto;
                        pbPhoto.ImageLocation = aDownloadedPath;

                    }
                    else //la personnen'a pas de photo, afficher celle par defaut : pas de MemberPhotoManager nécéssaire
                    {
                        // The built-in blank photo is used, and `ImageLocation` is nulled so no
                        // path from the previous member remains.
                        pbPhoto.Image = Properties.Resources.BlankProfileFoto;
                        pbPhoto.ImageLocation = null;
                    }
					// Shows the absence icon from the person's flag alone.
					// `setLongAbsenceTxtAndImg` runs later, after the card section.
					pbAbsent.Visible = g_Person.IsLongAbsence;

					//affiche les infos liées à l'adresse
					if (g_Person.AddressId != Guid.Empty && g_Person.AddressId.ToString() != "")
                    {
                        // `g_Address` keeps the loaded address for the rest of the form.
                        g_Address = new BU_Address();
                        g_Address.select_where(_DDLDB.TableFields_Address.Id.ToString(), g_Person.AddressId, out g_Address);
                        tbStreet.Text = g_Address.Street;
                        tbNumber.Text = g_Address.Number;
                        tbBox.Text = g_Address.Box;
                        tbPostalCode.Text = g_Address.PostalCode;
                        tbCity.Text = g_Address.City;
                        tbCountry.Text = g_Address.Country;
                    }
                    else
                    {
                        // Clears every address box so the previous member's address is not left
                        // showing.
                        tbStreet.Text = "";
                        tbNumber.Text = "";
                        tbBox.Text = "";
                        tbPostalCode.Text = "";
                        tbCity.Text = "";
                        tbCountry.Text = "";
                    }
                    //Le reste
                    tbMail.Text = g_Person.EmailAddress;
                    tbNumNat.Text = g_Person.NationalNumber;
                    #endregion

                    #region CardMember
                    //membre n° ...
                    if (g_Person.MemberCardId != Guid.Empty && g_Person.MemberCardId.ToString() != "")
                    {
                        // The card is loaded by the person's `MemberCardId`. Only when a card
                        // comes back are its number shown, `g_MemberCard` set and the card,
                        // attendance and absence menu items enabled.
                        BU_MemberCard aMemberCard = new BU_MemberCard();
                        aMemberCard.select_where(_DDLDB.TableFields_MemberCard.Id.ToString(), g_Person.MemberCardId, out aMemberCard);
                        if (aMemberCard != null) //carte existante
                        {
                            lblMembre.Text = "Membre n° " + aMemberCard.Number;
                            g_MemberCard = aMemberCard; //on sauvegarde l'info de la carte de ce membre
                            imprimerCarteToolStripMenuItem.Enabled = true;
                            imprimerCarteToolStripMenuItemLite.Enabled = true;
                            absentsDeLongueDuréeToolStripMenuItemLite.Enabled = true;
                            absentsDeLongueDuréeToolStripMenuItem.Enabled = true;
							présencesToolStripMenuItem.Enabled = true;
							présencesToolStripMenuItemLite.Enabled = true;
							ajouterUnePrésenceToolStripMenuItem.Enabled = true;
							ajouterUnePrésenceRapideToolStripMenuItem.Enabled = true;
                            ajouterUnePrésenceToolStripMenuItem1.Enabled = true;
                            ajouterUnePrésenceRapideToolStripMenuItem1.Enabled = true;

                            // Places the separator 6 px after the label and stretches it up to
                            // `pbMorMember`. Example: label X = 10 and width 120 give Left = 136.
                            // With `pbMorMember.Left` = 400, the width is 264. It is recomputed in
                            // both branches because the label text, and so its width, changes.
                            lblSeparator2.Left = lblMembre.Location.X + lblMembre.Width + 6;
                            lblSeparator2.Width = pbMorMember.Left - lblSeparator2.Left;
                            
                            //si la carte n'a pas été imprimée (donné au membre) proposer de l'imprimer
                            if (!aMemberCard.IsPrinted)
                            {
                                // The print button and its temporary separator appear only while
                                // the card is not yet marked as printed.
                                btnPrintMemberCard.Visible = true;
                                pnblTmpSeparator.Visible = true;

                            }
                            else
                            {
                                btnPrintMemberCard.Visible = false;
                                pnblTmpSeparator.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Without a card Id the label shows just "Membre ", and the separator is
                        // realigned to that shorter text. The card and its menu items are cleared, so
                        // that nothing acts on the card of the member shown before.
                        lblMembre.Text = "Membre ";
                        g_MemberCard = null;
                        imprimerCarteToolStripMenuItem.Enabled = false;
                        imprimerCarteToolStripMenuItemLite.Enabled = false;
                        absentsDeLongueDuréeToolStripMenuItemLite.Enabled = false;
                        absentsDeLongueDuréeToolStripMenuItem.Enabled = false;
                        présencesToolStripMenuItem.Enabled = false;
                        présencesToolStripMenuItemLite.Enabled = false;
                        ajouterUnePrésenceToolStripMenuItem.Enabled = false;
                        ajouterUnePrésenceRapideToolStripMenuItem.Enabled = false;
                        ajouterUnePrésenceToolStripMenuItem1.Enabled = false;
                        ajouterUnePrésenceRapideToolStripMenuItem1.Enabled = false;
                        lblSeparator2.Left = lblMembre.Location.X + lblMembre.Width + 6;
                        lblSeparator2.Width = pbMorMember.Left - lblSeparator2.Left;
                    }
                    #endregion

                    #region l'état absence
                    // Called only after the card section has set `g_MemberCard` and `lblMembre`.
                    setLongAbsenceTxtAndImg();
                    #endregion
                    #endregion

                    #region subscriptions
                    // Every loader from here on queries by `g_Person.Id`, so `g_Person` must be
                    // loaded above before they run. The index argument is passed along as is.
                    loadSubscriptions(pSelectedIndex);
                    #endregion

                    #region insurances
                    loadInsurances(pSelectedIndex);
                    #endregion

                    #region placesCards
                    loadPlacesCards(pSelectedIndex);
                    #endregion

                    #region memo
                    loadMemos(pSelectedIndex);//affiche une icône pour les notes ayant un flag de popup à TRUE
                    #endregion

                    //personnes de contact
                    loadPersoncontact(pSelectedIndex);

                    //grades
                    loadRank(pSelectedIndex);

                    //Séances
                    loadCourse(pSelectedIndex);


                });
            }
            catch (Exception ex)
            {
                MessageBox.Show(("Erreur : " + Environment.NewLine + ex.Message), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Turns the loading state off here, because an error stops the load before it
                // completes.
                SetLoading(false);
            }
        }

        /// <summary>
        /// Rebinds `dgvSubscription` to the current `g_Person`'s subscriptions. It shows start, end
        /// and participation count, and colours the first row by its end date. There is no catch,
        /// so errors go to the caller.
        /// </summary>
        private void loadSubscriptions(int pSelectedPersonIndex)
        {
            //remise à zéro du datagridview
            dgvSubscription.DataSource = null;
            // Unbinding and refreshing first means a member with no subscriptions shows an empty
            // grid instead of the previous member's rows.
            dgvSubscription.Refresh();

            BU_Subscription aSubscription = new BU_Subscription();
            BindingSource aDataSource = new BindingSource();
            // Fills `aDataSource` with the subscription rows whose `PersonId` equals
            // `g_Person.Id`.
            aSubscription.select_where(out aDataSource, _DDLDB.TableFields_Subscription.PersonId.ToString(), g_Person.Id);
            if (aDataSource.Count > 0)
            {
                dgvSubscription.DataSource = aDataSource;
                // Columns are looked up by the names of the `_DDLDB` fields. A name missing from
                // the bound data gives a null column and a `NullReferenceException` on the
                // property set.
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.Id.ToString()].Visible = false;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.StartDate.ToString()].Visible = true;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.EndDate.ToString()].Visible = true;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.PersonId.ToString()].Visible = false;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.CreationDate.ToString()].Visible = false;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.NbParticipations.ToString()].Visible = true;




                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.StartDate.ToString()].HeaderText = "Début";
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.EndDate.ToString()].HeaderText = "Fin";
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.NbParticipations.ToString()].HeaderText = "Nb. Part.";



                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.StartDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.EndDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.NbParticipations.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvSubscription.Columns[_DDLDB.TableFields_Subscription.NbParticipations.ToString()].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


                // With server date D: an end before D gives dark red; an end from D to D+7
                // inclusive gives orange; a later end gives white with black text. Example: D-1 is
                // red, D+5 and D+7 are orange, D+8 is white. A null end date fails the `DateTime`
                // cast with `InvalidCastException`.
                if ((DateTime)dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.EndDate.ToString()].Value < AppResources.gServerDate)
                {
                    dgvSubscription.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0);
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.StartDate.ToString()].Style.ForeColor = Color.White;
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.EndDate.ToString()].Style.ForeColor = Color.White;
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.NbParticipations.ToString()].Style.ForeColor = Color.White;

                }
                else if (((DateTime)dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.EndDate.ToString()].Value >= AppResources.gServerDate)
                        && ((DateTime)dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.EndDate.ToString()].Value <= AppResources.gServerDate.AddDays(7)))
                {
                    dgvSubscription.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48);
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.StartDate.ToString()].Style.ForeColor = Color.White;
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.EndDate.ToString()].Style.ForeColor = Color.White;
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.NbParticipations.ToString()].Style.ForeColor = Color.White;
                }
                else
                {
                    dgvSubscription.Rows[0].DefaultCellStyle.BackColor = Color.White;
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.StartDate.ToString()].Style.ForeColor = Color.Black;
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.EndDate.ToString()].Style.ForeColor = Color.Black;
                    dgvSubscription.Rows[0].Cells[_DDLDB.TableFields_Subscription.NbParticipations.ToString()].Style.ForeColor = Color.Black;
                }
                // Context menu items are addressed by position. Delete (1) and renew (2) are
                // enabled only when the member has at least one subscription.
                cmsSubscription.Items[1].Enabled = true; //supprimer
                cmsSubscription.Items[2].Enabled = true; //Renouveler
            }
            else
            {
                cmsSubscription.Items[1].Enabled = false; //supprimer
                cmsSubscription.Items[2].Enabled = false; //Renouveler
            }
        }
        /// <summary>
        /// Same steps as `loadSubscriptions`, applied to `dgvInsurance` and the member's
        /// insurances. Only start and end dates are shown, and the first row is colour-coded by its
        /// end date.
        /// </summary>
        private void loadInsurances(int pSelectedIndex)
        {
            //remise à zéro du datagridview
            dgvInsurance.DataSource = null;
            dgvInsurance.Refresh();

            BU_Insurance aInsurance = new BU_Insurance();
            BindingSource aDataSource = new BindingSource();
            // Fills `aDataSource` with the insurance rows whose `PersonId` equals `g_Person.Id`.
            aInsurance.select_where(out aDataSource, _DDLDB.TableFields_Insurance.PersonId.ToString(), g_Person.Id);
            if (aDataSource.Count > 0)
            {
                dgvInsurance.DataSource = aDataSource;
                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.Id.ToString()].Visible = false;
                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.StartDate.ToString()].Visible = true;
                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.EndDate.ToString()].Visible = true;
                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.PersonId.ToString()].Visible = false;
                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.CreationDate.ToString()].Visible = false;




                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.StartDate.ToString()].HeaderText = "Début";
                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.EndDate.ToString()].HeaderText = "Fin";



                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.StartDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvInsurance.Columns[_DDLDB.TableFields_Insurance.EndDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;


                // Same thresholds as for subscriptions: before the server date is red, up to seven
                // days after it inclusive is orange, anything later is white.
                if ((DateTime)dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.EndDate.ToString()].Value < AppResources.gServerDate)
                {
                    dgvInsurance.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0);
                    dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.StartDate.ToString()].Style.ForeColor = Color.White;
                    dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.EndDate.ToString()].Style.ForeColor = Color.White;
                }
                else if (((DateTime)dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.EndDate.ToString()].Value >= AppResources.gServerDate)
                        && ((DateTime)dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.EndDate.ToString()].Value <= AppResources.gServerDate.AddDays(7)))
                {
                    dgvInsurance.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48);
                    dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.StartDate.ToString()].Style.ForeColor = Color.White;
                    dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.EndDate.ToString()].Style.ForeColor = Color.White;
                }
                else
                {
                    dgvInsurance.Rows[0].DefaultCellStyle.BackColor = Color.White;
                    dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.StartDate.ToString()].Style.ForeColor = Color.Black;
                    dgvInsurance.Rows[0].Cells[_DDLDB.TableFields_Insurance.EndDate.ToString()].Style.ForeColor = Color.Black;
                }
                // Delete (1) and renew (2) follow whether the member has any insurance.
                cmsInsurance.Items[1].Enabled = true; //supprimer
                cmsInsurance.Items[2].Enabled = true; //Renouveler
            }
            else
            {
                cmsInsurance.Items[1].Enabled = false; //supprimer
                cmsInsurance.Items[2].Enabled = false; //Renouveler
            }
        }
        /// <summary>
        /// Rebinds `dgvPlaceCards` to the member's access cards. It shows used and maximum access
        /// counts, expiration and memo, and colours every row by its expiration date.
        /// </summary>
        private void loadPlacesCards(int pSelectedIndex)
        {
            //remise à zéro du datagridview
            dgvPlaceCards.DataSource = null;
            dgvPlaceCards.Refresh();

            BU_CardXAccess aCardXAccess = new BU_CardXAccess();
            BindingSource aDataSource = new BindingSource();
            aCardXAccess.select_where(out aDataSource, _DDLDB.TableFields_CardXAccess.PersonId.ToString(), g_Person.Id);
            if (aDataSource.Count > 0)
            {
                dgvPlaceCards.DataSource = aDataSource;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.Id.ToString()].Visible = false;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.NbAccessUsed.ToString()].Visible = true;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.NbAccessMax.ToString()].Visible = true;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.PersonId.ToString()].Visible = false;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.CreationDate.ToString()].Visible = false;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].Visible = true;
                // The `Order` field stays in the bound data but is not shown.
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.Order.ToString()].Visible = false;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.Memo.ToString()].Visible = true;


                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.NbAccessUsed.ToString()].HeaderText = "Utilisé";
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.NbAccessMax.ToString()].HeaderText = "Max.";
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].HeaderText = "Expiration";
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.Memo.ToString()].HeaderText = "Memo";




                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.NbAccessUsed.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.NbAccessMax.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvPlaceCards.Columns[_DDLDB.TableFields_CardXAccess.Memo.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Unlike the subscription and insurance grids, each access card row gets its own
                // colour from its own expiration date.
                foreach (DataGridViewRow dgvRow in dgvPlaceCards.Rows)
                {
                    // Red when expired, orange when expiring between the server date and seven
                    // days after it inclusive, otherwise white. A null expiration fails the
                    // `DateTime` cast.
                    if ((DateTime)dgvRow.Cells[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].Value < AppResources.gServerDate)
                    {
                        dgvRow.DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0);
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.NbAccessUsed.ToString()].Style.ForeColor = Color.White;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.NbAccessMax.ToString()].Style.ForeColor = Color.White;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].Style.ForeColor = Color.White;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.Memo.ToString()].Style.ForeColor = Color.White;
                    }
                    else if (((DateTime)dgvRow.Cells[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].Value >= AppResources.gServerDate)
                            && ((DateTime)dgvRow.Cells[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].Value <= AppResources.gServerDate.AddDays(7)))
                    {
                        dgvRow.DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48);
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.NbAccessUsed.ToString()].Style.ForeColor = Color.White;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.NbAccessMax.ToString()].Style.ForeColor = Color.White;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].Style.ForeColor = Color.White;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.Memo.ToString()].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvRow.DefaultCellStyle.BackColor = Color.White;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.NbAccessUsed.ToString()].Style.ForeColor = Color.Black;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.NbAccessMax.ToString()].Style.ForeColor = Color.Black;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.ExpirationDate.ToString()].Style.ForeColor = Color.Black;
                        dgvRow.Cells[_DDLDB.TableFields_CardXAccess.Memo.ToString()].Style.ForeColor = Color.Black;
                    }
                }
                // Items 1, 2, 4 and 5 follow whether any card exists. Index 3 is never changed
                // here.
                cmsPlacesCards.Items[1].Enabled = true; //supprimer
                cmsPlacesCards.Items[2].Enabled = true; //modifier
                cmsPlacesCards.Items[4].Enabled = true; //enregistrer Entrée
                cmsPlacesCards.Items[5].Enabled = true; //enregistrer sortie
            }
            else
            {
                cmsPlacesCards.Items[1].Enabled = false; //supprimer
                cmsPlacesCards.Items[2].Enabled = false; //modifier
                cmsPlacesCards.Items[4].Enabled = false; //enregistrer Entrée
                cmsPlacesCards.Items[5].Enabled = false; //enregistrer sortie
            }
        }
        /// <summary>
        /// Rebinds `dgvMemo` to the member's notes. Before binding, an image column is added that
        /// shows a megaphone on popup notes and a transparent icon on the others.
        /// </summary>
        private void loadMemos(int pSelectedIndex)
        {
            //remise à zéro du datagridview
            dgvMemo.DataSource = null;
            dgvMemo.Refresh();

            BU_Memo aMemo = new BU_Memo();
            BindingSource aDataSource = new BindingSource();
            aMemo.select_where(out aDataSource, _DDLDB.TableFields_Memo.PersonId.ToString(), g_Person.Id);
            if (aDataSource.Count > 0)
            {
                // The cast assumes `select_where` put a `DataTable` behind the `BindingSource`.
                // The `Contains` check prevents a duplicate-name exception when the same table
                // already has the column.
                if(!((DataTable)aDataSource.DataSource).Columns.Contains("NotificationImg"))
                {
                    ((DataTable)aDataSource.DataSource).Columns.Add("NotificationImg", typeof(System.Drawing.Image));
                }
                // Every row gets an image, with a transparent one for non-popup notes, so no cell
                // in the column is left null. A null `IsPopup` value makes `Convert.ToBoolean`
                // throw `InvalidCastException`.
                foreach (DataRow row in ((DataTable)aDataSource.DataSource).Rows)
                {
                    if (Convert.ToBoolean(row[_DDLDB.TableFields_Memo.IsPopup.ToString()]))
                        row["NotificationImg"] = Properties.Resources.megaphone_24;
                    else
                        row["NotificationImg"] = Properties.Resources.transparent_24;
                }

                // Bound only after the column exists, so the grid generates a column for
                // `NotificationImg` that the lines below can address by name.
                dgvMemo.DataSource = aDataSource;
                dgvMemo.Columns[_DDLDB.TableFields_Memo.Id.ToString()].Visible = false;
                dgvMemo.Columns[_DDLDB.TableFields_Memo.Memo.ToString()].Visible = true;
                dgvMemo.Columns[_DDLDB.TableFields_Memo.CreationDate.ToString()].Visible = true;
                dgvMemo.Columns[_DDLDB.TableFields_Memo.PersonId.ToString()].Visible = false;
                dgvMemo.Columns[_DDLDB.TableFields_Memo.ImportanceLevel.ToString()].Visible = false;
                dgvMemo.Columns[_DDLDB.TableFields_Memo.IsPopup.ToString()].Visible = false;
                dgvMemo.Columns["NotificationImg"].Visible = true;




                dgvMemo.Columns[_DDLDB.TableFields_Memo.Memo.ToString()].HeaderText = "Mémo";
                dgvMemo.Columns[_DDLDB.TableFields_Memo.CreationDate.ToString()].HeaderText = "Date";
                dgvMemo.Columns["NotificationImg"].HeaderText = "";

                // The date and icon columns size to their displayed cells, and the memo text takes
                // the remaining width.
                dgvMemo.Columns[_DDLDB.TableFields_Memo.CreationDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dgvMemo.Columns["NotificationImg"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                dgvMemo.Columns[_DDLDB.TableFields_Memo.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


                // Delete (1) and modify (2) are enabled only when the member has notes.
                cmsMemo.Items[1].Enabled = true; //supprimer
                cmsMemo.Items[2].Enabled = true; //modifier
            }
            else
            {
                cmsMemo.Items[1].Enabled = false; //supprimer
                cmsMemo.Items[2].Enabled = false; //modifier
            }
        }
	}
}
