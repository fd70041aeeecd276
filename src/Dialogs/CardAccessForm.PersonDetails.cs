/*
 * Shows a person's details on this form and keeps the status text and wait cursor in step with the
 * owner window. Each nested helper holds a reference to the form, plus the state one step needs:
 * the grid's binding source, a message, or a row index. Grid setup binds the person list, hides
 * the helper columns and shades flagged rows. LoadDetails reads the Id from one grid row and looks
 * up the linked records. It fills the detail, photo, address and account controls, then hands the
 * same row index to every list loader.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Database.Commands;
using App.Sales;
using App.Text;

namespace Dialogs
{
    internal partial class CardAccessForm : Form
    {
        private void ClearStatus()
        {
            statusLabel.Text = StringTable.GetString1();
        }

        /// <summary>
        /// The cursor changes on this form every time; the owner's worker thread starts only when
        /// the owner window is a MainForm3, so a null or other owner gets no indicator.
        /// </summary>
        private void ShowWaitCursor()
        {
            if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3)
            {
                (CommonHelpers.OwnerWindow as MainForm3).StartWorkerThread();
            }
            Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Undoes ShowWaitCursor: a MainForm3 owner hides its indicator, then this form gets the
        /// default cursor back.
        /// </summary>
        private void ShowDefaultCursor()
        {
            if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3)
            {
                (CommonHelpers.OwnerWindow as MainForm3).HideWaitIndicator();
            }
            Cursor = Cursors.Default;
        }

        private sealed class LoadContext
        {
            public BindingSource PersonBindings;

            public CardAccessForm Owner;

            public void ConfigureGrid()
            {
                // This binding comes first because the lookups below find grid columns by field
                // name, and those columns come from this data source.
                Owner.personGrid.DataSource = PersonBindings;
                // Id and IsLongAbsence stay in the grid but hidden: LoadDetails reads Id from row
                // cells, and the loop below reads IsLongAbsence.
                Owner.personGrid.Columns[DatabaseSchema.TableFields_Person.Id.ToString()].Visible = false;
                Owner.personGrid.Columns[DatabaseSchema.TableFields_Person.IsLongAbsence.ToString()].Visible = false;
                Owner.personGrid.Columns[DatabaseSchema.TableFields_Person.Name.ToString()].HeaderText = StringTable.GetString332();
                Owner.personGrid.Columns[DatabaseSchema.TableFields_Person.FamillyName.ToString()].HeaderText = StringTable.GetString403();
                Owner.personGrid.Columns[DatabaseSchema.TableFields_Person.Name.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                Owner.personGrid.Columns[DatabaseSchema.TableFields_Person.FamillyName.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Shading runs only when brr() is false, and only over the rows present now; rows
                // added later are not shaded by this loop.
                if (!CommonHelpers.LogSettings.brr())
                {
                    foreach (DataGridViewRow row in Owner.personGrid.Rows)
                    {
                        // Rows whose IsLongAbsence value converts to true get a light gray (224,
                        // 224, 224) background.
                        if (Convert.ToBoolean(row.Cells[DatabaseSchema.TableFields_Person.IsLongAbsence.ToString()].Value))
                        {
                            row.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                        }
                    }
                }
            }
        }

        private sealed class StatusMessageUpdater
        {
            public CardAccessForm Owner;

            public string Message;

            public void ShowAgeMessage()
            {
                // The text is put together from StringTable parts around Message and the form's
                // personCount.
                Owner.statusLabel.Text = StringTable.GetString1667() + Message + StringTable.GetString1632() + Owner.personCount.ToString() + StringTable.GetString1668();
                // Centres the label within displayIndex: with displayIndex 400 and a label width
                // of 120, Left becomes (400 - 120) / 2 = 140.
                Owner.statusLabel.Left = (Owner.displayIndex - Owner.statusLabel.Size.Width) / 2;
            }

            public void ClearMessage()
            {
                Owner.statusLabel.Text = StringTable.GetString1();
            }
        }

        private sealed class LayoutContext
        {
            public CardAccessForm Owner;

            public int RowIndex;

            public void LoadDetails()
            {
                Owner.card = new ProfileRecord();
                // The Id cell is parsed with new Guid, so it must hold Guid text. The out argument
                // overwrites Owner.card, replacing the instance created just above.
                Owner.card.TryFindByKey(DatabaseSchema.TableFields_Person.Id.ToString(), new Guid(Owner.personGrid.Rows[RowIndex].Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString()), out Owner.card);
                Owner.detailTextBox5.Text = Owner.card.Code();
                Owner.detailTextBox4.Text = Owner.card.Title();
                GroupRecord group = new GroupRecord();
                group.TryFindByKey(DatabaseSchema.TableFields_uPersonType.Id.ToString(), Owner.card.Identifier(), out group);
                Owner.detailTextBox7.Text = group.Name();
                // A null StartDate shows the shared empty-field text; any other value is converted
                // to DateTime and formatted with the pattern from GetString252.
                if (Owner.card.StartDate() == null)
                {
                    Owner.detailTextBox6.Text = StringTable.GetString1();
                }
                else
                {
                    Owner.detailTextBox6.Text = Convert.ToDateTime(Owner.card.StartDate()).ToString(StringTable.GetString252());
                }

                Brand brand = new Brand();
                brand.TryLoad(DatabaseSchema.TableFields_Sex.Id.ToString(), Owner.card.ParentId(), out brand);
                Owner.birthDateBox.Text = brand.GetName();

                Owner.addressBox.Text = Owner.card.Note();
                // When AttachmentPath differs from that StringTable entry, the image is loaded or
                // downloaded and its local path kept. Otherwise the fallback image is shown and
                // ImageLocation is cleared, so the earlier person's path does not remain.
                Owner.detailTextBox2.Text = Owner.card.Reference(); if (Owner.card.AttachmentPath() != StringTable.GetString1())
                {
                    ImageStore imageStore = new ImageStore();
                    String imagePath;
                    Image image = imageStore.LoadOrDownloadImage(Owner.card.AttachmentPath(), out imagePath);

                    Owner.photoBox.Image = image;
                    Owner.photoBox.ImageLocation = imagePath;
                }
                else
                {
                    Owner.photoBox.Image = ButtonImages.bho();
                    Owner.photoBox.ImageLocation = null;
                }

                Owner.loadingSpinner.Visible = Owner.card.IsActive();

                // Address data loads only when TypeId is neither Guid.Empty nor equal to that
                // text. Otherwise all six boxes are cleared, so the previous person's address does
                // not linger.
                if (Owner.card.TypeId() != Guid.Empty && Owner.card.TypeId().ToString() != StringTable.GetString1())
                {
                    Owner.config = new Department();
                    Owner.config.TryLoadByCodeAndId(DatabaseSchema.TableFields_Address.Id.ToString(), Owner.card.TypeId(), out Owner.config);
                    Owner.detailTextBox14.Text = Owner.config.Code();
                    Owner.detailTextBox13.Text = Owner.config.Title();
                    Owner.commentBox.Text = Owner.config.Description();
                    Owner.detailTextBox11.Text = Owner.config.Location();
                    Owner.detailTextBox10.Text = Owner.config.Instructor();
                    Owner.detailTextBox9.Text = Owner.config.Semester();
                }
                else
                {
                    Owner.detailTextBox14.Text = StringTable.GetString1();
                    Owner.detailTextBox13.Text = StringTable.GetString1();
                    Owner.commentBox.Text = StringTable.GetString1();
                    Owner.detailTextBox11.Text = StringTable.GetString1();
                    Owner.detailTextBox10.Text = StringTable.GetString1();
                    Owner.detailTextBox9.Text = StringTable.GetString1();
                }

                Owner.detailTextBox1.Text = Owner.card.Description();
                Owner.detailTextBox15.Text = Owner.card.Address();

                if (Owner.card.OwnerId() != Guid.Empty && Owner.card.OwnerId().ToString() != StringTable.GetString1())
                {
                    UserAccount account = new UserAccount();
                    account.TryLoadByToken(DatabaseSchema.TableFields_MemberCard.Id.ToString(), Owner.card.OwnerId(), out account);
                    // When the lookup yields null, nothing below runs, so the header text,
                    // currentAccount and menu states keep their previous values.
                    if (account != null)
                    {
                        Owner.headerTitleLabel.Text = StringTable.GetString1669() + account.Login();
                        Owner.currentAccount = account;
                        // These menus are enabled here and disabled when no account is linked.
                        Owner.scheduleMenuPrint.Enabled = true;
                        Owner.scheduleMenuExport.Enabled = true;
                        Owner.helpMenuAbout.Enabled = true;
                        Owner.helpMenuHelp.Enabled = true;
                        Owner.scheduleMenuSettings.Enabled = true;
                        Owner.scheduleMenuRefresh.Enabled = true;
                        Owner.bottomMenuAdd.Enabled = true;
                        Owner.bottomMenuEdit.Enabled = true;
                        Owner.bottomMenuDelete.Enabled = true;
                        Owner.bottomMenuRefresh.Enabled = true;
                        // The header line starts 6 pixels after the title and stretches to
                        // optionsIcon. With the title at X 10 and width 100, and the icon at 300,
                        // Left is 116 and Width is 184.
                        Owner.headerLine.Left = Owner.headerTitleLabel.Location.X + Owner.headerTitleLabel.Width + 6;
                        Owner.headerLine.Width = Owner.optionsIcon.Left - Owner.headerLine.Left;
                        // An inactive account shows cancelButton and bottomPanel; an active one
                        // hides both.
                        if (!account.IsActive())
                        {
                            Owner.cancelButton.Visible = true;
                            Owner.bottomPanel.Visible = true;
                        }
                        else
                        {
                            Owner.cancelButton.Visible = false;
                            Owner.bottomPanel.Visible = false;
                        }
                    }
                }
                else
                {
                    // With no linked account, the header text and line layout change, and
                    // currentAccount is cleared and the menus are disabled.
                    Owner.currentAccount = null;
                    Owner.scheduleMenuPrint.Enabled = false;
                    Owner.scheduleMenuExport.Enabled = false;
                    Owner.helpMenuAbout.Enabled = false;
                    Owner.helpMenuHelp.Enabled = false;
                    Owner.scheduleMenuSettings.Enabled = false;
                    Owner.scheduleMenuRefresh.Enabled = false;
                    Owner.bottomMenuAdd.Enabled = false;
                    Owner.bottomMenuEdit.Enabled = false;
                    Owner.bottomMenuDelete.Enabled = false;
                    Owner.bottomMenuRefresh.Enabled = false;
                    Owner.headerTitleLabel.Text = StringTable.GetString1670();
                    Owner.headerLine.Left = Owner.headerTitleLabel.Location.X + Owner.headerTitleLabel.Width + 6;
                    Owner.headerLine.Width = Owner.optionsIcon.Left - Owner.headerLine.Left;
                }
                // The list loaders run after the detail fields are set, and each gets the same
                // RowIndex used to find the person above.
                Owner.UpdateActivationItem();
                Owner.LoadSubscriptions(RowIndex);
                Owner.LoadInsurances(RowIndex);
                Owner.LoadCardAccesses(RowIndex);
                Owner.LoadMemos(RowIndex);
                Owner.LoadContacts(RowIndex);
                Owner.LoadRanks(RowIndex);
                Owner.LoadCourses(RowIndex);
            }
        }
    }
}
