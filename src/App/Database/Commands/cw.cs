/*
 * Four data classes share one database layer. ConnectionSettings wraps a StoredProcedureCall: Open
 * runs it and copies its output message and result code into Secret and Timeout, so those two are
 * only meaningful after Open. PersonCourse counts the people linked to a course and checks a
 * single person-course link, UserAccount loads accounts by GUID or by login text, and Memo loads,
 * lists and counts memos. Memo.BuildSummary reads all memos of a customer through GetMemosFor and
 * joins them into one text, one entry per row.
 */
using App.Text;
using GarroFen.Resoucres;
using System;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace App.Database.Commands
{
    /// <summary>
    /// Class met de verbindingsgegevens.
    /// </summary>
    internal class ConnectionSettings
    {
        /// <summary>
        /// Created once in the constructor and reused by every Open call.
        /// </summary>
        private StoredProcedureCall _connection;
        private string _host;
        private string _database;
        private string _userName;
        private string _secret;
        private int _timeout;
        
        /// <summary>
        /// Haal de host op
        /// </summary>
        public string Host { get => _host; set => _host = value; }
        /// <summary>
        /// Haal de database op
        /// </summary>
        public string Database { get => _database; set => _database = value; }
        /// <summary>
        /// Haal de gebruikersnaam op
        /// </summary>
        public string UserName { get => _userName; set => _userName = value; }
        /// <summary>
        /// Haal het geheim op
        /// </summary>
        public string Secret { get => _secret; set => _secret = value; }
        /// <summary>
        /// Haal het resultaat van de procedure op
        /// </summary>
        public int Timeout { get => _timeout; set => _timeout = value; }

        /// <summary>
        /// Haal de procedure-aanroep op
        /// </summary>
        internal StoredProcedureCall Connection { get => _connection; set => _connection = value; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionSettings(string first, string second, string third)
        {
            // The three strings are handed to StoredProcedureCall unchanged; Host, Database and
            // UserName are not set by the constructor or by Open and stay null until a caller
            // assigns them.
            _connection = new StoredProcedureCall(first, second, third);
        }

        /// <summary>
        /// Voert de procedure uit en neemt het resultaat over
        /// </summary>
        public void Open()
        {
            try
            {
                // Must succeed before the two reads below; if it throws, Secret and Timeout keep
                // their previous values.
                _connection.ExecuteProcedure();
                
                // Secret is overwritten with the procedure's output message on every call.
                _secret = _connection.OutputMessage;
                // Convert.ToInt32 turns a null result code into 0 and throws FormatException on
                // non-numeric text; in that case Secret has already been updated while Timeout has
                // not.
                _timeout = Convert.ToInt32(_connection.ResultCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Klasse om koppelingen tussen personen en cursussen op te halen en te bewerken
    /// </summary>
    internal class PersonCourse : EntityBase2
    {
        
        private Guid _personId;
        private Guid _courseId;

        /// <summary>
        /// Haal het id op van een persoon
        /// </summary>
        public Guid PersonId { get => _personId; set => _personId = value; }

        /// <summary>
        /// Haal het id op van een cursus
        /// </summary>
        public Guid CourseId { get => _courseId; set => _courseId = value; }


        /// <summary>
        /// Constructor
        /// </summary>
        public PersonCourse()
        {
            // Every instance uses the person-course repository and gets its own fresh recordId.
            gateway = new PersonCourseRepository();
            recordId = Guid.NewGuid();
            _personId = Guid.Empty;
            _courseId = Guid.Empty;
        }

        /// <summary>
        /// Verwijdert alle personen uit de gegeven cursus
        /// </summary>
        /// <param name="courseId">Id van de cursus</param>
        /// <returns>
        /// Het aantal verwijderde regels
        /// </returns>
        public int DeleteForCourse(Guid courseId)
        {
            int x = -1;

            try
            {
                // The rows go through DeleteByColumn on the CourseId column with the course GUID
                // as text; the initial -1 is replaced by its result, and exceptions are rethrown
                // rather than turned into -1.
                x = gateway.DeleteByColumn(DatabaseSchema.TableFields_lPersonCourse.CourseId.ToString(), courseId.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return x;
        }

        /// <summary>
        /// Gaat kijken of de persoon aan de cursus is gekoppeld
        /// </summary>
        /// <param name="personId">Id van de persoon</param>
        /// <param name="courseId">Id van de cursus</param>
        /// <returns>
        /// True = is gekoppeld
        /// </returns>
        public bool IsEnrolled(Guid personId, Guid courseId)
        {
            bool inserted = false;
            
            try
            {
                // This BindingSource is replaced through the out argument of ListByFields, so
                // source ends up pointing to whatever that call produced.
                BindingSource source = new BindingSource();
                // ListByFields comes from EntityBase2 and filters on two column/value pairs:
                // PersonId with the person GUID and CourseId with the course GUID, both as text.
                ListByFields(out source, DatabaseSchema.TableFields_lPersonCourse.PersonId.ToString(), DatabaseSchema.TableFields_lPersonCourse.CourseId.ToString(), personId.ToString(), courseId.ToString());

                // Any matching row counts as enrolled, so duplicate links still give true; a null
                // source would throw NullReferenceException here, which is rethrown.
                if(source.Count > 0)
                {
                    inserted = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return inserted;
        }
    }

    /// <summary>
    /// Klasse om gebruikersgegevens op te halen en db bewerkingen uit te voeren
    /// </summary>
    internal class UserAccount : EntityBase2
    {
        private string _login;
        private string _token;
        private bool _isActive;
        private DateTime? _lastLogin;

        /// <summary>
        /// Haal de login op
        /// </summary>
        public string Login { get => _login; set => _login = value; }
        /// <summary>
        /// Haal het token op
        /// </summary>
        public string Token { get => _token; set => _token = value; }
        
        /// <summary>
        /// Haal op of het account actief is
        /// </summary>
        public bool IsActive { get => _isActive; set => _isActive = value; }
        /// <summary>
        /// Haal de datum van de laatste aanmelding op
        /// </summary>
        public DateTime? LastLogin { get => _lastLogin; set => _lastLogin = value; }

        /// <summary>
        /// Constructor
        /// </summary>
        public UserAccount()
        {
            // Accounts use the MemberCardRepository, which GenerateNumber also depends on through
            // its as-cast.
            gateway = new MemberCardRepository();
            // Login starts as the StringTable.GetString1 value and Token as a new random GUID
            // string, so a new account has a distinct token until a load replaces it.
            _login = StringTable.GetString1();
            _token = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Gaat relevante data vragen van het account
        /// </summary>
        /// <param name="PKColumnName"></param>
        /// <param name="searchValue"></param>
        /// <param name="idType"></param>
        /// <returns></returns>
        public bool TryLoadByToken(string PKColumnName, Guid searchValue, out UserAccount idType)
        {
            bool inserted = false;
            // The out account is created first, so it already carries a fresh token GUID; a
            // successful load overwrites it with the stored token.
            idType = new UserAccount();

            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(PKColumnName, searchValue, StringTable.GetString1());
                if (dr != null)
                {
                    idType.Id = new Guid(dr[StringTable.LookupString926()].ToString());
                    idType.Login = dr[StringTable.GetString2058()].ToString();
                    idType.Token = dr[StringTable.GetString2059()].ToString();
                    // The active flag is parsed as an integer: 1 gives true, any other number
                    // false, and non-numeric text throws FormatException.
                    idType.IsActive = (int.Parse(dr[StringTable.GetString2060()].ToString()) == 1 ? true : false);
                    // When the last-login column's text equals the StringTable.GetString1 value,
                    // LastLogin stays null; otherwise it is cast to DateTime and round-tripped
                    // through the GetString1742 format like the policy dates.
                    idType.LastLogin = dr[StringTable.GetString2061()].ToString() == StringTable.GetString1() ? (DateTime?)null : Convert.ToDateTime(((DateTime)dr[StringTable.GetString2061()]).ToString(StringTable.GetString1742()));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return inserted;
        }
        


        /// <summary>
        /// Gaat relevante data vragen van het account
        /// </summary>
        /// <param name="PKColumnName"></param>
        /// <param name="searchValue"></param>
        /// <param name="idType"></param>
        /// <returns></returns>
        public bool TryLoadByLogin(string PKColumnName, string searchValue, out UserAccount idType)
        {
            bool inserted = false;
            idType = new UserAccount();

            try
            {
                // Same loading as TryLoadByToken, but the search value is matched as text through
                // FindRowByStringFilter, so a login name can be looked up; the mapping below is
                // identical.
                DataRow dr = gateway.FindRowByStringFilter(PKColumnName, searchValue, StringTable.GetString1());
                if (dr != null)
                {
                    idType.Id = new Guid(dr[StringTable.LookupString926()].ToString());
                    idType.Login = dr[StringTable.GetString2058()].ToString();
                    idType.Token = dr[StringTable.GetString2059()].ToString();
                    idType.IsActive = (int.Parse(dr[StringTable.GetString2060()].ToString()) == 1 ? true : false);
                    idType.LastLogin = dr[StringTable.GetString2061()].ToString() == StringTable.GetString1() ? (DateTime?)null : Convert.ToDateTime(((DateTime)dr[StringTable.GetString2061()]).ToString(StringTable.GetString1742()));
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return inserted;
        }

        /// <summary>
        /// Haalt een nummer op
        /// </summary>
        /// <returns></returns>
        public string GenerateNumber()
        {
            // Returns the repository's single value as is, with no parsing or fallback; the
            // as-cast needs the MemberCardRepository set in the constructor.
            return (gateway as MemberCardRepository).ReadSingleValue();
        }
    }

    /// <summary>
    /// Class om memo's op te halen en bewerkingen mee te doen
    /// </summary>
    internal class Memo : EntityBase2
    {
        private string _title;
        private DateTime? _creationDate;
        private Guid _authorId;
        private string _body;
        private bool _isImportant;

        /// <summary>
        /// Haalt de titel op
        /// </summary>
        public string Title { get => _title; set => _title = value; }
        /// <summary>
        /// Haalt de datum op wanneer de memo is aangemaakt
        /// </summary>
        public DateTime? CreationDate { get => _creationDate; set => _creationDate = value; }
        /// <summary>
        /// Haalt het id van de auteur op
        /// </summary>
        public Guid AuthorId { get => _authorId; set => _authorId = value; }
        /// <summary>
        /// Haalt de inhoud op
        /// </summary>
        public string Body { get => _body; set => _body = value; }
        /// <summary>
        /// Haalt op of de memo belangrijk is
        /// </summary>
        public bool IsImportant { get => _isImportant; set => _isImportant = value; }

        /// <summary>
        /// Constructor
        /// </summary>
        public Memo()
        {
            // Every memo reads from the MemoRepository; the typed calls in CountByImportance and
            // GetMemosFor cast to it.
            gateway = new MemoRepository();
            _title = StringTable.GetString1();
            _creationDate = null;
            _authorId = Guid.Empty;
            _body = StringTable.GetString1();
            _isImportant = false;
        }

        /// <summary>
        /// Gaat alle relevante informatie vragen van de memo.
        /// </summary>
        /// <param name="PKColumnName"></param>
        /// <param name="searchValue"></param>
        /// <param name="idType"></param>
        /// <returns></returns>
        public bool TryLoadByToken(string PKColumnName, Guid searchValue, out Memo idType)
        {
            bool inserted = false;
            idType = new Memo();

            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(PKColumnName, searchValue, StringTable.GetString1());
                if (dr != null)
                {
                    idType.Id = new Guid(dr[StringTable.LookupString926()].ToString());
                    idType.Title = dr[StringTable.GetString416()].ToString();
                    // Author id and creation date come from the GetString2033 and GetString2034
                    // columns, the same names Policy reads for PolicyId and CancelDate.
                    idType.AuthorId = new Guid(dr[StringTable.GetString2033()].ToString());
                    // Creation date uses the same format round trip as the policy dates; a DBNull
                    // throws on the cast.
                    idType.CreationDate = Convert.ToDateTime(((DateTime)dr[StringTable.GetString2034()]).ToString(StringTable.GetString1742()));
                    idType.Body = dr[StringTable.GetString2062()].ToString();
                    // Convert.ToBoolean accepts a boolean, a number (non-zero gives true) or the
                    // text True/False; a DBNull throws InvalidCastException.
                    idType.IsImportant = Convert.ToBoolean(dr[StringTable.GetString2063()]);

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return inserted;
        }

        /// <summary>
        /// Gaat de memo's ophalen die bij de gegeven sleutel horen
        /// </summary>
        /// <param name="companies"></param>
        /// <param name="pID"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public override bool ListByKey(out BindingSource companies, string pID, Guid type)
        {
            // Same filter suffix as Policy.ListByFlag, here built on the CreationDate column.
            string filter = DatabaseSchema.TableFields_Memo.CreationDate.ToString() + StringTable.GetString2053();
            try
            {
                // pID and type are passed to LoadByGuidFilter unchanged; a null result gives false
                // with companies left null.
                companies = gateway.LoadByGuidFilter(pID, type, filter);
                if (companies != null)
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
        /// Gaat het aantal memo's met het gegeven belang ophalen
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="importanceLevel"></param>
        /// <returns></returns>
        public int CountByImportance(Guid pID, ImportanceLevel importanceLevel)
        {
            // Counting happens entirely in the repository for the given key and importance level.
            return (gateway as MemoRepository).GetImportanceLevel(pID, importanceLevel);
        }

        /// <summary>
        /// Gaat de memo's van een klant ophalen
        /// </summary>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public DataTable GetMemosFor(Guid customerID)
        {
            try
            {
                // Returns the repository's table directly; errors are rethrown to the caller,
                // including BuildSummary.
                return (gateway as MemoRepository).GetMemos(customerID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gaat de memo's van een klant samenvatten als tekst.
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public string BuildSummary(Guid clientId)
        {
            // Entries are appended in table row order; an empty table returns the starting
            // StringTable.GetString1 value unchanged.
            string txt = StringTable.GetString1();
            bool first = true;

            DataTable dt = GetMemosFor(clientId);
            foreach (DataRow dr in dt.Rows)
            {
                // The separator goes before every entry but the first, so three memos give entry,
                // separator, entry, separator, entry with no trailing separator.
                if (!first)
                {
                    txt += StringTable.GetString2064();
                }

                // The text of the GetString2062 column, the one TryLoadByToken loads into Body,
                // chooses which of three prefixes precedes the title.
                string sw = dr[StringTable.GetString2062()].ToString();

                // Every branch writes the same date part, the creation date formatted with
                // GetString252 between GetString2066 and GetString2067; only the title prefix
                // differs.
                if (sw == StringTable.GetString443())
                {
                    // The creation date column is cast directly, so a DBNull there throws
                    // InvalidCastException and aborts the whole summary.
                    txt = txt + StringTable.GetString2066() + ((DateTime)dr[StringTable.GetString2034()]).ToString(StringTable.GetString252()) + StringTable.GetString2067();
                    txt = txt + StringTable.GetString2068() + dr[StringTable.GetString416()].ToString() + StringTable.GetString2069();
                }
                else if (sw == StringTable.GetString442() || sw == StringTable.GetString2065())
                {
                    txt = txt + StringTable.GetString2066() + ((DateTime)dr[StringTable.GetString2034()]).ToString(StringTable.GetString252()) + StringTable.GetString2067();
                    txt = txt + StringTable.GetString2070() + dr[StringTable.GetString416()].ToString() + StringTable.GetString2069();
                }
                else
                {
                    // Any other column text falls through to the GetString2071 prefix, so every
                    // row yields an entry and none is skipped.
                    txt = txt + StringTable.GetString2066() + ((DateTime)dr[StringTable.GetString2034()]).ToString(StringTable.GetString252()) + StringTable.GetString2067();
                    txt = txt + StringTable.GetString2071() + dr[StringTable.GetString416()].ToString() + StringTable.GetString2069();
                }

                // Cleared after the first row so every later row gets the separator.
                first = false;
            }

            return txt;
        }
    }
}
