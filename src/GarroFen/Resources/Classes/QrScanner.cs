/*
 * Connects the program to a serial barcode/QR scanner and turns each read into a recorded
 * presence. StartScanner opens the port from the settings and subscribes DataReceivedHandler_V2.
 * Each DataReceived event gets a fresh BackgroundWorker that reads the buffered text, adds a
 * presence through BU_Presence, and then notifies every registered IObservateur. Observers are
 * kept in one list; registering returns an Unsubscriber that removes them from that same list when
 * disposed. DataReceivedHandler holds a fuller path that looks up the member, card, insurance and
 * subscription, writes their validity and weekly count to the main form, and inserts the presence.
 */
using GarroFen.Business;
using GarroFen.Database;
using GarroFen.Interfaces;
using GarroFen.Resoucres;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;


namespace GarroFen.Resources.Classes
{
    /// <summary>
    /// Permet à l'application de communiquer avec un lecteur de codes-barres
    /// </summary>
    class QrScanner : ISujet
    {
        #region attributs
        /// <summary>
        /// Contient le port de communication com du lecteur de code barre
        /// </summary>
        private string m_PortCom;
        /// <summary>
        /// Permet de communiquer avec le lecteur de code barre
        /// </summary>
        private SerialPort m_SerialPort;
        /// <summary>
        /// Liste des observateurs
        /// </summary>
        private List<IObservateur> _observateurs = new List<IObservateur>();
        /// <summary>
        /// Contient des espace pour simuler un retrait dans la zone des messages
        /// </summary>
        private string strSpaces = "   ";


        #endregion
        /// <summary>
        /// Worker configured in StartScanner; each scan itself is processed by a fresh worker from
        /// CreateNewBackgroundWorker.
        /// </summary>
        private BackgroundWorker bgwDataReceive;
        /// <summary>
        /// Text read so far that no line end has closed yet; the workers take it under m_ReadLock.
        /// </summary>
        private readonly object m_ReadLock = new object();
        private string m_Pending = "";



        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="aPortCOM"></param>
        public QrScanner(string aPortCOM)
        {
            // StartScanner takes the port to open from AppResources.SettingsMgr.QrScannerPortCom,
            // not from this stored value.
            m_PortCom = aPortCOM;
        }

        #region Methodes
         /// <summary>
         /// An observer is added only once, so registering it again does not make it notified
         /// twice, yet every call still returns a new Unsubscriber for it.
         /// </summary>
         public IDisposable EnregistreObservateur(IObservateur observateur)
         {
            lock (_observateurs)
            {
                if (!_observateurs.Contains(observateur))
                     _observateurs.Add(observateur);
            }
            return new Unsubscriber(_observateurs, observateur);
        }

        /// <summary>
        /// Removing an observer that is not registered does nothing.
        /// </summary>
        public void SupprimeObservateur(IObservateur observateur)
        {
            lock (_observateurs)
            {
                _observateurs.Remove(observateur);
            }
        }

        /// <summary>
        /// Observers are called in registration order and receive this scanner; the loop runs over
        /// a copy of the list, so registering or unregistering during Update does not change the
        /// current notification.
        /// </summary>
        public void NotifieObservateurs()
        {
            List<IObservateur> copie;
            lock (_observateurs)
            {
                copie = new List<IObservateur>(_observateurs);
            }
            foreach (IObservateur observateur in copie)
            {
                observateur.Update(this);
            }
        }

        /// <summary>
        /// Holds a reference to the scanner's own list, so Dispose acts on the live observer list.
        /// </summary>
        private class Unsubscriber : IDisposable
        {
            private List<IObservateur> _observers;
            private IObservateur _observer;

            public Unsubscriber(List<IObservateur> observers, IObservateur observer)
            {
                _observers = observers;
                _observer = observer;
            }


            public void Dispose()
            {
                // The check makes a second Dispose, or one after SupprimeObservateur, do nothing.
                lock (_observers)
                {
                    if (_observer != null && _observers.Contains(_observer))
                        _observers.Remove(_observer);
                }
            }
        }

