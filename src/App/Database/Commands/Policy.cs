/*
 * Loads insurance policies from the insurance repository and classifies them by how close their
 * end date is. Every load method creates a fresh Policy for its out parameter and fills it from
 * the first matching DataRow, so the instance it is called on only supplies the gateway. The text
 * getters ask the repository for one report column and replace the StringTable.GetString1 value
 * with the GetString447 text. GetPeriodStatus compares EndDate with a given reference date, or
 * with CommonHelpers.LastSyncTime when none is given, using a seven-day warning window.
 */
using App.Text;
using Dialogs;
using GarroFen.Resoucres;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace App.Database.Commands
{
    internal class Policy : EntityBase2
    {
        /// <summary>
        /// Backing fields; a new Policy has null dates and Guid.Empty as policy id until a load
        /// method fills a copy.
        /// </summary>
        private DateTime? _from;
        private DateTime? _until;
        private Guid _policyId;
        private DateTime? _cancelDate;

        
        /// <summary>
        /// Haalt startdatum op
        /// </summary>
        public DateTime? StartDate { get => _from; set => _from = value; }

        /// <summary>
        /// Haalt einddatum op
        /// </summary>
        public DateTime? EndDate { get => _until; set => _until = value; }

        /// <summary>
        /// Haal het id van de polis op
        /// </summary>
        public Guid PolicyId { get => _policyId; set => _policyId = value; }

        /// <summary>
        /// Haalt de annulatiedatum op
        /// </summary>
        public DateTime? CancelDate { get => _cancelDate; set => _cancelDate = value; }


        /// <summary>
        /// Constructor
        /// </summary>
        public Policy()
        {
            // The gateway field comes from EntityBase2; setting it here gives every Policy,
            // including the blank ones created for out parameters, an InsuranceRepository for its
            // queries and for the as-casts in the text getters.
            gateway = new InsuranceRepository();
            _from = null;
            _until = null;
            _policyId = Guid.Empty;
            _cancelDate = null;
        }
        
        /// <summary>
        /// Gaat de gegevens van de verzekering opzoeken aan de hand van een kolom en een id
        /// </summary>
        /// <param name="columnName">Kolom waarop gezocht wordt</param>
        /// <param name="searchValue">Gezochte waarde</param>
        /// <returns>
        /// True = is gevonden
        /// </returns>
        public bool TryLoadByToken(string columnName, Guid searchValue, out Policy insurance)
        {
            // Stays false: the method returns true from inside the found branch, so reaching the
            // end means no row matched.
            bool inserted = false;
            // The out parameter is assigned before the query, so a caller always receives a
            // non-null Policy, left blank when false is returned.
            insurance = new Policy();

            try
            {
                // Looks up one row where the given column equals the GUID, passing the
                // StringTable.GetString1 value as the third argument; a null row means no match.
                DataRow dr = gateway.FindRowByGuidFilter(columnName, searchValue, StringTable.GetString1());
                if (dr != null)
                {
                    insurance.Id = new Guid(dr[StringTable.GetString296()].ToString());
                    // Each date is formatted with the GetString1742 pattern and parsed back with
                    // Convert.ToDateTime, so the stored value keeps only what that pattern writes;
                    // a DBNull in the column makes the DateTime cast throw InvalidCastException.
                    insurance.StartDate = Convert.ToDateTime(((DateTime)dr[StringTable.GetString2045()]).ToString(StringTable.GetString1742()));
                    insurance.EndDate = Convert.ToDateTime(((DateTime)dr[StringTable.GetString2046()]).ToString(StringTable.GetString1742()));
                    // Guid(string) throws FormatException when the column text is not a GUID, so
                    // one bad field aborts the whole load.
                    insurance.PolicyId = new Guid(dr[StringTable.GetString2033()].ToString());
                    insurance.CancelDate = dr[StringTable.GetString2034()] is DBNull ? (DateTime?)null : Convert.ToDateTime(((DateTime)dr[StringTable.GetString2034()]).ToString(StringTable.GetString1742()));
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Every database, cast or parse failure is passed on to the caller; nothing is
                // swallowed here.
                throw ex;
            }

            return inserted;
        }

        /// <summary>
        /// Gaat de gegevens van de verzekering opzoeken aan de hand van de naam van de klant
        /// </summary>
        /// <param name="customerName">Klant naam</param>
        /// <returns>
        /// True = is gevonden
        /// </returns>
        public bool TryLoadByCode(string customerName, out Policy insurance)
        {
            bool inserted = false;
            insurance = new Policy();

            try
            {
                // The query text is built from StringTable pieces, with the escaped customer name
                // placed between the GetString2050 and GetString2051 parts.
                string sp = StringTable.GetString2047();
                sp += StringTable.GetString2048();
                sp += StringTable.GetString2049();
                sp = sp + StringTable.GetString2050() + EscapeSqlValue(customerName);
                sp += StringTable.GetString2051();

                // Only the first returned row is used, so when several policies match the
                // customer, the query's own ordering decides which one is loaded.
                DataRow dr = gateway.QueryFirstRow(sp);
                if (dr != null)
                {
                    // Same column mapping and the same date round trip as TryLoadByToken.
                    insurance.Id = new Guid(dr[StringTable.GetString296()].ToString());
                    insurance.StartDate = Convert.ToDateTime(((DateTime)dr[StringTable.GetString2045()]).ToString(StringTable.GetString1742()));
                    insurance.EndDate = Convert.ToDateTime(((DateTime)dr[StringTable.GetString2046()]).ToString(StringTable.GetString1742()));
                    insurance.PolicyId = new Guid(dr[StringTable.GetString2033()].ToString());
                    insurance.CancelDate = dr[StringTable.GetString2034()] is DBNull ? (DateTime?)null : Convert.ToDateTime(((DateTime)dr[StringTable.GetString2034()]).ToString(StringTable.GetString1742()));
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
        /// Gaat de verzekering van de ingegeven klant opzoeken
        /// </summary>
        /// <param name="customerName">Klant naam</param>
        /// <param name="insurance">Verzekering</param>
        /// <returns>
        /// True = is gevonden
        /// </returns>
        public bool TryLoadByCodeWithSuffix(string customerName, out Policy insurance)
        {
            bool inserted = false;
            insurance = new Policy();

            try
            {
                string sp = StringTable.GetString2047();
                sp += StringTable.GetString2048();
                sp += StringTable.GetString2049();
                // Unlike TryLoadByCode, the escaped name is preceded by GetString2052 and followed
                // by GetString1823 before the shared closing part, so the name is matched through
                // a different condition text; the row handling below is identical.
                sp = sp + StringTable.GetString2052() + EscapeSqlValue(customerName) + StringTable.GetString1823();
                sp += StringTable.GetString2051();

                DataRow dr = gateway.QueryFirstRow(sp);
                if (dr != null)
                {
                    insurance.Id = new Guid(dr[StringTable.GetString296()].ToString());
                    insurance.StartDate = Convert.ToDateTime(((DateTime)dr[StringTable.GetString2045()]).ToString(StringTable.GetString1742()));
                    insurance.EndDate = Convert.ToDateTime(((DateTime)dr[StringTable.GetString2046()]).ToString(StringTable.GetString1742()));
                    insurance.PolicyId = new Guid(dr[StringTable.GetString2033()].ToString());
                    insurance.CancelDate = dr[StringTable.GetString2034()] is DBNull ? (DateTime?)null : Convert.ToDateTime(((DateTime)dr[StringTable.GetString2034()]).ToString(StringTable.GetString1742()));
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
        /// Escapes quotes and backslashes with MySqlHelper.EscapeString before the name is
        /// concatenated into the query text; a null name stays null and adds nothing to the
        /// concatenation.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Alle verzekeringen opvragen, al dan niet met de vervallen verzekeringen
        /// </summary>
        /// <param name="insurances"></param>
        /// <param name="searchValue"></param>
        /// <param name="showExpiredInsurances"></param>
        /// <returns>
        /// True = Ja
        /// </returns>
        public override bool ListByFlag(out BindingSource insurances, string searchValue, bool showExpiredInsurances)
        {
            // Third argument for LoadByBoolFilter, formed from the StartDate column name plus the
            // GetString2053 suffix.
            string filter = DatabaseSchema.TableFields_Insurance.StartDate.ToString() + StringTable.GetString2053();

            try
            {
                // showExpiredInsurances is passed through unchanged; the repository builds the
                // binding source that is handed straight to the caller.
                insurances = gateway.LoadByBoolFilter(searchValue, showExpiredInsurances, filter);

                // A null binding source yields false, with the out parameter left null.
                if (insurances != null)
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
        /// Gaat de soort - verzekering vragen
        /// </summary>
        /// <param name="isMulti">Multi risk</param>
        /// <returns></returns>
        public String GetStartDateText(bool isMulti)
        {
            // Reads ReportColumn.Types for the given isMulti flag; the as-cast relies on the
            // constructor having set an InsuranceRepository, otherwise it yields null and the call
            // throws NullReferenceException.
            string types = (gateway as InsuranceRepository).FindIdentifier(ReportColumn.Types, isMulti);
            // A StringTable.GetString1 value from the repository is replaced by the GetString447
            // text, so callers never get that value back.
            if (types == StringTable.GetString1()) return StringTable.GetString447();
            else return types;
        }

        /// <summary>
        /// Gaat het verzekeringsnummer vragen
        /// </summary>
        /// <param name="isMulti">Multi risk</param>
        /// <returns></returns>
        public string GetEndDateText(bool isMulti)
        {
            // Same pattern for ReportColumn.Number.
            string number = (gateway as InsuranceRepository).FindIdentifier(ReportColumn.Number, isMulti);
            if (number == StringTable.GetString1()) return StringTable.GetString447();
            else return number;
        }

        /// <summary>
        /// Gaat het maatschappij vragen
        /// </summary>
        /// <param name="isMulti">Multi risk</param>
        /// <returns></returns>
        public string GetCancelDateText(bool isMulti)
        {
            // Same pattern for ReportColumn.Maatschappij.
            string maatschappij = (gateway as InsuranceRepository).FindIdentifier(ReportColumn.Maatschappij, isMulti);
            if (maatschappij == StringTable.GetString1()) return StringTable.GetString447();
            else return maatschappij;
        }
        /// <summary>
        /// Gaat een verzekering ophalen
        /// </summary>
        /// <param name="isMulti">Multi risk</param>
        /// <returns></returns>
        public string GetRenewalText(bool isMulti)
        {
            // Same pattern for ReportColumn.Certificaat.
            string certificate = (gateway as InsuranceRepository).FindIdentifier(ReportColumn.Certificaat, isMulti);
            if (certificate == StringTable.GetString1()) return StringTable.GetString447();
            else return certificate;
        }

        /// <summary>
        /// General form of the getters above, taking the report column as a parameter; each fixed
        /// getter returns the same text as this method called with its column.
        /// </summary>
        internal string GetFieldText(ReportColumn type, bool isMulti)
        {
            string value = (gateway as InsuranceRepository).FindIdentifier(type, isMulti);
            if (value == StringTable.GetString1()) return StringTable.GetString447();
            else return value;
        }

        /// <summary>
        /// Status van verzekering ophalen
        /// </summary>
        /// <param name="isMulti">Multi risk</param>
        /// <returns></returns>
        public string GetCodeText(bool isMulti)
        {
            // Same pattern for ReportColumn.InsuranceStatus.
            string status = (gateway as InsuranceRepository).FindIdentifier(ReportColumn.InsuranceStatus, isMulti);
            if (status == StringTable.GetString1()) return StringTable.GetString447();
            else return status;
        }

        /// <summary>
        /// Bepaalt de status van de periode van de verzekering
        /// </summary>
        internal DisplayMode GetPeriodStatus(DateTime? at = null)
        {
            // EndDate is classified against a reference date R: before R is Expired, from R up to
            // and including R plus seven days is Warning, later is Active; an end date three days
            // after R gives Warning, exactly seven days after still Warning, one minute past that
            // Active.
            DisplayMode status = DisplayMode.None;

            // Indien geen einddatum opgegeven is
            if (!EndDate.HasValue)
            {
                // Without an end date no period can be judged, so None is returned before any
                // reference date is used.
                return DisplayMode.None;
            }

            // Geen peildatum opgegeven: vergelijk met de laatste synchronisatie
            if (at == null)
            {
                // With no at argument, CommonHelpers.LastSyncTime is the reference, so the result
                // follows the last synchronisation rather than the current clock.
                if (EndDate < CommonHelpers.LastSyncTime)
                {
                    status = DisplayMode.Expired;
                }
                else if (EndDate >= CommonHelpers.LastSyncTime && EndDate <= CommonHelpers.LastSyncTime.AddDays(7))
                {
                    status = DisplayMode.Warning;
                }
                else
                {
                    status = DisplayMode.Active;
                }
            }
            // Vergelijk met de opgegeven peildatum
            else
            {
                        
                // Lifted nullable comparisons: at has a value here and EndDate was checked above,
                // so each comparison works on two real DateTime values.
                if (EndDate < at)
                {
                    status = DisplayMode.Expired;
                }
                else if (EndDate >= at && EndDate <= at.Value.AddDays(7))
                {
                    status = DisplayMode.Warning;
                }
                else
                {
                    status = DisplayMode.Active;
                }
            }

            return status;
        }
    }
}
