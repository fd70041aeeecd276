/*
 * Fills the per-person tabs of CardAccessForm and drives the add and edit dialogs for them. Every
 * Load method follows one pattern: it unbinds its grid, queries the rows whose person key equals
 * card.Id(), binds the result, hides the key columns, sets localized headers, then enables or
 * disables that grid's context-menu items according to whether any rows came back. SelectPerson
 * starts detailsWorker for the chosen row, and ClearDetails empties the photo, the text boxes and
 * every grid when the person list is empty. The Add and Edit methods open a modal editor and,
 * after a save, reload the affected grid before reselecting the saved row by its id string, so
 * each Load must run before its matching Select.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Reflection;
using App.Database.Commands;
using App.Sales;
using App.Text;
using Egelke.Eid.Client;
using ICSharpCode.SharpZipLib.Core;
using System.Linq;

namespace Dialogs
{
    internal partial class CardAccessForm
    {
        // Affiche les abonnements de la personne sélectionnée
        private void LoadSubscriptions(int rowIndex)
        {
            // The grid is unbound first because it is rebound only when rows are found; without
            // this, a person with no subscriptions would keep showing the previous person's rows.
            subscriptionGrid.DataSource = null;
            subscriptionGrid.Refresh();
            Subscription subscription = new Subscription();
            BindingSource source = new BindingSource();
            // Fills source with the subscription rows whose PersonId column equals card.Id(); the
            // out parameter replaces the BindingSource created on the line above.
            subscription.ListByKey(out source, DatabaseSchema.TableFields_Subscription.PersonId.ToString(), card.Id());
            if (source.Count > 0)
            {
                subscriptionGrid.DataSource = source;
                // A column lookup by name returns null for a name the bound table lacks, and the
                // property set then throws NullReferenceException, so the query result must carry
                // every field named here.
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.Id.ToString()].Visible = false;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.StartDate.ToString()].Visible = true;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Visible = true;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.PersonId.ToString()].Visible = false;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.CreationDate.ToString()].Visible = false;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.NbParticipations.ToString()].Visible = true;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.StartDate.ToString()].HeaderText = StringTable.GetString410();
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].HeaderText = StringTable.GetString411();                
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.NbParticipations.ToString()].HeaderText = StringTable.GetString412();                
                // Sorting is turned off, so the rows keep the order the query returned and row 0,
                // which the colouring below inspects, cannot be moved by a header click.
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.StartDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.NbParticipations.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                subscriptionGrid.Columns[DatabaseSchema.TableFields_Subscription.NbParticipations.ToString()].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Only row 0 is coloured, by its EndDate against CommonHelpers.LastSyncTime:
                // earlier is dark red, from LastSyncTime through seven days later inclusive is
                // orange, later still is white. With LastSyncTime at day D, an end at D-1 is red,
                // an end at D or at D+7 is orange, and an end at D+8 is white. The unboxing cast
                // assumes EndDate holds a DateTime; DBNull would throw InvalidCastException.
                if ((DateTime)subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Value < CommonHelpers.LastSyncTime)
                {
                    subscriptionGrid.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0);
                    // Text turns white on both coloured backgrounds and black on the white one,
                    // one cell at a time for the three visible columns.
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()].Style.ForeColor = Color.White;
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Style.ForeColor = Color.White;
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.NbParticipations.ToString()].Style.ForeColor = Color.White;
                }
                else if (((DateTime)subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Value >= CommonHelpers.LastSyncTime) && ((DateTime)subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Value <= CommonHelpers.LastSyncTime.AddDays(7)))
                {
                    subscriptionGrid.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48);
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()].Style.ForeColor = Color.White;
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Style.ForeColor = Color.White;
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.NbParticipations.ToString()].Style.ForeColor = Color.White;
                }
                else
                {
                    // The third branch sets its colours explicitly too, so each of the three
                    // outcomes leaves row 0 in a fully defined style.
                    subscriptionGrid.Rows[0].DefaultCellStyle.BackColor = Color.White;
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()].Style.ForeColor = Color.Black;
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Style.ForeColor = Color.Black;
                    subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.NbParticipations.ToString()].Style.ForeColor = Color.Black;
                }
                // Items 1 and 2 of subscriptionMenu are enabled only when the person has at least
                // one subscription; item 0 is never touched here.
                subscriptionMenu.Items[1].Enabled = true;
                subscriptionMenu.Items[2].Enabled = true;
            }
            else
            {
                subscriptionMenu.Items[1].Enabled = false;
                subscriptionMenu.Items[2].Enabled = false;
            }
		}
        // Affiche les assurances de la personne sélectionnée
        private void LoadInsurances(int rowIndex)
		{
            // Follows the same steps as LoadSubscriptions, keyed on the Insurance PersonId field;
            // unbinding first clears the previous person's policies when the query returns
            // nothing.
            insuranceGrid.DataSource = null;
            insuranceGrid.Refresh();
            Policy policy = new Policy();
            BindingSource source = new BindingSource();
            policy.ListByKey(out source, DatabaseSchema.TableFields_Insurance.PersonId.ToString(), card.Id());
            if (source.Count > 0)
            {
                insuranceGrid.DataSource = source;
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.Id.ToString()].Visible = false;
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.StartDate.ToString()].Visible = true;
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Visible = true;
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.PersonId.ToString()].Visible = false;
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.CreationDate.ToString()].Visible = false;
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.StartDate.ToString()].HeaderText = StringTable.GetString410();
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].HeaderText = StringTable.GetString411();
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.StartDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                insuranceGrid.Columns[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Row 0's EndDate goes through the same three-way rule: before LastSyncTime is
                // red, within LastSyncTime plus seven days inclusive is orange, otherwise white.
                // Only the two date columns get a text colour because this grid has no
                // participation column.
                if ((DateTime)insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Value < CommonHelpers.LastSyncTime)
                {
                    insuranceGrid.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0);
                    insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()].Style.ForeColor = Color.White;
                    insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Style.ForeColor = Color.White;
                }
                else if (((DateTime)insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Value >= CommonHelpers.LastSyncTime) && ((DateTime)insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Value <= CommonHelpers.LastSyncTime.AddDays(7)))
                {
                    insuranceGrid.Rows[0].DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48);
                    insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()].Style.ForeColor = Color.White;
                    insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Style.ForeColor = Color.White;
                }
                else
                {
                    insuranceGrid.Rows[0].DefaultCellStyle.BackColor = Color.White;
                    insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()].Style.ForeColor = Color.Black;
                    insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Style.ForeColor = Color.Black;
                }

                // Items 1 and 2 of insuranceMenu follow whether the person has any insurance row.
                insuranceMenu.Items[1].Enabled = true;
                insuranceMenu.Items[2].Enabled = true;
            }
            else
            {
                insuranceMenu.Items[1].Enabled = false;
                insuranceMenu.Items[2].Enabled = false;
            }
		}

        // Affiche les cartes d'accès de la personne sélectionnée
        private void LoadCardAccesses(int rowIndex)
        {
            // The grid is unbound first so the previous person's accesses disappear when the new
            // query returns no rows.
            accessGrid.DataSource = null;
            accessGrid.Refresh();
            Course course = new Course();
            BindingSource source = new BindingSource();
            // Rows are matched on the CardXAccess PersonId field, and the bound table must contain
            // every CardXAccess column named below, or the column lookups return null.
            course.ListByKey(out source, DatabaseSchema.TableFields_CardXAccess.PersonId.ToString(), card.Id());
            if (source.Count > 0)
            {
                accessGrid.DataSource = source;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.Id.ToString()].Visible = false;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].Visible = true;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].Visible = true;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.PersonId.ToString()].Visible = false;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.CreationDate.ToString()].Visible = false;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Visible = true;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.Order.ToString()].Visible = false;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.Memo.ToString()].Visible = true;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].HeaderText = StringTable.GetString413();
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].HeaderText = StringTable.GetString414();
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].HeaderText = StringTable.GetString415();
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.Memo.ToString()].HeaderText = StringTable.GetString416();
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                accessGrid.Columns[DatabaseSchema.TableFields_CardXAccess.Memo.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Unlike the subscription and insurance grids, every row here is coloured by its
                // own ExpirationDate. Red means already before LastSyncTime, orange means within
                // seven days from it inclusive, and white means later. For example, three rows
                // expiring at D-2, D+7 and D+30 with LastSyncTime at D come out red, orange and
                // white.
                foreach (DataGridViewRow row in accessGrid.Rows)
                {
                    
                    // The cast assumes ExpirationDate is filled in every row; a DBNull value
                    // throws InvalidCastException, which this method does not catch.
                    if ((DateTime)row.Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Value < CommonHelpers.LastSyncTime)
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0);
                        // All four visible cells get the text colour that matches the background
                        // chosen for the row.
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].Style.ForeColor = Color.White;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].Style.ForeColor = Color.White;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Style.ForeColor = Color.White;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.Memo.ToString()].Style.ForeColor = Color.White;
                    }
                    else if (((DateTime)row.Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Value >= CommonHelpers.LastSyncTime) && ((DateTime)row.Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Value <= CommonHelpers.LastSyncTime.AddDays(7)))
                    {
                        row.DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48);
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].Style.ForeColor = Color.White;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].Style.ForeColor = Color.White;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Style.ForeColor = Color.White;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.Memo.ToString()].Style.ForeColor = Color.White;
                    }
                    else
                    {
                        row.DefaultCellStyle.BackColor = Color.White;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].Style.ForeColor = Color.Black;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].Style.ForeColor = Color.Black;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.ExpirationDate.ToString()].Style.ForeColor = Color.Black;
                        row.Cells[DatabaseSchema.TableFields_CardXAccess.Memo.ToString()].Style.ForeColor = Color.Black;
                    }
                }

                // In this menu four items, 1, 2, 4 and 5, depend on the person having at least one
                // access row; items 0 and 3 are left as they are.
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
        }

        // Affiche les mémos de la personne sélectionnée
        private void LoadMemos(int rowIndex)
		{
            // The grid is unbound before the query so an empty result leaves no stale memos on
            // screen.
            memoGrid.DataSource = null;
            memoGrid.Refresh();
            Memo memo = new Memo();
            BindingSource source = new BindingSource();
            memo.ListByKey(out source, DatabaseSchema.TableFields_Memo.PersonId.ToString(), card.Id());
            if (source.Count > 0)
            {
                // An image column named by StringTable.GetString417() is added to the underlying
                // DataTable so each memo can show an icon. The Contains check keeps Columns.Add
                // from throwing DuplicateNameException when the table already has that column. The
                // cast assumes ListByKey put a DataTable behind the BindingSource.
                if (!((DataTable)source.DataSource).Columns.Contains(StringTable.GetString417()))
                { ((DataTable)source.DataSource).Columns.Add(StringTable.GetString417(), typeof(Image)); }
                    
                // Each memo row gets the popup image when IsPopup is true and the default image
                // otherwise. Convert.ToBoolean throws on DBNull, so IsPopup must be set in every
                // memo row.
                foreach (DataRow row in ((DataTable)source.DataSource).Rows)
                {
                    if (Convert.ToBoolean(row[DatabaseSchema.TableFields_Memo.IsPopup.ToString()]))
                        row[StringTable.GetString417()] = ButtonImages.GetPopupImage();                        
                    else
                        row[StringTable.GetString417()] = ButtonImages.GetDefaultImage();
                }

                // Binding comes after the image column has been added and filled, so the grid
                // creates a column for it together with the table's other columns.
                memoGrid.DataSource = source;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.Id.ToString()].Visible = false;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.Memo.ToString()].Visible = true;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.CreationDate.ToString()].Visible = true;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.PersonId.ToString()].Visible = false;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.ImportanceLevel.ToString()].Visible = false;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.IsPopup.ToString()].Visible = false;
                memoGrid.Columns[StringTable.GetString417()].Visible = true;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.Memo.ToString()].HeaderText = StringTable.GetString418();
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.CreationDate.ToString()].HeaderText = StringTable.GetString342();
                // The icon column's header is the same StringTable.GetString1() text that
                // ClearDetails writes into every detail box.
                memoGrid.Columns[StringTable.GetString417()].HeaderText = StringTable.GetString1();
                // The date and icon columns size to their displayed cells while Memo takes the
                // width that remains.
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.CreationDate.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                memoGrid.Columns[StringTable.GetString417()].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                memoGrid.Columns[DatabaseSchema.TableFields_Memo.Memo.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // Items 1 and 2 of memoMenu are enabled only when at least one memo was found.
                memoMenu.Items[1].Enabled = true;
                memoMenu.Items[2].Enabled = true;
            }
            else
            {
                memoMenu.Items[1].Enabled = false;
                memoMenu.Items[2].Enabled = false;
            }
        }
        // Affiche les contacts de la personne sélectionnée
        private void LoadContacts(int rowIndex)
		{
            // The grid is unbound first so that a person without contacts shows an empty grid, not
            // the previous person's contacts.
            contactGrid.DataSource = null;
            contactGrid.Refresh();
            ContactRecord contact = new ContactRecord();
            BindingSource source = new BindingSource();
            // Contacts are matched on the PersonContact PersonId field, with card.Id() as the key
            // value.
            contact.ListByKey(out source, DatabaseSchema.TableFields_PersonContact.PersonId.ToString(), card.Id());
            if (source.Count > 0)
            {
                contactGrid.DataSource = source;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Id.ToString()].Visible = false;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Name.ToString()].Visible = true;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.FamillyName.ToString()].Visible = true;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Phone.ToString()].Visible = true;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Email.ToString()].Visible = true;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Relationship.ToString()].Visible = true;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.CreationDate.ToString()].Visible = false;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Name.ToString()].HeaderText = StringTable.GetString332();
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.FamillyName.ToString()].HeaderText = StringTable.GetString403();
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Phone.ToString()].HeaderText = StringTable.GetString419();
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Email.ToString()].HeaderText = StringTable.GetString420();
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Relationship.ToString()].HeaderText = StringTable.GetString421();
                // All five visible columns use Fill, so they share the grid's width between them.
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Name.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.FamillyName.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Phone.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Email.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                contactGrid.Columns[DatabaseSchema.TableFields_PersonContact.Relationship.ToString()].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // Items 1 and 2 of contactMenu are enabled only when the person has contacts.
                contactMenu.Items[1].Enabled = true;
                contactMenu.Items[2].Enabled = true;
            }
            else
            {
                contactMenu.Items[1].Enabled = false;
                contactMenu.Items[2].Enabled = false;
            }
        }

        // Affiche les grades de la personne sélectionnée
        private void LoadRanks(int rowIndex)
		{
            // The grid is unbound first so the previous person's ranks do not linger when this
            // person has none.
            rankGrid.DataSource = null;
            rankGrid.Refresh();
            RankViewRecord rank = new RankViewRecord();
            BindingSource source = new BindingSource();
            // Reads the person-rank view rows whose PersonId equals card.Id(); the id columns come
            // back with the view and are hidden below.
            rank.ListByKey(out source, DatabaseSchema.TableFields_PersonRankView.PersonId.ToString(), card.Id());
            if (source.Count > 0)
            {
                rankGrid.DataSource = source;
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.lPersonRankId.ToString()].Visible = false;
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.PersonId.ToString()].Visible = false;
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.RankId.ToString()].Visible = false;
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.Name.ToString()].Visible = true;
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.ObtainedDate.ToString()].Visible = true;
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.lPersonRankMemo.ToString()].Visible = true;
                // The rank memo column reuses the same header string as the memo text column in
                // the memo grid.
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.Name.ToString()].HeaderText = StringTable.GetString88();
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.ObtainedDate.ToString()].HeaderText = StringTable.GetString422();
                rankGrid.Columns[DatabaseSchema.TableFields_PersonRankView.lPersonRankMemo.ToString()].HeaderText = StringTable.GetString418();

                // The context menu for ranks is act; its items 1 and 2 follow the same rule as the
                // other grids, enabled only when rows exist.
                act.Items[1].Enabled = true;
                act.Items[2].Enabled = true;
            }
            else
            {
                act.Items[1].Enabled = false;
                act.Items[2].Enabled = false;
            }			
        }

        // Affiche les cours de la personne sélectionnée
        private void LoadCourses(int rowIndex)
		{
            // The grid is unbound first so a person without courses gets an empty grid.
            courseGrid.DataSource = null;
            courseGrid.Refresh();
            CourseViewRecord course = new CourseViewRecord();
            BindingSource source = new BindingSource();
            // Reads the person-course view rows for card.Id(); only Title stays visible and the
            // three id columns are hidden.
            course.ListByKey(out source, DatabaseSchema.TableFields_PersonCourseView.PersonId.ToString(), card.Id());
            if (source.Count > 0)
            {
                courseGrid.DataSource = source;
                courseGrid.Columns[DatabaseSchema.TableFields_PersonCourseView.lPersonCourseId.ToString()].Visible = false;
                courseGrid.Columns[DatabaseSchema.TableFields_PersonCourseView.PersonId.ToString()].Visible = false;
                courseGrid.Columns[DatabaseSchema.TableFields_PersonCourseView.CourseId.ToString()].Visible = false;
                courseGrid.Columns[DatabaseSchema.TableFields_PersonCourseView.Title.ToString()].Visible = true;
                // Title shares its header string with the rank Name column.
                courseGrid.Columns[DatabaseSchema.TableFields_PersonCourseView.Title.ToString()].HeaderText = StringTable.GetString88();

                // Only item 1 of courseMenu depends on whether the person follows any course.
                courseMenu.Items[1].Enabled = true;
            }
            else
            {
                courseMenu.Items[1].Enabled = false;
            }
        }

        private void OnSubscriptionsMenuOpened(object sender, EventArgs e)
		{			
		}

        // Cache les infos (labels et images) des détails de la personne, RAZ DES ONGLETS
        private void ClearDetails()
		{
            // Disposing the current bitmap before dropping the reference releases its resources at
            // once instead of leaving them to finalization; the null check skips this when no
            // photo is shown.
            if (photoBox.Image != null)
            {
                photoBox.Image.Dispose();
                photoBox.Image = null;
            }
            // Clearing ImageLocation as well keeps the PictureBox from loading the photo again
            // from a path set earlier.
            photoBox.ImageLocation = null;
            // Every detail text box receives the same StringTable.GetString1() text.
            detailTextBox5.Text = StringTable.GetString1();
            detailTextBox4.Text = StringTable.GetString1();
            detailTextBox6.Text = StringTable.GetString1();
            detailTextBox7.Text = StringTable.GetString1();
            birthDateBox.Text = StringTable.GetString1();
            addressBox.Text = StringTable.GetString1();
            detailTextBox2.Text = StringTable.GetString1();
            detailTextBox1.Text = StringTable.GetString1();
            detailTextBox15.Text = StringTable.GetString1();
            detailTextBox14.Text = StringTable.GetString1();
            detailTextBox13.Text = StringTable.GetString1();
            commentBox.Text = StringTable.GetString1();
            detailTextBox11.Text = StringTable.GetString1();
            detailTextBox10.Text = StringTable.GetString1();
            detailTextBox9.Text = StringTable.GetString1();

            // RAZ des onglets
            subscriptionGrid.DataSource = null;
            // The grids are only unbound here; their context-menu items keep whatever enabled
            // state the last Load call gave them.
            subscriptionGrid.Refresh();
            insuranceGrid.DataSource = null;
            insuranceGrid.Refresh();
            accessGrid.DataSource = null;
            accessGrid.Refresh();
            courseGrid.DataSource = null;
            courseGrid.Refresh();
            memoGrid.DataSource = null;
            memoGrid.Refresh();
            rankGrid.DataSource = null;
            rankGrid.Refresh();
            contactGrid.DataSource = null;
            contactGrid.Refresh();
        }
        // Sélectionne la personne dans la liste et rafraichit le détail
        private void SelectPerson(string personId)
        {
            // A BackgroundWorker that is already running throws InvalidOperationException on
            // RunWorkerAsync, so a selection request that arrives while details are loading is
            // dropped, not queued.
            if (detailsWorker.IsBusy)
                return;

            // An empty person list clears the detail area and starts no worker.
            if (personGrid.RowCount == 0)
            {
                ClearDetails();
            }
            else
            {
                bool found = false;
                for (int index = 0; index < personGrid.RowCount; index++)
                {
                    // The match compares the Id cell's string form with personId, so callers must
                    // pass the id in the same text format that Value.ToString() produces.
                    if (personGrid.Rows[index].Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString() == personId)
                    {
                        // arrowKeysAllowed is false while the selection and the current cell are
                        // moved, and it is set back to true once both are done.
                        arrowKeysAllowed = false;
                        personGrid.Rows[index].Selected = true;
                        // layoutVersion takes the index of the row being loaded before the worker
                        // starts.
                        layoutVersion = index;
                        // The busy state is set before RunWorkerAsync, so it is already in place
                        // when the background work begins.
                        SetBusyState(true);
                        detailsWorker.RunWorkerAsync();
                        // Making the Name cell current also scrolls the row into view; this
                        // happens after RunWorkerAsync, so the worker is already running when the
                        // current cell changes.
                        personGrid.CurrentCell = personGrid.Rows[index].Cells[DatabaseSchema.TableFields_Person.Name.ToString()];
                        arrowKeysAllowed = true;
                        found = true;
                        break;
                    }
                }
                // When no row carries personId, the row at defaultRowIndex is selected in the same
                // way. defaultRowIndex must be below RowCount, or the Rows indexer throws
                // ArgumentOutOfRangeException.
                if (!found && personGrid.Rows.Count > 0)
                {
                    arrowKeysAllowed = false;
                    personGrid.Rows[defaultRowIndex].Selected = true;
                    layoutVersion = defaultRowIndex;
                    SetBusyState(true);
                    detailsWorker.RunWorkerAsync();
                    personGrid.CurrentCell = personGrid.Rows[defaultRowIndex].Cells[DatabaseSchema.TableFields_Person.Name.ToString()];
                    arrowKeysAllowed = true;
                }
            }
        }

        private void SelectSubscription(string id)
		{
            // Linear scan for the first row whose Id text equals id; making its StartDate cell
            // current scrolls it into view. When nothing matches, the selection and current cell
            // stay as they were.
            for (int index = 0; index < subscriptionGrid.RowCount; index++)
            {
                if (subscriptionGrid.Rows[index].Cells[DatabaseSchema.TableFields_Subscription.Id.ToString()].Value.ToString() == id)
                {
                    subscriptionGrid.Rows[index].Selected = true;
                    subscriptionGrid.CurrentCell = subscriptionGrid.Rows[index].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()];
                    break;
                }
            }
        }

        private void SelectInsurance(string id)
        {
            // Same scan over the insurance grid; the StartDate cell becomes current for the
            // matching row.
            for (int index = 0; index < insuranceGrid.RowCount; index++)
            {
                if (insuranceGrid.Rows[index].Cells[DatabaseSchema.TableFields_Insurance.Id.ToString()].Value.ToString() == id)
                {
                    insuranceGrid.Rows[index].Selected = true;
                    insuranceGrid.CurrentCell = insuranceGrid.Rows[index].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()];
                    break;
                }
            }
        }
        private void SelectCardAccess(string id)
        {
            // Same scan over the access grid, making the NbAccessUsed cell current for the row
            // whose Id matches.
            for (int index = 0; index < accessGrid.RowCount; index++)
            {
                if (accessGrid.Rows[index].Cells[DatabaseSchema.TableFields_CardXAccess.Id.ToString()].Value.ToString() == id)
                {
                    accessGrid.Rows[index].Selected = true;
                    accessGrid.CurrentCell = accessGrid.Rows[index].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()];
                    break;
                }
            }
        }

        private void SelectMemo(string id)
        {
            // Same scan over the memo grid; the Memo text cell becomes current so the selected
            // note is in view.
            for (int index = 0; index < memoGrid.RowCount; index++)
            {
                if (memoGrid.Rows[index].Cells[DatabaseSchema.TableFields_Memo.Id.ToString()].Value.ToString() == id)
                {
                    memoGrid.Rows[index].Selected = true;
                    memoGrid.CurrentCell = memoGrid.Rows[index].Cells[DatabaseSchema.TableFields_Memo.Memo.ToString()];
                    break;
                }
            }
        }

        private void SelectSubscriptionRow(string id)
        {
            // Scans the subscription grid by Id and makes the StartDate cell of the first match
            // current, in the same way as SelectSubscription.
            for (int index = 0; index < subscriptionGrid.RowCount; index++)
            {
                if (subscriptionGrid.Rows[index].Cells[DatabaseSchema.TableFields_Subscription.Id.ToString()].Value.ToString() == id)
                {
                    subscriptionGrid.Rows[index].Selected = true;
                    subscriptionGrid.CurrentCell = subscriptionGrid.Rows[index].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()];
                    break;
                }
            }
        }

        private void SelectContact(string id)
        {
            // Same scan over the contact grid, making the Name cell current for the matching row.
            for (int index = 0; index < contactGrid.RowCount; index++)
            {
                if (contactGrid.Rows[index].Cells[DatabaseSchema.TableFields_PersonContact.Id.ToString()].Value.ToString() == id)
                {
                    contactGrid.Rows[index].Selected = true;
                    contactGrid.CurrentCell = contactGrid.Rows[index].Cells[DatabaseSchema.TableFields_PersonContact.Name.ToString()];
                    break;
                }
            }
        }

        
        // Menu personne - création d'une personne
        private void OnAddPersonClick(object sender, EventArgs e)
        {
            AddPerson();
        }

        // Création d'une personne
        private void AddPerson()
		{
            // EntryForm is shown modally, so the code below runs only after the dialog closes; the
            // person grid is reloaded only when the form reports Saved.
            EntryForm form = new EntryForm();
            form.ShowDialog();
		    if (form.Saved)
		    {
                // The cast gives null a type, which selects the ReloadGrid overload that takes a
                // BindingSource.
                this.ReloadGrid((BindingSource)null);
		    }
		}
        // Nouvel abonnement
        private void AddSubscription()
        {
            // Any exception from the dialog, the reload or the reselection is shown in a message
            // box with the assembly name as caption and the error icon, and it does not propagate.
            try
            {
                // The editor receives the selected person's id as text from card.Id().
                PeriodEditForm form = new PeriodEditForm(card.Id().ToString());
                form.ShowDialog();
                if (form.IsSaved())
                {
                    // The reload reads personGrid.CurrentCell; if it is null, the
                    // NullReferenceException goes to the catch below and appears as an error box.
                    LoadSubscriptions(personGrid.CurrentCell.RowIndex);
                    // Reselection runs after the reload so that the new row exists when it is
                    // looked up by the id that ResultId returns.
                    SelectSubscription(form.ResultId());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        // Modification abonnement
        private void EditSubscription()
        {
            try
            {
                Subscription subscription;
                // With exactly one subscription that row is selected automatically, so the user
                // need not click it. With zero rows CurrentCell is null and the message branch
                // runs. With several rows, the current cell picks the row.
                if (subscriptionGrid.RowCount == 1)
                {
                    subscriptionGrid.Rows[0].Selected = true;
                    subscriptionGrid.CurrentCell = subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()];
                }
                else if (subscriptionGrid.CurrentCell == null)
                {
                    // Explains to the user that a subscription has to be chosen first; the method
                    // then returns without opening the editor.
                    string message = StringTable.GetString423();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                subscription = new Subscription();
                // The Id text of the current row is parsed as a Guid and used as the key; new Guid
                // throws FormatException for text that is not a GUID, which the catch turns into
                // the error box. The loaded record replaces subscription through the out
                // parameter.
                subscription.TryLoadByKey(DatabaseSchema.TableFields_Subscription.Id.ToString(), new Guid(subscriptionGrid.Rows[subscriptionGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Subscription.Id.ToString()].Value.ToString()), out subscription);
                // The editor receives both the loaded record and the person id, unlike the add
                // path, which passes only the id.
                PeriodEditForm form = new PeriodEditForm(subscription, card.Id().ToString());
                form.ShowDialog();
                if (form.IsSaved())
                {
                    LoadSubscriptions(personGrid.CurrentCell.RowIndex);
                    SelectSubscription(form.ResultId());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void OnSubscriptionsBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs whenever the grid finishes binding and removes whatever selection it holds, so
            // a freshly loaded list shows no highlighted row until one is chosen or selected in
            // code.
            subscriptionGrid.ClearSelection();
        }

        // Nouvelle assurance
        private void AddInsurance()
        {
            try
            {
                // DateRangeForm opens with only the person id, which the edit path pairs with an
                // existing record.
                DateRangeForm form = new DateRangeForm(card.Id().ToString());
                form.ShowDialog();
                if (form.Saved())
                {
                    LoadInsurances(personGrid.CurrentCell.RowIndex);
                    // The new insurance is looked up by the text that ResultText returns, after
                    // the grid has been reloaded.
                    SelectInsurance(form.ResultText());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        // Nouvel accès
        private void AddCardAccess()
        {
            try
            {
                // The access editor opens with the person id as text; after a save the access grid
                // is reloaded and recoloured.
                EntryEditorForm2 form = new EntryEditorForm2(card.Id().ToString());
                form.ShowDialog();
                if (form.Saved())
                {
                    LoadCardAccesses(personGrid.CurrentCell.RowIndex);
                    // Selection uses the string that Result returns, matched against the Id column
                    // of the access grid.
                    SelectCardAccess(form.Result());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        // Modification d'une assurance
        private void EditInsurance()
        {
            try
            {
                Policy policy;
                // Same rules as EditSubscription: a lone row is selected automatically, and with
                // no current cell the user is told to choose a row.
                if (insuranceGrid.RowCount == 1)
                {
                    insuranceGrid.Rows[0].Selected = true;
                    insuranceGrid.CurrentCell = insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()];
                }
                else if (insuranceGrid.CurrentCell == null)
                {
                    // Asks for an insurance to be chosen first; the method returns without opening
                    // the dialog.
                    string message = StringTable.GetString424();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                policy = new Policy();
                // The current row's Id text, parsed as a Guid, is passed to TryLoadByToken
                // together with the Insurance Id field name; the out parameter replaces policy
                // with the loaded record.
                policy.TryLoadByToken(DatabaseSchema.TableFields_Insurance.Id.ToString(), new Guid(insuranceGrid.Rows[insuranceGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Insurance.Id.ToString()].Value.ToString()), out policy);
                // The dialog is opened with the loaded policy and the person id, and after a save
                // the insurance grid is reloaded and the saved row reselected by ResultText.
                DateRangeForm form = new DateRangeForm(policy, card.Id().ToString());
                form.ShowDialog();
                if (form.Saved())
                {
                    LoadInsurances(personGrid.CurrentCell.RowIndex);
                    SelectInsurance(form.ResultText());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
