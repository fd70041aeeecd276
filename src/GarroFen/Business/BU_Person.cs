/*
 * Defines business objects for people and their related records. Each object builds its data-layer
 * object in its constructor, keeps it in the inherited m_DBBase and hands every write and query to
 * it. BU_Person holds a member's details. On insert and update it first uploads a newly picked
 * local photo to cloud storage through MemberPhotoManager, so the database only stores the
 * returned cloud file name. Its lookups build a fresh BU_Person from a single DataRow, found
 * either by a field match or by a member-card join. Contact, course, rank and person-type objects
 * follow the same pattern, each listing its rows in a fixed sort order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GarroFen.Database;
using GarroFen.Resources.Classes;
using GarroFen.Resoucres;
using System.IO;
using System.Collections.Generic;

namespace GarroFen.Business
{
    /// <summary>
    /// contains all persoonal informations
    /// can only contain one ppersonType at a time
    /// </summary>

    #region BU_Person
    internal class BU_Person : BU__Base
    {
        private string m_Prenom, m_Nom;
        private Guid m_PersonTypeId;
        private DateTime? m_BirthDate;
        private Guid m_SexId;
        private Sex m_SexEnum;
        private string m_Phone, m_Gsm;
        /// <summary>
        /// Holds either a full local file path, when a new photo was picked and not yet uploaded,
        /// or the bare cloud file name once stored; insert and update tell these apart with
        /// AppResources.IsFullPath.
        /// </summary>
        private string m_PhotoName;
        private Guid m_AddressId;
        private string m_Memo;
        private string m_Email;
        private string m_NationalNumber = "", m_Nationality = "";
        private Guid m_MemberCardId;
        private bool m_IsLongAbsence;
        private DateTime? m_IsLongAbsenceDateStart;
        /// <summary>
        /// Cloud file name of the earlier photo, which update removes from cloud storage when a new
        /// local photo replaces it or when PhotoName has been cleared; null or empty means there is
        /// nothing to remove.
        /// </summary>
        private string m_PhotoToDelete;

        public string Prenom { get => m_Prenom; set => m_Prenom = value; }
        public string Nom { get => m_Nom; set => m_Nom = value; }
        public DateTime? BirthDate { get => m_BirthDate; set => m_BirthDate = value; }
        public Guid SexId { get => m_SexId; set => m_SexId = value; }
        public string Phone { get => m_Phone; set => m_Phone = value; }
        public string Gsm { get => m_Gsm; set => m_Gsm = value; }
        public string PhotoName { get => m_PhotoName; set => m_PhotoName = value; }
        public Guid AddressId { get => m_AddressId; set => m_AddressId = value; }
        public string Memo { get => m_Memo; set => m_Memo = value; }
        public string EmailAddress { get => m_Email; set => m_Email = value; }
        /// <summary>
        /// Exposes the inherited data-layer object under a person-specific name; the constructor
        /// fills it with a DB_Person, and the filtered, birthday and count queries cast it back to
        /// that type.
        /// </summary>
        internal DB__BaseV2 DBPerson { get => m_DBBase; set => m_DBBase = value; }
        public Guid PersonTypeId { get => m_PersonTypeId; set => m_PersonTypeId = value; }
        public string PhotoToDelete { get => m_PhotoToDelete; set => m_PhotoToDelete = value; }
        internal Sex SexEnum { get => m_SexEnum; set => m_SexEnum = value; }
        public string NationalNumber { get => m_NationalNumber; set => m_NationalNumber = value; }
        public string Nationality { get => m_Nationality; set => m_Nationality = value; }
        public Guid MemberCardId { get => m_MemberCardId; set => m_MemberCardId = value; }
        public bool IsLongAbsence { get => m_IsLongAbsence; set => m_IsLongAbsence = value; }
        public DateTime? IsLongAbsenceDateStart { get => m_IsLongAbsenceDateStart; set => m_IsLongAbsenceDateStart = value; }

        /// <summary>
        /// Strings start empty rather than null, so the != "" checks in insert and update work on a
        /// fresh object, and Guid links start at Guid.Empty, meaning no type, sex, address or card
        /// yet.
        /// </summary>
        public BU_Person()
        {
            m_DBBase = new DB_Person();
            m_Prenom = ""; m_Nom = ""; m_PersonTypeId = Guid.Empty; m_BirthDate = null; m_SexId = Guid.Empty; m_Phone = ""; m_Gsm = ""; m_PhotoName = ""; m_AddressId = Guid.Empty; m_Memo = ""; m_Email = ""; m_NationalNumber = ""; m_Nationality = "";
            m_MemberCardId = Guid.Empty;
            m_IsLongAbsence = false;
            m_IsLongAbsenceDateStart = null;
        }

        public override int insert()
        {
            // The initial -1 is always replaced by the data layer's result, because any failure is
            // rethrown rather than returned.
            int vResult = -1;
            try
            {
                // sauvegarde dans le cloud
                if (m_PhotoName != "" && AppResources.IsFullPath(m_PhotoName))
                {
                    // store local path for data integrity
                    string tLocalPath = m_PhotoName;
                    // proceed uplaod
                    MemberPhotoManager tMPS = new MemberPhotoManager();
                    // Runs only for a non-empty full path such as C:\pics\a.jpg: the cloud name
                    // that comes back replaces the path, so the row stores that name. The local
                    // file is then copied under the same name into the local photo directory, so
                    // local and cloud names match. File.Copy does not overwrite, so an existing
                    // file with that name throws.
                    m_PhotoName = tMPS.UploadToCloud(m_PhotoName);
                    // store local file with cloud file name
                    File.Copy(tLocalPath, Path.Combine(AppResources.gNewLocalSubDirectoryPhotoPath, m_PhotoName));
                }

                // The row is written last, so if the upload or the copy throws, no row is
                // inserted.
                vResult = m_DBBase.insert(this);
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }

        /// <summary>
        /// Before the row is written, the photo is handled in one of three cases. A full path
        /// outside the local photo directory is a new photo: the new one is uploaded, then the old cloud file named in PhotoToDelete
        /// removed. Any other non-empty name is kept as it is, cut down to its file name if it
        /// lies in the local photo directory. An empty name with PhotoToDelete set only removes the
        /// old cloud photo.
        /// </summary>
        public override int update()
        {
            int vResult = -1;
            try
            {
                if (m_PhotoName != "")
                {
                    if (AppResources.IsFullPath(m_PhotoName) && System.IO.Path.GetDirectoryName(m_PhotoName) != AppResources.gNewLocalSubDirectoryPhotoPath)
                    {
                        // sauvegarde dans le cloud
                        MemberPhotoManager cs = new MemberPhotoManager();
                        // lancer la sauvegarde 
                        m_PhotoName = cs.UploadToCloud(m_PhotoName);
                        // Suprimer le fichier 
                        if (PhotoToDelete != "" && PhotoToDelete != null)
                        {
                            // The old cloud file is removed only once the new one is uploaded; if
                            // UploadToCloud throws, the old photo and the row stay as they were.
                            cs.DeleteFromCloud(PhotoToDelete);
                        }
                    }
                    else
                    {
                        // Example: a name whose directory part equals
                        // gNewLocalSubDirectoryPhotoPath, ending in abc.jpg, is saved as abc.jpg;
                        // a name whose directory differs is saved unchanged.
                        if (System.IO.Path.GetDirectoryName(m_PhotoName) == AppResources.gNewLocalSubDirectoryPhotoPath) m_PhotoName = System.IO.Path.GetFileName(m_PhotoName); 
                    }

                }
                else if (PhotoToDelete != "" && PhotoToDelete != null)
                {
                    // Reached only when PhotoName is empty, that is when the photo was removed;
                    // the row is then written with an empty photo name.
                    MemberPhotoManager cs = new MemberPhotoManager();
                    cs.DeleteFromCloud(PhotoToDelete);
                }
                vResult = m_DBBase.update(this);
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }

        public override int delete()
        {
            int vResult = -1;
            try
            {
                // Deletes by the string form of the inherited Id; nothing is removed from cloud
                // storage here.
                vResult = m_DBBase.delete(this.Id.ToString());
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }

        /// <summary>
        /// select person with given filter
        /// </summary>
        /// <param name="pPersons"></param>
        /// <param name="aFilter"></param>
        /// <returns></returns>
        internal bool getWithFilter(out BindingSource pPersons, Filter aFilter, bool hideLongTermAbsentees)
        {
            try
            {
                // The cast relies on the constructor having set a DB_Person. pPersons is assigned
                // inside the try block, and every exception is rethrown, so the method never
                // returns with it unassigned. A non-null BindingSource gives true even when it
                // holds no rows; false means the data layer returned null.
                pPersons = (m_DBBase as DB_Person).selectFiltered_BS(aFilter, hideLongTermAbsentees);
                if (pPersons != null)
                    return true;
            }
            catch (Exception e) { throw e; }
            return false;
        }

        /// <summary>
        /// filter person with multiple filters
        /// </summary>
        /// <param name="pPersons"></param>
        /// <param name="aFilter"></param>
        /// <returns></returns>
        internal bool getWithFilters(out BindingSource pPersons, List<Filter> aFilters, bool hideLongTermAbsentees)
        {
            try
            {
                // Same as the single-filter query, but the whole list is passed to the DB_Person
                // overload, which decides how the filters combine.
                pPersons = (m_DBBase as DB_Person).selectFiltered_BS(aFilters, hideLongTermAbsentees);
                if (pPersons != null)
                    return true;
            }
            catch (Exception e) { throw e; }
            return false;
        }

        /// <summary>
        /// Matches one row whose aFieldName column equals the Guid and fills a new BU_Person from
        /// it. When no row is found it returns false, but aPerson is still a new empty person,
        /// never null. Nom takes the Name column and Prenom the FamillyName column.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_Person aPerson)
        {
            bool vResult = false;
            aPerson = new BU_Person();

            try
            {
                DataRow row = m_DBBase.select_where_dr(aFieldName, aValue);

                if (row != null)
                {
                    aPerson.Id = new Guid(row["ID"].ToString());
                    aPerson.Nom = row["Name"].ToString();
                    aPerson.Prenom = row["FamillyName"].ToString();
                    aPerson.PersonTypeId = new Guid(row["PersonTypeId"].ToString());
                    // BirthDate must be non-null in the row, since casting DBNull to DateTime
                    // throws. The value is taken as it is stored.
                    aPerson.BirthDate = (DateTime)row["BirthDate"];
                    aPerson.SexId = new Guid(row["SexId"].ToString());
                    aPerson.Phone = row["Phone"].ToString();
                    aPerson.Gsm = row["Gsm"].ToString();
                    aPerson.PhotoName = row["FotoPath"].ToString();
                    aPerson.AddressId = new Guid(row["AddressId"].ToString());
                    aPerson.Memo = row["Memo"].ToString();
                    aPerson.EmailAddress = row["Email"].ToString();
                    aPerson.NationalNumber = row["NationalNumber"].ToString();
                    aPerson.Nationality = row["Nationality"].ToString();
                    // A NULL card link turns into an empty string through DBNull.ToString, which
                    // gives Guid.Empty, the same value a new person has when no card is linked.
                    aPerson.MemberCardId = row["MemberCardId"].ToString() == "" ? Guid.Empty : new Guid(row["MemberCardId"].ToString());
                    // The stored flag is compared with 1, so 0 or any other integer means not
                    // absent; an empty or non-numeric value makes int.Parse throw.
                    aPerson.IsLongAbsence = int.Parse(row["IsLongAbsence"].ToString()) == 1;
                    // An empty value gives a null start date; otherwise the stored date is taken.
                    aPerson.IsLongAbsenceDateStart = row["IsLongAbsenceDateStart"].ToString() == "" ? new Nullable<DateTime>() : (DateTime)row["IsLongAbsenceDateStart"];
                    vResult = true;
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }
        /// <summary>
        /// Same row-to-person mapping as the Guid overload, for text lookup values; the string is
        /// passed to the data layer boxed as object.
        /// </summary>
        public bool select_where(string aFieldName, string aValue, out BU_Person aPerson)
        {
            bool vResult = false;
            aPerson = new BU_Person();

            try
            {
                DataRow row = m_DBBase.select_where_dr(aFieldName, aValue);

                if (row != null)
                {
                    aPerson.Id = new Guid(row["ID"].ToString());
                    aPerson.Nom = row["Name"].ToString();
                    aPerson.Prenom = row["FamillyName"].ToString();
                    aPerson.PersonTypeId = new Guid(row["PersonTypeId"].ToString());
                    aPerson.BirthDate = (DateTime)row["BirthDate"];
                    aPerson.SexId = new Guid(row["SexId"].ToString());
                    aPerson.Phone = row["Phone"].ToString();
                    aPerson.Gsm = row["Gsm"].ToString();
                    aPerson.PhotoName = row["FotoPath"].ToString();
                    aPerson.AddressId = new Guid(row["AddressId"].ToString());
                    aPerson.Memo = row["Memo"].ToString();
                    aPerson.EmailAddress = row["Email"].ToString();
                    aPerson.NationalNumber = row["NationalNumber"].ToString();
                    aPerson.Nationality = row["Nationality"].ToString();
                    aPerson.MemberCardId = row["MemberCardId"].ToString() == "" ? Guid.Empty : new Guid(row["MemberCardId"].ToString());
                    aPerson.IsLongAbsence = int.Parse(row["IsLongAbsence"].ToString()) == 1;
                    aPerson.IsLongAbsenceDateStart = row["IsLongAbsenceDateStart"].ToString() == "" ? new Nullable<DateTime>() : (DateTime)row["IsLongAbsenceDateStart"];
                    vResult = true;
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }

        public bool select_by_MemberCardNumber(string aMemberCardNumber, out BU_Person aPerson)
        {
            bool vResult = false;
            aPerson = new BU_Person();

            try
            {
                // The card number is pasted into the SQL as a numeric literal, so it must first
                // parse as a long under NumberStyles.None: digits only, with no sign, spaces or
                // separators. For example, "00123" passes and matches card number 123, while "-5",
                // "12 3" or a value too large for a long returns false without querying.
                if (!long.TryParse(aMemberCardNumber, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out _))
                    return vResult;

                string tSql = "SELECT * FROM uPerson";
                tSql += " join MemberCard on uPerson.MemberCardId = MemberCard.Id";
                tSql += " where MemberCard.number = " + aMemberCardNumber;
                // The join keeps only people whose MemberCardId points to an existing MemberCard
                // row; select_customSQL_dr gives one DataRow or null, and the mapping below is the
                // same as in select_where.
                DataRow row = m_DBBase.select_customSQL_dr(tSql);

                if (row != null)
                {
                    aPerson.Id = new Guid(row["ID"].ToString());
                    aPerson.Nom = row["Name"].ToString();
                    aPerson.Prenom = row["FamillyName"].ToString();
                    aPerson.PersonTypeId = new Guid(row["PersonTypeId"].ToString());
                    aPerson.BirthDate = (DateTime)row["BirthDate"];
                    aPerson.SexId = new Guid(row["SexId"].ToString());
                    aPerson.Phone = row["Phone"].ToString();
                    aPerson.Gsm = row["Gsm"].ToString();
                    aPerson.PhotoName = row["FotoPath"].ToString();
                    aPerson.AddressId = new Guid(row["AddressId"].ToString());
                    aPerson.Memo = row["Memo"].ToString();
                    aPerson.EmailAddress = row["Email"].ToString();
                    aPerson.NationalNumber = row["NationalNumber"].ToString();
                    aPerson.Nationality = row["Nationality"].ToString();
                    aPerson.MemberCardId = row["MemberCardId"].ToString() == "" ? Guid.Empty : new Guid(row["MemberCardId"].ToString());
                    aPerson.IsLongAbsence = int.Parse(row["IsLongAbsence"].ToString()) == 1;
                    aPerson.IsLongAbsenceDateStart = row["IsLongAbsenceDateStart"].ToString() == "" ? new Nullable<DateTime>() : (DateTime)row["IsLongAbsenceDateStart"];
                    vResult = true;
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }
        public bool select_by_MemberCardNumberGuid(string aMemberCardNumberGuid, out BU_Person aPerson)
        {
            bool vResult = false;
            aPerson = new BU_Person();

            try
            {
                // Guid.TryParse accepts several layouts, such as with braces or without hyphens.
                // The text is placed in double quotes exactly as the caller gave it, so it is
                // compared with NumberGuid as text in that layout.
                if (!Guid.TryParse(aMemberCardNumberGuid, out _))
                    return vResult;

                string tSql = "SELECT * FROM uPerson";
                tSql += " join MemberCard on uPerson.MemberCardId = MemberCard.Id";
                tSql += " where MemberCard.NumberGuid = \"" + aMemberCardNumberGuid +"\"";
                DataRow row = m_DBBase.select_customSQL_dr(tSql);

                if (row != null)
                {
                    aPerson.Id = new Guid(row["ID"].ToString());
                    aPerson.Nom = row["Name"].ToString();
                    aPerson.Prenom = row["FamillyName"].ToString();
                    aPerson.PersonTypeId = new Guid(row["PersonTypeId"].ToString());
                    aPerson.BirthDate = (DateTime)row["BirthDate"];
                    aPerson.SexId = new Guid(row["SexId"].ToString());
                    aPerson.Phone = row["Phone"].ToString();
                    aPerson.Gsm = row["Gsm"].ToString();
                    aPerson.PhotoName = row["FotoPath"].ToString();
                    aPerson.AddressId = new Guid(row["AddressId"].ToString());
                    aPerson.Memo = row["Memo"].ToString();
                    aPerson.EmailAddress = row["Email"].ToString();
                    aPerson.NationalNumber = row["NationalNumber"].ToString();
                    aPerson.Nationality = row["Nationality"].ToString();
                    aPerson.MemberCardId = row["MemberCardId"].ToString() == "" ? Guid.Empty : new Guid(row["MemberCardId"].ToString());
                    aPerson.IsLongAbsence = int.Parse(row["IsLongAbsence"].ToString()) == 1;
                    aPerson.IsLongAbsenceDateStart = row["IsLongAbsenceDateStart"].ToString() == "" ? new Nullable<DateTime>() : (DateTime)row["IsLongAbsenceDateStart"];
                    vResult = true;
                }
            }
            catch (Exception e)
            {
                throw (e);
            }
            return vResult;
        }

        public DataTable select_MemberByBirthDate(bool hideLongTermAbsentees)
        {
            try
            {
                // Delegates to DB_Person; the flag is passed through so the data layer can leave
                // out people marked as long absent.
                return (m_DBBase as DB_Person).select_MemberByBirthDate(hideLongTermAbsentees);
            }
            catch (Exception e) { throw e; }
        }

        public string CountIsLongAbsence()
        {
            // Unlike the other methods, this call is not wrapped in try; an empty count string
            // from the data layer is returned as "..." instead.
            string tResult = (m_DBBase as DB_Person).CountIsLongAbsence();
            if (tResult == "") return "...";
            else return tResult;
        }
    }

    #endregion BU_Person

    #region BU_PersonContact
    /// <summary>
    /// contains all persoonal information
    /// a person can have multiple contact
    /// This is especially designed for kids wworking with an adult
    /// </summary>

    internal class BU_PersonContact : BU__Base
    {
        private string m_Name;
        private string m_FamillyName;
        private string m_Phone;
        private string m_Email;
        private string m_Relationship;
        private Guid m_PersonId;

        public string Name { get => m_Name; set => m_Name = value; }
        public string FamillyName { get => m_FamillyName; set => m_FamillyName = value; }
        public string Phone { get => m_Phone; set => m_Phone = value; }
        public string Email { get => m_Email; set => m_Email = value; }
        public string Relationship { get => m_Relationship; set => m_Relationship = value; }
        public Guid PersonId { get => m_PersonId; set => m_PersonId = value; }
        /// <summary>
        /// Relationship and PersonId are set through their properties, which write the same fields;
        /// a PersonId of Guid.Empty means the contact is not yet linked to any person.
        /// </summary>
        public BU_PersonContact()
        {
            m_DBBase = new DB_PersonContact();
            m_Name = ""; m_FamillyName = ""; m_Phone = ""; m_Email = "";  Relationship = ""; PersonId = Guid.Empty;
        }

        /// <summary>
        /// Returns one contact matched on aFieldName. As with BU_Person, a miss returns false with
        /// a new empty contact in the out parameter.
        /// </summary>
        public bool select_where(string aFieldName, Guid aValue, out BU_PersonContact pPersonContact)
        {
            bool vResult = false;
            pPersonContact = new BU_PersonContact();

            try
            {
                DataRow row = m_DBBase.select_where_dr(aFieldName, aValue);

                if (row != null)
                {
                    pPersonContact.Id = new Guid(row["ID"].ToString());
                    pPersonContact.Name = row["Name"].ToString();
                    pPersonContact.FamillyName = row["FamillyName"].ToString();
                    pPersonContact.Phone = row["Phone"].ToString();
                    pPersonContact.Email = row["Email"].ToString();
                    pPersonContact.Relationship = row["Relationship"].ToString();
                    pPersonContact.PersonId = new Guid(row["PersonId"].ToString());
                    vResult = true;
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }
        public override bool select_where(out BindingSource aBS, string aFieldName, Guid aValue)
        {
            // Builds the ordering text from the field's name, for example Name asc, so matching
            // contacts come back sorted by Name ascending.
            string widt_param_sql = _DDLDB.TableFields_PersonContact.Name.ToString() + " asc";

            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, widt_param_sql);
                // Returns true for any non-null BindingSource, even an empty one; false only when
                // the data layer returns null.
                if (aBS != null)
                    return true;
            }
            catch (Exception e)
            {
                throw (e);
            }

            return false;
        }
    }
    #endregion BU_PersonContact

    /// <summary>
    /// Holds a person's course link together with the course title; its only query lists matching
    /// rows sorted by Title ascending.
    /// </summary>
    internal class BU_PersonCourseView : BU__Base
    {
        private Guid m_CourseId;
        private Guid m_PersonId;
        private string m_Title;

        public Guid CourseId { get => m_CourseId; set => m_CourseId = value; }
        public Guid PersonId { get => m_PersonId; set => m_PersonId = value; }
        public string Title { get => m_Title; set => m_Title = value; }

        public BU_PersonCourseView()
        {
            m_DBBase = new DB_PersonCourseView();
            m_CourseId = Guid.Empty; m_PersonId = Guid.Empty; m_Title = "";
        }
        public override bool select_where(out BindingSource aBS, string aFieldName, Guid aValue)
        {
            string widt_param_sql = _DDLDB.TableFields_PersonCourseView.Title.ToString() + " asc";

            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, widt_param_sql);
                if (aBS != null)
                    return true;
            }
            catch (Exception e)
            {
                throw (e);
            }
            return false;
        }
    }

    /// <summary>
    /// Holds a rank link for a person, with name, memo and obtained date. Its list query sorts by
    /// rank Name descending, not by ObtainedDate.
    /// </summary>
    internal class BU_PersonRankView : BU__Base
    {
        private Guid m_RankId;
        private Guid m_PersonId;
        private string m_Name;
        private string m_Memo;
        private DateTime m_ObtainedDate;

        public Guid RankId { get => m_RankId; set => m_RankId = value; }
        public Guid PersonId { get => m_PersonId; set => m_PersonId = value; }
        public string Name { get => m_Name; set => m_Name = value; }
        public string Memo { get => m_Memo; set => m_Memo = value; }
        public DateTime ObtainedDate { get => m_ObtainedDate; set => m_ObtainedDate = value; }
        
        public BU_PersonRankView()
        {
            m_DBBase = new DB_PersonRankView();
            // ObtainedDate starts at the current local time, so a new object already holds a real
            // date rather than DateTime's minimum value.
            m_RankId = Guid.Empty; m_PersonId = Guid.Empty; m_Name = ""; m_Memo = ""; m_ObtainedDate = DateTime.Now;
        }
        public override bool select_where(out BindingSource aBS, string aFieldName, Guid aValue)
        {
            string widt_param_sql = _DDLDB.TableFields_PersonRankView.Name.ToString() + " desc";

            try
            {
                aBS = m_DBBase.select_where_bs(aFieldName, aValue, widt_param_sql);
                if (aBS != null)
                    return true;
            }
            catch (Exception e)
            {
                throw (e);
            }
            return false;
        }
    }
    
    #region BU_PersonType
    /// <summary>
    /// Holds a person type with a language link and an Order value. Its lookup maps one row by
    /// field, and its two name methods return the data layer's display and value column names.
    /// </summary>
    internal class BU_PersonType : BU__Base
    {
        /// <summary>
        /// type of person
        /// map mean is teacher, adherent, benevole, conference, etc.
        /// </summary>
        private string m_Name;
        private Guid m_LanguageId;
        private string m_Description;
        private int m_Order;

        public string Name { get => m_Name; set => m_Name = value; }
        public Guid LanguageId { get => m_LanguageId; set => m_LanguageId = value; }
        public string Description { get => m_Description; set => m_Description = value; }
        public int Order { get => m_Order; set => m_Order = value; }

        public BU_PersonType()
        {
            m_DBBase = new DB_PersonType();
            m_Name = ""; m_LanguageId = Guid.Empty; m_Description = ""; m_Order = 0;
        }

        public bool select_where(string aFieldName, Guid aValue, out BU_PersonType aPersonType)
        {
            bool vResult = false;
            aPersonType = new BU_PersonType();

            try
            {
                DataRow row = m_DBBase.select_where_dr(aFieldName, aValue);

                if (row != null)
                {
                    aPersonType.Id = new Guid(row["Id"].ToString());
                    aPersonType.Name = row["Name"].ToString();
                    aPersonType.LanguageId = new Guid(row["LanguageId"].ToString());
                    aPersonType.Description = row["Description"].ToString();
                    // Order is read through its string form, so a NULL in the row gives an empty
                    // string and Convert.ToInt32 throws.
                    aPersonType.Order = Convert.ToInt32(row["Order"].ToString());
                    vResult = true;
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

            return vResult;
        }
        public string DisplayMemberFieldName()
        {
            // Returns the display column name defined by the DB_PersonType set in the constructor;
            // it pairs with ValueMemberFieldName when the types are shown in a bound list.
            return m_DBBase.DisplayFieldName;
        }

        /// <summary>
        /// Used when personType is used in order to pick up datasources from corresponding table
        /// </summary>
        public string ValueMemberFieldName()
        {
            // Returns the key column name from the same DB_PersonType, so a bound control can
            // report the selected type's identifier rather than its shown text.
            return m_DBBase.ValueFieldName;
        }
    }
    #endregion BU_PersonType
}
