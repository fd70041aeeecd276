/*
 * Records a member's visit from a scanned card code. It finds the member profile, reports the card
 * policy period, decides whether the visit counts against a subscription or a prepaid pass, stores
 * one presence row and reports each step to the main window. CheckIn and CheckInWithPass fill this
 * object's fields through the paired read/write methods, compute the visit number from the
 * member's stored presences, and only then call Insert, NotifyClient and SendFormula. CheckIn sets
 * the shared alertLevel field while it runs, and the background worker started in its finally
 * block reads it to pick a sound. LoadWeek renumbers one member's presences over a seven-day
 * window; Delete calls it, and CheckIn calls it on request.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using App.Database.Commands;
using App.Text;
using Dialogs;
using GarroFen.Resoucres;

namespace App.Sales
{
    /// <summary>
    /// Presence entity stored through the inherited gateway. Several methods cast gateway to
    /// PresenceMapping, so they depend on the constructor assigning that type.
    /// </summary>
    class PresenceRecord : EntityBase2
    {
        #region Declarations
        private System.DateTime? date;
        private System.Guid memberId;
        private System.Guid cardId;
        /// <summary>
        /// CheckIn stores here whether the subscription period is active, not a check-in event.
        /// </summary>
        private bool checkedIn;
        /// <summary>
        /// CheckIn stores here whether the card policy period is active.
        /// </summary>
        private bool checkedOut;
        /// <summary>
        /// CheckIn stores the subscription end date here, so it is null when the subscription has
        /// none.
        /// </summary>
        private System.DateTime? checkInTime;
        /// <summary>
        /// CheckIn stores the card policy end date here; BuildSummary prints a different line when
        /// it is null.
        /// </summary>
        private System.DateTime? checkOutTime;
        private string note;
        /// <summary>
        /// Holds the subscription's PeriodCount, the visit limit, where 0 means no limit and is
        /// shown as a separate label rather than a number.
        /// </summary>
        private int visits;
        /// <summary>
        /// Holds the member's visit number. CheckIn sets it to the stored count plus one, and
        /// LoadWeek overwrites it with the row's position in the week.
        /// </summary>
        private int quota;
        /// <summary>
        /// Holds a PrintTarget value converted to int; BuildSummary compares against the same
        /// conversions to choose its section.
        /// </summary>
        private int kind;
        /// <summary>
        /// Created per instance, including the temporary instances built by TryLoad and LoadWeek;
        /// only CheckIn starts it.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Reset to Success at the start of each CheckIn and raised to Warning or Error as checks
        /// fail; OnDoWork reads it afterwards.
        /// </summary>
        private AlertLevel alertLevel;
        /// <summary>
        /// Created only in OnDoWork; OnWorkCompleted stops it, so it stays null until the worker
        /// has run once.
        /// </summary>
        private SoundPlayer player;

        /// <summary>
        /// Each field is exposed as a pair of overloads with the same name: the parameterless one
        /// reads the field and the one taking a value writes it.
        /// </summary>
        public System.DateTime? Date()
        {
            return date;
        }

        public void Date(System.DateTime? value)
        {
            date = value;
        }

        public System.Guid MemberId()
        {
            return memberId;
        }

        public void MemberId(System.Guid value)
        {
            memberId = value;
        }

        public System.Guid CardId()
        {
            return cardId;
        }

        public void CardId(System.Guid value)
        {
            cardId = value;
        }

        public bool CheckedIn()
        {
            return checkedIn;
        }

        public void CheckedIn(bool value)
        {
            checkedIn = value;
        }

        public bool CheckedOut()
        {
            return checkedOut;
        }

        public void CheckedOut(bool value)
        {
            checkedOut = value;
        }

        public System.DateTime? CheckInTime()
        {
            return checkInTime;
        }

        public void CheckInTime(System.DateTime? value)
        {
            checkInTime = value;
        }

        public System.DateTime? CheckOutTime()
        {
            return checkOutTime;
        }

        public void CheckOutTime(System.DateTime? value)
        {
            checkOutTime = value;
        }

        public string Note()
        {
            return note;
        }

        public void Note(string value)
        {
            note = value;
        }

        public int Visits()
        {
            return visits;
        }

        public void Visits(int value)
        {
            visits = value;
        }

        public int Quota()
        {
            return quota;
        }

        public void Quota(int value)
        {
            quota = value;
        }

        public int Kind()
        {
            return kind;
        }

        public void Kind(int value)
        {
            kind = value;
        }
        #endregion
        /// <summary>
        /// Initialize all the elements of Presence class
        /// </summary>
        public PresenceRecord()
        {
            // Must stay a PresenceMapping, because CountByMember and the range queries cast
            // gateway to that type.
            gateway = new PresenceMapping();
            date = null;
            memberId = System.Guid.Empty;
            cardId = System.Guid.Empty;
            checkedIn = false;
            checkedOut = false;
            checkInTime = null;
            checkOutTime = null;
            // The note starts as the GetString1 value from the string table, the same value the
            // row loaders compare columns against.
            note = StringTable.GetString1();
            kind = 0;
            // The event handlers are attached once here, so each instance keeps one worker for its
            // whole life.
            worker = new BackgroundWorker();
            // Progress reporting and cancellation are switched on, but the progress handler does
            // nothing.
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += OnDoWork;
            worker.RunWorkerCompleted += OnWorkCompleted;
            worker.ProgressChanged += OnProgressChanged;
        }

        private void OnDoWork(object sender, DoWorkEventArgs e) // doWork
        {
            // Runs on the worker thread. A new player is created each run, and one of three
            // ButtonImages resources is chosen from alertLevel as it stood when CheckIn finished.
            // Warning and any unlisted level share the same resource.
            player = new SoundPlayer();
            switch (alertLevel)
            {
                case AlertLevel.Success:
                    player.Play(ButtonImages.bmb());
                    break;
                case AlertLevel.Warning:
                    player.Play(ButtonImages.blz());
                    break;
                case AlertLevel.Error:
                    player.Play(ButtonImages.bma());
                    break;
                default:
                    player.Play(ButtonImages.blz());
                    break;
            }
        }

        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e) // work complete
        {
            // Guards against a run in which OnDoWork threw before creating the player.
            if (player != null)
            {
                player.Stop2();
            }
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e) // progress change
        {
        }

        /// <summary>
        /// Load Presence data by a column and an Id
        /// </summary>
        /// <param name="column"> Column to search in</param>
        /// <param name="id"> Id to search for</param>
        /// <param name="presence"> (OUT) loaded presence</param>
        /// <returns>True or False</returns>
        public bool TryLoad(string column, Guid id, out PresenceRecord presence)
        {
            // The out parameter always receives a new instance, even when no row matches. The
            // method returns true only from inside the row branch; found is never changed, so
            // reaching the end means false.
            bool found = false;
            presence = new PresenceRecord();
            try
            {
                // The third argument passed to the gateway is the GetString1 value.
                DataRow row = gateway.FindRowByGuidFilter(column, id, StringTable.GetString1());
                if (row != null) // not empty
                {
                    presence.Id(new Guid(row[StringTable.GetString296()].ToString()));
                    // A column whose text equals the GetString1 value gives a null date. Otherwise
                    // the DateTime is formatted with the GetString1742 pattern and parsed back, so
                    // only what that pattern keeps survives.
                    presence.Date(row[StringTable.GetString2086()].ToString() == StringTable.GetString1() ? null : (DateTime?)Convert.ToDateTime(((DateTime)row[StringTable.GetString2086()]).ToString(StringTable.GetString1742())));
                    presence.MemberId(new Guid(row[StringTable.GetString2033()].ToString()));
                    // A card id column matching the GetString1 value becomes Guid.Empty instead of
                    // making the Guid constructor fail.
                    presence.CardId(row[StringTable.GetString2054()].ToString() == StringTable.GetString1() ? System.Guid.Empty : new Guid(row[StringTable.GetString2054()].ToString()));
                    // Flag columns are parsed as integers and only 1 counts as true; non-numeric
                    // text throws FormatException, which the catch passes on.
                    presence.CheckedIn(int.Parse(row[StringTable.GetString2087()].ToString()) == 1);
                    presence.CheckedOut(int.Parse(row[StringTable.GetString2088()].ToString()) == 1);
                    presence.CheckInTime(row[StringTable.GetString2089()].ToString() == StringTable.GetString1() ? null : (DateTime?)Convert.ToDateTime(((DateTime)row[StringTable.GetString2089()]).ToString(StringTable.GetString1742())));
                    presence.CheckOutTime(row[StringTable.GetString2090()].ToString() == StringTable.GetString1() ? (DateTime?)null : Convert.ToDateTime(((DateTime)row[StringTable.GetString2090()]).ToString(StringTable.GetString1742())));
                    presence.Note(row[StringTable.GetString416()].ToString());
                    // Convert.ToInt32 on the text throws when the column is not numeric, and the
                    // error reaches the caller.
                    presence.Visits(Convert.ToInt32(row[StringTable.GetString2091()].ToString()));
                    presence.Quota(Convert.ToInt32(row[StringTable.GetString2092()].ToString()));
                    presence.Kind(Convert.ToInt32(row[StringTable.GetString2093()].ToString()));
                    return true;
                }
            }
            catch (Exception e)
            { // If any occures while load from database
                // Any failure during the lookup or the parsing is passed on to the caller rather
                // than turned into false.
                throw e;
            }
            
            return found;
        }
        /// <summary>
        /// Load Presences filtered by a flag column, ordered by presence time
        /// </summary>
        /// <param name="presences"> (OUT) output as BindingSource </param>
        /// <param name="column"> Column to filter on</param>
        /// <param name="value"> Flag value</param>
        /// <returns></returns>
        public override bool ListByFlag(out BindingSource presences, string column, bool value)
        {
            // The sort expression is the presence date-time column name followed by the
            // GetString2053 suffix.
            string order = DatabaseSchema.TableFields_Presence.PresenceDateTime.ToString() + StringTable.GetString2053();
            try
            {
                // Returns true for any non-null result, including a BindingSource with no rows;
                // errors are passed on to the caller.
                presences = gateway.LoadByBoolFilter(column, value, order);
                if (presences != null) // not empty
                {
                    return true;
                }
            }
            catch (Exception e)
            { // If any occures while load from database
                throw e;
            }
            return false;
        }

        /// <summary>
        /// Get number of Presences entered without log out for specific number
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public int CountByMember(System.Guid personId)
        {
            // CheckIn and CheckInWithPass add one to this count to get the number of the visit
            // being recorded.
            return ((PresenceMapping)gateway).GetCountByPerson(personId);
        }

        /// <summary>
        /// Get number of Presences entered without log out for specific number and by DateTime
        /// </summary>
        /// <param name="personId"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public int CountByMemberOnDate(System.Guid personId, System.DateTime dateTime)
        {
            return ((PresenceMapping)gateway).GetCountByPersonAndDate(personId, dateTime);
        }

        /// <summary>
        /// Load all presences by Custom
        /// </summary>
        /// <param name="cards"> ".."</param>
        /// <param name="start"> start time</param>
        /// <param name="end"> end time</param>
        /// <returns> BindingSource of output</returns>
        public BindingSource GetRecordsInRange(string cards, DateTime start, DateTime end)
        {
            // The first argument is passed to the gateway as the key; LoadWeek passes the member
            // id as a string here.
            return ((PresenceMapping)gateway).GetBindingSourceByKeyAndDateRange(cards, start, end);
        }

        /// <summary>
        /// Load all presences by Custom
        /// </summary>
        /// <param name="start"> start time</param>
        /// <param name="end"> end time</param>
        /// <returns> BindingSource of output</returns>
        public BindingSource GetRecordsOnDate(System.DateTime start, System.DateTime end)
        {
            return ((PresenceMapping)gateway).GetBindingSourceByDateRange(start, end);
        }

        /// <summary>
        /// Delete all Presences of the member, without considering Entered time and Exited time
        /// </summary>
        /// <param name="personId"></param>
        /// <returns></returns>
        public int DeleteByMember(Guid personId)
        {
            // Returns whatever the gateway's DeleteByColumn gives for the person-id column and
            // value. The -1 start value is never returned from a failure, because failures are
            // rethrown.
            int count = -1;
            try
            {
                count = gateway.DeleteByColumn(DatabaseSchema.TableFields_Presence.PersonId.ToString(), personId.ToString());
            }
            catch (Exception e)
            { // If any occures while load from database
                throw e;
            }
            return count;
        }

        /// <summary>
        /// Runs the base operation, then renumbers the member's presences of that week
        /// </summary>
        /// <returns></returns>
        public override int Delete()
        {
            // The base delete runs first, then the member's week is renumbered so the rows left
            // behind get consecutive numbers again.
            int result = 0;
            result = base.Delete();
            // Uses this record's own Date and MemberId, so Date must be set; a null date throws
            // only after the row is already deleted.
            LoadWeek(Date().Value, MemberId().ToString());
            return result;
        }

        /// <summary>
        /// Create record of Time and Date of Presence - Try to find if there is the person with the card and register him on the current day
        /// </summary>
        /// <param name="time"> Time of the presence</param>
        /// <param name="card"> Card code</param>
        /// <param name="refreshWeek"> Renumber the presences of the week afterwards</param>
        /// <param name="target"> Forced kind of presence, None to decide from the card</param>
        /// <returns> true or false</returns>
        public bool CheckIn(DateTime time, string card, bool refreshWeek = false, PrintTarget target = PrintTarget.None)
        {
            // Prefix put in front of most status lines written below.
            string prefix = StringTable.GetString1671();
            // Reset on every call, so a previous scan's warning or error does not carry over to
            // this one's sound.
            alertLevel = AlertLevel.Success;
            try
            {
                DateTime now = time;
                PrintMessage(StringTable.GetString1(), Color.Empty, Color.Empty);
                PrintMessage(StringTable.GetString2094() + now.ToString(), Color.Empty, Color.Empty);
                // A card containing the GetString2095 marker is rejected before any lookup. The
                // message shows the card with the marker removed. The finally block still runs, so
                // the error sound plays.
                if (card.Contains(StringTable.GetString2095()))
                {
                    string rejected = StringTable.GetString2096() + System.Environment.NewLine + StringTable.GetString2097() + card.Replace(StringTable.GetString2095(), StringTable.GetString1());
                    PrintMessage(rejected, Color.DarkRed, Color.Empty);
                    CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString2098() + rejected);
                    alertLevel = AlertLevel.Error;
                    return false;
                }
                ProfileRecord profile = new ProfileRecord();

                // The out argument replaces the instance created on the line above with the
                // profile found from the card code.
                bool found = profile.TryFindByCriteria(card, out profile);
                if (!found) // can not find item.
                {
                    string message = StringTable.GetString2099() + card + StringTable.GetString2100();
                    PrintMessage(message, Color.DarkRed, Color.Empty);
                    CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString2098() + message);
                    alertLevel = AlertLevel.Error;
                    return false;
                }
                UserAccount account = new UserAccount();
                // The lookup result is ignored, so the printed login is whatever the account holds
                // after the attempt.
                account.TryLoadByToken(DatabaseSchema.TableFields_MemberCard.Id.ToString(), profile.OwnerId(), out account);
                PrintMessage(StringTable.GetString1669() + account.Login() + StringTable.GetString1694() + profile.Code() + StringTable.GetString49() + profile.Title(), Color.Black, Color.DodgerBlue);

                string status = StringTable.GetString1();
                Policy policy = new Policy();
                // The policy load result is also ignored; its period status is read whether or not
                // a policy was found.
                policy.TryLoadByCodeWithSuffix(card, out policy);

                DisplayMode cardStatus = policy.GetPeriodStatus(null);
                status = StringTable.GetString2101() + CommonHelpers.GetPeriodLabel(cardStatus);
                // The end date is appended only when the card has a period; it is formatted with
                // the GetString252 pattern.
                if (cardStatus != DisplayMode.None) // has a period
                {
                    status += StringTable.GetString1696() + Convert.ToDateTime(policy.EndDate()).ToString(StringTable.GetString252()) + StringTable.GetString130();
                }
                PrintMessage(prefix + status, CommonHelpers.GetPeriodColor(cardStatus), Color.Empty);

                Subscription subscription = new Subscription();

                Course pass = new Course();

                DisplayMode subscriptionStatus = DisplayMode.None;

                // Stays None if no branch below assigns it; the switch further down then writes
                // the no-right warning and the visit is stored with Kind None.
                PrintTarget result = PrintTarget.None;

                // None means the kind is decided from the card; any other value is forced by the
                // caller and no subscription or pass lookup counts the visit.
                if (target == PrintTarget.None)
                { // if is not drag and mouse
                    // When the setting equals the GetString198 value, the subscription is tried
                    // first and the pass is the fallback. When it equals LookupString1331, the
                    // pass is tried first. When it matches neither, no lookup happens and result
                    // stays None.
                    if (CommonHelpers.LogSettings.brv() == StringTable.GetString198())
                    {
                        bool hasSubscription = subscription.TryLoadByReference(card, out subscription);
                        if (hasSubscription)
                        {
                            // GetStatus returns None when the subscription has no period and
                            // Expired when it has run out; any other status is treated as valid.
                            subscriptionStatus = subscription.GetStatus(null);
                            if (subscriptionStatus != DisplayMode.None)
                            {
                                if (subscriptionStatus != DisplayMode.Expired)
                                { // subscription is valid
                                    status = StringTable.GetString2102() + CommonHelpers.GetPeriodLabel(subscriptionStatus);
                                    status += StringTable.GetString1696() + Convert.ToDateTime(subscription.EndDate()).ToString(StringTable.GetString252()) + StringTable.GetString130();
                                    PrintMessage(prefix + status, CommonHelpers.GetPeriodColor(subscriptionStatus), Color.Empty);
                                    result = PrintTarget.Subscription;
                                }
                                else
                                { // subscription expired
                                    // An expired subscription falls back to a pass found by the
                                    // profile id.
                                    bool passFound = pass.TryLoadByName(profile.Id().ToString(), out pass); // find presence from subscription formulas
                                    if (passFound)
                                    { // found !
                                        var current = pass;
                                        // The pass counter goes up by one and is saved now, before
                                        // the presence row is inserted further down. For example,
                                        // 9 becomes 10, and the message shows 10 followed by the
                                        // enrolled value.
                                        current.SetCapacity(current.GetCapacity() + 1);
                                        pass.Update();
                                        PrintMessage(prefix + StringTable.GetString2103() + pass.GetCapacity().ToString() + StringTable.GetString2104() + pass.GetEnrolled().ToString(), CommonHelpers.GetPeriodColor(DisplayMode.Valid), Color.Empty);
                                        result = PrintTarget.Pass;
                                    }
                                    else
                                    {
                                        PrintMessage(prefix + StringTable.GetString2105(), Color.DarkRed, Color.Empty);
                                        // A missing pass leaves result at None, so the visit is
                                        // still stored, but with a warning.
                                        alertLevel = AlertLevel.Warning;
                                    }
                                }
                            }
                            else
                            { // no subscription period
                                bool passFound = pass.TryLoadByName(profile.Id().ToString(), out pass); // find presence from subscription formulas
                                if (passFound)
                                { // found !
                                    var current = pass;
                                    current.SetCapacity(current.GetCapacity() + 1);
                                    pass.Update();
                                    PrintMessage(prefix + StringTable.GetString2103() + pass.GetCapacity().ToString() + StringTable.GetString2104() + pass.GetEnrolled().ToString(), CommonHelpers.GetPeriodColor(DisplayMode.Valid), Color.Empty);
                                    result = PrintTarget.Pass;
                                }
                                else
                                {
                                    PrintMessage(prefix + StringTable.GetString2105(), Color.DarkRed, Color.Empty);
                                    alertLevel = AlertLevel.Warning;
                                }
                            }
                        }
                        else
                        {
                            bool passFound = pass.TryLoadByName(profile.Id().ToString(), out pass); // find presence from subscription formulas
                            if (passFound)
                            { // found !
                                var current = pass;
                                current.SetCapacity(current.GetCapacity() + 1);
                                pass.Update();
                                PrintMessage(prefix + StringTable.GetString2103() + pass.GetCapacity().ToString() + StringTable.GetString2104() + pass.GetEnrolled().ToString(), CommonHelpers.GetPeriodColor(DisplayMode.Valid), Color.Empty);
                                result = PrintTarget.Pass;
                            }
                            else
                            {
                                PrintMessage(prefix + StringTable.GetString2105(), Color.DarkRed, Color.Empty);
                                alertLevel = AlertLevel.Warning;
                            }
                        }

                    }
                    else if (CommonHelpers.LogSettings.brv() == StringTable.LookupString1331())
                    {
                        bool passFound = pass.TryLoadByName(profile.Id().ToString(), out pass); // find presence from subscription formulas
                        if (passFound)
                        { // found !
                            var current = pass;
                            current.SetCapacity(current.GetCapacity() + 1);
                            pass.Update();
                            PrintMessage(prefix + StringTable.GetString2103() + pass.GetCapacity().ToString() + StringTable.GetString2104() + pass.GetEnrolled().ToString(), CommonHelpers.GetPeriodColor(DisplayMode.Valid), Color.Empty);
                            result = PrintTarget.Pass;
                        }
                        else
                        {
                            // Reached only when no pass was found: an active subscription still
                            // accepts the visit, while an expired one, one with no period, or none
                            // at all ends in a warning.
                            bool hasSubscription = subscription.TryLoadByReference(card, out subscription);
                            if (hasSubscription)
                            {
                                subscriptionStatus = subscription.GetStatus(null);
                                if (subscriptionStatus != DisplayMode.None)
                                {
                                    if (subscriptionStatus != DisplayMode.Expired)
                                    { // subscription is valid
                                        status = StringTable.GetString2102() + CommonHelpers.GetPeriodLabel(subscriptionStatus);
                                        status += StringTable.GetString1696() + Convert.ToDateTime(subscription.EndDate()).ToString(StringTable.GetString252()) + StringTable.GetString130();
                                        PrintMessage(prefix + status, CommonHelpers.GetPeriodColor(subscriptionStatus), Color.Empty);
                                        result = PrintTarget.Subscription;
                                    }
                                    else
                                    { // subscription expired
                                        PrintMessage(prefix + StringTable.GetString2105(), Color.DarkRed, Color.Empty);
                                        alertLevel = AlertLevel.Warning;
                                    }
                                }
                                else
                                { // no subscription period
                                    PrintMessage(prefix + StringTable.GetString2105(), Color.DarkRed, Color.Empty);
                                    alertLevel = AlertLevel.Warning;
                                }
                            }
                            else
                            { // Not found any member card in the member card table
                                PrintMessage(prefix + StringTable.GetString2105(), Color.DarkRed, Color.Empty);
                                alertLevel = AlertLevel.Warning;
                            }
                        }

                    }
                }
                else
                { // if is drag and mouse
                    // A forced kind is taken as it is. A forced pass is loaded only to print its
                    // counters and is not incremented. A forced subscription is not loaded, so
                    // subscriptionStatus stays None and the subscription values below come from an
                    // empty instance.
                    result = target;

                    if (result == PrintTarget.Pass)
                    {
                        bool passFound = pass.TryLoadByName(profile.Id().ToString(), out pass);
                        if (passFound)
                        {
                            PrintMessage(prefix + StringTable.GetString2103() + pass.GetCapacity().ToString() + StringTable.GetString2104() + pass.GetEnrolled().ToString(), CommonHelpers.GetPeriodColor(DisplayMode.Valid), Color.Empty);
                        }
                        else
                        {
                            PrintMessage(prefix + StringTable.GetString2105(), Color.DarkRed, Color.Empty);
                            alertLevel = AlertLevel.Warning;
                        }
                    }
                }
                // From here the record's fields are filled from the profile and the two periods;
                // Insert below writes them exactly as set.
                MemberId(profile.Id());
                Date(now);
                CheckedIn(CommonHelpers.IsPeriodActive(subscriptionStatus));
                CheckedOut(CommonHelpers.IsPeriodActive(cardStatus));
                CheckInTime(subscription.EndDate());
                CheckOutTime(policy.EndDate());
                Visits(subscription.PeriodCount());

                // The stored count plus one includes the visit about to be inserted: 3 earlier
                // presences make this one number 4.
                int count = CountByMember(profile.Id()) + 1;
                Quota(count);

                // An expired period raises the sound to Warning even when the visit was accepted
                // through the other right.
                if (subscriptionStatus == DisplayMode.Expired || cardStatus == DisplayMode.Expired)
                {
                    alertLevel = AlertLevel.Warning;
                }

                string line = StringTable.GetString1();
                // A default Color equals Color.Empty, so normal lines are written without a fore
                // colour.
                System.Drawing.Color color = new System.Drawing.Color();
                switch (result)
                {
                    case PrintTarget.Subscription:
                        // A limit of 0 is shown as the GetString1698 label instead of a number.
                        var limit = (int)subscription.PeriodCount() != 0 ? subscription.PeriodCount().ToString() : StringTable.GetString1698();
                        // Over limit only when a limit exists. With PeriodCount 8, visit 9 turns
                        // the line red and warns; with PeriodCount 0, no count ever warns.
                        if (subscription.PeriodCount() > 0 && count > subscription.PeriodCount())
                        {
                            color = Color.DarkRed;
                            alertLevel = AlertLevel.Warning;
                        }
                        line = StringTable.GetString2106() + count.ToString() + StringTable.GetString0() + limit;
                        PrintMessage(prefix + line, color, Color.Empty);
                        break;
                    case PrintTarget.Pass:
                        line = StringTable.GetString2106() + count.ToString();
                        PrintMessage(prefix + line, color, Color.Empty);
                        // The note keeps the pass counters as they were after this visit's
                        // increment.
                        Note(StringTable.GetString2107() + pass.GetCapacity().ToString() + StringTable.GetString2104() + pass.GetEnrolled().ToString());
                        break;
                    default:
                        color = Color.DarkRed;
                        alertLevel = AlertLevel.Warning;
                        line = StringTable.GetString2108();
                        PrintMessage(prefix + line, color, Color.Empty);
                        break;
                }
                // The chosen kind is stored as an int and read back by BuildSummary.
                Kind(Convert.ToInt32(result));

                // Insert must follow every field assignment above, and the notification below
                // reads Quota and Visits back from this record.
                Insert();
                if (result == PrintTarget.Subscription)
                    NotifyClient(result, subscriptionStatus, cardStatus, Quota(), Visits(), profile.Code() + StringTable.GetString49() + profile.Title(), profile.IsActive());
                else if (result == PrintTarget.Pass)
                    NotifyClient(result, subscriptionStatus, cardStatus, pass.GetCapacity(), pass.GetEnrolled(), profile.Code() + StringTable.GetString49() + profile.Title(), profile.IsActive());
                else
                    NotifyClient(result, DisplayMode.None, cardStatus, 0, 0, profile.Code() + StringTable.GetString49() + profile.Title(), profile.IsActive());
                // Adds the profile to the main window only when its start date passes the
                // near-today check.
                SendFormula(profile);

                // The week is renumbered from the date just stored, so this visit gets its
                // position among the member's visits of that week.
                if (refreshWeek) // renumber the presences of the week
                {
                    LoadWeek(Date().Value, MemberId().ToString());
                }
                // Adds an extra orange line when the profile's IsActive flag is set.
                if (profile.IsActive())
                {
                    PrintMessage(prefix + StringTable.GetString2109(), Color.DarkOrange, Color.Empty);
                }

                PrintMessage(prefix + StringTable.GetString2110() + Date().ToString(), Color.Empty, Color.Empty);
                return true;
            }
            catch (Exception e)
            {
                // The error is logged first. With the main window present it is shown there and
                // false is returned; otherwise a new exception carrying only the message is
                // thrown.
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString2098() + e.Message);

                if (CommonHelpers.OwnerWindow is not null && CommonHelpers.OwnerWindow is MainForm3)
                {
                    (CommonHelpers.OwnerWindow as MainForm3).AppendLog(StringTable.GetString1686() + e.Message + StringTable.GetString1687(), Color.DarkRed, Color.Empty, false);
                    return false;
                }
                else
                {
                    throw new Exception(e.Message);
                }
            }
            finally
            {
                // Runs on every exit, including the early rejections and the exception path, so a
                // sound matching alertLevel plays after each scan.
                worker.RunWorkerAsync(); // start time animation
            }
        }

        /// <summary>
        /// Create record of Time and Date of Presence - Try to find if there is the person with the card and register him on the current day
        /// </summary>
        /// <param name="time"> Time of the presence</param>
        /// <param name="card"> Card code</param>
        /// <param name="pass"> Pass used for the presence</param>
        /// <returns> true or false</returns>
        public bool CheckInWithPass(DateTime time, string card, Course pass)
        {
            // Records a visit against a pass the caller already holds. Unlike CheckIn, it skips
            // the marker check and the subscription lookup, does not touch alertLevel or start the
            // sound worker, and does not renumber the week.
            string prefix = StringTable.GetString1671();
            try
            {
                DateTime now = time;
                PrintMessage(StringTable.GetString1(), Color.Empty, Color.Empty);
                PrintMessage(StringTable.GetString2094() + now.ToString(), Color.Empty, Color.Empty);
                ProfileRecord profile = new ProfileRecord();

                bool found = profile.TryFindByCriteria(card, out profile);
                if (!found) // can not find item.
                {
                    string message = StringTable.GetString2099() + card + StringTable.GetString2100();
                    PrintMessage(message, Color.DarkRed, Color.Empty);
                    CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString2111() + message); // write log
                    return false;
                }
                UserAccount account = new UserAccount();
                account.TryLoadByToken(DatabaseSchema.TableFields_MemberCard.Id.ToString(), profile.OwnerId(), out account);
                PrintMessage(StringTable.GetString1669() + account.Login() + StringTable.GetString1694() + profile.Code() + StringTable.GetString49() + profile.Title(), Color.Black, Color.DodgerBlue);

                string status = StringTable.GetString1();
                Policy policy = new Policy();
                policy.TryLoadByCodeWithSuffix(card, out policy);

                DisplayMode cardStatus = policy.GetPeriodStatus(null);
                status = StringTable.GetString2101() + CommonHelpers.GetPeriodLabel(cardStatus);
                if (cardStatus != DisplayMode.None) // has a period
                {
                    status += StringTable.GetString1696() + Convert.ToDateTime(policy.EndDate()).ToString(StringTable.GetString252()) + StringTable.GetString130();
                }
                PrintMessage(prefix + status, CommonHelpers.GetPeriodColor(cardStatus), Color.Empty);

                // This subscription is never loaded, so CheckedIn, CheckInTime and Visits below
                // come from an empty instance and a None status.
                Subscription subscription = new Subscription();

                DisplayMode subscriptionStatus = DisplayMode.None;

                MemberId(profile.Id());
                Date(now);
                CheckedIn(CommonHelpers.IsPeriodActive(subscriptionStatus));
                CheckedOut(CommonHelpers.IsPeriodActive(cardStatus));
                CheckInTime(subscription.EndDate());
                CheckOutTime(policy.EndDate());
                Visits(subscription.PeriodCount());

                // Same rule as CheckIn: the stored count plus one.
                int count = CountByMember(profile.Id()) + 1;
                Quota(count); // increment count

                // The pass is not incremented here; its counters are written into the note as the
                // caller passed them.
                Note(StringTable.GetString2107() + pass.GetCapacity().ToString() + StringTable.GetString2104() + pass.GetEnrolled().ToString());

                Kind(Convert.ToInt32(PrintTarget.Pass));

                Insert();

                // The pass counters go to NotifyClient as used and limit, so the client form
                // appears when used reaches the limit or the card has expired.
                NotifyClient(PrintTarget.Pass, DisplayMode.None, cardStatus, pass.GetCapacity(), pass.GetEnrolled(), profile.Code() + StringTable.GetString49() + profile.Title(), profile.IsActive());
                SendFormula(profile);

                PrintMessage(prefix + StringTable.GetString2110() + Date().ToString(), Color.Empty, Color.Empty);
                return true;
            }
            catch (Exception e)
            {
                // The same error handling as CheckIn, logged with a different prefix.
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString2111() + e.Message);

                if (CommonHelpers.OwnerWindow is not null && CommonHelpers.OwnerWindow is MainForm3)
                {
                    (CommonHelpers.OwnerWindow as MainForm3).AppendLog(StringTable.GetString1686() + e.Message + StringTable.GetString1687(), Color.DarkRed, Color.Empty, false);
                    return false;
                }
                else
                {
                    throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// Renumber the presences of the week of the given time
        /// </summary>
        /// <returns></returns>
        public void LoadWeek(System.DateTime time, string card)
        {
            // The window runs from the helper's week start at 00:00:00 to six days later at
            // 23:59:59. For example, a start on day 3 of a month at 14:20 gives day 3 00:00:00 to
            // day 9 23:59:59.
            DateTime start = CommonHelpers.GetWeekStart(time);
            start = new DateTime(start.Year, start.Month, start.Day, 00, 00, 00);
            DateTime end = start.AddDays(6);
            end = new DateTime(end.Year, end.Month, end.Day, 23, 59, 59);

            // A temporary instance supplies the gateway query; the card argument is passed as its
            // key, and callers pass a member id string.
            PresenceRecord loader = new PresenceRecord();
            BindingSource records = new BindingSource();

            records = loader.GetRecordsInRange(card, start, end);

            // Rows are numbered from the row count down to 1, in the order the gateway returns
            // them: with 3 rows the first gets Quota 3 and the last 1.
            int number = records.Count;

            if (number > 0)
            {
                // Assumes the gateway binds a DataTable as the data source; another source type
                // makes the cast throw.
                foreach (DataRow row in ((DataTable)records.DataSource).Rows)
                {
                    PresenceRecord presence = new PresenceRecord();
                    presence.Id(new System.Guid(row[StringTable.LookupString926()].ToString()));
                    presence.Date(Convert.ToDateTime(row[StringTable.GetString2086()]));
                    presence.MemberId(new Guid(row[StringTable.GetString2033()].ToString()));
                    presence.CardId(row[StringTable.GetString2054()].ToString() == StringTable.GetString1() ? System.Guid.Empty : new Guid(row[StringTable.GetString2054()].ToString()));
                    // Here a flag is false only when its text equals the GetString198 value and
                    // true otherwise, whereas TryLoad parses it as an integer.
                    presence.CheckedIn(row[StringTable.GetString2087()].ToString() == StringTable.GetString198() ? false : true);
                    presence.CheckInTime(row[StringTable.GetString2089()].ToString() == StringTable.GetString1() ? (DateTime?)null : Convert.ToDateTime(((DateTime)row[StringTable.GetString2089()]).ToString(StringTable.GetString1742())));
                    presence.CheckedOut(row[StringTable.GetString2088()].ToString() == StringTable.GetString198() ? false : true);
                    presence.CheckOutTime(row[StringTable.GetString2090()].ToString() == StringTable.GetString1() ? (DateTime?)null : Convert.ToDateTime(((DateTime)row[StringTable.GetString2090()]).ToString(StringTable.GetString1742())));
                    presence.Note(row[StringTable.GetString416()].ToString());
                    // Convert.ToInt16 throws OverflowException for values outside the Int16 range.
                    presence.Visits(Convert.ToInt16(row[StringTable.GetString2091()]));
                    presence.Quota(number);
                    presence.Kind(Convert.ToInt16(row[StringTable.GetString2093()]));
                    // Update writes every field back, so the other columns are rewritten with the
                    // values just read and only Quota changes.
                    presence.Update();
                    number -= 1;
                }
            }
        }
        #region Bluetooth Functions
        /// <summary>
        /// User menu checker - Print out the text of the check result
        /// </summary>
        /// <param name="text"></param>
        private void PrintMessage(String text = "", Color foreColor = default, Color backColor = default)
        {
            // Text reaches the log only when the owner window is a MainForm3; otherwise it is
            // dropped without an error.
            if (CommonHelpers.OwnerWindow is not null && CommonHelpers.OwnerWindow is MainForm3)
            {
                (CommonHelpers.OwnerWindow as MainForm3).AppendLog(text, foreColor, backColor, false);
            }
        }

        /// <summary>
        /// Find if the formula period of the subscription is in the day range and send it to the Client
        /// </summary>
        private void SendFormula(ProfileRecord profile)
        {
            // The profile row is added to the main window only when the helper finds the profile's
            // start date near today.
            bool offlineMode = CommonHelpers.IsNearToday(profile.StartDate());

            if (offlineMode)
            {
                if (CommonHelpers.OwnerWindow is not null && CommonHelpers.OwnerWindow is MainForm3)
                { // new form
                    (CommonHelpers.OwnerWindow as MainForm3).AddPersonRow(profile);
                }
            }
        }

        /// <summary>
        /// Witch reply to send.
        /// </summary>
        /// <param name="memo"></param>
        private string GetReply(Memo memo)
        {
            // The memo builds the summary text for this record's member.
            return memo.BuildSummary(MemberId());
        }

        private void NotifyClient(PrintTarget target, DisplayMode subscriptionStatus, DisplayMode cardStatus, int used, int limit, string name, bool active)
        {
            Memo memo = new Memo();
            // The counts of memos at three importance levels for the member go to the client form
            // unchanged.
            int medium = memo.CountByImportance(MemberId(), ImportanceLevel.Medium);
            int high = memo.CountByImportance(MemberId(), ImportanceLevel.High);
            int critical = memo.CountByImportance(MemberId(), ImportanceLevel.Critical);

            if (target == PrintTarget.Subscription)
            {
                // A limit of 0 means no limit. For example, used 9 against limit 8 is over, and
                // any count against limit 0 is not.
                bool overLimit = limit != 0 && used > limit ? true : false;
                bool expired = (subscriptionStatus == DisplayMode.Expired || cardStatus == DisplayMode.Expired) || overLimit;
                // Both halves reduce to one rule: the form appears when either period has expired
                // or the count is over the limit.
                if ((subscriptionStatus != DisplayMode.None && expired) || (subscriptionStatus == DisplayMode.None && (cardStatus == DisplayMode.Expired || overLimit)))
                {
                    ShowClientForm(target, name, subscriptionStatus, cardStatus, string.Format(StringTable.GetString2112(), used, limit), overLimit, active, medium, high, critical);
                }
            }
            else if (target == PrintTarget.Pass)
            {
                // The pass is full once used reaches the limit, for example 10 or 11 used of 10.
                bool full = used >= limit ? true : false;
                bool show = cardStatus == DisplayMode.Expired || full;
                if (show)
                {
                    ShowClientForm(target, name, DisplayMode.None, cardStatus, string.Format(StringTable.GetString2112(), used, limit), full, active, medium, high, critical);
                }
            }
            else
            {
                // A visit with no right always opens the client form, with an empty usage text.
                ShowClientForm(target, name, DisplayMode.None, cardStatus, StringTable.GetString1(), false, active, medium, high, critical);
            }
            // The summary is shown as a report unless it equals the GetString1 value.
            string reply = GetReply(memo);
            if (reply != StringTable.GetString1())
                CommonHelpers.ShowReportForm(reply, StringTable.GetString2113() + name, ProcessStage.Reply);
        }

        /// <summary>
        /// If Sensor type is mouse and drag method and the the client activate run simple form
        /// </summary>
        /// <param name="target"></param>
        /// <param name="name"></param>
        /// <param name="subscriptionStatus"></param>
        /// <param name="cardStatus"></param>
        /// <param name="usage"></param>
        /// <param name="limitReached"></param>
        /// <param name="active"></param>
        /// <param name="medium"></param>
        /// <param name="high"></param>
        /// <param name="critical"></param>
        private void ShowClientForm(PrintTarget target, string name, DisplayMode subscriptionStatus, DisplayMode cardStatus, string usage, bool limitReached, bool active, int medium, int high, int critical)
        {
            // Forwards all arguments, plus the member id as a string, to the main window's tl
            // method; without a MainForm3 owner nothing is shown.
            if (CommonHelpers.OwnerWindow is not null && CommonHelpers.OwnerWindow is MainForm3)
            {
                (CommonHelpers.OwnerWindow as MainForm3).tl(target, MemberId().ToString(), name, subscriptionStatus, cardStatus, limitReached, usage, active, medium, high, critical);
            }
        }

        /// <summary>
        /// Check presence number and output will contain present status and present entered + exited time if subscription limited
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        public string BuildSummary(ProfileRecord profile)
        {
            string text = StringTable.GetString1();
            text = StringTable.GetString2114() + System.Environment.NewLine + System.Environment.NewLine;
            text += StringTable.GetString2115() + profile.Title() + StringTable.GetString49() + profile.Code() + System.Environment.NewLine;
            // CheckedOut holds whether the card period was active and chooses between the
            // GetString2118 and GetString2117 labels.
            text += StringTable.GetString2116() + (CheckedOut() ? StringTable.GetString2118() : StringTable.GetString2117() ) + System.Environment.NewLine;

            // CheckOutTime holds the card policy end date; when it is null a separate line is
            // written instead of a date.
            if (CheckOutTime() is null)
            {
                text += StringTable.GetString2119() + System.Environment.NewLine;
            }
            else
            {
                // The date is formatted with the GetString2121 pattern under the invariant
                // culture, so the text does not depend on the machine's settings.
                text += StringTable.GetString2120() + CheckOutTime().Value.ToString(StringTable.GetString2121(), System.Globalization.CultureInfo.InvariantCulture) + System.Environment.NewLine;
            }
             
            // The subscription section is added only for records stored with Kind Subscription;
            // pass and no-right records each get one fixed line instead.
            if (Kind() == Convert.ToInt32(PrintTarget.Subscription))
            {
                text += StringTable.GetString2122() + (CheckedIn() ? StringTable.GetString2118() : StringTable.GetString2117() ) + System.Environment.NewLine;
                if (CheckInTime() is null)
                {
                    text += StringTable.GetString2123() + System.Environment.NewLine;
                }
                else
                {
                    text += StringTable.GetString2124() + CheckInTime().Value.ToString(StringTable.GetString2121(), System.Globalization.CultureInfo.InvariantCulture) + System.Environment.NewLine;
                }
                // Writes the visit number, a separator and the limit. Visits 0 shows the same
                // no-limit label CheckIn uses, so Quota 4 and Visits 8 print 4 then 8.
                text += StringTable.GetString2125() + Quota().ToString() + StringTable.GetString435() + ((Visits() == 0) ? StringTable.GetString1698() : Visits().ToString());
            }
            else if (Kind() == Convert.ToInt32(PrintTarget.Pass))
            {
                text += StringTable.GetString2126();
            }
            else if (Kind() == Convert.ToInt32(PrintTarget.None))
            {
                text += System.Environment.NewLine + StringTable.GetString2127();
            }
            return text;
        }
        /// <summary>
        /// Print out all
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each field is written to the log at Info level. The returned text stays the
            // GetString1 value rather than a dump of the fields.
            string text = StringTable.GetString1();
            try
            {
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2128());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2129() + Date().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2130() + MemberId().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2131() + CardId().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2132() + CheckedIn().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2133() + CheckedOut().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2134() + CheckInTime().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2135() + CheckOutTime().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2136() + Note());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2137() + Visits().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2138() + Quota().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2139() + Kind().ToString());
                CommonHelpers.LogMessage(ViewKind.Info, StringTable.GetString2140());
                return text;
            }
            catch (Exception e)
            {
                // Any failure while logging is logged as an error and returned as text instead of
                // being thrown.
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString2141() + e.Message);
                return StringTable.GetString2142() + e.Message;
            }
        }
        #endregion


    }
}
