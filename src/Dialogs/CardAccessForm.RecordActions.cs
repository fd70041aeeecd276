/*
 * Handles record actions for a person's detail grids: subscriptions, insurances, card accesses,
 * ranks, courses, memos and contacts. Each edit or delete method first resolves one grid row. It
 * then either confirms and deletes through a data object, or opens a modal editor, and afterwards
 * reloads that grid for the row current in personGrid. All of them share one shape: auto-select
 * when the grid has exactly one row, otherwise require a current cell, and report any exception in
 * an error box instead of letting it escape. The card field supplies the person's id, title and
 * code to editors and prompts. Binding-complete handlers clear selection and colour memo rows,
 * while the person-level handlers reload personGrid and set isDirty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using App.Database.Commands;
using App.Sales;
using App.Text;

namespace Dialogs
{
    internal partial class CardAccessForm : Form
    {
        /// <summary>
        /// Opens the access editor for the chosen card access and, after a save, rebuilds the
        /// access grid and reselects the saved row. The row's Id cell must hold a GUID string; an
        /// empty or non-GUID value throws inside the try, so no editor opens.
        /// </summary>
        private void EditCardAccess()
        {
            // Any failure in row lookup, GUID parsing, casts or the data calls is caught below and
            // shown as GetString19 plus the exception text. The window stays open and the grid
            // keeps whatever state it had when the failing step ran; every method in this class
            // follows the same pattern.
            try
            {
                // With exactly one row the user may never have clicked it, so the row is selected
                // and NbAccessUsed made current, because every later step finds the row through
                // CurrentCell.RowIndex. With zero rows CurrentCell is null and the else branch
                // stops with a message. With several rows the user's current cell decides the row.
                if (this.accessGrid.RowCount == 1) { this.accessGrid.Rows[0].Selected = true; this.accessGrid.CurrentCell = this.accessGrid.Rows[0].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()]; }
                else if (this.accessGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString425();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Course cardAccess = new Course();
                // The freshly built instance is only a target: the out argument replaces
                // cardAccess with whatever TryLoadByCodeAndId yields, and its return value is not
                // checked, so the editor receives that result as it is.
                cardAccess.TryLoadByCodeAndId(DatabaseSchema.TableFields_CardXAccess.Id.ToString(), new Guid(this.accessGrid.Rows[this.accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.Id.ToString()].Value.ToString()), out cardAccess);
                EntryEditorForm2 editor = new EntryEditorForm2(cardAccess, card.Id().ToString());
                editor.ShowDialog();
                // The reload takes personGrid's current row index, so personGrid.CurrentCell must
                // be non-null here, or a NullReferenceException goes to the catch.
                // SelectCardAccess runs after the reload because the rows it searches are rebuilt
                // by it.
                if (editor.Saved()) { LoadCardAccesses(this.personGrid.CurrentCell.RowIndex); SelectCardAccess(editor.Result()); }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }

        /// <summary>
        /// Runs after each rebinding of the insurance grid. ClearSelection only removes the
        /// highlight; it does not set CurrentCell, which the insurance methods test.
        /// </summary>
        private void OnInsuranceGridBound(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.insuranceGrid.ClearSelection();
        }

        /// <summary>
        /// Asks for confirmation showing the subscription's period and the card's title and code,
        /// then deletes by id and reloads the subscription grid; answering No leaves grid and data
        /// untouched.
        /// </summary>
        private void DeleteSubscription()
        {
            try
            {
                // Same one-row rule as the other grids, here making StartDate the current cell.
                if (this.subscriptionGrid.RowCount == 1) { this.subscriptionGrid.Rows[0].Selected = true; this.subscriptionGrid.CurrentCell = this.subscriptionGrid.Rows[0].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()]; }
                else if (this.subscriptionGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString423();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string question = StringTable.GetString426() + Environment.NewLine + Environment.NewLine;
                // StartDate and EndDate are cast straight to DateTime, so a null or DBNull cell
                // throws and the prompt is never shown. Both dates are formatted with
                // GetString252, with GetString427 between them and GetString49 after the end date.
                question = question + ((DateTime)this.subscriptionGrid.Rows[this.subscriptionGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Subscription.StartDate.ToString()].Value).ToString(StringTable.GetString252()) + StringTable.GetString427() + Convert.ToString(((DateTime)this.subscriptionGrid.Rows[this.subscriptionGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Subscription.EndDate.ToString()].Value).ToString(StringTable.GetString252())) + StringTable.GetString49() + Environment.NewLine + Environment.NewLine + StringTable.GetString428();
                question = question + this.card.Title() + StringTable.GetString49() + this.card.Code() + StringTable.GetString429() + Environment.NewLine + Environment.NewLine + StringTable.GetString430();
                DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    // Only the Id is assigned on the new Subscription before Delete is called; no
                    // other field is loaded.
                    Subscription subscription = new Subscription();
                    subscription.Id(new Guid(this.subscriptionGrid.Rows[this.subscriptionGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Subscription.Id.ToString()].Value.ToString()));
                    subscription.Delete();
                    // Reloading for personGrid's current row makes the grid show the state after
                    // the delete.
                    LoadSubscriptions(this.personGrid.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }
        /// <summary>
        /// Follows the same steps as DeleteSubscription for insurances, deleting a Policy instead.
        /// </summary>
        private void DeleteInsurance()
        {
            try
            {
                if (this.insuranceGrid.RowCount == 1) { this.insuranceGrid.Rows[0].Selected = true; this.insuranceGrid.CurrentCell = this.insuranceGrid.Rows[0].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()]; }
                else if (this.insuranceGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString424();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string question = StringTable.GetString431() + Environment.NewLine + Environment.NewLine;
                question = question + ((DateTime)this.insuranceGrid.Rows[this.insuranceGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Insurance.StartDate.ToString()].Value).ToString(StringTable.GetString252()) + StringTable.GetString427() + Convert.ToString(((DateTime)this.insuranceGrid.Rows[this.insuranceGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Insurance.EndDate.ToString()].Value).ToString(StringTable.GetString252())) + StringTable.GetString49() + Environment.NewLine + Environment.NewLine + StringTable.GetString428();
                question = question + this.card.Title() + StringTable.GetString49() + this.card.Code() + StringTable.GetString429() + Environment.NewLine + Environment.NewLine + StringTable.GetString432();
                DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    Policy policy = new Policy();
                    // The id is read from column index 0, not by field name, so the column at
                    // index 0 of insuranceGrid must hold the insurance id as a GUID string.
                    policy.Id(new Guid(this.insuranceGrid.Rows[this.insuranceGrid.CurrentCell.RowIndex].Cells[0].Value.ToString()));
                    policy.Delete();
                    LoadInsurances(this.personGrid.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }
        /// <summary>
        /// Confirms with the access's usage counts and the card's identity, then deletes the Course
        /// entry by id and reloads the access grid.
        /// </summary>
        private void DeleteCardAccess()
        {
            try
            {
                if (this.accessGrid.RowCount == 1) { this.accessGrid.Rows[0].Selected = true; this.accessGrid.CurrentCell = this.accessGrid.Rows[0].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()]; }
                else if (this.accessGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString433();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // NbAccessUsed and NbAccessMax are read through ToString rather than cast, so any
                // value type works. For used 3 and max 10 the line reads 3, then GetString435,
                // then 10. A null cell still throws and lands in the error box.
                string question = StringTable.GetString434() + Environment.NewLine + Environment.NewLine + this.accessGrid.Rows[this.accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessUsed.ToString()].Value.ToString() + StringTable.GetString435() + this.accessGrid.Rows[this.accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.NbAccessMax.ToString()].Value.ToString() + Environment.NewLine + Environment.NewLine + StringTable.GetString428();
                question = question + this.card.Title() + StringTable.GetString49() + this.card.Code() + StringTable.GetString429() + Environment.NewLine + Environment.NewLine + StringTable.GetString436();
                DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    Course cardAccess = new Course();
                    cardAccess.Id(new Guid(this.accessGrid.Rows[this.accessGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_CardXAccess.Id.ToString()].Value.ToString()));
                    cardAccess.Delete();
                    LoadCardAccesses(this.personGrid.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }

        /// <summary>
        /// Removes a rank entry of the current person after a confirmation that names the rank and
        /// the card.
        /// </summary>
        private void DeletePersonRank()
        {
            try
            {
                // One-row rule again, with the Name column made current because its value appears
                // in the prompt.
                if (this.rankGrid.RowCount == 1) { this.rankGrid.Rows[0].Selected = true; this.rankGrid.CurrentCell = this.rankGrid.Rows[0].Cells[DatabaseSchema.TableFields_PersonRankView.Name.ToString()]; }
                else if (this.rankGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString437();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string question = StringTable.GetString438() + this.rankGrid.Rows[this.rankGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonRankView.Name.ToString()].Value.ToString() + Environment.NewLine + StringTable.GetString439() + this.card.Title() + StringTable.GetString49() + this.card.Code() + StringTable.GetString429();
                DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    CourseEnrollment personRank = new CourseEnrollment();
                    // The rank grid is bound to a view, and the entry to delete is identified by
                    // its lPersonRankId column rather than an Id column, so that column must exist
                    // in rankGrid.
                    personRank.Id(new Guid(this.rankGrid.Rows[this.rankGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonRankView.lPersonRankId.ToString()].Value.ToString()));
                    personRank.Delete();
                    LoadRanks(this.personGrid.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return;
        }

        /// <summary>
        /// Removes a course entry of the current person after a confirmation that names the course
        /// title and the card.
        /// </summary>
        private void DeleteCourse()
        {
            try
            {
                if (this.courseGrid.RowCount == 1) { this.courseGrid.Rows[0].Selected = true; this.courseGrid.CurrentCell = this.courseGrid.Rows[0].Cells[DatabaseSchema.TableFields_PersonCourseView.Title.ToString()]; }
                else if (this.courseGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString91();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string question = StringTable.GetString440() + this.courseGrid.Rows[this.courseGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonCourseView.Title.ToString()].Value.ToString() + Environment.NewLine + StringTable.GetString441() + this.card.Title() + StringTable.GetString49() + this.card.Code() + StringTable.GetString429();
                DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    PersonCourse personCourse = new PersonCourse();
                    // As with ranks, the course grid comes from a view and the deleted
                    // PersonCourse is identified by lPersonCourseId.
                    personCourse.Id(new Guid(this.courseGrid.Rows[this.courseGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonCourseView.lPersonCourseId.ToString()].Value.ToString()));
                    personCourse.Delete();
                    LoadCourses(this.personGrid.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return;
        }
        /// <summary>
        /// Opens the memo editor with only the card id, so it starts without a memo. On save the
        /// memo grid is rebuilt and the memo selected by the id the editor returns.
        /// </summary>
        private void AddMemo()
        {
            try
            {
                NoteEditorForm noteEditor = new NoteEditorForm(card.Id().ToString());
                noteEditor.ShowDialog();
                if (noteEditor.GetSaved()) { LoadMemos(this.personGrid.CurrentCell.RowIndex); SelectMemo(noteEditor.GetResultId()); }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }

        /// <summary>
        /// Runs after each bind of memoGrid to reset selection, fix the column order and colour
        /// rows by importance.
        /// </summary>
        private void FormatMemoGrid(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.memoGrid.ClearSelection();
            // Setting a DisplayIndex shifts the other columns, so order matters. Memo goes to 0
            // and the GetString417 column to 1.
            this.memoGrid.Columns[DatabaseSchema.TableFields_Memo.Memo.ToString()].DisplayIndex = 0; this.memoGrid.Columns[StringTable.GetString417()].DisplayIndex = 1;
            // IsPopup is then put at 0, which pushes Memo to 1 and the GetString417 column to 2.
            // The final order is IsPopup, Memo, then that column.
            this.memoGrid.Columns[DatabaseSchema.TableFields_Memo.IsPopup.ToString()].DisplayIndex = 0;
            // Colours are set on each row object after binding, so rows built by a later bind get
            // them only through this handler again.
            foreach (DataGridViewRow row in this.memoGrid.Rows)
            {
                object importance = row.Cells[DatabaseSchema.TableFields_Memo.ImportanceLevel.ToString()].Value;
                // The as cast turns non-string values, such as DBNull for a missing level, into
                // null, and those rows keep the default style.
                string level = importance as string;
                if (level == null) continue;
                // Only two importance strings are recognised. The first gives white text on dark
                // red (185, 10, 0), the second white on orange (241, 112, 48); any other level
                // keeps the default colours.
                if (level == StringTable.GetString442()) { row.DefaultCellStyle.ForeColor = Color.White; row.DefaultCellStyle.BackColor = Color.FromArgb(185, 10, 0); }
                else if (level == StringTable.GetString443()) { row.DefaultCellStyle.ForeColor = Color.White; row.DefaultCellStyle.BackColor = Color.FromArgb(241, 112, 48); }
            }
            return ;
        }
        /// <summary>
        /// Opens the memo editor on the stored memo and reselects it after a save.
        /// </summary>
        private void EditMemo()
        {
            try
            {
                if (this.memoGrid.RowCount == 1) { this.memoGrid.Rows[0].Selected = true; this.memoGrid.CurrentCell = this.memoGrid.Rows[0].Cells[DatabaseSchema.TableFields_Memo.Memo.ToString()]; }
                else if (this.memoGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString445();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Memo memo = new Memo();
                // The out argument replaces memo with the TryLoadByToken result, and the return
                // value is ignored, just as for card accesses.
                memo.TryLoadByToken(DatabaseSchema.TableFields_Memo.Id.ToString(), new Guid(this.memoGrid.Rows[this.memoGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Memo.Id.ToString()].Value.ToString()), out memo);
                NoteEditorForm noteEditor = new NoteEditorForm(memo, card.Id().ToString());
                noteEditor.ShowDialog();
                if (noteEditor.GetSaved()) { LoadMemos(this.personGrid.CurrentCell.RowIndex); SelectMemo(noteEditor.GetResultId()); }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return;
        }

        /// <summary>
        /// Opens the schedule editor on the chosen rank entry, found through lPersonRankId, and
        /// reloads ranks after a save.
        /// </summary>
        private void EditPersonRank()
        {
            try
            {
                if (this.rankGrid.RowCount == 1) { this.rankGrid.Rows[0].Selected = true; this.rankGrid.CurrentCell = this.rankGrid.Rows[0].Cells[DatabaseSchema.TableFields_PersonRankView.Name.ToString()]; }
                else if (this.rankGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString437();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                CourseEnrollment personRank = new CourseEnrollment();
                personRank.TryLoadByKey(DatabaseSchema.TableFields_lPersonRank.Id.ToString(), new Guid(this.rankGrid.Rows[this.rankGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonRankView.lPersonRankId.ToString()].Value.ToString()), out personRank);
                // This header puts the code before the title, with GetString49 between them. The
                // confirmation prompts use the reverse order.
                string personName = this.card.Code() + StringTable.GetString49() + this.card.Title();
                ScheduleForm scheduleForm = new ScheduleForm(personRank, personName, this.card.Id());
                scheduleForm.ShowDialog();
                // Only the rank grid is reloaded; no row is reselected afterwards.
                if (scheduleForm.get_Saved()) { LoadRanks(this.personGrid.CurrentCell.RowIndex); }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }

        /// <summary>
        /// Confirms with the memo's creation value and the card's identity, then deletes the memo
        /// by id and reloads the memo grid.
        /// </summary>
        private void DeleteMemo()
        {
            try
            {
                if (this.memoGrid.RowCount == 1) { this.memoGrid.Rows[0].Selected = true; this.memoGrid.CurrentCell = this.memoGrid.Rows[0].Cells[DatabaseSchema.TableFields_Memo.Memo.ToString()]; }
                else if (this.memoGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString445();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string question = StringTable.GetString446() + Environment.NewLine + Environment.NewLine;
                // The CreationDate cell is converted with ToString and capped at 20 characters. A
                // 25-character value shows its first 20 followed by GetString447, while one of 20
                // or fewer is shown whole. A null Value throws and ends in the error box.
                if (this.memoGrid.Rows[this.memoGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Memo.CreationDate.ToString()].Value.ToString().Length > 20) { question = question + this.memoGrid.Rows[this.memoGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Memo.CreationDate.ToString()].Value.ToString().Substring(0, 20) + StringTable.GetString447(); }
                else { question = question + this.memoGrid.Rows[this.memoGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Memo.CreationDate.ToString()].Value.ToString(); }
                question = question + Environment.NewLine + Environment.NewLine + StringTable.GetString428() + this.card.Title() + StringTable.GetString49() + this.card.Code() + StringTable.GetString429() + Environment.NewLine + Environment.NewLine + StringTable.GetString448();
                DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    Memo memo = new Memo();
                    memo.Id(new Guid(this.memoGrid.Rows[this.memoGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_Memo.Id.ToString()].Value.ToString()));
                    memo.Delete();
                    LoadMemos(this.personGrid.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return;
        }
        /// <summary>
        /// Opens the contact editor with only the card id, then on save reloads contacts and
        /// selects the saved contact by the id the editor returns.
        /// </summary>
        private void AddContact()
        {
            try
            {
                RecordEditForm contactEditor = new RecordEditForm(card.Id().ToString());
                contactEditor.ShowDialog();
                if (contactEditor.get_Saved()) { LoadContacts(this.personGrid.CurrentCell.RowIndex); SelectContact(contactEditor.get_SavedId()); }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }

        /// <summary>
        /// Opens the contact editor on the stored contact and reselects it after a save.
        /// </summary>
        private void EditContact()
        {
            try
            {
                if (this.contactGrid.RowCount == 1) { this.contactGrid.Rows[0].Selected = true; this.contactGrid.CurrentCell = this.contactGrid.Rows[0].Cells[DatabaseSchema.TableFields_PersonContact.Name.ToString()]; }
                else if (this.contactGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString449();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ContactRecord contact = new ContactRecord();
                // TryFindByKey replaces contact through its out argument; its return value is not
                // checked before the editor opens.
                contact.TryFindByKey(DatabaseSchema.TableFields_PersonContact.Id.ToString(), new Guid(this.contactGrid.Rows[this.contactGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonContact.Id.ToString()].Value.ToString()), out contact);
                RecordEditForm contactEditor = new RecordEditForm(contact, card.Id().ToString());
                contactEditor.ShowDialog();
                if (contactEditor.get_Saved()) { LoadContacts(this.personGrid.CurrentCell.RowIndex); SelectContact(contactEditor.get_SavedId()); }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }
        /// <summary>
        /// Confirms with the contact's name, family name and relationship plus the card's identity,
        /// then deletes the contact by id and reloads contacts.
        /// </summary>
        private void DeleteContact()
        {
            try
            {
                if (this.contactGrid.RowCount == 1) { this.contactGrid.Rows[0].Selected = true; this.contactGrid.CurrentCell = this.contactGrid.Rows[0].Cells[DatabaseSchema.TableFields_PersonContact.Name.ToString()]; }
                else if (this.contactGrid.CurrentCell == null)
                {
                    string message = StringTable.GetString449();
                    MessageBox.Show(message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string question = StringTable.GetString450() + Environment.NewLine + Environment.NewLine;
                // Name, FamillyName and Relationship are read with ToString. A DBNull cell gives
                // an empty string, while a null Value throws before the prompt appears.
                question = question + this.contactGrid.Rows[this.contactGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonContact.Name.ToString()].Value.ToString() + StringTable.GetString49() + this.contactGrid.Rows[this.contactGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonContact.FamillyName.ToString()].Value.ToString() + StringTable.GetString451() + this.contactGrid.Rows[this.contactGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonContact.Relationship.ToString()].Value.ToString() + StringTable.GetString130() + Environment.NewLine + Environment.NewLine + StringTable.GetString428();
                question = question + this.card.Title() + StringTable.GetString49() + this.card.Code() + StringTable.GetString429() + Environment.NewLine + Environment.NewLine + StringTable.GetString452();
                DialogResult answer = MessageBox.Show(question, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    ContactRecord contact = new ContactRecord();
                    contact.Id(new Guid(this.contactGrid.Rows[this.contactGrid.CurrentCell.RowIndex].Cells[DatabaseSchema.TableFields_PersonContact.Id.ToString()].Value.ToString()));
                    contact.Delete();
                    LoadContacts(this.personGrid.CurrentCell.RowIndex);
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }

        /// <summary>
        /// Clears the highlight after each rebinding of the contact grid. CurrentCell is not
        /// changed by this call.
        /// </summary>
        private void OnContactGridBound(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.contactGrid.ClearSelection();
        }
        private void OnPersonSelected(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Items 1 and 2 are enabled only when personGrid has at least one row, and item 0 keeps
        /// its state. The menu opens at (0, addButton.Height) in the button's coordinates, just
        /// below its left edge. With a 23-pixel button it appears 23 pixels down.
        /// </summary>
        private void ShowActionMenu(object sender, System.EventArgs e)
        {
            if (this.personGrid.RowCount > 0)
            {
                this.actionMenu.Items[1].Enabled = true;
                this.actionMenu.Items[2].Enabled = true;
            }
            else
            {
                this.actionMenu.Items[1].Enabled = false;
                this.actionMenu.Items[2].Enabled = false;
            }
            actionMenu.Show(addButton, new System.Drawing.Point(0, this.addButton.Height));
        }
        /// <summary>
        /// Opens the person editor without a card. When it is accepted, the result is either one
        /// saved person id or a list of search results, and the grid is reloaded to match.
        /// </summary>
        private void EditPerson(object sender, System.EventArgs e)
        {
            try
            {
                PersonEditForm personEditor = new PersonEditForm(currentAccount, config);
                personEditor.ShowDialog();
                if (personEditor.Accepted())
                {
                    // A ResultId that differs from GetString1 takes this branch. The grid is
                    // reloaded with null, meaning no result list, and the person with that id is
                    // selected.
                    if (personEditor.ResultId() != StringTable.GetString1())
                    {
                        // autoSelectFirst is cleared before each reload, and the SelectPerson call
                        // that follows chooses the row.
                        autoSelectFirst = false;
                        ReloadGrid(null);
                        SelectPerson(personEditor.ResultId());
                        isDirty = true;
                    }
                    else if (personEditor.SearchResults() != null)
                    {
                        // This branch runs only when ResultId equals GetString1 and search results
                        // exist. If neither holds, nothing changes even though the editor was
                        // accepted.
                        autoSelectFirst = false;
                        // changeSet takes MatchSearch when the editor supplies one. Otherwise the
                        // existing changeSet receives ExportFormat.LocalView and
                        // ReportColumn.PeopleAddingContext through its two Kind overloads, so it
                        // must already be non-null.
                        if (personEditor.MatchSearch() != null) { changeSet = personEditor.MatchSearch(); }
                        else { changeSet.Kind(ExportFormat.LocalView); changeSet.Kind(ReportColumn.PeopleAddingContext); }
                        ReloadGrid(personEditor.SearchResults());
                        // The first row's Person Id is selected after loading the results, so the
                        // list must hold at least one row. An empty list makes Rows[0] throw after
                        // the grid was already reloaded, and isDirty stays unchanged.
                        SelectPerson(personGrid.Rows[0].Cells[DatabaseSchema.TableFields_Person.Id.ToString()].Value.ToString());
                        isDirty = true;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }
        /// <summary>
        /// Both handlers go to AddPerson2, so they share one behaviour.
        /// </summary>
        private void OnRankAdded(object sender, System.EventArgs e)
        {
            AddPerson2();
        }
        private void OnCourseAdded(object sender, System.EventArgs e)
        {
            AddPerson2();
        }
        /// <summary>
        /// Opens the person editor on the current card with the same account and config. After
        /// acceptance it reloads the whole grid and reselects by the card's id.
        /// </summary>
        private void AddPerson2()
        {
            try
            {
                PersonEditForm personEditor = new PersonEditForm(card, currentAccount, config);
                personEditor.ShowDialog();
                if (personEditor.Accepted())
                {
                    autoSelectFirst = false;
                    ReloadGrid(null);
                    // Selection uses card.Id() rather than any editor result, so the row chosen is
                    // always the current card's own id.
                    SelectPerson(card.Id().ToString());
                    isDirty = true;
                }
            }
            catch (Exception ex) { MessageBox.Show(StringTable.GetString19() + Environment.NewLine + ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            return ;
        }

        /// <summary>
        /// Both refresh handlers only call SaveAllChanges, so they behave identically.
        /// </summary>
        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            SaveAllChanges();
        }

        private void OnPersonRefreshed(object sender, System.EventArgs e)
        {
            SaveAllChanges();
        }
    }
}
