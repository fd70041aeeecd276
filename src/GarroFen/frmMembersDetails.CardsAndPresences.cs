/*
 * Handles the member window's events for prepaid place cards, attendance, long-absence status,
 * member card printing, the sliding info panel and the shop. Place-card actions read the Id of the
 * selected grid row and reload that card through BU_CardXAccess. They then change its used count,
 * save it, reload the grid and reselect the same card by Id. Most handlers read the shared
 * g_Person and g_MemberCard fields without a null check, so these must hold the current member
 * first. A single Frm_frmPresences field allows only one presences window at a time and is cleared
 * when that window closes.
 */
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Resoucres;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using static GarroFen.Database._DDLDB;

namespace GarroFen {
    internal partial class frmMembersDetails : Form {

        /// <summary>
        /// Right-click on a card row: selects that row and shows the place-card menu for it. Items
        /// 1, 2, 4 and 5 are re-enabled on every cell press, whatever the button, because the
        /// grid-level MouseDown handler disables them for any right click. Item 3 is never touched
        /// here.
        /// </summary>
        private void dgvPlaceCards_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {

            cmsPlacesCards.Items[1].Enabled = true;
            cmsPlacesCards.Items[2].Enabled = true;
            cmsPlacesCards.Items[4].Enabled = true;
            cmsPlacesCards.Items[5].Enabled = true;

            if (e.Button == MouseButtons.Right) {
                // Row index -1 is the column header, so a header click shows no menu from this
                // handler.
                if (!(e.RowIndex == -1)) {
                    dgvPlaceCards.Rows[e.RowIndex].Selected = true;
                    // CurrentCell must be set as well as Selected, because the place-card actions
                    // read the row through CurrentCell.RowIndex.
                    dgvPlaceCards.CurrentCell = dgvPlaceCards.Rows[e.RowIndex].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()];
                    dgvPlaceCards.Refresh();
                    cmsPlacesCards.Show(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Leaves the grid with no selection after each data bind, so no card is preselected until
        /// the user picks one.
        /// </summary>
        private void dgvPlaceCards_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            dgvPlaceCards.ClearSelection();
        }

        /// <summary>
        /// Right-click anywhere on the place-card grid: shows the menu with only the actions that
        /// need no particular row. Item 0 is disabled when no member is loaded. This handler only
        /// ever disables it.
        /// </summary>
        private void dgvPlaceCards_MouseDown(object sender, MouseEventArgs e) {

            if (g_Person == null)
                cmsPlacesCards.Items[0].Enabled = false;

            if (e.Button == MouseButtons.Right) {
                cmsPlacesCards.Items[1].Enabled = false;
                cmsPlacesCards.Items[2].Enabled = false;
                cmsPlacesCards.Items[4].Enabled = false;
                cmsPlacesCards.Items[5].Enabled = false;
                cmsPlacesCards.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Each of these three card actions marks the cards count as stale after running, whether
        /// or not the action changed anything.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e) {
            addPlacesCards();
            NeedUpdatePlacesCardsCount = true;
        }

        private void tsmiEditPlacesCards_Click(object sender, EventArgs e) {
            editPlacesCards();
            NeedUpdatePlacesCardsCount = true;
        }

        private void tsmiDelPlacesCards_Click(object sender, EventArgs e) {
            deletePlacesCards();
            NeedUpdatePlacesCardsCount = true;
        }








        /// <summary>
        /// Gives back one used place on the selected card by lowering NbAccessUsed by one. Only the
        /// card is changed; no presence record is touched here.
        /// </summary>
        private void supprimerUnePlaceToolStripMenuItem_Click(object sender, EventArgs e) {
            try {

                // With exactly one row, that row is selected automatically, so a single card needs
                // no click. With several rows a current cell is required.
                if (dgvPlaceCards.RowCount == 1) {
                    dgvPlaceCards.Rows[0].Selected = true;
                    dgvPlaceCards.CurrentCell = dgvPlaceCards.Rows[0].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()];
                }
                else if (dgvPlaceCards.CurrentCell == null) {
                    MessageBox.Show("Aucune carte de places sélectionnée.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                GarroFen.Business.BU_CardXAccess _C = new GarroFen.Business.BU_CardXAccess();
                // Reloads the card from the database by the Id held in the grid row, so the count
                // checks use stored values, not the grid's. A cell value that is not a Guid throws
                // and ends in the error box below.
                _C.select_where(TableFields_CardXAccess.Id.ToString(), new Guid(dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.Id.ToString()].Value.ToString()), out _C);

                // A card with 0 used places cannot lose one, so the count never goes negative
                // through this action.
                if (!(_C.NbAccessUsed > 0)) {
                    MessageBox.Show("La carte sélectionnée est vide, aucune place n'a été utilisée.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The figures in the question come from the grid cells, so they are the counts
                // before the change. A null expiration value fails the DateTime cast and is
                // reported by the catch.
                string q = "Êtes-vous sûr de vouloir supprimer une présence de la carte du membre : " + g_Person.Prenom + " " + g_Person.Nom + " ?" + Environment.NewLine + Environment.NewLine +
                        "Nb. de places actuellement utilisées : " + dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()].Value.ToString() + Environment.NewLine +
                        "Nb. de places de la carte : " + dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.NbAccessMax.ToString()].Value.ToString() + Environment.NewLine +
                        "Date d'expiration de la carte : " + ((DateTime)dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.ExpirationDate.ToString()].Value).ToString("dd/MM/yyyy");


                DialogResult _DR = MessageBox.Show(q, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (_DR == DialogResult.Yes) {

                    // Example: 4 of 10 used becomes 3 of 10, saved with update().
                    _C.NbAccessUsed -= 1;
                    _C.update();

                    // The grid is reloaded and then the same card is selected again by Id, so the
                    // user stays on the card just changed.
                    loadPlacesCards(resultDGW.CurrentCell.RowIndex);
                    SelectPlacesCards(_C.Id.ToString());

                }
            }
            catch(Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses one place of the selected card and records a presence for the member. This mirrors
        /// the removal above, with an upper bound in place of the lower one.
        /// </summary>
        private void ajouterUnePlaceToolStripMenuItem_Click(object sender, EventArgs e) {
            try {

                if (dgvPlaceCards.RowCount == 1) {
                    dgvPlaceCards.Rows[0].Selected = true;
                    dgvPlaceCards.CurrentCell = dgvPlaceCards.Rows[0].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()];
                }
                else if (dgvPlaceCards.CurrentCell == null) {
                    MessageBox.Show("Aucune carte de places sélectionnée.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                GarroFen.Business.BU_CardXAccess _C = new GarroFen.Business.BU_CardXAccess();
                _C.select_where(TableFields_CardXAccess.Id.ToString(), new Guid(dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.Id.ToString()].Value.ToString()), out _C);

                // A card is full once NbAccessUsed reaches NbAccessMax. Example: 10 of 10 is
                // refused, while 9 of 10 becomes 10 of 10.
                if (!(_C.NbAccessUsed < _C.NbAccessMax)) {
                    MessageBox.Show("La carte sélectionnée est plaine, toutes les places ont été utilisées.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string q = "Êtes-vous sûr de vouloir ajouter une présence de la carte du membre : " + g_Person.Prenom + " " + g_Person.Nom + " ?" + Environment.NewLine + Environment.NewLine +
                        "Nb. de places actuellement utilisées : " + dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.NbAccessUsed.ToString()].Value.ToString() + Environment.NewLine +
                        "Nb. de places de la carte : " + dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.NbAccessMax.ToString()].Value.ToString() + Environment.NewLine +
                        "Date d'expiration de la carte : " + ((DateTime)dgvPlaceCards.Rows[dgvPlaceCards.CurrentCell.RowIndex].Cells[TableFields_CardXAccess.ExpirationDate.ToString()].Value).ToString("dd/MM/yyyy");


                DialogResult _DR = MessageBox.Show(q, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (_DR == DialogResult.Yes) {

                    // The card is saved before the presence is added. If the presence call throws,
                    // the used place stays counted and only the error box is shown.
                    _C.NbAccessUsed += 1;
                    _C.update();

                    loadPlacesCards(resultDGW.CurrentCell.RowIndex);
                    SelectPlacesCards(_C.Id.ToString());


                    // Ajout de la présence en étant passé par le tableau des CardsXPlaces
                    BU_Presence _Pres = new BU_Presence();
                    // Presence is linked to this card and to the member card's number, timestamped
                    // now. The confirmation appears only when the call reports success.
                    bool res = _Pres.addPresenceOnCardXPlaces(DateTime.Now, g_MemberCard.NumberGuid, _C);
                    if (res) {
                        MessageBox.Show(_Pres.addedPresenceToString(g_Person), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btmClramMembersName_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Rebuilds the member search list on demand.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            initCbShearchMembers();
        }

        /// <summary>
        /// Several menu entries and the toolbar button all lead to the same print routine.
        /// </summary>
        private void imprimerCarteToolStripMenuItem_Click(object sender, EventArgs e) {
            printMemberCard();
        }

        private void imprimerCarteToolStripMenuItem1_Click(object sender, EventArgs e) {
            printMemberCard();
        }

        /// <summary>
        /// Prints the member card through a preview dialog. It needs a card id on the member and a
        /// configured printer name, and shows an info or error box when either is missing.
        /// </summary>
        private void printMemberCard() {

            if (g_Person.MemberCardId != null) {

                if (GarroFen.Resoucres.AppResources.SettingsMgr.DymoPrinterName == "") {
                    MessageBox.Show("Aucune imprimante sélectionnée dans les paramètres/périphériques.", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else {

                    try {

                        // The photo is copied into memory as PNG, so the preview gets a stream
                        // rather than a file path.
                        using (MemoryStream _MSPhoto = new MemoryStream()) {

                        if (g_Person.PhotoName != "") {
                            string fullPath = Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, g_Person.PhotoName);
                            if (File.Exists(fullPath)) {
                                // Disposing the bitmap straight after copying releases the image
                                // file, which GDI+ keeps locked while a file-based Bitmap is
                                // alive.
                                Bitmap _TmpBitmap = new Bitmap(fullPath);
                                _TmpBitmap.Save(_MSPhoto, ImageFormat.Png);
                                _TmpBitmap.Dispose();
                            }
                            else
                                throw new Exception("L'image " + g_Person.PhotoName + " n'exitre pas !");
                        }
                        else {
                            // Members with no photo name get the built-in blank profile picture.
                            Bitmap _TmpBitmap = new Bitmap(GarroFen.Properties.Resources.BlankProfileFoto);
                            _TmpBitmap.Save(_MSPhoto, ImageFormat.Png);
                            _TmpBitmap.Dispose();
                        }

                        using (GarroFen.Forms.frmMemberCardPreview _FMCP = new Forms.frmMemberCardPreview(g_MemberCard, g_Person.Prenom, g_Person.Nom, _MSPhoto)) {
                        // Modal preview; IsPrinted is read only after it closes.
                        _FMCP.ShowDialog();

                        // Once the card has been printed from the preview, the print button and
                        // its separator are hidden. When nothing is printed they are shown again.
                        btnPrintMemberCard.Visible = !_FMCP.IsPrinted;
                        pnblTmpSeparator.Visible = !_FMCP.IsPrinted;
                        }

                        _MSPhoto.Dispose();
                        }
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else {
                MessageBox.Show("Ce membre n'a pas de numéro de carte !", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void présencesToolStripMenuItem_Click(object sender, EventArgs e) {
            showPresencesOfSelectedPerson();
        }

        /// <summary>
        /// Opens a non-modal presences window filtered on this member. It is subscribed to the
        /// shared QR scanner and cleared from the field on close, so it can be reopened later.
        /// </summary>
        private void showPresencesOfSelectedPerson() {
            try {

                // Pour ne pas poser de problème on en teste qu'un à la fois ...
                if (Frm_frmPresences == null) {
                    string _PersonFullName = g_Person.Prenom + " " + g_Person.Nom;

                    Frm_frmPresences = new Forms.frmPresences(g_Person.Id.ToString(), _PersonFullName, 0, 0);
                    Frm_frmPresences.Subscribe(AppResources.QrScanner);
                    Frm_frmPresences.FormClosing += new FormClosingEventHandler(Frm_frmPresences_FormOneClosing);
                    Frm_frmPresences.Show();
                }
                else {
                    MessageBox.Show("La fenêtre des présences est déjà ouverte !", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }






        private void présencesToolStripMenuItem_Click_1(object sender, EventArgs e) {
            showPresencesOfSelectedPerson();
        }

        private void btnPresence_Click(object sender, EventArgs e) {
            // Drops the presences menu just below the button's bottom-left corner.
            cmsPresences.Show(btnPresence, new Point(0, btnPresence.Height));
        }

        private void btnPrintMemberCard_Click(object sender, EventArgs e) {
            printMemberCard();
        }

        private void ajouterUnePrésenceRapideToolStripMenuItem_Click(object sender, EventArgs e) {
            addQuickPResence();
        }

        private void ajouterUnePrésenceToolStripMenuItem_Click(object sender, EventArgs e) {
            addPresence();
        }

        /// <summary>
        /// Records a presence right now for the member card number, with no dialog. The result is
        /// shown only when addPresence returns true.
        /// </summary>
        private void addQuickPResence() {
            try {

                GarroFen.Business.BU_Presence _Pres = new BU_Presence();
                bool res = _Pres.addPresence(DateTime.Now, g_MemberCard.NumberGuid, false, PresenceValidatorEnum.Null); 
                if (res) {
                    MessageBox.Show(_Pres.addedPresenceToString(g_Person), Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a modal form to enter a presence for this member by person Id. Whatever it saves
        /// is handled inside that form.
        /// </summary>
        private void addPresence() {
            try {
                using (GarroFen.Forms.frmPresence _FormP = new Forms.frmPresence(g_Person.Id.ToString())) {
                    _FormP.ShowDialog();
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// These menu entries duplicate others in different menus and share the same routines.
        /// </summary>
        private void ajouterUnePrésenceToolStripMenuItem1_Click(object sender, EventArgs e) {
            addPresence();
        }

        private void ajouterUnePrésenceRapideToolStripMenuItem1_Click(object sender, EventArgs e) {
            addQuickPResence();
        }

        private void ajouterUnePrésenceÀToolStripMenuItem_Click(object sender, EventArgs e) {
            addPresence();
        }

        private void ajouterRapidementUnePrésenceToolStripMenuItem_Click(object sender, EventArgs e) {
            addQuickPResence();
        }

        private void afficherLesPrésencesDeToolStripMenuItem_Click(object sender, EventArgs e) {
            showPresencesOfSelectedPerson();
        }

        /// <summary>
        /// Same single-window rule as the per-member view, but the window is built from the current
        /// date instead of a person.
        /// </summary>
        private void afficherLesPrésencesDaujrdhuiToolStripMenuItem_Click(object sender, EventArgs e) {
            try {

                // Pour ne pas poser de problème on en teste qu'un à la fois ...
                if (Frm_frmPresences == null) {
                    Frm_frmPresences = new GarroFen.Forms.frmPresences(DateTime.Now);
                    Frm_frmPresences.Subscribe(AppResources.QrScanner);
                    Frm_frmPresences.FormClosing += new FormClosingEventHandler(Frm_frmPresences_FormOneClosing);
                    Frm_frmPresences.Show();
                }
                else {
                    MessageBox.Show("La fenêtre des présences est déjà ouverte !", Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clearing the field on closing is what lets either presences window be opened again.
        /// </summary>
        public void Frm_frmPresences_FormOneClosing(object sender, FormClosingEventArgs e) {
            Frm_frmPresences = null;
        }








        /// <summary>
        /// Drops the place-card menu below its button.
        /// </summary>
        private void bctCardPlaces_Click(object sender, EventArgs e) {            
            cmsPlacesCards.Show(bctCardPlaces, new Point(0, bctCardPlaces.Height));
        }


        /// <summary>
        /// Flips the member's long-absence state. Both menu variants use the same toggle.
        /// </summary>
        private void absentsDeLongueDuréeToolStripMenuItem_Click(object sender, EventArgs e) {

            if (!g_Person.IsLongAbsence) {
                setQuickIsLongAbsence();
            }
            else {
                setQuickIsNotLongAbsence();
            }
        }

        private void absentsDeLongueDuréeToolStripMenuItem_Click_1(object sender, EventArgs e) {

            if (!g_Person.IsLongAbsence) {
                setQuickIsLongAbsence();
            }
            else {
                setQuickIsNotLongAbsence();
            }
        }

        /// <summary>
        /// Marks the member as a long absence from now, saves it and refreshes the member list.
        /// </summary>
        private void setQuickIsLongAbsence() {
            g_Person.IsLongAbsence = true;
            g_Person.IsLongAbsenceDateStart = DateTime.Now;
            g_Person.update();

            // SelectFirstRow is cleared before the reload, and the member is then reselected by Id
            // so the view stays on the same person.
            SelectFirstRow = false;
            getAndShowMembers(null);
            SelectPerson(g_Person.Id.ToString());
        }

        private void setQuickIsNotLongAbsence() {
            g_Person.IsLongAbsence = false;
            // Coming back clears the start date as well, so no stale date stays on a present
            // member.
            g_Person.IsLongAbsenceDateStart = null;
            g_Person.update();

            SelectFirstRow = false;
            getAndShowMembers(null);
            SelectPerson(g_Person.Id.ToString());
        }

        /// <summary>
        /// The label and icon are set each time the light menu opens, so they match the member's
        /// current state. With no member loaded it shows the action to mark an absence.
        /// </summary>
        private void cmsMemberLite_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            if (g_Person == null || !g_Person.IsLongAbsence) {
                absentsDeLongueDuréeToolStripMenuItemLite.Image = GarroFen.Properties.Resources.ghost;
                absentsDeLongueDuréeToolStripMenuItemLite.Text = "Absents de longue durée.";
            }
            else {
                absentsDeLongueDuréeToolStripMenuItemLite.Image = GarroFen.Properties.Resources.ghost_no;
                absentsDeLongueDuréeToolStripMenuItemLite.Text = "De retour d'une absents longue durée.";
            }
        }

        /// <summary>
        /// Same label and icon logic for the full menu's item. This one is updated only when this
        /// method is called, not on opening.
        /// </summary>
        private void setLongAbsenceTxtAndImg() {
            if (g_Person == null || !g_Person.IsLongAbsence) {
                absentsDeLongueDuréeToolStripMenuItem.Image = GarroFen.Properties.Resources.ghost;
                absentsDeLongueDuréeToolStripMenuItem.Text = "Absents de longue durée.";
            }
            else {
                absentsDeLongueDuréeToolStripMenuItem.Image = GarroFen.Properties.Resources.ghost_no;
                absentsDeLongueDuréeToolStripMenuItem.Text = "De retour d'une absents longue durée.";
            }
        }

        #region "Animation"
        /// <summary>
        /// Each tick moves the info panel one step toward its target height and top, and stops the
        /// timer once both match.
        /// </summary>
        private void menuAnimationTimer_Tick(object sender, EventArgs e) {
            bool heightOk = false;
            bool topOk = false;

            if (pnlMoreInfos.Height != targetMoreInfosHeight) {
                // Expanding adds PanelAnimationSteps to the height while the top moves up by the
                // same step. The bottom edge therefore stays in place and the panel grows upward.
                int change = AppResources.PanelAnimationSteps * (isMoreInfoExpanding ? 1 : -1);
                pnlMoreInfos.Height += change;

                // An overshoot is clamped to the target. Example: step 10, height 95, target 100
                // gives 105, which is set back to 100.
                if ((isMoreInfoExpanding && pnlMoreInfos.Height > targetMoreInfosHeight) || (!isMoreInfoExpanding && pnlMoreInfos.Height < targetMoreInfosHeight)) {
                    pnlMoreInfos.Height = targetMoreInfosHeight;
                }
            }
            else {
                heightOk = true;
            }

            if (pnlMoreInfos.Top != targetMoreInfosTop) {
                int change = AppResources.PanelAnimationSteps * (isMoreInfoExpanding ? -1 : 1);
                pnlMoreInfos.Top += change;

                if ((isMoreInfoExpanding && pnlMoreInfos.Top < targetMoreInfosTop) || (!isMoreInfoExpanding && pnlMoreInfos.Top > targetMoreInfosTop)) {
                    pnlMoreInfos.Top = targetMoreInfosTop;
                }
            }
            else {
                topOk = true;
            }

            // Stopping happens on the first tick where both values already equal their targets, so
            // there is always one tick after the last move. The chevron is then swapped to match
            // the direction just finished.
            if (heightOk && topOk) {
                menuAnimationTimer.Stop();
                bntMoreInfoMenu.BackgroundImage = (isMoreInfoExpanding ? GarroFen.Properties.Resources._044_down_chevron : GarroFen.Properties.Resources._045_up_chevron);
            }
        }
        #endregion

        /// <summary>
        /// Opens the shop modally for this member while this window and the main window are dimmed.
        /// </summary>
        private void btnShop_Click(object sender, EventArgs e) {
            try {

                this.Opacity = AppResources.gMySemiOpacity;
                // The main window is dimmed only when the shared reference holds a frmMain.
                if((AppResources.FrmMain != null) && AppResources.FrmMain is frmMain)
                    (AppResources.FrmMain as frmMain).Opacity = AppResources.gMySemiOpacity;

                using (Forms.frmProductListViewer _FPD = new Forms.frmProductListViewer(this, g_Person)) {
                    _FPD.ShowDialog();
                }
            }
            catch(Exception ex) {
                MessageBox.Show("Erreur : " + Environment.NewLine + ex.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                // The finally block restores full opacity even when the shop throws, so neither
                // window stays dimmed.
                this.Opacity = 1d;
                if ((AppResources.FrmMain != null) && (AppResources.FrmMain is frmMain))
                    (AppResources.FrmMain as frmMain).Opacity = 1d;
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
