/*
 * Records member attendance rows for the front desk and keeps each row's weekly visit count in
 * step. addPresence takes a scanned card string and finds the person and their insurance. It then
 * settles on a subscription or an active card with places, writes each finding to the main window,
 * inserts the row, and raises alerts, memo pop-ups and a birthday notice. A background worker
 * plays the sound chosen along the way once the method exits. addPresenceOnCardXPlaces does the
 * same for a card the caller supplies, without the choice logic or the sound. Because every row
 * stores its position within its week, deleting or importing rows goes through
 * recalculatePresencesPerWeek, which renumbers the whole week.
 */
using GarroFen.Database;
using GarroFen.Resoucres;
using GarroFen.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace GarroFen.Business
{
    /// <summary>
    /// Each instance is both a data access object and the presence row being written: addPresence
    /// fills this instance's properties step by step, and insert(), LiveScanChecking and
    /// NotifyFrmOwner then read them, so they must run after the properties are assigned.
    /// </summary>
    internal class BU_Presence : BU__Base
    {
        #region Properties
        /// <summary>
        /// Stays null until a presence is selected or added; delete() and the recalculation read it
        /// through .Value, so it must be set before either runs.
        /// </summary>
        private DateTime? m_PresenceDateTime;
        public DateTime? PresenceDateTime
        {
            get { return m_PresenceDateTime; }
            set { m_PresenceDateTime = value; }
        }

        /// <summary>
        /// Person the presence belongs to; NotifyFrmOwner and the memo lookups use it, so
        /// addPresence sets it before raising alerts.
        /// </summary>
        private Guid m_PersonId;
        public Guid PersonId
        {
            get { return m_PersonId; }
            set { m_PersonId = value; }
        }

        private Guid m_CourseId;
        public Guid CourseId
        {
            get { return m_CourseId; }
            set { m_CourseId = value; }
        }
        private bool m_IsSubscriptionValid;
        public bool IsSubscriptionValid
        {
            get { return m_IsSubscriptionValid; }
            set { m_IsSubscriptionValid = value; }
        }

        private bool m_IsInsuranceValid;
        public bool IsInsuranceValid
        {
            get { return m_IsInsuranceValid; }
            set { m_IsInsuranceValid = value; }
        }

        private DateTime? m_SubscriptionEndDate;
        public DateTime? SubscriptionEndDate
        {
            get { return m_SubscriptionEndDate; }
            set { m_SubscriptionEndDate = value; }
        }

        private DateTime? m_InsuranceEndDate;
        public DateTime? InsuranceEndDate
        {
            get { return m_InsuranceEndDate; }
            set { m_InsuranceEndDate = value; }
        }

        private String m_Memo;
        public String Memo
        {
            get { return m_Memo; }
            set { m_Memo = value; }
        }

        /// <summary>
        /// Copied from the subscription's NbParticipations; 0 is read as no weekly limit and shown
        /// as "∞".
        /// </summary>
        private int m_NbParticipationsMax;
        public int NbParticipationsMax
        {
            get { return m_NbParticipationsMax; }
            set { m_NbParticipationsMax = value; }
        }

        /// <summary>
        /// One-based position of this presence within its week, so the newest visit of a week holds
        /// the highest number; addPresence sets it to the week's count plus one and
        /// recalculatePresencesPerWeek rewrites it.
        /// </summary>
        private int m_NbParticipationsCount;
        public int NbParticipationsCount
        {
            get { return m_NbParticipationsCount; }
            set { m_NbParticipationsCount = value; }
        }

        /// <summary>
        /// Holds the integer value of a PresenceValidatorEnum obtained through Convert.ToInt32, so
        /// comparisons elsewhere convert the enum the same way.
        /// </summary>
        private int m_PresenceValidator;
        /// <summary>
        /// 0 = null (ni abonnement ni carte)
        /// 1 = ABO
        /// 2 = CAP
        /// 9 = null validator (pas d'abonnement ni de carte valide)
        /// </summary>
        public int PresenceValidator
        {
            get { return m_PresenceValidator; }
            set { m_PresenceValidator = value; }
        }

        #region Télécharger et jouer la song
        /// <summary>
        /// One worker per instance, started from addPresence's finally block; a BackgroundWorker
        /// runs only one job at a time, so a second start while a sound is still running throws
        /// InvalidOperationException.
        /// </summary>
        private BackgroundWorker bgwPlaySong;

        /// <summary>
        /// Written on the calling thread while addPresence runs and read by bgwPlaySong_DoWork on
        /// the worker thread; only the last value assigned before the worker starts decides which
        /// sound plays.
        /// </summary>
        private SongToPlay aSongToPlay;

        /// <summary>
        /// Created inside DoWork and read again in the completion handler, so it links one play run
        /// to its stop call.
        /// </summary>
        AudioPlayer player;
        #endregion

        #endregion //Eof Properties

        #region Constructors
        public BU_Presence() : base()
        {
            // The helper methods below cast m_DBBase to DB_Presence, which succeeds because this
            // constructor always assigns that type.
            m_DBBase = new DB_Presence();
            m_PresenceDateTime = null;
            m_PersonId = Guid.Empty;
            m_CourseId = Guid.Empty;
            m_IsSubscriptionValid = false;
            m_IsInsuranceValid = false;
            m_SubscriptionEndDate = null;
            m_InsuranceEndDate = null;
            m_Memo = "";
            m_PresenceValidator = 0;

            #region Init background worker
            // Every BU_Presence builds its own worker, including the short-lived instances created
            // in select_where and recalculatePresencesPerWeek, even though only addPresence starts
            // it.
            this.bgwPlaySong = new BackgroundWorker();
            this.bgwPlaySong.WorkerReportsProgress = true;
            this.bgwPlaySong.WorkerSupportsCancellation = true;
            this.bgwPlaySong.DoWork += new DoWorkEventHandler(this.bgwPlaySong_DoWork);
            this.bgwPlaySong.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwPlaySong_RunWorkerCompleted);
            this.bgwPlaySong.ProgressChanged += new ProgressChangedEventHandler(this.bgwPlaySonge_ProgressChanged);
            #endregion
        }

        /// <summary>
        /// Runs on a thread-pool thread and picks one embedded sound resource from the value
        /// addPresence left in aSongToPlay.
        /// </summary>
        private void bgwPlaySong_DoWork(object sender, DoWorkEventArgs e)
        {
            // A new player is created on every run, so the completion handler always stops the
            // player of the most recent run.
            player = new AudioPlayer();

            switch (this.aSongToPlay)
            {
                case SongToPlay.Valid:
                    player.PlayAudio(Properties.Resources.song_validation_1);
                    break;
                case SongToPlay.Attention:
                    player.PlayAudio(Properties.Resources.song_attention_1);
                    break;
                case SongToPlay.Error:
                    player.PlayAudio(Properties.Resources.song_erroe_1);
                    break;
                // Any SongToPlay value not listed above falls back to the attention sound.
                default:
                    player.PlayAudio(Properties.Resources.song_attention_1);
                    break;
            }
        }

        // This event handler deals with the results of the
        // background operation.
        private void bgwPlaySong_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Guards the case where DoWork failed before assigning player, which leaves it null on
            // the first run.
            if (player != null) player.StopAudio();
        }

        private void bgwPlaySonge_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion //Eof Constructors

        #region Methods
        /// <summary>
        /// Looks up the first row whose aFieldName equals aValue and copies it into a new instance.
        /// aPresence is never null, even when nothing matches, so callers must rely on the returned
        /// bool rather than on a null check.
        /// </summary>
        public bool select_where(String aFieldName, Guid aValue, out BU_Presence aPresence)
        {
            bool found = false;

            aPresence = new BU_Presence();

            try
            {
                DataRow dr = m_DBBase.select_where_dr(aFieldName, aValue, "");
                if (dr != null)
                {
                    aPresence.Id = new Guid(dr["ID"].ToString());
                    // Empty column text maps to null. Otherwise the stored DateTime is taken as it is.
                    aPresence.PresenceDateTime = dr["PresenceDateTime"].ToString() == "" ? (DateTime?)null : (DateTime)dr["PresenceDateTime"];
                    aPresence.PersonId = new Guid(dr["PersonId"].ToString());
                    // A blank CourseId becomes Guid.Empty, whereas ID and PersonId above must hold
                    // parseable GUIDs or the Guid constructor throws.
                    aPresence.CourseId = dr["CourseId"].ToString() == "" ? Guid.Empty : new Guid(dr["CourseId"].ToString());
                    // Only the stored integer 1 counts as valid; int.Parse throws if the column is
                    // empty or not numeric.
                    aPresence.IsSubscriptionValid = (int.Parse(dr["IsSubscriptionValid"].ToString()) == 1 ? true : false);
                    aPresence.IsInsuranceValid = (int.Parse(dr["IsInsuranceValid"].ToString()) == 1 ? true : false);
                    aPresence.SubscriptionEndDate = dr["SubscriptionEndDate"].ToString() == "" ? (DateTime?)null : (DateTime)dr["SubscriptionEndDate"];
                    aPresence.InsuranceEndDate = dr["InsuranceEndDate"].ToString() == "" ? (DateTime?)null : (DateTime)dr["InsuranceEndDate"];
                    aPresence.Memo = dr["Memo"].ToString();
                    // Convert.ToInt32 on the column text throws FormatException when the column is
                    // empty, so these three columns must always be filled.
                    aPresence.NbParticipationsMax = Convert.ToInt32(dr["NbParticipationsMax"].ToString());
                    aPresence.NbParticipationsCount = Convert.ToInt32(dr["NbParticipationsCount"].ToString());
                    aPresence.PresenceValidator = Convert.ToInt32(dr["PresenceValidator"].ToString());
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }

        /// <summary>
        /// Returns the matching rows as a BindingSource sorted newest first. It reports false only
        /// when the data layer returns null, and exceptions are rethrown unchanged.
        /// </summary>
        public override bool select_where(out BindingSource aBS, String aFieldName, bool aValue)
        {
            // The enum member's name is used as the column name, so the sort string reads
            // "PresenceDateTime desc".
            String order = _DDLDB.TableFields_Presence.PresenceDateTime.ToString() + " desc";
            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, order);

                if (aBS != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        /// <summary>
        /// Pure delegation to the data layer; the addPresence flow adds one to this result because
        /// the new row has not yet been inserted when it asks.
        /// </summary>
        public int Count_For_Curent_Week(Guid aMemberId)
        {
            return (m_DBBase as DB_Presence).Count_For_Curent_Week(aMemberId);
        }

        public int Count_For_A_Week(Guid aMemberId, DateTime aDt)
        {
            return (m_DBBase as DB_Presence).Count_For_A_Week(aMemberId, aDt);
        }

        /// <summary>
        /// Member-scoped overload used by recalculatePresencesPerWeek; the one below spans every
        /// member.
        /// </summary>
        public BindingSource Between_dates(string aMemberId, DateTime aStartate, DateTime aEndDate)
        {
            return (this.m_DBBase as DB_Presence).Between_dates(aMemberId, aStartate, aEndDate);
        }

        public BindingSource Between_dates(DateTime aStartate, DateTime aEndDate)
        {
            return (this.m_DBBase as DB_Presence).Between_dates(aStartate, aEndDate);
        }

        /// <summary>
        /// Removes every presence of a person at once and returns the count reported by the data
        /// layer. Unlike delete(), it does not renumber any week.
        /// </summary>
        public int DeleteOnPersonId(Guid aPersonId)
        {
            int affectedRow = -1;

            try
            {
                affectedRow = m_DBBase.delete(_DDLDB.TableFields_Presence.PersonId.ToString(), aPersonId.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return affectedRow;
        }

        public override int delete()
        {
            int result = 0;
            // The base deletion runs first so the removed row is no longer in the week when it is
            // recounted; PresenceDateTime must hold a value or .Value throws.
            result = base.delete();

            //Recalcule du "NbParticipationsCount"
            recalculatePresencesPerWeek(this.PresenceDateTime.Value, this.PersonId.ToString());

            return result;
        }

        /// <summary>
        /// Ajoute une prénense
        /// </summary>
        /// <param name="aPresenceDT">La date de la présence</param>
        /// <param name="aMemberCardNumberGuid"></param>
        /// <param name="RecalculNeeded">True si il faut recalculer les présences de la semaine : n nécessaire durant l'import des données Soporti</param>
        /// <param name="aForcedPresenceValidator">Par défaut = null ("0")</param>
        /// <returns></returns>
        public bool addPresence(DateTime aPresenceDT, string aMemberCardNumberGuid, bool RecalculNeeded = false, PresenceValidatorEnum aForcedPresenceValidator = PresenceValidatorEnum.Null)
        {
            string tab = "   ";
            //Song
            aSongToPlay = SongToPlay.Valid;

            // The finally block starts the sound worker on every exit path, early returns
            // included, so a rejected scan still plays the error sound set before returning.
            try
            {
                DateTime pPreDt = aPresenceDT;

                // The blank line separates this scan from the previous one in the main window's
                // log.
                this.showfrmMainMessage("", Color.Empty, Color.Empty);
                this.showfrmMainMessage("Scan : " + pPreDt.ToString(), Color.Empty, Color.Empty);

                // A card string containing a carriage return is treated as a misread. It is
                // rejected before any lookup, and the carriage return is stripped only for
                // display.
                if (aMemberCardNumberGuid.Contains("\r"))
                {
                    String aPreText = "- Une erreur de lecture de carte s'est produite. Veuillez rescanner svp." + Environment.NewLine +
                                      "- N° de carte erroné : " + aMemberCardNumberGuid.Replace("\r", "");
                    this.showfrmMainMessage(aPreText, Color.DarkRed, Color.Empty);
                    AppResources.DoLog(LogType.aError, "Add Presence : " + aPreText);

                    aSongToPlay = SongToPlay.Error;
                    return false;
                }

                BU_Person aPerson = new BU_Person();
                // The out parameter replaces aPerson with the instance the lookup returns, so the
                // object created on the line above is discarded.
                bool result = aPerson.select_by_MemberCardNumberGuid(aMemberCardNumberGuid, out aPerson);

                if (!result)
                {
                    String aPreText = "- La carte n° " + aMemberCardNumberGuid + " n'a pas été enregistrée dans le système !";
                    this.showfrmMainMessage(aPreText, Color.DarkRed, Color.Empty);
                    AppResources.DoLog(LogType.aError, "Add Presence : " + aPreText);
                    aSongToPlay = SongToPlay.Error;
                    return false; //Personne non trouvée dans la DB
                }

                #region Show Member
                BU_MemberCard aMemCard = new BU_MemberCard();
                aMemCard.select_where(_DDLDB.TableFields_MemberCard.Id.ToString(), aPerson.MemberCardId, out aMemCard);
                // The member header line is drawn in black on a blue background to mark the start
                // of this scan's details.
                this.showfrmMainMessage("Membre n° " + aMemCard.Number + " : " + aPerson.Nom + " " + aPerson.Prenom, Color.Black, Color.DodgerBlue);
                #endregion

                #region Show Isurance
                string aInsrLabel = "";
                BU_Insurance aInsurance = new BU_Insurance();
                aInsurance.select_lastInsurance_by_MemberCardNumberGuid(aMemberCardNumberGuid, out aInsurance);
                // A Null validity means no insurance was found, so the end-date suffix below is
                // added only when some insurance exists.
                Validity insrValidity = aInsurance.isValid();
                aInsrLabel = "- Assurance : " + AppResources.ValidityToString(insrValidity);
                if (insrValidity != Validity.Null)
                {
                    aInsrLabel += " (Fin : " + Convert.ToDateTime(aInsurance.EndDate).ToString("dd/MM/yyyy") + ")";
                }
                this.showfrmMainMessage(tab + aInsrLabel, AppResources.GolorVsValidity(insrValidity));
                #endregion

                #region Show Validator + Linksroom To frmOwner
                //Reads setings pour savoir si on vérifie l'abonnement ou la card X en 1er
                BU_Subscription aSubscription = new BU_Subscription();
                // Both objects exist before any branch runs, so the property copying after the
                // decision can read EndDate and NbParticipations even when no subscription was
                // ever loaded.
                BU_CardXAccess aCardXAccess = new BU_CardXAccess();

                // SubValidity stays Null on every path that never reads a subscription, which
                // later makes IsSubscriptionValid false.
                Validity SubValidity = Validity.Null;
                PresenceValidatorEnum aValidator = PresenceValidatorEnum.Null;
                string aSubLabel = "";

                #region Checking validator
                // Only an unforced call chooses the validator itself; ScanPriority "0" tries the
                // subscription first and "1" tries the card first. Any other setting runs neither
                // branch, so aValidator stays Null and the scan ends in the default memo case.
                if (aForcedPresenceValidator == PresenceValidatorEnum.Null) //Pas de validator ni Account ni Card X forced
                {
                    if (AppResources.SettingsMgr.ScanPriority == "0")
                    {
                        bool ExistSubscription = aSubscription.select_lastSubscription_by_MemberCardNumberGuid(aMemberCardNumberGuid, out aSubscription);
                        if (ExistSubscription)
                        {
                            SubValidity = aSubscription.isValid();
                            if (SubValidity != Validity.Null)
                            {
                                // A subscription that exists but has expired does not validate the
                                // visit; the card with places becomes the fallback.
                                if (SubValidity != Validity.Expired)
                                {
                                    aSubLabel = "- Abonnement : " + AppResources.ValidityToString(SubValidity);
                                    aSubLabel += " (Fin : " + Convert.ToDateTime(aSubscription.EndDate).ToString("dd/MM/yyyy") + ")";
                                    this.showfrmMainMessage(tab + aSubLabel, AppResources.GolorVsValidity(SubValidity));
                                    aValidator = PresenceValidatorEnum.Abo;
                                }
                                else
                                {
                                    //Look for a card X
                                    bool ExistCardXAccess = aCardXAccess.select_last_and_active(aPerson.Id.ToString(), out aCardXAccess);
                                    if (ExistCardXAccess)
                                    {
                                        // One place is consumed and stored before it is displayed,
                                        // so the screen shows the count that includes this visit,
                                        // for example 4 /10 after three earlier uses.
                                        aCardXAccess.NbAccessUsed += 1;
                                        aCardXAccess.update();

                                        this.showfrmMainMessage(tab + "- Carte à place cochée. Places utilisées : " + aCardXAccess.NbAccessUsed.ToString() + " /" + aCardXAccess.NbAccessMax.ToString(), AppResources.GolorVsValidity(Validity.Valid));
                                        aValidator = PresenceValidatorEnum.Cap;
                                    }
                                    else
                                    {
                                        this.showfrmMainMessage(tab + "- ⚠ Pas d'abonnement ni de carte à places valide.", Color.DarkRed);
                                        aSongToPlay = SongToPlay.Attention;
                                    }
                                }
                            }
                            else
                            {
                                //Look for a card X
                                bool ExistCardXAccess = aCardXAccess.select_last_and_active(aPerson.Id.ToString(), out aCardXAccess);
                                // The subscription row exists but its validity is Null, and the
                                // same card fallback applies.
                                if (ExistCardXAccess)
                                {
                                    aCardXAccess.NbAccessUsed += 1;
                                    aCardXAccess.update();

                                    this.showfrmMainMessage(tab + "- Carte à place cochée. Places utilisées : " + aCardXAccess.NbAccessUsed.ToString() + " /" + aCardXAccess.NbAccessMax.ToString(), AppResources.GolorVsValidity(Validity.Valid));
                                    aValidator = PresenceValidatorEnum.Cap;
                                }
                                else
                                {
                                    this.showfrmMainMessage(tab + "- ⚠ Pas d'abonnement ni de carte à places valide.", Color.DarkRed);
                                    aSongToPlay = SongToPlay.Attention;
                                }
                            }
                        }
                        else
                        {
                            //Look for a card X
                            bool ExistCardXAccess = aCardXAccess.select_last_and_active(aPerson.Id.ToString(), out aCardXAccess);
                            // No subscription row at all: the card is the only remaining way to
                            // validate the visit.
                            if (ExistCardXAccess)
                            {
                                aCardXAccess.NbAccessUsed += 1;
                                aCardXAccess.update();

                                this.showfrmMainMessage(tab + "- Carte à place cochée. Places utilisées : " + aCardXAccess.NbAccessUsed.ToString() + " /" + aCardXAccess.NbAccessMax.ToString(), AppResources.GolorVsValidity(Validity.Valid));
                                aValidator = PresenceValidatorEnum.Cap;
                            }
                            else
                            {
                                this.showfrmMainMessage(tab + "- ⚠ Pas d'abonnement ni de carte à places valide.", Color.DarkRed);
                                aSongToPlay = SongToPlay.Attention;
                            }
                        }
                    }
                    else if (AppResources.SettingsMgr.ScanPriority == "1")
                    {
                        //Look for a card X
                        bool ExistCardXAccess = aCardXAccess.select_last_and_active(aPerson.Id.ToString(), out aCardXAccess);
                        // Card-first order: the card is tried first, so a member holding both pays
                        // with a place even when the subscription is valid.
                        if (ExistCardXAccess)
                        {
                            aCardXAccess.NbAccessUsed += 1;
                            aCardXAccess.update();

                            this.showfrmMainMessage(tab + "- Carte à place cochée. Places utilisées : " + aCardXAccess.NbAccessUsed.ToString() + " /" + aCardXAccess.NbAccessMax.ToString(), AppResources.GolorVsValidity(Validity.Valid));
                            aValidator = PresenceValidatorEnum.Cap;
                        }
                        else
                        {
                            // The subscription is read only when no active card exists.
                            bool ExistSubscription = aSubscription.select_lastSubscription_by_MemberCardNumberGuid(aMemberCardNumberGuid, out aSubscription);
                            if (ExistSubscription)
                            {
                                SubValidity = aSubscription.isValid();
                                if (SubValidity != Validity.Null)
                                {
                                    if (SubValidity != Validity.Expired)
                                    {
                                        aSubLabel = "- Abonnement : " + AppResources.ValidityToString(SubValidity);
                                        aSubLabel += " (Fin : " + Convert.ToDateTime(aSubscription.EndDate).ToString("dd/MM/yyyy") + ")";
                                        this.showfrmMainMessage(tab + aSubLabel, AppResources.GolorVsValidity(SubValidity));
                                        aValidator = PresenceValidatorEnum.Abo;
                                    }
                                    else
                                    {
                                        // In card-first order an expired subscription has no
                                        // further fallback, because the card was already ruled
                                        // out.
                                        this.showfrmMainMessage(tab + "- ⚠ Pas d'abonnement ni de carte à places valide.", Color.DarkRed);
                                        aSongToPlay = SongToPlay.Attention;
                                    }
                                }
                                else
                                {
                                    this.showfrmMainMessage(tab + "- ⚠ Pas d'abonnement ni de carte à places valide.", Color.DarkRed);
                                    aSongToPlay = SongToPlay.Attention;
                                }
                            }
                            else
                            {
                                this.showfrmMainMessage(tab + "- ⚠ Pas d'abonnement ni de carte à places valide.", Color.DarkRed);
                                aSongToPlay = SongToPlay.Attention;
                            }
                        }
                    }
                }
                else
                {
                    //Priorisé dans frmCardXAccess
                    aValidator = aForcedPresenceValidator;

                    // A forced Cap only looks up the active card to display its usage;
                    // NbAccessUsed is not incremented here. A forced Abo loads nothing, so
                    // SubValidity stays Null for it.
                    if (aValidator == PresenceValidatorEnum.Cap)
                    {
                        bool ExistCardXAccess = aCardXAccess.select_last_and_active(aPerson.Id.ToString(), out aCardXAccess);
                        if (ExistCardXAccess)
                        {
                            this.showfrmMainMessage(tab + "- Carte à place cochée. Places utilisées : " + aCardXAccess.NbAccessUsed.ToString() + " /" + aCardXAccess.NbAccessMax.ToString(), AppResources.GolorVsValidity(Validity.Valid));
                        }
                        else
                        {
                            this.showfrmMainMessage(tab + "- ⚠ Pas d'abonnement ni de carte à places valide.", Color.DarkRed);
                            aSongToPlay = SongToPlay.Attention;
                        }
                    }
                }
                #endregion
                #endregion

                // These copies become the inserted row; on card or Null paths aSubscription may be
                // the unloaded instance created earlier, so its EndDate and NbParticipations are
                // whatever a fresh BU_Subscription holds.
                this.PersonId = aPerson.Id;
                this.PresenceDateTime = pPreDt;
                this.IsSubscriptionValid = AppResources.ValidityToBool(SubValidity);
                this.IsInsuranceValid = AppResources.ValidityToBool(insrValidity);
                this.SubscriptionEndDate = aSubscription.EndDate;
                this.InsuranceEndDate = aInsurance.EndDate;
                this.NbParticipationsMax = aSubscription.NbParticipations;
                // The row being added is not yet stored, so one is added: two earlier presences
                // this week give a count of 3.
                int nbPresCnt = this.Count_For_Curent_Week(aPerson.Id) + 1;
                this.NbParticipationsCount = nbPresCnt;

                //Song
                if (SubValidity == Validity.Expired || insrValidity == Validity.Expired)
                {
                    // An expired subscription or insurance downgrades the sound to attention even
                    // when the visit itself was validated.
                    aSongToPlay = SongToPlay.Attention;
                }

                //Memo
                string strLabel = "";
                Color aColor = Color.Empty;
                switch (aValidator)
                {
                    case PresenceValidatorEnum.Abo:
                        // 0 participations means unlimited and prints "∞"; with a limit of 2 and a
                        // count of 3 the line reads 3/2 in dark red and the attention sound is
                        // kept.
                        string nbMax = aSubscription.NbParticipations != 0 ? aSubscription.NbParticipations.ToString() : "∞";
                        if (aSubscription.NbParticipations > 0)
                        {
                            if (nbPresCnt > aSubscription.NbParticipations)
                            {
                                aColor = Color.DarkRed;
                                //Song
                                aSongToPlay = SongToPlay.Attention;
                            }
                        }
                        strLabel = "- Nb. présences cette semaine : " + nbPresCnt + "/" + nbMax;
                        showfrmMainMessage(tab + strLabel, aColor);

                        break;
                    // No weekly limit is enforced for card visits; the card's usage is stored in
                    // Memo, so the row records how many places had been used at this visit.
                    case PresenceValidatorEnum.Cap:
                        strLabel = "- Nb. présences cette semaine : " + nbPresCnt;
                        showfrmMainMessage(tab + strLabel, aColor);
                        this.Memo = "Càp utilisées : " + aCardXAccess.NbAccessUsed.ToString() + " /" + aCardXAccess.NbAccessMax.ToString();
                        break;
                    default:
                        // Reached when neither subscription nor card validated the visit, or when
                        // ScanPriority held an unrecognised value.
                        aColor = Color.DarkRed;
                        //Song
                        aSongToPlay = SongToPlay.Attention;

                        strLabel = "-► Veuillez vérifier la souscription de ce membre.";
                        showfrmMainMessage(tab + strLabel, aColor);
                        break;
                }
                // Stores the enum's integer value, the same form that addedPresenceToString
                // compares against.
                this.PresenceValidator = Convert.ToInt32(aValidator);
                // Runs only after every property above is set, so the insert sees the final
                // values, including Memo and the weekly count.
                insert();

                #region Response message
                if (aValidator == PresenceValidatorEnum.Abo)
                    LiveScanChecking(aValidator, SubValidity, insrValidity, NbParticipationsCount, NbParticipationsMax, aPerson.Nom + " " + aPerson.Prenom, aPerson.IsLongAbsence);
                else if (aValidator == PresenceValidatorEnum.Cap)
                    LiveScanChecking(aValidator, SubValidity, insrValidity, aCardXAccess.NbAccessUsed, aCardXAccess.NbAccessMax, aPerson.Nom + " " + aPerson.Prenom, aPerson.IsLongAbsence);
                else
                    LiveScanChecking(aValidator, Validity.Null, insrValidity, 0, 0, aPerson.Nom + " " + aPerson.Prenom, aPerson.IsLongAbsence);
                #endregion


                // The birthday notice is raised after the alerts, for every accepted scan.
                MemberBirthdayPrensent(aPerson);

                // RecalculNeeded defaults to false: a live scan appends the newest visit with the
                // correct count already, so only callers that add older presences need the week
                // renumbered.
                if (RecalculNeeded == true) recalculatePresencesPerWeek(this.PresenceDateTime.Value, this.PersonId.ToString());

                //Membre marqué comme long absent
                if (aPerson.IsLongAbsence) showfrmMainMessage(tab + "- ⚠ Membre marqué comme \"Absent de longue durée\" ", Color.DarkOrange);

                // Reads the property rather than pPreDt, but both hold the same value here.
                this.showfrmMainMessage(tab + "- Présence ajoutée : " + this.PresenceDateTime.ToString(), Color.Empty);

                return true;
            }
            catch (Exception ex)
            {
                // Once frmMain is showing, errors are logged, printed there and reported as false.
                // Otherwise a new Exception carrying only the message is thrown, so the original
                // exception type and stack trace are lost.
                AppResources.DoLog(LogType.aError, "Add Presence : " + ex.Message);
                if (AppResources.FrmMain != null)
                    if (AppResources.FrmMain is frmMain)
                    {
                        (AppResources.FrmMain as frmMain).ShowLogs("⚠ " + ex.Message + " ⚠", Color.DarkRed);
                        return false;
                    }

                throw new Exception(ex.Message);
            }
            finally
            {
                //Playsong
                this.bgwPlaySong.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Adds a presence already validated by the card the caller passes in. It does not look the
        /// card up, change its usage, choose a validator, recalculate the week, or start the sound
        /// worker.
        /// </summary>
        public bool addPresenceOnCardXPlaces(DateTime aPresenceDT, string aMemberCardNumberGuid, BU_CardXAccess aBU_CardXAccess)
        {
            string tab = "   ";

            try
            {
                DateTime pPreDt = aPresenceDT;

                this.showfrmMainMessage("", Color.Empty, Color.Empty);
                this.showfrmMainMessage("Scan : " + pPreDt.ToString(), Color.Empty, Color.Empty);

                BU_Person aPerson = new BU_Person();
                bool result = aPerson.select_by_MemberCardNumberGuid(aMemberCardNumberGuid, out aPerson);

                if (!result)
                {
                    String aPreText = "- La carte n° " + aMemberCardNumberGuid + " n'a pas été enregistrée dans le système !";
                    this.showfrmMainMessage(aPreText, Color.DarkRed);
                    AppResources.DoLog(LogType.aError, "Add Presence On Card X Places : " + aPreText);

                    // An unknown card returns false at once; nothing is inserted and no sound is
                    // played.
                    return false; //Personne non trouvée dans la DB
                }

                #region Show Member
                BU_MemberCard aMemCard = new BU_MemberCard();
                aMemCard.select_where(_DDLDB.TableFields_MemberCard.Id.ToString(), aPerson.MemberCardId, out aMemCard);
                this.showfrmMainMessage("Membre n° " + aMemCard.Number + " : " + aPerson.Nom + " " + aPerson.Prenom, Color.Black, Color.DodgerBlue);
                #endregion

                #region Show Isurance
                string aInsrLabel = "";
                BU_Insurance aInsurance = new BU_Insurance();
                aInsurance.select_lastInsurance_by_MemberCardNumberGuid(aMemberCardNumberGuid, out aInsurance);
                Validity insrValidity = aInsurance.isValid();
                aInsrLabel = "- Assurance : " + AppResources.ValidityToString(insrValidity);
                if (insrValidity != Validity.Null)
                {
                    aInsrLabel += " (Fin : " + Convert.ToDateTime(aInsurance.EndDate).ToString("dd/MM/yyyy") + ")";
                }
                this.showfrmMainMessage(tab + aInsrLabel, AppResources.GolorVsValidity(insrValidity));
                #endregion

                #region Show Validator + Linksroom To frmOwner
                // The subscription is never loaded here, so SubValidity stays Null and
                // IsSubscriptionValid is stored as false.
                BU_Subscription aSubscription = new BU_Subscription();
                Validity SubValidity = Validity.Null;
                #endregion

                this.PersonId = aPerson.Id;
                this.PresenceDateTime = pPreDt;
                this.IsSubscriptionValid = AppResources.ValidityToBool(SubValidity);
                this.IsInsuranceValid = AppResources.ValidityToBool(insrValidity);
                this.SubscriptionEndDate = aSubscription.EndDate;
                this.InsuranceEndDate = aInsurance.EndDate;
                this.NbParticipationsMax = aSubscription.NbParticipations;
                int nbPresCnt = this.Count_For_Curent_Week(aPerson.Id) + 1;
                this.NbParticipationsCount = nbPresCnt;
                // Usage comes from the caller's card object as it stands; if the caller has
                // already counted this visit, the memo includes it.
                this.Memo = "Càp utilisées : " + aBU_CardXAccess.NbAccessUsed.ToString() + " /" + aBU_CardXAccess.NbAccessMax.ToString();
                this.PresenceValidator = Convert.ToInt32(PresenceValidatorEnum.Cap);
                // The validator is always stored as Cap, whatever subscription the member may
                // hold.
                insert();

                #region Response message
                // Passes the card's used and maximum places, so LiveScanChecking raises the alert
                // when they are equal, for example 10/10.
                LiveScanChecking(PresenceValidatorEnum.Cap, Validity.Null, insrValidity, aBU_CardXAccess.NbAccessUsed, aBU_CardXAccess.NbAccessMax, aPerson.Nom + " " + aPerson.Prenom, aPerson.IsLongAbsence);
                #endregion


                MemberBirthdayPrensent(aPerson);

                this.showfrmMainMessage(tab + "- Présence ajoutée : " + this.PresenceDateTime.ToString(), Color.Empty);

                return true;
            }
            catch (Exception ex)
            {
                AppResources.DoLog(LogType.aError, "Add Presence On Card X Places : " + ex.Message);
                if (AppResources.FrmMain != null)
                    if (AppResources.FrmMain is frmMain)
                    {
                        (AppResources.FrmMain as frmMain).ShowLogs("⚠ " + ex.Message + " ⚠", Color.DarkRed);
                        return false;
                    }

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Recalculate the presences of the given width and with the given person
        /// </summary>
        /// <param name="aPrensenceDate"></param>
        /// <param name="aPersonId"></param>
        public void recalculatePresencesPerWeek(DateTime aPrensenceDate, string aPersonId)
        {
            // The week begins at midnight of whatever day AppResources.FirstDayOfWeek returns and
            // ends six days later at 23:59:59, so every time on the last day is included.
            DateTime pDtFirstDayOfWeek = AppResources.FirstDayOfWeek(aPrensenceDate);
            pDtFirstDayOfWeek = new DateTime(pDtFirstDayOfWeek.Year, pDtFirstDayOfWeek.Month, pDtFirstDayOfWeek.Day, 0, 0, 0);
            DateTime pDtLastDayOfWeek = pDtFirstDayOfWeek.AddDays(6);
            pDtLastDayOfWeek = new DateTime(pDtLastDayOfWeek.Year, pDtLastDayOfWeek.Month, pDtLastDayOfWeek.Day, 23, 59, 59);

            BU_Presence aPresence = new BU_Presence();
            BindingSource aBS = new BindingSource();

            // This helper is a separate instance; only the returned rows are used, and this
            // instance's own properties are untouched.
            aBS = aPresence.Between_dates(aPersonId, pDtFirstDayOfWeek, pDtLastDayOfWeek);
            int count = aBS.Count;
            if (count > 0)
            {
                // Rows are walked in the DataTable's own order, not in any sort the BindingSource
                // applies. The first row gets the total and each following row one less: with
                // three rows the counts become 3, 2 and 1.
                foreach (DataRow dr in (aBS.DataSource as DataTable).Rows)
                {
                    BU_Presence aPres = new BU_Presence();
                    aPres.Id = new Guid(dr["Id"].ToString());
                    // As select_where, this reads PresenceDateTime directly, so the updated row keeps
                    // its full stored time.
                    aPres.PresenceDateTime = Convert.ToDateTime(dr["PresenceDateTime"]);
                    aPres.PersonId = new Guid(dr["PersonId"].ToString());
                    aPres.CourseId = dr["CourseId"].ToString() == "" ? Guid.Empty : new Guid(dr["CourseId"].ToString());
                    aPres.IsSubscriptionValid = (dr["IsSubscriptionValid"].ToString() == "0" ? false : true);
                    aPres.SubscriptionEndDate = dr["SubscriptionEndDate"].ToString() == "" ? (DateTime?)null : (DateTime)dr["SubscriptionEndDate"];
                    aPres.IsInsuranceValid = (dr["IsInsuranceValid"].ToString() == "0" ? false : true);
                    aPres.InsuranceEndDate = dr["InsuranceEndDate"].ToString() == "" ? (DateTime?)null : (DateTime)dr["InsuranceEndDate"];
                    aPres.Memo = dr["Memo"].ToString();
                    // Convert.ToInt16 limits these two values to the Int16 range before they are
                    // widened back into the int properties.
                    aPres.NbParticipationsMax = Convert.ToInt16(dr["NbParticipationsMax"]);
                    aPres.NbParticipationsCount = count;
                    aPres.PresenceValidator = Convert.ToInt16(dr["PresenceValidator"]);
                    // Every row of the week is rewritten in full, so the other columns are copied
                    // back as read to keep them unchanged.
                    aPres.update();

                    count = count - 1;
                }
            }
        }

        /// <summary>
        /// Writes one line to the main window's log only when AppResources.FrmMain is a frmMain;
        /// with no such window the message is silently dropped. Omitted colours default to
        /// Color.Empty.
        /// </summary>
        private void showfrmMainMessage(string aMsg = "", Color TextColor = default, Color BackgrouneLineColor = default)
        {
            if (AppResources.FrmMain != null)
                if (AppResources.FrmMain is frmMain)
                {
                    (AppResources.FrmMain as frmMain).ShowLogs(aMsg, TextColor, BackgrouneLineColor);
                }
        }

        /// <summary>
        /// Whether the birthday falls in range is decided entirely by AppResources.IsDateInRange;
        /// the main form then shows the notice.
        /// </summary>
        private void MemberBirthdayPrensent(BU_Person pPerson)
        {
            if (AppResources.IsDateInRange(pPerson.BirthDate))
            {
                if (AppResources.FrmMain != null)
                    if (AppResources.FrmMain is frmMain)
                    {
                        (AppResources.FrmMain as frmMain).MemberBirthdayPrensent(pPerson);
                    }
            }
        }

        /// <summary>
        /// Memo text is fetched for this instance's PersonId, so the property must be set before
        /// this is called.
        /// </summary>
        private string getMemoPopUp(BU_Memo aMemo)
        {
            return aMemo.getMemoPopUp(PersonId);
        }

        /// <summary>
        /// Decides whether the main form's live alert panel is told about this scan, then shows any
        /// memo pop-up. Both steps rely on PersonId having been set by the add methods.
        /// </summary>
        private void LiveScanChecking(PresenceValidatorEnum aValidator,
                                        Validity pSubValidity,
                                        Validity pInsurValidity,
                                        int pNbPresCount,
                                        int pNbPresMax,
                                        String pPersonName,
                                        bool longAbsence)
        {
            BU_Memo aMemo = new BU_Memo();

            // Memo counts by importance are gathered up front because every branch below forwards
            // them.
            int MemoMediumCount = aMemo.Count_Memos_by_importance(PersonId, ImportanceLevel.Medium);
            int MemoHighCount = aMemo.Count_Memos_by_importance(PersonId, ImportanceLevel.High);
            int MemoCriticalCount = aMemo.Count_Memos_by_importance(PersonId, ImportanceLevel.Critical);

            if (aValidator == PresenceValidatorEnum.Abo)
            {
                #region Abonnement
                // 0 means no limit, so only a non-zero maximum can be exceeded: 4 visits against a
                // limit of 3 sets the flag.
                bool tooManyPresences = pNbPresMax != 0 && pNbPresCount > pNbPresMax;
                bool needAttention = (pSubValidity == Validity.Expired || pInsurValidity == Validity.Expired) || tooManyPresences;

                // && binds before ||, so the alert is sent when a known subscription validity
                // needs attention, when there is no subscription and the insurance has expired, or
                // whenever the weekly limit is exceeded.
                if (pSubValidity != Validity.Null && needAttention || (pSubValidity == Validity.Null && pInsurValidity == Validity.Expired || tooManyPresences))
                {
                    NotifyFrmOwner(aValidator, pPersonName,
                                    pSubValidity, pInsurValidity,
                                    $"{pNbPresCount}/{pNbPresMax}", tooManyPresences, longAbsence,
                                    MemoMediumCount, MemoHighCount, MemoCriticalCount);
                }
                #endregion
            }
            else if (aValidator == PresenceValidatorEnum.Cap)
            {
                //On ne vérifie pas la validi+té de la souscription
                bool tooManyPresences = pNbPresCount == pNbPresMax;

                // In the line above, a card counts as "too many" only when used equals max
                // exactly, such as 10/10; here the non-short-circuit | evaluates both operands,
                // with the same result as ||.
                bool needAttention = pInsurValidity == Validity.Expired | tooManyPresences;

                if (needAttention)
                {
                    NotifyFrmOwner(aValidator, pPersonName, Validity.Null, pInsurValidity, $"{pNbPresCount}/{pNbPresMax}", tooManyPresences, longAbsence, MemoMediumCount, MemoHighCount, MemoCriticalCount);
                }
            }
            else
            {
                // Presences without a subscription or card always raise the alert, with an empty
                // participation text.
                NotifyFrmOwner(aValidator, pPersonName, Validity.Null, pInsurValidity, "", false, longAbsence, MemoMediumCount, MemoHighCount, MemoCriticalCount);
            }

            // The pop-up appears only when the memo text is non-empty, and it shows after the
            // alert decision on every path.
            string memo = getMemoPopUp(aMemo);
            if (memo != "")
                AppResources.ShowMyMessageBox(memo, "Mémo(s) : " + pPersonName, MyMessageBoxType.ReminderRed);
        }

        private void NotifyFrmOwner(PresenceValidatorEnum aValidator,
                                        String pPersonName,
                                        Validity subValidity,
                                        Validity insurValidity,
                                        String NbParticipations,
                                        bool tooManyPresences,
                                        bool longAbsence,
                                        int memoMedium,
                                        int memoHigh,
                                        int memoCritical)
        {
            // Forwards to the main form only when it is a frmMain; the instance's PersonId is
            // passed as text, so it must belong to the scanned member.
            if (AppResources.FrmMain != null)
                if (AppResources.FrmMain is frmMain)
                {
                    (AppResources.FrmMain as frmMain).LiveScanChecking(aValidator, PersonId.ToString(), pPersonName, subValidity, insurValidity, tooManyPresences, NbParticipations,
                                                                        longAbsence, memoMedium, memoHigh, memoCritical);
                }
        }

        /// <summary>
        /// Builds a summary from this instance's properties only, so it reflects whatever the last
        /// select or add left there. Dates use dd-MM-yyyy with the invariant culture.
        /// </summary>
        public string addedPresenceToString(BU_Person aPerson)
        {
            string strTosTring = "";

            strTosTring = "La présence suivante à bien été ajoutée : " + Environment.NewLine + Environment.NewLine;
            strTosTring += "Membre : " + aPerson.Prenom + " " + aPerson.Nom + Environment.NewLine;

            strTosTring += "Assurance valide : " + (this.IsInsuranceValid ? "Oui" : "Non") + Environment.NewLine;
            if (!InsuranceEndDate.HasValue)
            {
                strTosTring += "Date de fin de validité de l'assurance : Pas de données" + Environment.NewLine;
            }
            else
            {
                strTosTring += "Date de fin de validité de l'assurance : " + this.InsuranceEndDate.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + Environment.NewLine;
            }

            // PresenceValidator is compared through the same Convert.ToInt32 conversion used when
            // it was stored. A value matching none of the three cases adds no validator section.
            if (this.PresenceValidator == Convert.ToInt32(PresenceValidatorEnum.Abo))
            {
                strTosTring += "Abonnement valide : " + (this.IsSubscriptionValid ? "Oui" : "Non") + Environment.NewLine;
                if (!SubscriptionEndDate.HasValue)
                {
                    strTosTring += "Date de fin de validité de l'abonnement : Pas de données" + Environment.NewLine;

                }
                else
                {
                    strTosTring += "Date de fin de validité de l'abonnement : " + this.SubscriptionEndDate.Value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + Environment.NewLine;

                }


                // A maximum of 0 prints "∞", matching the unlimited reading used when the presence
                // was added.
                strTosTring += "Nomte de présences : " + this.NbParticipationsCount.ToString() + " / " + (this.NbParticipationsMax == 0 ? "∞" : this.NbParticipationsMax.ToString());
            }
            else if (this.PresenceValidator == Convert.ToInt32(PresenceValidatorEnum.Cap))
            {
                strTosTring += "#ToDo : càp cochée.";
            }
            else if (this.PresenceValidator == Convert.ToInt32(PresenceValidatorEnum.Null))
            {
                strTosTring += Environment.NewLine + "⚠ Pas d'abonnement ni de carte à places valide.";
            }

            return strTosTring;
        }

        /// <summary>
        /// The fields are written to the log at info level, one line each; the method returns an
        /// empty string, or "Error : " with the message if logging throws.
        /// </summary>
        public override string ToString()
        {
            string strToString = "";
            try
            {
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String Start");

                AppResources.DoLog(LogType.aInfo, "BU Presence : To String presence date time : " + this.PresenceDateTime.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String person ID : " + this.PersonId.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String course ID : " + this.CourseId.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String is subscription valid : " + this.IsSubscriptionValid.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String is insurance valid : " + this.IsInsuranceValid.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String subscription end date : " + this.SubscriptionEndDate.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String insurance end date : " + this.InsuranceEndDate.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String memo : " + this.Memo);
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String nb Participations max : " + this.NbParticipationsMax.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String nb participations count : " + this.NbParticipationsCount.ToString());
                AppResources.DoLog(LogType.aInfo, "BU Presence : To String presence validator : " + this.PresenceValidator.ToString());


                AppResources.DoLog(LogType.aInfo, "BU Presence : To String End");

                return strToString;
            }
            catch (Exception ex)
            {
                AppResources.DoLog(LogType.aError, "Presence to string : " + ex.Message);
                return "Error : " + ex.Message;
            }
        }
        #endregion Eof Methods
    }
}
