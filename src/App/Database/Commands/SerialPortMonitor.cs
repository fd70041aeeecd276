/*
 * Receives card codes from a serial reader and passes each scan on to subscribed listeners. Start
 * opens the configured port at 9600 baud, 8 data bits, no parity and one stop bit. Each
 * DataReceived event then builds a fresh BackgroundWorker: its DoWork reads the buffered text,
 * strips the line ending and records a check-in, and its completion calls Flush so every
 * IDeviceListener is notified with this monitor as sender. Listeners join through Subscribe and
 * leave by disposing the returned token or by calling Unsubscribe. ProcessReceivedData resolves
 * the profile, account, policy and subscription for a code, writes their status to the main window
 * and inserts a presence record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using App.Text;
using Dialogs;

namespace App.Database.Commands
{
    /// <summary>
    /// Represents a dispatcher for reading data from a serial port reader.
    /// </summary>
    internal class SerialPortMonitor : ISubscriber
    {
        /// <summary>
        /// Listeners notified by Flush; Subscribe keeps this list free of duplicates, and
        /// Subscription tokens remove entries from this same list.
        /// </summary>
        private readonly List<IDeviceListener> consumers = new List<IDeviceListener>();
        private string readerName;
        /// <summary>
        /// Prefix written before each indented detail line in the main window log.
        /// </summary>
        private string indent = StringTable.GetString1671();
        /// <summary>
        /// Opened by Start and closed by Stop; stays null when no port name is configured, and Stop
        /// allows for that.
        /// </summary>
        private SerialPort port;
        private BackgroundWorker worker;
        private readonly object readLock = new object();
        private string pendingData = string.Empty;

        /// <summary>
        /// Initializes a new instance of the SerialPortMonitor class with the specified reader name.
        /// </summary>
        /// <param name="p_readerName">The name of the reader.</param>
        public SerialPortMonitor(string p_readerName)
        {
            readerName = p_readerName;
        }

        /// <summary>
        /// Subscribes a consumer to receive the reader data.
        /// </summary>
        /// <param name="p_consumer">The consumer that will receive the reader data.</param>
        /// <returns>An IDisposable object that can be used to unsubscribe the consumer.</returns>
        public IDisposable Subscribe(IDeviceListener p_consumer)
        {
            // Adding the same listener twice is ignored, so it is notified once per Flush. A new
            // token is still returned each time, and disposing any one of them removes the single
            // entry.
            lock (consumers)
            {
                if (!consumers.Contains(p_consumer)) consumers.Add(p_consumer);
            }
            return new Subscription(consumers, p_consumer);
        }

        /// <summary>
        /// Unsubscrives a consumer.
        /// </summary>
        /// <param name="p_consumer">The consumer to unsubscribe.</param>
        public void Unsubscribe(IDeviceListener p_consumer)
        {
            // Remove does nothing when the listener is not in the list.
            lock (consumers)
            {
                consumers.Remove(p_consumer);
            }
        }

        /// <summary>
        /// Reports data to all subscribed consumers.
        /// </summary>
        public void Flush()
        {
            // Each listener receives this monitor as the sender. The loop runs over a copy, so
            // subscribing or unsubscribing meanwhile does not disturb it.
            IDeviceListener[] snapshot;
            lock (consumers)
            {
                snapshot = consumers.ToArray();
            }
            foreach (var consumer in snapshot)
            {
                consumer.Notify(this);
            }
        }

        /// <summary>
        /// Starts listening for data from the serial port.
        /// </summary>
        public void Start()
        {
            try
            {
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1672());
                // Listening starts only when the shared settings hold a port name that differs
                // from this table string; otherwise no port is opened and the else branch only
                // logs.
                if (CommonHelpers.LogSettings.PortName() != StringTable.GetString1())
                {
                    // Initialize the background worker
                    worker = new BackgroundWorker();
                    worker.WorkerReportsProgress = true;
                    worker.WorkerSupportsCancellation = true;
                    worker.DoWork += Worker_DoWork;
                    worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
                    worker.ProgressChanged += Worker_ProgressChanged;

                    // Initialize the serial port
                    port = new SerialPort(CommonHelpers.LogSettings.PortName());
                    // The line settings are fixed at 9600 baud, no parity, one stop bit, 8 data
                    // bits and no handshake, and the reader must be set to match.
                    port.BaudRate = 9600;
                    port.Parity = Parity.None;
                    port.StopBits = StopBits.One;
                    port.DataBits = 8;
                    port.Handshake = Handshake.None;
                    // The handler is attached before Open, so data arriving right after the port
                    // opens still raises an event.
                    port.DataReceived += Port_DataReceived;
                    port.Open();

                    // Clear any data in the serial port buffers
                    port.DiscardOutBuffer();
                    port.DiscardInBuffer();
                    lock (readLock) pendingData = string.Empty;
                }
                else
                {
                    CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1673());
                }
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1674());
            }
            catch (System.Exception ex)
            {
                // The new exception carries only the original message behind a table prefix. The
                // port is closed first so that a failed Start does not leave it held open.
                System.Exception exception = new System.Exception(StringTable.GetString1675() + ex.Message);
                if (port != null && port.IsOpen)
                {
                    port.Close();
                }
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1676() + ex.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Handles the DoWork event of the background worker.
        /// </summary>
        private void Worker_DoWork(object p_sender, DoWorkEventArgs p_e)
        {
            try
            {
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1677());
                // Port_DataReceived passes the port to RunWorkerAsync as the argument, so this
                // cast holds for workers started there.
                var serialPort = (SerialPort)p_e.Argument;
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1678());
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1679() + serialPort.PortName);
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1680() + serialPort.BaseStream.ToString());
                // ReadExisting returns whatever text is buffered at this moment; it is added to
                // earlier chunks and a code is taken only up to the last line ending. Trim removes
                // the carriage returns and line feeds around it, so ABC123 followed by CR LF
                // becomes ABC123.
                string data;
                lock (readLock)
                {
                    pendingData += serialPort.ReadExisting();
                    int end = pendingData.LastIndexOfAny(new[] { '\r', '\n' });
                    if (end < 0)
                    {
                        p_e.Cancel = true;
                        return;
                    }
                    data = pendingData.Substring(0, end + 1).Trim('\r', '\n');
                    pendingData = pendingData.Substring(end + 1);
                }
                if (data.Length == 0)
                {
                    p_e.Cancel = true;
                    return;
                }
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1681() + data);
                App.Sales.PresenceRecord presenceData = new App.Sales.PresenceRecord();
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1682());
                // The check-in is stamped with the current local time and the trimmed code; false
                // and PrintTarget.None are passed as fixed values.
                presenceData.CheckIn(System.DateTime.Now, data, false, PrintTarget.None);
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1683() + presenceData.ToString());
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1684());
            }
            catch (System.Exception ex)
            {
                // Errors are caught here rather than left to the worker, so RunWorkerCompleted
                // still runs and listeners are notified even when the check-in failed. The failure
                // is logged and, when the owner window is a MainForm3, shown there in dark red.
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1685() + ex.Message);
                if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3)
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog(StringTable.GetString1686() + ex.Message + StringTable.GetString1687(), System.Drawing.Color.DarkRed, default(System.Drawing.Color), false);
            }
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the background worker.
        /// </summary>
        private void Worker_RunWorkerCompleted(object p_sender, RunWorkerCompletedEventArgs p_e)
        {
            try
            {
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1688());
                // Listeners are notified only after DoWork has finished, whether or not the
                // check-in succeeded, unless no complete code had arrived yet.
                if (!p_e.Cancelled) Flush();
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1689());
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1690());
            }
            catch (System.Exception ex)
            {
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1691() + ex.Message);
                if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3)
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog(StringTable.GetString1686() + ex.Message + StringTable.GetString1687(), System.Drawing.Color.DarkRed, default(System.Drawing.Color), false);
            }
        }

        /// <summary>
        /// Handles the ProgressChanged event of the background worker.
        /// </summary>
        private void Worker_ProgressChanged(object p_sender, ProgressChangedEventArgs p_e)
        {
        }

        /// <summary>
        /// Handles the data received from the serial port.
        /// </summary>
        private void ProcessReceivedData(object p_sender, SerialDataReceivedEventArgs p_e)
        {
            try
            {
                // This is written as a DataReceived handler, so the sender is the SerialPort that
                // raised the event.
                var serialPort = (SerialPort)p_sender;
                var data = serialPort.ReadExisting().TrimEnd('\r', '\n');
                // All lookups, log lines and the record insert happen only when the owner window
                // is a MainForm3; otherwise the data is read and dropped.
                if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3)
                {
                    ProfileRecord clientData = new ProfileRecord();
                    // TryFindByCriteria overwrites clientData through the out parameter, so the
                    // new instance is replaced and null means no profile matched the code.
                    clientData.TryFindByCriteria(data, out clientData);
                    if (clientData == null)
                    {
                        // Each failed lookup throws, and the catch below rethrows, so nothing is
                        // logged or inserted for an unknown code.
                        throw new System.Exception(StringTable.GetString1692());
                    }

                    UserAccount memberData = new UserAccount();
                    // The account is looked up by the profile's OwnerId against the member card id
                    // field.
                    memberData.TryLoadByToken(DatabaseSchema.TableFields_MemberCard.Id.ToString(), clientData.OwnerId(), out memberData);

                    Policy pikData = new Policy();
                    pikData.TryLoadByCodeWithSuffix(data, out pikData);
                    if (pikData == null)
                    {
                        throw new System.Exception(StringTable.LookupString1321());
                    }

                    App.Sales.Subscription memberShipData = new App.Sales.Subscription();
                    memberShipData.TryLoadByReference(data, out memberShipData);
                    if (memberShipData == null)
                    {
                        throw new System.Exception(StringTable.LookupString1321());
                    }
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog(StringTable.GetString1(), default(System.Drawing.Color), default(System.Drawing.Color), false);
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog((StringTable.GetString1693() + System.DateTime.Now.ToString()), default(System.Drawing.Color), default(System.Drawing.Color), false);
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog((StringTable.GetString1669() + memberData.Login() + StringTable.GetString1694() + clientData.Code() + StringTable.GetString49() + clientData.Title()), System.Drawing.Color.Black, System.Drawing.Color.DodgerBlue, false);
                    var membershipStatusInfo = StringTable.GetString1();
                    // A null date is passed to GetStatus. The returned mode chooses both the label
                    // text and, further down, the colour of the log line.
                    DisplayMode membershipStatusCode = memberShipData.GetStatus(default(System.Nullable<System.DateTime>));
                    membershipStatusInfo = StringTable.GetString1695() + CommonHelpers.GetPeriodLabel(membershipStatusCode);
                    // The end date is appended, formatted with a table format string, only when
                    // the status is not DisplayMode.None.
                    if (membershipStatusCode != DisplayMode.None)
                    {
                        membershipStatusInfo += StringTable.GetString1696() + System.Convert.ToDateTime(memberShipData.EndDate()).ToString(StringTable.GetString252()) + StringTable.GetString130();
                    }
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog((indent + membershipStatusInfo), CommonHelpers.GetPeriodColor(membershipStatusCode), default(System.Drawing.Color), false);

                    // The policy status line is built the same way as the subscription status
                    // above, using the policy's own end date.
                    DisplayMode groupStatusCode = pikData.GetPeriodStatus(default(System.Nullable<System.DateTime>));
                    var groupStatusInfo = StringTable.GetString1697() + CommonHelpers.GetPeriodLabel(groupStatusCode);
                    if (groupStatusCode != DisplayMode.None)
                    {
                        groupStatusInfo += StringTable.GetString1696() + System.Convert.ToDateTime(pikData.EndDate()).ToString(StringTable.GetString252()) + StringTable.GetString130();
                    }
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog((indent + groupStatusInfo), CommonHelpers.GetPeriodColor(groupStatusCode), default(System.Drawing.Color), false);

                    // The presence record gathers the profile id, the current time, whether each
                    // period is active according to IsPeriodActive, both end dates and the
                    // subscription's PeriodCount.
                    var updateMemberShipInfoData = new App.Sales.PresenceRecord();
                    updateMemberShipInfoData.MemberId(clientData.Id());
                    updateMemberShipInfoData.Date(new System.Nullable<System.DateTime>(System.DateTime.Now));
                    updateMemberShipInfoData.CheckedIn(CommonHelpers.IsPeriodActive(membershipStatusCode));
                    updateMemberShipInfoData.CheckedOut(CommonHelpers.IsPeriodActive(groupStatusCode));
                    updateMemberShipInfoData.CheckInTime(memberShipData.EndDate());
                    updateMemberShipInfoData.CheckOutTime(pikData.EndDate());
                    updateMemberShipInfoData.Visits(memberShipData.PeriodCount());
                    // When PeriodCount is zero, a table label is shown as the maximum instead of a
                    // number.
                    var maximunReadings = memberShipData.PeriodCount() == 0 ? StringTable.GetString1698() : memberShipData.PeriodCount().ToString();
                    // The count is taken before the Insert below, so adding one includes the
                    // current scan: with 4 earlier rows, this visit is number 5.
                    var totalClientReadings = updateMemberShipInfoData.CountByMember(clientData.Id()) + 1;
                    updateMemberShipInfoData.Quota(totalClientReadings);
                    System.Drawing.Color readingColor = default(System.Drawing.Color);
                    // Dark red marks a count over the limit: with PeriodCount 10 and 10 earlier
                    // rows, the total of 11 exceeds 10. When PeriodCount is zero the check is
                    // skipped and the line keeps the default colour.
                    if (memberShipData.PeriodCount() > 0 && totalClientReadings > memberShipData.PeriodCount())
                    {
                        readingColor = System.Drawing.Color.DarkRed;
                    }
                    var readingsLabel = (StringTable.GetString1699() + totalClientReadings.ToString() + StringTable.GetString0() + maximunReadings);
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog((indent + readingsLabel), readingColor, default(System.Drawing.Color), false);

                    // Insert comes after the count and the status lines; the confirming line then
                    // prints the record's Date.
                    updateMemberShipInfoData.Insert();
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog((indent + StringTable.GetString1700() + updateMemberShipInfoData.Date().ToString()), default(System.Drawing.Color), default(System.Drawing.Color), false);
                }
            }
            catch (System.Exception ex)
            {
                // Any lookup failure is passed on to the code that raised the event.
                throw ex;
            }
        }

        /// <summary>
        /// SerialPort raises this on a secondary thread when bytes arrive. Each event starts its
        /// own worker instead of reading the port here.
        /// </summary>
        private void Port_DataReceived(object p_sender, SerialDataReceivedEventArgs p_e)
        {
            try
            {
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1701());
                var worker = CreateWorker();
                // The port is passed as the worker argument, and Worker_DoWork casts it back to
                // read from it.
                worker.RunWorkerAsync(p_sender);
            }
            catch (System.Exception ex)
            {
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1702() + ex.Message);
                if (CommonHelpers.OwnerWindow != null && CommonHelpers.OwnerWindow is MainForm3)
                    ((MainForm3)CommonHelpers.OwnerWindow).AppendLog(StringTable.GetString1686() + ex.Message + StringTable.GetString1687(), System.Drawing.Color.DarkRed, default(System.Drawing.Color), false);
            }
        }

        /// <summary>
        /// Builds a worker wired to the same DoWork, completion and progress handlers as in Start.
        /// A new instance per event avoids calling RunWorkerAsync on a worker that is still busy,
        /// which would throw.
        /// </summary>
        private BackgroundWorker CreateWorker()
        {
            CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1703());
            var worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            worker.ProgressChanged += Worker_ProgressChanged;
            CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1704());
            return worker;
        }

        /// <summary>
        /// Stops listening for data from the serial port.
        /// </summary>
        public void Stop()
        {
            try
            {
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1705());
                // Closing only when the port is open lets Stop be called before Start, after a
                // failed Start, or more than once.
                if (port != null && port.IsOpen)
                {
                    port.Close();
                }
                CommonHelpers.LogMessage(ViewKind.Debug, StringTable.GetString1706());
            }
            catch (System.Exception ex)
            {
                CommonHelpers.LogMessage(ViewKind.Error, StringTable.GetString1707() + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Disposal token returned by Subscribe; it holds the monitor's own listener list, not a
        /// copy.
        /// </summary>
        private class Subscription : System.IDisposable
        {
            private List<IDeviceListener> consumers;
            private IDeviceListener consumer;

            public Subscription(List<IDeviceListener> p_consumers, IDeviceListener p_consumer)
            {
                consumers = p_consumers;
                consumer = p_consumer;
            }

            public void Dispose()
            {
                // A second Dispose finds the listener gone and does nothing. It also removes the
                // listener if it was added again after an earlier Unsubscribe.
                lock (consumers)
                {
                    if (consumer != null && consumers.Contains(consumer)) consumers.Remove(consumer);
                }
            }
        }
    }
}
