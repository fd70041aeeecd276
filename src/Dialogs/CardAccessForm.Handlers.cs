/*
 * Handlers for a member detail window. The context menus on the subscription, insurance, memo,
 * rank, course and contact grids enable their items according to whether a card is loaded and
 * whether the grid has rows, then dispatch to add, edit and delete helpers elsewhere in the class.
 * Each filter handler replaces the shared changeSet criteria and calls RefreshPersonSelection,
 * which reloads personGrid and either selects its first row or clears the details. After a Yes
 * answer, SaveAllChanges deletes every row shown in the detail grids, the photo file and the card
 * with its linked records, then refreshes the same way. The busy cursor is switched through
 * SetBusyState, which marshals onto the UI thread with Invoke. Shared state includes card,
 * changeSet, isDirty, autoSelectFirst, arrowKeysAllowed and the row index fields contextRowIndex,
 * layoutVersion, defaultRowIndex and previousRow.
 */
using App.Text;
using App.Database.Commands;
using App.Sales;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Drawing;

namespace Dialogs
{
    internal partial class CardAccessForm : Form
    {
        #region Customs
        /// <summary>
        /// Builds a yes/no question from StringTable texts and the card's title and code. On Yes it
        /// deletes, in order, the rows shown in the subscription, insurance, contact, memo, access,
        /// rank and course grids, then the photo file, then the card and, conditionally, config and
        /// currentAccount. It finishes by reloading the person list. On No nothing is deleted and
        /// nothing is refreshed.
        /// </summary>
        private void SaveAllChanges()
        {
            // This outer handler reports any exception raised while the question is composed or
            // shown, prefixed with StringTable.GetString19(). Exceptions from the deletions are
            // handled by the inner catch instead.
            try
            {
                //QUESTION
                string msg =
                    StringTable.GetString453() + System.Environment.NewLine + System.Environment.NewLine +
                    card.Title() + StringTable.GetString49() + card.Code() + System.Environment.NewLine + System.Environment.NewLine +
                    StringTable.GetString454() + System.Environment.NewLine + System.Environment.NewLine +
                    StringTable.GetString455();
                // The dialog caption is the executing assembly's name, like every message box in
                // this form.
                System.Windows.Forms.DialogResult re = 
                    System.Windows.Forms.MessageBox.Show(msg, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (re == System.Windows.Forms.DialogResult.Yes)
                {
                    // The busy cursor is switched on before the first delete, and the finally
                    // block switches it off again even if a delete throws.
                    SetBusyState(true);
                    try
                    {
                        PresenceRecord ccSubscriptions;

                        //subscriptions
                        foreach (DataGridViewRow dr in subscriptionGrid.Rows)
                        {
                            // Only the Id is assigned before Delete is called on the new object.
                            Subscription item = new Subscription();
                            item.Id(new Guid(dr.Cells[DatabaseSchema.TableFields_Subscription.Id.ToString()].Value.ToString()));
                            item.Delete();
                        }

                        //insurance
                        foreach (DataGridViewRow dr in insuranceGrid.Rows)
                        {
                            Policy item = new Policy();
                            item.Id(new Guid(dr.Cells[DatabaseSchema.TableFields_Insurance.Id.ToString()].Value.ToString()));
                            item.Delete();
                        }

                        //person contact
                        foreach (DataGridViewRow dr in contactGrid.Rows)
                        {
                            ContactRecord item = new ContactRecord();
                            item.Id(new Guid(dr.Cells[DatabaseSchema.TableFields_PersonContact.Id.ToString()].Value.ToString()));
                            item.Delete();
                        }

                        //memo
                        foreach (DataGridViewRow dr in memoGrid.Rows)
                        {
                            Memo item = new Memo();
                            item.Id(new Guid(dr.Cells[DatabaseSchema.TableFields_Memo.Id.ToString()].Value.ToString()));
                            item.Delete();
                        }

                        //card
                        foreach (DataGridViewRow dr in accessGrid.Rows)
                        {
                            Course item = new Course();
                            item.Id(new Guid(dr.Cells[DatabaseSchema.TableFields_CardXAccess.Id.ToString()].Value.ToString()));
                            item.Delete();
                        }

                        //personrank
                        foreach (DataGridViewRow dr in rankGrid.Rows)
                        {
                            // Rank rows take their Id from the lPersonRankId column of the view
                            // and are deleted through CourseEnrollment objects.
                            CourseEnrollment item = new CourseEnrollment();
                            item.Id(new Guid(dr.Cells[DatabaseSchema.TableFields_PersonRankView.lPersonRankId.ToString()].Value.ToString()));
                            item.Delete();
                        }

                        //personcourse
                        foreach (DataGridViewRow dr in courseGrid.Rows)
                        {
                            // Course rows take their Id from the lPersonCourseId column and are
                            // deleted through PersonCourse objects.
                            PersonCourse item = new PersonCourse();
                            item.Id(new Guid(dr.Cells[DatabaseSchema.TableFields_PersonCourseView.lPersonCourseId.ToString()].Value.ToString()));
                            item.Delete();
                        }

                        //Imager
                        if (photoBox.ImageLocation != StringTable.GetString1() && photoBox.ImageLocation != null)
                        {
                            ImageStore item = new ImageStore();
                            item.DeleteImage(Path.GetFileName(photoBox.ImageLocation));
                        }

                        //person
                        ccSubscriptions = new PresenceRecord();
                        ccSubscriptions.DeleteByMember(card.Id());
                        // TypeId and OwnerId are read into strings before card.Delete(). The two
                        // checks below therefore use the card's values from before the deletion.
                        string origchoir = card.TypeId().ToString();
                        string origteach = card.OwnerId().ToString();
                        card.Delete();
                        // config is deleted only when the captured TypeId text differs from
                        // StringTable.GetString1().
                        if (origchoir != StringTable.GetString1())
                        {
                            config.Delete();
                        }
                        // currentAccount is deleted only when the captured OwnerId text differs
                        // from StringTable.GetString1() and an account was found for it.
                        if (origteach != StringTable.GetString1() && currentAccount != null)
                        {
                            currentAccount.Delete();
                        }

                        // This is the same reload sequence as RefreshPersonSelection, followed by
                        // setting isDirty. autoSelectFirst is cleared so that ReloadGrid does not
                        // choose a row itself; the first remaining row is selected explicitly, or
                        // the details are cleared when the list is empty.
                        autoSelectFirst = false;
                        ReloadGrid(null);
                        isDirty = true;

                        if (personGrid.Rows.Count > 0)
                        {
                            SelectPerson(personGrid.Rows[0].Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString());
                        }
                        else
                        {
                            ClearDetails();
                        }
                    }
                    catch (Exception exc)
                    {
                        // Failures during deletion show only the exception text, without the
                        // GetString19 prefix used elsewhere.
                        MessageBox.Show(exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    finally
                    {
                        SetBusyState(false);
                    }
                }
            }
            catch (Exception exc2)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc2.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// The handlers of the subscription menu set isDirty after every call, whether or not the
        /// helper changed anything.
        /// </summary>
        private void OnAddItemClicked(object se, System.EventArgs evt)
        {
            AddSubscription();
            isDirty = true;
        }
        private void OnEditItemClicked(object se, System.EventArgs evt)
        {
            EditSubscription();
            isDirty = true;
        }
        /// <summary>
        /// Runs DeleteSubscription and then sets isDirty, like the add and edit handlers above.
        /// </summary>
        private void OnEditSubscriptionClicked(object se, System.EventArgs evt)
        {
            DeleteSubscription();
            isDirty = true;
        }
        private void ShowSubscriptionMenu(object se, System.EventArgs evt)
        {
            // With a point of (0, Height) in the button's own coordinates, the menu's top-left
            // corner sits at the button's bottom-left corner.
            subscriptionMenu.Show(editButton, new Point(0, editButton.Height));    //subscription select button
        }
        /// <summary>
        /// Runs AddInsurance. The three insurance handlers call SetFiltering(true) after the helper
        /// rather than setting isDirty.
        /// </summary>
        private void OnAddSubscriptionClicked(object se, System.EventArgs evt)
        {
            AddInsurance();   //insurance
            SetFiltering(true);
        }
        /// <summary>
        /// Runs EditInsurance, then SetFiltering(true).
        /// </summary>
        private void OnAddInsuranceClicked(object se, System.EventArgs evt)
        {
            EditInsurance();
            SetFiltering(true);
        }
        /// <summary>
        /// Runs DeleteInsurance, then SetFiltering(true).
        /// </summary>
        private void OnAddMemoClicked(object se, System.EventArgs evt)
        {
            DeleteInsurance();
            SetFiltering(true);
        }
        private void ShowInsuranceMenu(object se, System.EventArgs evt)
        {
            // Opens insuranceMenu directly below insuranceButton.
            insuranceMenu.Show(insuranceButton, new Point(0, insuranceButton.Height));
        }
        private void ShowMemoMenu(object se, System.EventArgs evt)
        {
            memoMenu.Show(memoButton, new Point(0, memoButton.Height));
        }
        /// <summary>
        /// Runs AddMemo. None of the memo and contact handlers below sets isDirty or filtering.
        /// </summary>
        private void OnPictureShowClicked(object se, System.EventArgs evt)
        {
            AddMemo();
        }
        /// <summary>
        /// Runs EditMemo.
        /// </summary>
        private void OnPictureClearClicked(object se, System.EventArgs evt)
        {
            EditMemo();
        }
        /// <summary>
        /// Runs DeleteMemo.
        /// </summary>
        private void OnInsuranceMenuOpen(object se, System.EventArgs evt)
        {
            DeleteMemo();
        }
        /// <summary>
        /// Runs AddContact.
        /// </summary>
        private void OnMemoMenuOpen(object se, System.EventArgs evt)
        {
            AddContact();     
        }
        /// <summary>
        /// Runs EditContact.
        /// </summary>
        private void OnCourseMenuOpen(object se, System.EventArgs evt)
        {
            EditContact();
        }
        /// <summary>
        /// Runs DeleteContact.
        /// </summary>
        private void OnContactMenuOpen(object se, System.EventArgs evt)
        {
            DeleteContact();
        }

        private void EnableBusyState()
        {
            SetBusyState(true);
        }
        /// <summary>
        /// EnableBusyState runs on a new foreground thread. SetBusyState then uses Invoke to
        /// perform the cursor change on the form's UI thread, blocking the new thread until that
        /// call completes.
        /// </summary>
        private void StartBusyThread()
        {
            Thread t = new Thread(EnableBusyState) {};
            t.Start();
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Load handler. The title colours and separators are applied before the try block, so
        /// their exceptions are not reported here. Inside the try block, data folders are ensured
        /// before StartLoading and focus moves to personGrid.
        /// </summary>
        private void InitializeForm(object se, System.EventArgs evt)
        {
            #region General
            ApplyTitleColors();
            ConfigureSeparators();
            try
            {
                // While arrowKeysAllowed is false, OnReloadRequested ignores requests. It is
                // cleared before loading starts and again in the catch block.
                arrowKeysAllowed = false;
                EnableEditFields();
                SetBusyState(true);
                EnsureDataFolders();
                StartLoading();
                this.ActiveControl = personGrid;
                // The footer is 30 pixels high, and its top is placed 30 pixels above the form's
                // outer height.
                footerPanel.Height = 30;
                footerPanel.Top = this.Height - 30;
                footerPanel.BackColor = System.Drawing.Color.Gainsboro;
            }
            catch (Exception exc)
            {
                arrowKeysAllowed = false;
                MessageBox.Show(exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            #endregion
        }
        private void OnRankBindingComplete(object se, DataGridViewBindingCompleteEventArgs evt)
        {
            #region ActiveRank

            // DataGridView selects a row after binding; clearing the selection leaves no rank row
            // highlighted until the user picks one.
            rankGrid.ClearSelection();
            #endregion
        }
        private void OnCourseBindingComplete(object se, DataGridViewBindingCompleteEventArgs evt)
        {
            #region ActiveCourse
            // Clears the default selection after the course grid is bound, as is done for ranks.
            courseGrid.ClearSelection();
            #endregion
        }

        /// <summary>
        /// Opens ItemPickerDialog for the current card, with header text built from card.Title()
        /// and StringTable.GetString49(). The dialog is shown only if it does not already report
        /// Cancelled() after construction. When it reports Changed(), the courses for the current
        /// person row are reloaded and the row matching DisplayName() is selected.
        /// </summary>
        private void EditSubscription(object se, System.EventArgs evt)
        {
            #region Person subscription
            try
            {
                string query = card.Title() + StringTable.GetString49() + card.Title();
                ItemPickerDialog dt = new ItemPickerDialog(query, card.Id());

                if (!dt.Cancelled())
                {
                    dt.ShowDialog();
                    if (dt.Changed())
                    {
                        // personGrid.CurrentCell must be set here. A null current cell throws, and
                        // the catch below reports it.
                        LoadCourses(personGrid.CurrentCell.RowIndex);
                        SelectSubscriptionRow(dt.DisplayName());
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }


        private void ShowCourseMenu(object se, System.EventArgs evt)
        {
            #region Course
            // Opens courseMenu directly below courseButton.
            courseMenu.Show(courseButton, new Point(0, courseButton.Height));
            #endregion
        }
        private void ShowContactMenu(object se, System.EventArgs evt)
        {
            #region Contact
            // Opens contactMenu directly below contactButton.
            contactMenu.Show(contactButton, new Point(0, contactButton.Height));
            #endregion
        }
        /// <summary>
        /// Shows CourseListForm modally and reloads the current person's courses only when the
        /// dialog reports DataChanged().
        /// </summary>
        private void OpenCourseDialog(object se, System.EventArgs evt)
        {
            #region Person course
            try
            {
                CourseListForm dt = new CourseListForm();
                dt.ShowDialog();
                if (dt.DataChanged())
                {
                    LoadCourses(personGrid.CurrentCell.RowIndex);           //person update
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        /// <summary>
        /// Runs DeleteCourse.
        /// </summary>
        private void OnReloadClicked(object se, System.EventArgs evt)
        {
            DeleteCourse();
        }

        #region GLOBALEVENTS
        /// <summary>
        /// Switches between the wait cursor and the default cursor through Invoke, so it may be
        /// called from the UI thread or from another thread, as StartBusyThread does.
        /// </summary>
        private void SetBusyState(bool state)
        {
            try
            {
                if (state)
                {
                    Invoke(new MethodInvoker(ShowWaitCursor));
                }
                else
                {
                    Invoke(new MethodInvoker(ShowDefaultCursor));
                }
            }
            catch (Exception exc)
            {
                // Invoke throws when the form's window handle does not exist yet or is gone; such
                // errors are reported rather than propagated.
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Shows ButtonImages.GetActiveImage() on the sender only when the sender is a PictureBox;
        /// any other sender is ignored.
        /// </summary>
        private void ShowPicture(object se)
        {
            if (se is PictureBox)
            {
                (se as PictureBox).Image = ButtonImages.GetActiveImage();
            }
        }
        /// <summary>
        /// Restores ButtonImages.GetInactiveImage() on a PictureBox sender; other senders are
        /// ignored.
        /// </summary>
        private void ClearPicture(object se)
        {
            if (se is PictureBox)
            {
                (se as PictureBox).Image = ButtonImages.GetInactiveImage();
            }
        }

        private void ShowPictureHandler(object se, System.EventArgs evt)
        {
            ShowPicture(se);
        }
        private void ClearPictureHandler(object se, System.EventArgs evt)
        {
            ClearPicture(se);
        }

        /// <summary>
        /// Item 0 is changed only when card is null; this method never re-enables it. Items 1 and 2
        /// follow the row count, so an empty grid disables both before the menu opens under
        /// subscriptionsIcon.
        /// </summary>
        private void ShowSubscriptionContextMenu(object se, System.EventArgs evt)
        {
            if (card == null)
                subscriptionMenu.Items[0].Enabled = false;

            if (subscriptionGrid.RowCount > 0)
            {
                subscriptionMenu.Items[1].Enabled = true;
                subscriptionMenu.Items[2].Enabled = true;
            }
            else
            {
                subscriptionMenu.Items[1].Enabled = false;
                subscriptionMenu.Items[2].Enabled = false;
            }

            subscriptionMenu.Show(subscriptionsIcon, new Point(0, subscriptionsIcon.Height));
        }

        /// <summary>
        /// Applies the same enabling rules as the subscription menu, using insuranceGrid's rows,
        /// and opens the menu under insuranceIcon.
        /// </summary>
        private void ShowInsuranceContextMenu(object se, System.EventArgs evt)
        {
            if (card == null)
                insuranceMenu.Items[0].Enabled = false;

            if (insuranceGrid.RowCount > 0)
            {
                insuranceMenu.Items[1].Enabled = true;
                insuranceMenu.Items[2].Enabled = true;
            }
            else
            {
                insuranceMenu.Items[1].Enabled = false;
                insuranceMenu.Items[2].Enabled = false;
            }

            insuranceMenu.Show(insuranceIcon, new Point(0, insuranceIcon.Height));
        }
        /// <summary>
        /// Applies the same enabling rules using memoGrid's rows and opens the menu under memoIcon.
        /// </summary>
        private void ShowMemoContextMenu(object se, System.EventArgs evt)
        {
            if (card == null)
                memoMenu.Items[0].Enabled = false;

            if (memoGrid.RowCount > 0)
            {
                memoMenu.Items[1].Enabled = true;
                memoMenu.Items[2].Enabled = true;
            }
            else
            {
                memoMenu.Items[1].Enabled = false;
                memoMenu.Items[2].Enabled = false;
            }

            memoMenu.Show(memoIcon, new Point(0, memoIcon.Height));
        }
        /// <summary>
        /// courseMenu has only items 0 and 1 managed here; item 1 is enabled only when courseGrid
        /// has rows.
        /// </summary>
        private void ShowCourseContextMenu(object se, System.EventArgs evt)
        {
            if (card == null)
                courseMenu.Items[0].Enabled = false;

            if (courseGrid.RowCount > 0)
            {
                courseMenu.Items[1].Enabled = true;
            }
            else
            {
                courseMenu.Items[1].Enabled = false;
            }

            courseMenu.Show(courseIcon, new Point(0, courseIcon.Height));
        }
        /// <summary>
        /// Applies the same enabling rules using contactGrid's rows and opens the menu under
        /// contactIcon.
        /// </summary>
        private void ShowContactContextMenu(object se, System.EventArgs evt)
        {
            if (card == null)
                contactMenu.Items[0].Enabled = false;

            if (contactGrid.RowCount > 0)
            {
                contactMenu.Items[1].Enabled = true;
                contactMenu.Items[2].Enabled = true;
            }
            else
            {
                contactMenu.Items[1].Enabled = false;
                contactMenu.Items[2].Enabled = false;
            }

            contactMenu.Show(contactIcon, new Point(0, contactIcon.Height));
        }

        /// <summary>
        /// optionsIcon opens addressContextMenu, anchored below the icon.
        /// </summary>
        private void ShowOptionsIconMenu(object se, System.EventArgs evt)
        {
            addressContextMenu.Show(optionsIcon, new Point(0, optionsIcon.Height));
        }

        /// <summary>
        /// addressButton opens phoneContextMenu, anchored below the button.
        /// </summary>
        private void ShowToolsMenu(object se, System.EventArgs evt)
        {
            phoneContextMenu.Show(addressButton, new Point(0, addressButton.Height));
        }
        #endregion

        #region Background

        /// <summary>
        /// Reloads personGrid with the current changeSet. It then selects the first row's person by
        /// its Id cell, or clears the detail panes when no person matches.
        /// </summary>
        private void RefreshPersonSelection()
        {
            autoSelectFirst = false;
            ReloadGrid(null);

            if (personGrid.Rows.Count > 0)
            {
                SelectPerson(personGrid.Rows[0].Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString());
            }
            else
            {
                ClearDetails();
            }
        }
        /// <summary>
        /// Every filter handler follows the same order: RefreshOnUiThread, then a fresh
        /// SearchCriteria so that no earlier criterion carries over, then RefreshPersonSelection.
        /// Type1 uses ExportFormat.Course and Type2 uses ExportFormat.AllCourses. Kind1 uses
        /// ReportColumn.Name, Kind2 Area and Kind3 Teacher. This handler sets Course and Name.
        /// </summary>
        private void ApplyFilterType1Kind1(object se, System.EventArgs evt)
        {
            //Course
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.Course);
                changeSet.Kind(ReportColumn.Name);

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ExportFormat.Course with ReportColumn.Teacher.
        /// </summary>
        private void ApplyFilterType1Kind3(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.Course);
                changeSet.Kind(ReportColumn.Teacher);

                RefreshPersonSelection();

            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ExportFormat.AllCourses. The column comes from CommonHelpers.GetReportKind applied
        /// to the kind stored in CommonHelpers.LogSettings.
        /// </summary>
        private void ApplyFilterType2Current(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.AllCourses);
                changeSet.Kind(CommonHelpers.GetReportKind(CommonHelpers.LogSettings.GetCurrentKind()));

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ExportFormat.Course, with the column taken from the stored current kind, as in
        /// ApplyFilterType2Current.
        /// </summary>
        private void ApplyFilterType1Current(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.Course);
                changeSet.Kind(CommonHelpers.GetReportKind(CommonHelpers.LogSettings.GetCurrentKind()));

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ExportFormat.Course with ReportColumn.Area.
        /// </summary>
        private void ApplyFilterType1Kind2(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.Course);
                changeSet.Kind(ReportColumn.Area);

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ExportFormat.AllCourses with ReportColumn.Name.
        /// </summary>
        private void ApplyFilterType2Kind1(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.AllCourses);
                changeSet.Kind(ReportColumn.Name);

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ExportFormat.AllCourses with ReportColumn.Teacher.
        /// </summary>
        private void ApplyFilterType2Kind3(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.AllCourses);
                changeSet.Kind(ReportColumn.Teacher);

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Sets ExportFormat.AllCourses with ReportColumn.Area.
        /// </summary>
        private void ApplyFilterType2Kind2(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.AllCourses);
                changeSet.Kind(ReportColumn.Area);

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Lets the user pick a value in LookupForm for ExportFormat.Next. Only when
        /// SelectedValue() differs from StringTable.GetString1() are the criteria replaced and the
        /// list reloaded; otherwise changeSet and personGrid stay as they were.
        /// </summary>
        private void ApplyCustomFilter4(object se, System.EventArgs evt)
        {
            try
            {
                ExportFormat context = ExportFormat.Next;
                LookupForm dialog = new LookupForm(context);
                dialog.ShowDialog();
                if (dialog.SelectedValue() != StringTable.GetString1())
                {
                    RefreshOnUiThread();

                    changeSet = new SearchCriteria();
                    // Kind is called three times with different argument types: the format,
                    // ReportColumn.Unknown and the selected value string. The selected text goes
                    // to Subtype.
                    changeSet.Kind(context);
                    changeSet.Kind(ReportColumn.Unknown);
                    changeSet.Kind(dialog.SelectedValue());
                    changeSet.Subtype(dialog.SelectedText());

                    RefreshPersonSelection();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// The only filter that also clears changeHistory. It sets ExportFormat.Drwing with
        /// ReportColumn.Empty.
        /// </summary>
        private void ApplyFilterType3Kind9(object se, System.EventArgs evt)
        {
            try
            {
                RefreshOnUiThread();

                changeSet = null;
                changeHistory = null;
                changeSet = new SearchCriteria();
                changeSet.Kind(ExportFormat.Drwing);
                changeSet.Kind(ReportColumn.Empty);

                RefreshPersonSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region AutoChange

        /// <summary>
        /// Acts only while arrowKeysAllowed is true and personGrid has rows. It stores
        /// contextRowIndex in layoutVersion and computes defaultRowIndex from it. It clears the
        /// flag so that further requests are ignored until other code sets it again, and it starts
        /// detailsWorker. RunWorkerAsync throws if the worker is still busy, and the cleared flag
        /// keeps this handler from calling it twice.
        /// </summary>
        private void OnReloadRequested(object se, System.EventArgs evt)
        {
            if (arrowKeysAllowed == true)
            {
                if (personGrid.RowCount > 0)
                {
                    layoutVersion = contextRowIndex;
                    arrowKeysAllowed = false;
                    ComputeNextRowIndex();
                    SetBusyState(true);
                    detailsWorker.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// The stored index is kept unless it is the last row, in which case it wraps to 0. For
        /// example, with 5 rows (last index 4), layoutVersion 2 gives 2 and layoutVersion 4 gives
        /// 0.
        /// </summary>
        private void ComputeNextRowIndex()
        {
            defaultRowIndex = layoutVersion < (personGrid.RowCount - 1) ? layoutVersion : 0;
        }
        #endregion

        private void OnPersonGridCellMouseDown(object se, DataGridViewCellMouseEventArgs evt)
        {
            /// Select current Cell and shows the contextmenu
            actionMenu.Items[1].Enabled = true;
            // Items 1 and 2 are enabled for any mouse button, undoing the disabling done by
            // OnPersonGridMouseDown for clicks on empty space.
            actionMenu.Items[2].Enabled = true;

            if (evt.Button == MouseButtons.Right)
            {
                // ComputeNextRowIndex reads layoutVersion, not contextRowIndex. The index it
                // yields is therefore based on the row last stored by OnReloadRequested.
                contextRowIndex = evt.RowIndex;
                ComputeNextRowIndex();

                // A row index of -1 means the column header. Header clicks neither select a row
                // nor show the menu.
                if (evt.RowIndex != -1)
                {
                    // Selection and CurrentCell are changed only when the clicked row differs from
                    // previousRow, so right-clicking the same row again leaves the current cell as
                    // it is.
                    if (contextRowIndex != previousRow)
                    {
                        previousRow = contextRowIndex;
                        personGrid.Rows[contextRowIndex].Selected = true;
                        personGrid.CurrentCell = personGrid.Rows[contextRowIndex].Cells[DatabaseSchema.TableFields_Person.Name.ToString()];
                    }

                    // The menu opens at the mouse position in screen coordinates.
                    actionMenu.Show(Cursor.Position);
                }
            }
        }
        private void OnPersonGridMouseDown(object se, MouseEventArgs evt)
        {
            /// Show Context menu at opging(of empty place) 
            if (evt.Button == MouseButtons.Right)
            {
                // A right-click on the grid background disables the row actions (items 1 and 2).
                // UpdateActivationItem adjusts the remaining item before the menu opens at the
                // cursor.
                actionMenu.Items[1].Enabled = false;
                actionMenu.Items[2].Enabled = false;

                UpdateActivationItem();
                actionMenu.Show(Cursor.Position);
            }
        }

        #region Serach

        private void OnSearchBoxDropDown(object se, System.EventArgs evt)
        {
            // Opens the drop-down list as soon as the combo box's DropDown event fires.
            filterBox.DroppedDown = true;
        }
        private void OnSearchBoxSelected(object se, System.EventArgs evt)
        {
            // Handles only selections made while the box has focus. A null selection, such as
            // index -1 set during rebinding, is skipped.
            if (!filterBox.Focused) return;

            /// Select an entry
            if (filterBox.SelectedItem != null)
            {
                // The entry keyed by StringTable.GetString404() heads the list built in
                // OnSearchTextChanged and is never passed to SelectPerson.
                if (((KeyValuePair<string, string>)filterBox.SelectedItem).Key != StringTable.GetString404())
                {
                    // The item's key is the person's Id, taken from personGrid's Id column.
                    string id = ((KeyValuePair<string, string>)filterBox.SelectedItem).Key;
                    SelectPerson(id);
                }
            }
        }
        #endregion

        #region GLOBALEVENTS
        /// <summary>
        /// Enables edit and delete for any button. On a right-click on a data row it selects that
        /// row, makes its StartDate cell current and opens the menu at the cursor.
        /// </summary>
        private void OnSubscriptionCellMouseDown(object se, DataGridViewCellMouseEventArgs evt)
        {
            /// Select current Cell and shows the contextmenu
            subscriptionMenu.Items[1].Enabled = true;
            subscriptionMenu.Items[2].Enabled = true;

            if (evt.Button == MouseButtons.Right)
            {
                if (evt.RowIndex != -1)
                {
                    subscriptionGrid.Rows[evt.RowIndex].Selected = true;
                    subscriptionGrid.CurrentCell = subscriptionGrid.Rows[evt.RowIndex].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()];
                    subscriptionGrid.Refresh();

                    subscriptionMenu.Show(Cursor.Position);
                }
            }
        }
        /// <summary>
        /// On any click with no card loaded, add is disabled. A right-click on empty grid space
        /// disables the row actions and shows the menu.
        /// </summary>
        private void OnSubscriptionGridMouseDown(object se, MouseEventArgs evt)
        {
            /// Show Context menu at opging(of empty place) 
            if (card == null)
                subscriptionMenu.Items[0].Enabled = false;

            if (evt.Button == MouseButtons.Right)
            {
                subscriptionMenu.Items[1].Enabled = false;
                subscriptionMenu.Items[2].Enabled = false;

                subscriptionMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Same pattern as the subscription grid, using insuranceGrid and its StartDate cell.
        /// </summary>
        private void OnInsuranceCellMouseDown(object se, DataGridViewCellMouseEventArgs evt)
        {
            insuranceMenu.Items[1].Enabled = true;
            insuranceMenu.Items[2].Enabled = true;
            /// Select current Cell and shows the contextmenu
            if (evt.Button == MouseButtons.Right)
            {
                if (evt.RowIndex != -1)
                {
                    insuranceGrid.Rows[evt.RowIndex].Selected = true;
                    insuranceGrid.CurrentCell = insuranceGrid.Rows[evt.RowIndex].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()];
                    insuranceGrid.Refresh();
                    insuranceMenu.Show(Cursor.Position);
                }
            }
        }
        /// <summary>
        /// Handles empty space in the insurance grid with the same rules as the subscription grid.
        /// </summary>
        private void OnInsuranceGridMouseDown(object se, MouseEventArgs evt)
        {
            /// Show Context menu at opging(of empty place) 
            if (card == null)
                insuranceMenu.Items[0].Enabled = false;

            if (evt.Button == MouseButtons.Right)
            {
                insuranceMenu.Items[1].Enabled = false;
                insuranceMenu.Items[2].Enabled = false;

                insuranceMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Same pattern for memoGrid, making the Memo cell current.
        /// </summary>
        private void OnMemoCellMouseDown(object se, DataGridViewCellMouseEventArgs evt)
        {
            memoMenu.Items[1].Enabled = true;
            memoMenu.Items[2].Enabled = true;
            if (evt.Button == MouseButtons.Right)
            {
                if (evt.RowIndex != -1)
                {
                    memoGrid.Rows[evt.RowIndex].Selected = true;
                    memoGrid.CurrentCell = memoGrid.Rows[evt.RowIndex].Cells[DatabaseSchema.TableFields_Memo.Memo.ToString()];
                    memoGrid.Refresh();
                    memoMenu.Show(Cursor.Position);
                }
            }
        }
        /// <summary>
        /// Handles empty space in the memo grid in the same way.
        /// </summary>
        private void OnMemoGridMouseDown(object se, MouseEventArgs evt)
        {
            if (card == null)
                memoMenu.Items[0].Enabled = false;

            if (evt.Button == MouseButtons.Right)
            {
                memoMenu.Items[1].Enabled = false;
                memoMenu.Items[2].Enabled = false;
                memoMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Same pattern for rankGrid, making the Name cell of the rank view current.
        /// </summary>
        private void OnRankCellMouseDown(object se, DataGridViewCellMouseEventArgs evt)
        {
            rankMenu.Items[1].Enabled = true;
            rankMenu.Items[2].Enabled = true;
            if (evt.Button == MouseButtons.Right)
            {
                if (evt.RowIndex != -1)
                {
                    rankGrid.Rows[evt.RowIndex].Selected = true;
                    rankGrid.CurrentCell = rankGrid.Rows[evt.RowIndex].Cells[DatabaseSchema.TableFields_PersonRankView.Name.ToString()];
                    rankGrid.Refresh();
                    rankMenu.Show(Cursor.Position);
                }
            }
        }
        /// <summary>
        /// Handles empty space in the rank grid in the same way.
        /// </summary>
        private void OnRankGridMouseDown(object se, MouseEventArgs evt)
        {
            if (card == null)
                rankMenu.Items[0].Enabled = false;

            if (evt.Button == MouseButtons.Right)
            {
                rankMenu.Items[1].Enabled = false;
                rankMenu.Items[2].Enabled = false;
                rankMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// courseMenu has a single row action (item 1). The Title cell becomes current on a
        /// right-click on a data row.
        /// </summary>
        private void OnCourseCellMouseDown(object se, DataGridViewCellMouseEventArgs evt)
        {
            courseMenu.Items[1].Enabled = true;
            if (evt.Button == MouseButtons.Right)
            {
                if (evt.RowIndex != -1)
                {
                    courseGrid.Rows[evt.RowIndex].Selected = true;
                    courseGrid.CurrentCell = courseGrid.Rows[evt.RowIndex].Cells[DatabaseSchema.TableFields_PersonCourseView.Title.ToString()];
                    courseGrid.Refresh();
                    courseMenu.Show(Cursor.Position);
                }
            }
        }
        /// <summary>
        /// For courses, only item 1 is disabled on a right-click on empty space.
        /// </summary>
        private void OnCourseGridMouseDown(object se, MouseEventArgs evt)
        {
            if (card == null)
                courseMenu.Items[0].Enabled = false;

            if (evt.Button == MouseButtons.Right)
            {
                courseMenu.Items[1].Enabled = false;
                courseMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Same pattern for contactGrid, making the Name cell current.
        /// </summary>
        private void OnContactCellMouseDown(object se, DataGridViewCellMouseEventArgs evt)
        {
            contactMenu.Items[1].Enabled = true;
            contactMenu.Items[2].Enabled = true;
            if (evt.Button == MouseButtons.Right)
            {
                if (evt.RowIndex != -1)
                {
                    contactGrid.Rows[evt.RowIndex].Selected = true;
                    contactGrid.CurrentCell = contactGrid.Rows[evt.RowIndex].Cells[DatabaseSchema.TableFields_PersonContact.Name.ToString()];
                    contactGrid.Refresh();
                    contactMenu.Show(Cursor.Position);
                }
            }
        }
        /// <summary>
        /// Handles empty space in the contact grid with the same rules.
        /// </summary>
        private void OnContactGridMouseDown(object se, MouseEventArgs evt)
        {
            if (card == null)
                contactMenu.Items[0].Enabled = false;

            if (evt.Button == MouseButtons.Right)
            {
                contactMenu.Items[1].Enabled = false;
                contactMenu.Items[2].Enabled = false;
                contactMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Shows RankingForm modally and reloads the current person's ranks only when it reports
        /// changes.
        /// </summary>
        private void OpenAddDialog(object se, System.EventArgs evt)
        {
            #region Rank
            try
            {
                RankingForm dt = new RankingForm();
                dt.ShowDialog();
                if (dt.GetHasChanges())
                {
                    LoadRanks(personGrid.CurrentCell.RowIndex);   //person update
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        /// <summary>
        /// Runs DeletePersonRank.
        /// </summary>
        private void OnAddCourseClicked(object se, System.EventArgs evt)
        {
            DeletePersonRank();
        }
        /// <summary>
        /// Opens ScheduleForm for the card, titled with its title and code. The dialog is shown
        /// only if CloseWhenEmpty is false after construction, and the ranks are reloaded when it
        /// reports Saved.
        /// </summary>
        private void EditPersonDialog(object se, System.EventArgs evt)
        {
            #region Schedule
            try
            {
                string query = card.Title() + StringTable.GetString49() + card.Code();
                ScheduleForm dt = new ScheduleForm(query, card.Id());


                if (!dt.CloseWhenEmpty)
                {
                    dt.ShowDialog();
                    if (dt.Saved)
                    {
                        LoadRanks(personGrid.CurrentCell.RowIndex);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }

        /// <summary>
        /// Applies the same item rules as the other icon menus, using rankGrid's rows, and anchors
        /// the menu below avatarBox.
        /// </summary>
        private void ShowRankIconMenu(object se, System.EventArgs evt)
        {
            if (card == null)
                rankMenu.Items[0].Enabled = false;

            if (rankGrid.RowCount > 0)
            {
                rankMenu.Items[1].Enabled = true;
                rankMenu.Items[2].Enabled = true;
            }
            else
            {
                rankMenu.Items[1].Enabled = false;
                rankMenu.Items[2].Enabled = false;
            }

            rankMenu.Show(avatarBox, new Point(0, avatarBox.Height));
        }
        /// <summary>
        /// Forwards the sender to ShowPicture, so only PictureBox senders change image.
        /// </summary>
        private void OnPhotoShowRequested(object se, System.EventArgs evt)
        {
            ShowPicture(se);
        }
        /// <summary>
        /// Forwards the sender to ClearPicture.
        /// </summary>
        private void OnPhotoClearRequested(object se, System.EventArgs evt)
        {
            ClearPicture(se);
        }
        /// <summary>
        /// Runs EditPersonRank.
        /// </summary>
        private void OnSubscriptionsMenuRequested(object se, System.EventArgs evt)
        {
            EditPersonRank();
        }

        /// <summary>
        /// For column index 5 the tooltip shows that cell's text; other columns set the tooltip to
        /// StringTable.GetString1(). Errors such as a header row index of -1 or a null cell value
        /// are swallowed, leaving the tooltip unchanged.
        /// </summary>
        private void UpdateRankTooltip(object se, DataGridViewCellEventArgs evt)
        {
            try
            {
                if (evt.ColumnIndex == 5)
                {
                    cellToolTip.SetToolTip(rankGrid, rankGrid[evt.ColumnIndex, evt.RowIndex].Value.ToString());
                }
                else
                {
                    cellToolTip.SetToolTip(rankGrid, StringTable.GetString1());
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works like ApplyCustomFilter4 but looks up values for ExportFormat.Rank. Cancelling or
        /// choosing no value leaves the current list untouched.
        /// </summary>
        private void ApplyCustomFilter5(object se, System.EventArgs evt)
        {
            try
            {
                ExportFormat context = ExportFormat.Rank;
                LookupForm dialog = new LookupForm(context);
                dialog.ShowDialog();
                if (dialog.SelectedValue() != StringTable.GetString1())
                {
                    RefreshOnUiThread();

                    changeSet = new SearchCriteria();
                    changeSet.Kind(context);
                    changeSet.Kind(ReportColumn.Unknown);
                    changeSet.Kind(dialog.SelectedValue());
                    changeSet.Subtype(dialog.SelectedText());

                    RefreshPersonSelection();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private void ShowRankButtonMenu(object se, System.EventArgs evt)
        {
            // Opens rankMenu below avatarButton without re-evaluating which items are enabled.
            rankMenu.Show(avatarButton, new Point(0, avatarButton.Height));
        }

        /// <summary>
        /// An empty text restores the full list through PopulatePersonComboBox. Otherwise the items
        /// are rebuilt from the rows currently in personGrid, keeping only those whose Name,
        /// GetString49 separator and FamillyName contain the typed text. The match ignores case
        /// because both sides are upper-cased; for example, "ab" matches a name "xAbc".
        /// </summary>
        private void OnSearchTextChanged(object se, System.EventArgs evt)
        {

            /// Search
            if (filterBox.Text == string.Empty)
            {
                PopulatePersonComboBox();
            }
            else
            {
                string query = filterBox.Text;
                try
                {
                    // Items cannot be cleared while a DataSource is set, so the binding is removed
                    // first.
                    filterBox.DataSource = null;
                    filterBox.Items.Clear();
                    Dictionary<string, string> source = new Dictionary<string, string>();
                    // The GetString404 entry is always added first. OnSearchBoxSelected ignores
                    // it.
                    source.Add(StringTable.GetString404(), StringTable.GetString1());
                    foreach (DataGridViewRow row in personGrid.Rows)
                    {
                        string dbValue = string.Concat(row.Cells[DatabaseSchema.TableFields_Person.Name.ToString()].Value.ToString(), StringTable.GetString49(), row.Cells[DatabaseSchema.TableFields_Person.FamillyName.ToString()].Value.ToString());
                        if (dbValue.ToUpper().Contains(query.ToUpper()))
                        {
                            // Dictionary.Add throws on a repeated key. Two grid rows with the same
                            // Id would therefore end in the error message below, with the list
                            // left unbound.
                            source.Add(row.Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString(), string.Concat(row.Cells[DatabaseSchema.TableFields_Person.Name.ToString()].Value.ToString(), StringTable.GetString49(), row.Cells[DatabaseSchema.TableFields_Person.FamillyName.ToString()].Value.ToString()));
                        }
                    }
                    filterBox.DataSource = new BindingSource(source, null);
                    filterBox.DisplayMember = StringTable.GetString405();
                    filterBox.ValueMember = StringTable.GetString406();
                    // Rebinding changes the selection and the text. Clearing the selection,
                    // restoring the typed text and moving the caret to its end lets typing
                    // continue where it left off.
                    filterBox.SelectedIndex = -1;
                    filterBox.Text = query;
                    filterBox.Select(filterBox.Text.Length, 0);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(StringTable.GetString19() + System.Environment.NewLine + exc.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion
        #endregion
    }
}
