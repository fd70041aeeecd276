/*
 * Event handlers and helpers for the card access screen, working on the current `card`, the
 * `accessGrid` of its passes and the `personGrid` row that owns them. Menus and buttons lead to a
 * few shared routines: `EditPhoto`, `OpenCardDetails`, `CheckAccess`, `ShowHistory`, the
 * activation pair, and two pass-count handlers. The pass-count handlers load a `Course` by the
 * selected row's Id, change its count, save it, reload the grid and reselect the same row.
 * `cardDetailForm` holds the one detail window allowed at a time. `refreshTimer` drives
 * `AnimatePanel` to slide `footerPanel` between its collapsed and expanded sizes.
 */
using App.Text;
using App.Database.Commands;
using App.Sales;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dialogs
{
    internal partial class CardAccessForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens `SelectionForm` modally, seeded with the current `changeHistory`. Nothing changes
        /// unless the dialog was confirmed and returned non-null `Criteria`. In that case the
        /// screen refreshes, `changeSet` is dropped, and the person selection is rebuilt. Any
        /// exception is shown in an error box rather than propagated.
        /// </summary>
        private void HandleEditRecordsClick(object X, System.EventArgs Y)
        {
            try
            {
                SelectionForm Z = new SelectionForm(changeHistory);
                Z.ShowDialog();

                if (Z.Confirmed)
                {
                    changeHistory = Z.Criteria;

                    if (changeHistory != null)
                    {
                        RefreshOnUiThread();
                        
                        changeSet = null;
                        
                        RefreshPersonSelection();
                    }
                }
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void UpdateStatusOnClose(object X, System.Windows.Forms.FormClosingEventArgs Y)
        {
            // Resets the status text whenever the form starts closing, whether or not the close
            // goes ahead.
            statusLabel.Text = StringTable.GetString1();
        }

        private void TrackCurrentRow(object X, System.Windows.Forms.DataGridViewCellEventArgs Y)
        {
            // Stores the row index even when it is -1, which happens for header cells, so
            // `contextRowIndex` can be -1. `previousRow` only follows real data rows.
            contextRowIndex = Y.RowIndex;
            if (Y.RowIndex != -1)
            {
                if (contextRowIndex != previousRow)
                {
                    previousRow = contextRowIndex;
                }
            }
        }
        private void BlockArrowKeys(object X, System.Windows.Forms.KeyEventArgs Y)
        {
            // Masking with `Keys.KeyCode` drops Shift, Ctrl and Alt, so Shift+Left counts as Left.
            // Every non-arrow key leaves at once with the event untouched.
            switch (Y.KeyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    break;
                default:
                    return;
            }

            // Arrow keys are swallowed only while `arrowKeysAllowed` is false. Setting
            // `SuppressKeyPress` also stops the KeyPress event that would follow.
            if (arrowKeysAllowed == false)
            {
                Y.Handled = true;
                Y.SuppressKeyPress = true;
            }
        }

        private void ToggleSlidePanel(object X, System.EventArgs Y)
        {
            // A height of exactly 30 means collapsed. The panel then expands from 480 pixels down
            // to the bottom of the form. For example, a form height of 800 gives a target height
            // of 320 at top 480. `isDirty2` records the direction that `AnimatePanel` reads.
            if (footerPanel.Height == 30)
            {
                panelTargetHeight = this.Height - (480);
                panelTargetTop = (480);
                isDirty2 = true;
            }
            else
            {
                panelTargetHeight = 30;
                panelTargetTop = this.Height - 30;
                isDirty2 = false;
            }
            // Sizes are not set here; the timer ticks step the panel toward the targets until both
            // are reached.
            refreshTimer.Start();
        }
        /// <summary>
        /// Snaps the panel to its collapsed 30-pixel strip at the bottom with no animation and
        /// without touching `isDirty2` or the timer.
        /// </summary>
        private void CollapsePanel()
        {
            footerPanel.Height = 30;
            footerPanel.Top = this.Height - 30;
        }

        private void HidePanel()
        {
            footerPanel.Height = 30;
            footerPanel.Top = this.Height - 30;
            footerPanel.Visible = false;
        }

        private void OpenFilterDropDown(object X, System.EventArgs Y)
        {
            filterBox.DroppedDown = true;
        }

        private void ShowPhotoActionsMenu(object X, System.EventArgs Y)
        {
            // Menu item 0 is only disabled here, when no card is loaded. Items 1, 2, 4 and 5
            // follow whether the grid has rows, and item 3 is left as it is.
            if (card == null) cardAccessMenu.Items[0].Enabled = false;

            if (accessGrid.RowCount > 0)
            {
                cardAccessMenu.Items[1].Enabled = true;
                cardAccessMenu.Items[2].Enabled = true;
                cardAccessMenu.Items[4].Enabled = true;
                cardAccessMenu.Items[5].Enabled = true;
            }
            else
            {
                cardAccessMenu.Items[1].Enabled = false;
                cardAccessMenu.Items[2].Enabled = false;
                cardAccessMenu.Items[4].Enabled = false;
                cardAccessMenu.Items[5].Enabled = false;
            }

            // Drops the menu just below the photo's lower edge.
            cardAccessMenu.Show(cardPhoto, new Point(0, cardPhoto.Height));
        }

        private void RefreshStatus(object X, System.EventArgs Y)
        {
            this.ShowPicture(X);
        }

        private void RefreshCurrentRow(object X, System.EventArgs Y)
        {
            this.ClearPicture(X);
        }
        private void ShowRowContextMenu(object X, System.Windows.Forms.DataGridViewCellMouseEventArgs Y)
        {
            // Row items are turned on before the button check, so even a left click leaves them
            // enabled.
            cardAccessMenu.Items[1].Enabled = true;
            cardAccessMenu.Items[2].Enabled = true;
            cardAccessMenu.Items[4].Enabled = true;
            cardAccessMenu.Items[5].Enabled = true;

            if (Y.Button == MouseButtons.Right)
            {
                if (Y.RowIndex != -1)
                {
                    // A right click on a data row selects it and moves `CurrentCell` to its
                    // `NbAccessUsed` cell. The revoke and grant handlers read the row from
                    // `CurrentCell.RowIndex`, so the menu acts on the clicked row. A row index of
                    // -1 (header) shows no menu.
                    accessGrid.Rows[Y.RowIndex].Selected = true;
                    accessGrid.CurrentCell = accessGrid.Rows[Y.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()];
                    accessGrid.Refresh();
                    cardAccessMenu.Show(Cursor.Position);
                }
            }
        }
        private void ClearGridSelection(object X, System.Windows.Forms.DataGridViewBindingCompleteEventArgs Y)
        {
            // Runs after every rebind so no row looks selected by default. A pass must then be
            // chosen explicitly unless the grid has exactly one row.
            accessGrid.ClearSelection();
        }
        private void ShowEmptyGridMenu(object X, System.Windows.Forms.MouseEventArgs Y)
        {
            if (card == null) cardAccessMenu.Items[0].Enabled = false;

            // A right click in the grid area shows the menu with every row-dependent item
            // disabled, so only the card-level actions stay usable.
            if (Y.Button == MouseButtons.Right)
            {
                cardAccessMenu.Items[1].Enabled = false;
                cardAccessMenu.Items[2].Enabled = false;
                cardAccessMenu.Items[4].Enabled = false;
                cardAccessMenu.Items[5].Enabled = false;
                cardAccessMenu.Show(Cursor.Position);
            }
        }
        private void HandleAddItemClick(object X, System.EventArgs Y)
        {
            AddCardAccess();
            // Editing mode is switched on after the add, edit or delete routine returns, whatever
            // it did.
            SetEditing(true);
        }

        private void HandleEditItemClick(object X, System.EventArgs Y)
        {
            EditCardAccess();
            SetEditing(true);
        }

        private void HandleDeleteItemClick(object X, System.EventArgs Y)
        {
            DeleteCardAccess();
            SetEditing(true);
        }
        private void HandleRevokeAccessClick(object X, System.EventArgs Y)
        {
            try
            {
                // With exactly one pass, that row is picked automatically. With several passes, a
                // current cell must already exist or the user is told to choose one.
                if (accessGrid.RowCount == 1)
                {
                    accessGrid.Rows[0].Selected = true;
                    accessGrid.CurrentCell = accessGrid.Rows[0].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()];
                }
                else if (accessGrid.CurrentCell == null)
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetString425(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                Course Z = new Course();

                // The row's Id cell must hold GUID text. Otherwise `new Guid` throws and the catch
                // below reports it. `Z` is replaced by the `out` argument, so the `Course` created
                // on the line above is not the one used afterwards.
                Z.TryLoadByCodeAndId(DatabaseSchema.TableFields_CardXAccess.Id.ToString(), new Guid(accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.Id.ToString()].Value.ToString()), out Z);

                // Refuses to go below zero. A count of 0 stops here; a count of 3 would be saved
                // as 2.
                if (Z.GetCapacity() <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetString456(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                // The confirmation text takes used, max and expiration straight from the grid
                // cells, not from `Z`. A non-DateTime expiration cell throws an invalid cast,
                // which the catch reports.
                String E = StringTable.GetString457() + card.Title() + StringTable.GetString49() + card.Code() + StringTable.GetString429() +
                    System.Environment.NewLine + System.Environment.NewLine + StringTable.GetString458() + accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].Value.ToString() +
                    System.Environment.NewLine + StringTable.GetString459() + accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].Value.ToString() +
                    System.Environment.NewLine + StringTable.GetText460() + ((DateTime)accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Value).ToString(StringTable.GetString252());
                DialogResult ABC = System.Windows.Forms.MessageBox.Show(E, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                if (ABC == DialogResult.Yes)
                {
                    Z.SetCapacity(Z.GetCapacity() - 1);
                    Z.Update();

                    // Reloads the passes for the current person row and then reselects the same
                    // pass by Id, because the reload rebuilds the rows. `personGrid` must have a
                    // current cell here.
                    LoadCardAccesses(personGrid.CurrentCell.RowIndex);
                    SelectCardAccess(Z.Id().ToString());
                }
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void HandleGrantAccessClick(object X, System.EventArgs Y)
        {
            try
            {
                if (accessGrid.RowCount == 1)
                {
                    accessGrid.Rows[0].Selected = true;
                    accessGrid.CurrentCell = accessGrid.Rows[0].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()];
                }
                else if (accessGrid.CurrentCell == null)
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetString425(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                Course Z = new Course();

                Z.TryLoadByCodeAndId(DatabaseSchema.TableFields_CardXAccess.Id.ToString(), new Guid(accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.Id.ToString()].Value.ToString()), out Z);

                // Refuses once `GetCapacity` has reached `GetEnrolled`. With capacity 4 and
                // enrolled 5 the update goes ahead to 5; the next attempt is refused.
                if (Z.GetCapacity() >= Z.GetEnrolled())
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetText461(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                String E = StringTable.GetText462() + card.Title() + StringTable.GetString49() + card.Code() + StringTable.GetString429() +
                    System.Environment.NewLine + System.Environment.NewLine + StringTable.GetString458() + accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].Value.ToString() +
                    System.Environment.NewLine + StringTable.GetString459() + accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].Value.ToString() +
                    System.Environment.NewLine + StringTable.GetText460() + ((DateTime)accessGrid.Rows[accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Value).ToString(StringTable.GetString252());
                DialogResult ABC = System.Windows.Forms.MessageBox.Show(E, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                if (ABC == DialogResult.Yes)
                {
                    Z.SetCapacity(Z.GetCapacity() + 1);
                    Z.Update();

                    LoadCardAccesses(personGrid.CurrentCell.RowIndex);
                    SelectCardAccess(Z.Id().ToString());

                    // The presence record is created only after the incremented count has been
                    // saved and the grid reloaded. A summary is shown only when `CheckInWithPass`
                    // returns true.
                    PresenceRecord DEF = new PresenceRecord();
                    Boolean GHI = DEF.CheckInWithPass(DateTime.Now, currentAccount.Token(), Z);

                    if (GHI)
                    {
                        System.Windows.Forms.MessageBox.Show(DEF.BuildSummary(card), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void HandleBlankClick(object X, System.EventArgs Y)
        {
        }

        private void HandleRefreshClick(object X, System.EventArgs Y)
        {
            PopulatePersonComboBox();
        }

        private void HandlePhotoClick(object X, System.EventArgs Y)
        {
            EditPhoto();
        }
        private void HandlePhotoChanged(object X, System.EventArgs Y)
        {
            EditPhoto();
        }
        private void EditPhoto()
        {
            card.OwnerId();

            // When the log settings path equals the `StringTable.GetString1` value, only an
            // informational message is shown and no label dialog opens.
            if (CommonHelpers.LogSettings.GetPath() == StringTable.GetString1())
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetText463(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                try
                {
                    // The photo is re-encoded as PNG into this stream, which is handed to
                    // `QrLabelDialog`. Either the card's attachment under `RoamingLogsFolder` or
                    // the built-in default photo is used.
                    MemoryStream X = new MemoryStream();

                    if (card.AttachmentPath() != StringTable.GetString1())
                    {
                        String Y = System.IO.Path.Combine(CommonHelpers.RoamingLogsFolder, card.AttachmentPath());
                        if (System.IO.File.Exists(Y))
                        {
                            Bitmap Z = new Bitmap(Y);
                            Z.Save(X, System.Drawing.Imaging.ImageFormat.Png);
                            // Disposing the bitmap right after copying it into the stream releases
                            // the file, which a GDI+ bitmap loaded from a path keeps open while it
                            // lives.
                            Z.Dispose();
                        }
                        else
                        {
                            // A missing attachment file becomes an exception naming the path, and
                            // the catch below shows its message.
                            throw new Exception(StringTable.GetText464() + card.AttachmentPath() + StringTable.GetText465());
                        }
                    }
                    else
                    {
                        Bitmap E = new Bitmap(ButtonImages.DefaultPhoto());
                        E.Save(X, System.Drawing.Imaging.ImageFormat.Png);
                        E.Dispose();
                    }

                    QrLabelDialog F = new QrLabelDialog(currentAccount, card.Title(), card.Code(), X);
                    F.ShowDialog();

                    // When the label dialog reports it saved, the cancel button and bottom panel
                    // are hidden; otherwise they are shown again.
                    cancelButton.Visible = !F.Saved;
                    bottomPanel.Visible = !F.Saved;

                    X.Dispose();
                }
                catch (Exception E)
                {
                    System.Windows.Forms.MessageBox.Show(E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        private void HandleOpenDetailsClick(object X, System.EventArgs Y)
        {
            OpenCardDetails();
        }

        private void OpenCardDetails()
        {
            try
            {
                // Only one detail window may exist at a time. `ClearDetailForm`, hooked to its
                // `FormClosing`, resets the slot so a later request can open a new one. While one
                // is open, the user just gets a message.
                if (cardDetailForm == null)
                {
                    String X = card.Title() + StringTable.GetString49() + card.Code();
                    cardDetailForm = new PresenceCalendarForm(card.Id().ToString(), X, 0, 0);
                    // `CommonHelpers.ActiveReport` must implement `ISubscriber`; otherwise the
                    // cast throws and the error box reports it.
                    cardDetailForm.Subscribe((ISubscriber)CommonHelpers.ActiveReport);
                    cardDetailForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ClearDetailForm);
                    // The window is opened modeless, so this method returns while it stays open.
                    cardDetailForm.Show();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetText467(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void HandleDetailsMenuClick(object X, System.EventArgs Y)
        {
            OpenCardDetails();
        }

        private void ShowButtonMenu(object X, System.EventArgs Y)
        {
            // Drops the bottom menu just below `menuButton`.
            bottomContextMenu.Show(menuButton, new Point(0, menuButton.Height));
        }

        private void HandleEditPhotoMenuClick(object X, System.EventArgs Y)
        {
            EditPhoto();
        }

        private void HandleCheckAccessMenuClick(object X, System.EventArgs Y)
        {
            CheckAccess();
        }
        private void HandleHistoryMenuClick(object X, System.EventArgs Y)
        {
            ShowHistory();
        }
        private void CheckAccess()
        {
            try
            {
                PresenceRecord X = new PresenceRecord();
                // Checks in with `false` and `PrintTarget.None`, so no printing is requested. A
                // summary of the card is shown only when the check-in returns true.
                Boolean Y = X.CheckIn(DateTime.Now, currentAccount.Token(), false, PrintTarget.None);

                if (Y)
                {
                    System.Windows.Forms.MessageBox.Show(X.BuildSummary(card), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void ShowHistory()
        {
            try
            {
                // Opens the history dialog modally for this card's Id.
                EntryDialog2 X = new EntryDialog2(card.Id().ToString());
                X.ShowDialog();
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void HandleShowHistoryClick(object X, System.EventArgs Y)
        {
            ShowHistory();
        }

        private void HandleCheckAccessClick(object X, System.EventArgs Y)
        {
            CheckAccess();
        }

        private void HandleHistoryClick(object X, System.EventArgs Y)
        {
            ShowHistory();
        }

        private void HandleCheckClick(object X, System.EventArgs Y)
        {
            CheckAccess();
        }

        private void HandleDetailsClick(object X, System.EventArgs Y)
        {
            OpenCardDetails();
        }

        private void HandleNewCardClick(object X, System.EventArgs Y)
        {
            try
            {
                if (cardDetailForm == null)
                {
                    // Shares the single `cardDetailForm` slot with `OpenCardDetails`, so a window
                    // opened by either blocks both. This one is built from the current time
                    // instead of the card.
                    cardDetailForm = new PresenceCalendarForm(DateTime.Now);
                    cardDetailForm.Subscribe((ISubscriber)CommonHelpers.ActiveReport);
                    cardDetailForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ClearDetailForm);
                    cardDetailForm.Show();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetText467(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public void ClearDetailForm(object X, System.Windows.Forms.FormClosingEventArgs Y)
        {
            // Empties the slot that `OpenCardDetails` and `HandleNewCardClick` check before
            // opening a new window.
            cardDetailForm = null;
        }

        private void ShowActionsMenu(object X, System.EventArgs Y)
        {
            cardAccessMenu.Show(actionsButton, new Point(0, actionsButton.Height));
        }

        private void HandleToggleActiveClick(object X, System.EventArgs Y)
        {
            // The branch is chosen from `card.IsActive()`. The button handler and the menu handler
            // below follow the same rule.
            if (!card.IsActive())
            {
                DeactivateCard();
            }
            else
            {
                ActivateCard();
            }
        }

        private void HandleToggleActiveMenuClick(object X, System.EventArgs Y)
        {
            if (!card.IsActive())
            {
                DeactivateCard();
            }
            else
            {
                ActivateCard();
            }
        }
        private void DeactivateCard()
        {
            card.SetIsActive(true);
            card.SetEndDate(DateTime.Now);
            card.Update();
            // `autoSelectFirst` is cleared before the grid reload. The card's row is then
            // reselected by its Id, so the same card stays in focus after the save.
            autoSelectFirst = false;

            ReloadGrid(null);
            SelectPerson(card.Id().ToString());
        }

        private void ActivateCard()
        {
            card.SetIsActive(false);
            card.SetEndDate(null);
            card.Update();
            autoSelectFirst = false;

            ReloadGrid(null);
            SelectPerson(card.Id().ToString());
        }

        private void UpdateActivationMenuItem(object X, System.ComponentModel.CancelEventArgs Y)
        {
            // Runs as the menu opens, so the label and icon always match the card's state at that
            // moment. With no card, or an inactive one, the activate wording is shown.
            if (card == null || card.IsActive() == false)
            {
                helpMenuAbout.Image = ButtonImages.ActivateIcon();
                helpMenuAbout.Text = StringTable.GetText468();
            }
            else
            {
                helpMenuAbout.Image = ButtonImages.DeactivateIcon();
                helpMenuAbout.Text = StringTable.GetText469();
            }
        }
        private void UpdateActivationItem()
        {
            // Same rule as the handler above, applied to `helpMenuHelp` on demand.
            if (card == null || card.IsActive() == false)
            {
                helpMenuHelp.Image = ButtonImages.ActivateIcon();
                helpMenuHelp.Text = StringTable.GetText468();
            }
            else
            {
                helpMenuHelp.Image = ButtonImages.DeactivateIcon();
                helpMenuHelp.Text = StringTable.GetText469();
            }
        }

        private void AnimatePanel(object X, System.EventArgs Y)
        {
            Boolean ABC = false;
            Boolean DEF = false;

            if (footerPanel.Height != panelTargetHeight)
            {
                // Each tick moves the height by `CommonHelpers.RetryCount` pixels, upward when
                // expanding and downward when collapsing.
                int GHI = CommonHelpers.RetryCount * (isDirty2 == true ? 1 : -1);

                footerPanel.Height += GHI;

                // Overshoot is clamped to the target. For example, with a step of 20 expanding
                // from 30 to 320, the height goes 30, 50 … 310, then 330, which is clamped to 320.
                if ((isDirty2 == true && footerPanel.Height > panelTargetHeight) || (isDirty2 == false && footerPanel.Height < panelTargetHeight))
                {
                    footerPanel.Height = panelTargetHeight;
                }
            }
            else
            {
                ABC = true;
            }

            if (footerPanel.Top != panelTargetTop)
            {
                // Top moves opposite to height, so the panel grows upward while its bottom edge
                // stays at the form's bottom.
                int GHI = CommonHelpers.RetryCount * (isDirty2 == true ? -1 : 1);

                footerPanel.Top += GHI;

                if ((isDirty2 == true && footerPanel.Top < panelTargetTop) || (isDirty2 == false && footerPanel.Top > panelTargetTop))
                {
                    footerPanel.Top = panelTargetTop;
                }
            }
            else
            {
                DEF = true;
            }

            // The timer stops only once both height and top sit on their targets. The arrow image
            // then shows down when expanded and up when collapsed.
            if (ABC && DEF)
            {
                refreshTimer.Stop();

                closeButton.BackgroundImage = (isDirty2 == true ? ButtonImages.ArrowDown() : ButtonImages.ArrowUp());
            }
        }

        private void OpenCardOptions(object X, System.EventArgs Y)
        {
            try
            {
                // This form, and the main window when it is a `MainForm3`, are dimmed to
                // `CommonHelpers.ScaleFactor` opacity while the modal options dialog is open.
                Opacity = CommonHelpers.ScaleFactor;
                if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3) (CommonHelpers.OwnerWindow as MainForm3).Opacity = CommonHelpers.ScaleFactor;

                ProductListForm ABC = new ProductListForm(this, card);
                ABC.ShowDialog();
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + E.Message, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // The `finally` block restores full opacity even when the dialog throws, so
                // neither window stays dimmed.
                Opacity = 1F;
                if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3) (CommonHelpers.OwnerWindow as MainForm3).Opacity = 1F;
            }
        }
        
        protected override void Dispose(bool X)
		{
			// Designer-created components are released only on an explicit dispose, not during
			// finalization.
			if (X && components != null)
			{
				components.Dispose();
			}
			base.Dispose(X);
		}
    }
}