        /// <summary>
        /// Procédure pour démarrer le lecteur de code barre
        /// </summary>
        public void StartScanner()
        {
            try
            {
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Start scanner Start");

                // An empty port name leaves the port closed and only logs the else branch.
                if (AppResources.SettingsMgr.QrScannerPortCom != "")
                {
                    #region new
                    bgwDataReceive = new BackgroundWorker();
                    bgwDataReceive.WorkerReportsProgress = true;
                    bgwDataReceive.WorkerSupportsCancellation = true;
                    bgwDataReceive.DoWork += new DoWorkEventHandler(bgwDataReceive_DoWork);
                    bgwDataReceive.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDataReceive_RunWorkerCompleted);
                    bgwDataReceive.ProgressChanged += new ProgressChangedEventHandler(bgwDataReceive_ProgressChanged);
                    #endregion

                    // The line settings are 9600 baud, 8 data bits, no parity, one stop bit, no
                    // handshake; the scanner must be set to match.
                    m_SerialPort = new SerialPort(AppResources.SettingsMgr.QrScannerPortCom);
                    m_SerialPort.BaudRate = 9600;
                    m_SerialPort.Parity = Parity.None;
                    m_SerialPort.StopBits = StopBits.One;
                    m_SerialPort.DataBits = 8;
                    m_SerialPort.Handshake = Handshake.None;

                    #region

                    // Subscribed before Open so data arriving right after opening is already
                    // handled.
                    m_SerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler_V2);

                    #endregion

                    m_SerialPort.Open();

                    // Drops bytes buffered before this start so old data is not taken for a scan.
                    m_SerialPort.DiscardOutBuffer();
                    m_SerialPort.DiscardInBuffer();
                    lock (m_ReadLock) m_Pending = "";
                }
                else
                {
                    AppResources.DoLog(LogType.aInfo, "Qr Scanner : else ???");
                }

                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Start scanner End");
            }
            catch (Exception ex)
            {
                // If the port got opened before the failure it is closed, so a failed start does
                // not keep it held; the caller gets an exception with a prefixed message.
                Exception m = new Exception("Qr Scanner : Start scanner : " + ex.Message);
                if (m_SerialPort != null && m_SerialPort.IsOpen)
                {
                    m_SerialPort.Close();
                }
                AppResources.DoLog(LogType.aError, "Qr Scanner :  Start scanner : " + ex.Message);
                throw m;
            }

        }

        #region
        /// <summary>
        /// The argument is the SerialPort passed by DataReceivedHandler_V2. ReadExisting returns
        /// whatever is buffered at that moment; it is added to earlier chunks and a code is taken
        /// only up to the last line end, with CR and LF trimmed, so "AB" then "C\r\n" becomes
        /// "ABC". Without a complete code the worker is cancelled.
        /// </summary>
        void bgwDataReceive_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received do work Start");
                SerialPort sp = (SerialPort)e.Argument;
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received Serial port setted  : ");
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : SerialPort Port Name : " + sp.PortName);
                // BaseStream throws when the port is closed, so a scan whose port was closed
                // before this runs ends in the catch below.
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : SerialPort Base Stream: "+ sp.BaseStream.ToString());

                string read;
                lock (m_ReadLock)
                {
                    m_Pending += sp.ReadExisting();
                    int end = m_Pending.LastIndexOfAny(new[] { '\r', '\n' });
                    if (end < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    read = m_Pending.Substring(0, end + 1).Trim('\r', '\n');
                    m_Pending = m_Pending.Substring(end + 1);
                }
                if (read.Length == 0)
                {
                    e.Cancel = true;
                    return;
                }
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received read existing : " + read);

                BU_Presence pres = new BU_Presence();
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received Presence created");

                    // Records the current time with the trimmed text; the person lookup and
                    // validity checks happen inside addPresence.
                    pres.addPresence(DateTime.Now, read, false, PresenceValidatorEnum.Null);

                    AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received Presence added to DB " + pres.ToString());


                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received do work End");
            }
            catch (Exception ex)
            {
                // The error is logged and shown but not rethrown, so the worker still completes
                // normally and observers are notified anyway.
                AppResources.DoLog(LogType.aError, "Qr Scanner : Data Received do work : " + ex.Message);
                if (AppResources.FrmMain != null && AppResources.FrmMain is frmMain)
                    (AppResources.FrmMain as frmMain).ShowLogs("⚠ " + ex.Message + " ⚠", Color.DarkRed, new Color(), false);
            }

        }

        /// <summary>
        /// Runs after every scan worker that had a complete code, whether or not the presence was
        /// added, so observers can refresh their view.
        /// </summary>
        void bgwDataReceive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received worker completed Start");
                if (!e.Cancelled) NotifieObservateurs();
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received worker completed Observers notified");
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received worker completed End");
            }
            catch (Exception ex)
            {
                AppResources.DoLog(LogType.aError, "Qr Scanner : Data Received worker completed : " + ex.Message);
                if (AppResources.FrmMain != null && AppResources.FrmMain is frmMain)
                    (AppResources.FrmMain as frmMain).ShowLogs("⚠ " + ex.Message + " ⚠", Color.DarkRed, new Color(), false);
            }

        }
        void bgwDataReceive_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Resolves the scanned text to a person, then that person's card, last insurance and last
        /// subscription, stopping with an exception when the person, insurance or subscription is
        /// missing. Display and insertion happen only while the main form is a frmMain.
        /// </summary>
        private void DataReceivedHandler(object sender,SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = (SerialPort)sender;
                string indata = sp.ReadExisting().TrimEnd('\r', '\n');

                //Affichage : Si un formulaire est actif.
                if (AppResources.FrmMain != null && AppResources.FrmMain is frmMain)
                {
                    // Recherche Person par : MemberCard.Id -> BU_Person -> Person   
                    BU_Person per = new BU_Person();
                    per.select_by_MemberCardNumberGuid(indata, out per);
                    if (per == null)
                    {
                        throw new Exception("No Person found !");
                    }

                    BU_MemberCard m = new BU_MemberCard();

                    // The card is selected by the person's MemberCardId, not by the scanned text.
                    m.select_where(Database._DDLDB.TableFields_MemberCard.Id.ToString(),per.MemberCardId, out m);



                    // Recherche Assurance

                    BU_Insurance ins = new BU_Insurance();
                    ins.select_lastInsurance_by_MemberCardNumberGuid(indata, out ins);
                    if (ins == null)
                    {
                        throw new Exception("No Subscription found !");
                    }

                    // Recherche Subscription

                    BU_Subscription sub = new BU_Subscription();
                    sub.select_lastSubscription_by_MemberCardNumberGuid(indata, out sub);
                    if (sub == null)
                    {
                        throw new Exception("No Subscription found !");
                    }


                    // Test de validité des subsription et assurance

                    (AppResources.FrmMain as frmMain).ShowLogs("", new Color(), new Color(),false);
                    (AppResources.FrmMain as frmMain).ShowLogs("Date : " + DateTime.Now.ToString(), new Color(), new Color(), false);
                    (AppResources.FrmMain as frmMain).ShowLogs("Membre n° " + m.Number + " : " + per.Nom + " " + per.Prenom, Color.Black, Color.DodgerBlue, false);

                    /************ SUBSCRIPTION ************/

                    string logSub = "";
                    // A Validity of None shows only the status text; any other value also appends
                    // the end date as dd/MM/yyyy.
                    Validity vSubscription = sub.isValid(null);
                    logSub = "Abonnement : " + AppResources.ValidityToString(vSubscription);
                    if (vSubscription != Validity.None)
                        logSub += " (Fin : " + (Convert.ToDateTime(sub.EndDate).ToString("dd/MM/yyyy")) + ")";

                    (AppResources.FrmMain as frmMain).ShowLogs(strSpaces + (logSub), AppResources.GolorVsValidity(vSubscription), new Color(), false);

                    /************ INSURANCE ************/

                    string logIns = "";
                    Validity vInsurance = ins.isValid(null);
                    logIns = "Assurance : " + AppResources.ValidityToString(vInsurance);
                    if (vInsurance != Validity.None)
                        logIns += " (Fin : " + (Convert.ToDateTime(ins.EndDate).ToString("dd/MM/yyyy")) + ")";

                    (AppResources.FrmMain as frmMain).ShowLogs(strSpaces + logIns, AppResources.GolorVsValidity(vInsurance), new Color(), false);


                    #region
                    BU_Presence pr = new BU_Presence();

                    pr.PersonId = per.Id;
                    pr.PresenceDateTime = DateTime.Now;

                    // Validity is reduced to a bool for storage, and the end dates are copied so
                    // the presence keeps what applied at scan time.
                    pr.IsSubscriptionValid = AppResources.ValidityToBool(vSubscription);
                    pr.IsInsuranceValid = AppResources.ValidityToBool(vInsurance);
                    pr.SubscriptionEndDate = sub.EndDate;
                    pr.InsuranceEndDate = ins.EndDate;

                    // nombre de participation max + nombre comptée dans la semaine :  
                    pr.NbParticipationsMax = sub.NbParticipations;

                    // A limit of 0 means unlimited and is shown as ∞.
                    string pNbPart = ((sub.NbParticipations == 0) ? "∞" : sub.NbParticipations.ToString());
                    // The count includes this scan: with a limit of 2 and two presences already
                    // this week, count is 3, above 2, so the line turns DarkRed.
                    int count = pr.Count_For_Curent_Week(per.Id) + 1;
                    pr.NbParticipationsCount = count;
                    Color pNbPartColor = new Color();
                    // With a limit of 0 the colour never changes, whatever the count.
                    if (sub.NbParticipations > 0 && count > sub.NbParticipations)
                    {
                        pNbPartColor = Color.DarkRed;
                    }

                    string logNbPart = "Nb. présences cette semaine : " + count.ToString() + "/" + pNbPart;
                    (AppResources.FrmMain as frmMain).ShowLogs(strSpaces + (logNbPart),pNbPartColor , new Color(), false);


                    // The presence is inserted even when a validity is off or the weekly limit is
                    // passed; those only change the display and stored flags.
                    pr.insert();
                    (AppResources.FrmMain as frmMain).ShowLogs(strSpaces + "Présence ajoutée : " + pr.PresenceDateTime.ToString(), new Color(), new Color(), false);
                    #endregion

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        #region
        /// <summary>
        /// Each DataReceived event starts its own worker with the port as argument, so reads close
        /// together can be processed at the same time.
        /// </summary>
        private void DataReceivedHandler_V2(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : Data Received Handler run work");
                BackgroundWorker bw = CreateNewBackgroundWorker();
                bw.RunWorkerAsync(sender);
            }
            catch (Exception ex)
            {
                AppResources.DoLog(LogType.aError, "Qr Scanner : Data Received Handler : " + ex.Message);
                if (AppResources.FrmMain != null && AppResources.FrmMain is frmMain)
                    (AppResources.FrmMain as frmMain).ShowLogs("⚠ " + ex.Message + " ⚠", Color.DarkRed, new Color(), false);
            }
        }

        /// <summary>
        /// Builds a new worker wired to the same DoWork, RunWorkerCompleted and ProgressChanged
        /// handlers each time it is called.
        /// </summary>
        private BackgroundWorker CreateNewBackgroundWorker()
        {
            AppResources.DoLog(LogType.aInfo, "Qr Scanner : Create new scan thread Start");
            BackgroundWorker bg = new BackgroundWorker();
            bg.WorkerReportsProgress = true;
            bg.WorkerSupportsCancellation = true;
            bg.DoWork += new DoWorkEventHandler(bgwDataReceive_DoWork);
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwDataReceive_RunWorkerCompleted);
            bg.ProgressChanged += new ProgressChangedEventHandler(bgwDataReceive_ProgressChanged);
            AppResources.DoLog(LogType.aInfo, "Qr Scanner : Create new scan thread End");
            return bg;

        }
        #endregion

        /// <summary>
        /// Procédure pour arrêter le lecteur de code barre
        /// </summary>
        public void StopScanner()
        {
            try
            {
                AppResources.DoLog(LogType.aInfo, "Qr Scanner : stop scanner Start");

                // Closing only an open port makes calling StopScanner before StartScanner, or
                // twice, do nothing beyond logging.
                if (m_SerialPort != null && m_SerialPort.IsOpen)
                {
                    m_SerialPort.Close();
                }

                AppResources.DoLog(LogType.aInfo, "Qr Scanner : stop scanner End");
            }
            catch (Exception ex)
            {
                AppResources.DoLog(LogType.aError, "Qr Scanner : stop scanner : " + ex.Message);
                throw ex;
            }

        }

        #endregion
    }
}
