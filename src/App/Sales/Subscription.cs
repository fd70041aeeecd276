/*
 * Represents a subscription loaded from the subscription table, with optional start, end and
 * renewal dates and a period count. Rows can be fetched by a GUID column, by a code or by a
 * reference. Each fetch maps the row the same way into a new object returned through an out
 * parameter. The label methods ask the SubscriptionTable gateway for a report value and substitute
 * a fixed string when the result equals StringTable.GetString1(). GetStatus sorts the subscription
 * into expired, ending within seven days, or running, measured against a supplied date or the last
 * sync time.
 */
using App.Database.Commands;
using App.Text;
using Dialogs;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace App.Sales
{
    class Subscription : EntityBase2
    {
        /// <summary>
        /// The dates are nullable so a new, unloaded subscription can have no dates; GetStatus
        /// treats a missing end date as having no status.
        /// </summary>
        private DateTime? startDate;
        private DateTime? endDate;
        private Guid subscriptionId;
        private DateTime? renewalDate;
        private int periodCount;

        public DateTime? StartDate { get => startDate; set => startDate = value; }
        public DateTime? EndDate { get => endDate; set => endDate = value; }
        public Guid SubscriptionId { get => subscriptionId; set => subscriptionId = value; }
        public DateTime? RenewalDate { get => renewalDate; set => renewalDate = value; }
        public int PeriodCount { get => periodCount; set => periodCount = value; }

        /// <summary>
        /// The gateway must be a SubscriptionTable, because the label methods cast it to that type.
        /// </summary>
        public Subscription()
        {
            gateway = new SubscriptionTable();
            startDate = null;
            endDate = null;
            subscriptionId = Guid.Empty;
            renewalDate = null;
        }

        /// <summary>
        /// The out object is always a new Subscription, even when no row matches and false is
        /// returned. On a match it returns true at once, so found is only ever returned as false.
        /// </summary>
        public bool TryLoadByKey(string column, Guid key, out Subscription subscription)
        {
            bool found = false;
            subscription = new Subscription();
            try
            {
                DataRow row = gateway.FindRowByGuidFilter(column, key, StringTable.GetString1());
                if (row != null)
                {
                    subscription.Id = new Guid(row[StringTable.GetString296()].ToString());
                    // Each date column is cast directly to DateTime, so a database null throws
                    // InvalidCastException. The value is then formatted with the pattern from
                    // StringTable.GetString1742() and parsed back, so it keeps only what that
                    // pattern writes out.
                    subscription.StartDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2045()]).ToString(StringTable.GetString1742())));
                    subscription.EndDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2046()]).ToString(StringTable.GetString1742())));
                    subscription.SubscriptionId = new Guid(row[StringTable.GetString2033()].ToString());
                    subscription.RenewalDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2034()]).ToString(StringTable.GetString1742())));
                    // Goes through ToString before Convert.ToInt32, so the column must hold
                    // integer text or a FormatException is thrown.
                    subscription.PeriodCount = Convert.ToInt32(row[StringTable.GetString2163()].ToString());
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
        /// Builds the SQL text from fixed fragments and takes the first row the gateway returns.
        /// The row is mapped exactly as in TryLoadByKey.
        /// </summary>
        public bool TryLoadByCode(string code, out Subscription subscription)
        {
            bool found = false;
            subscription = new Subscription();
            try
            {
                string query = StringTable.GetString2164();
                query += StringTable.GetString2165();
                query += StringTable.GetString2049();
                // The code is escaped with MySqlHelper.EscapeString before it is joined into the
                // query, and a null code becomes an empty string.
                query = query + StringTable.GetString2050() + MySqlHelper.EscapeString(code ?? string.Empty);
                query += StringTable.GetString2051();
                DataRow row = gateway.QueryFirstRow(query);
                if (row != null)
                {
                    subscription.Id = new Guid(row[StringTable.GetString296()].ToString());
                    subscription.StartDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2045()]).ToString(StringTable.GetString1742())));
                    subscription.EndDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2046()]).ToString(StringTable.GetString1742())));
                    subscription.SubscriptionId = new Guid(row[StringTable.GetString2033()].ToString());
                    subscription.RenewalDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2034()]).ToString(StringTable.GetString1742())));
                    subscription.PeriodCount = Convert.ToInt32(row[StringTable.GetString2163()].ToString());
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return found;
        }

        public bool TryLoadByReference(string reference, out Subscription subscription)
        {
            bool found = false;
            subscription = new Subscription();
            try
            {
                string query = StringTable.GetString2164();
                query += StringTable.GetString2165();
                query += StringTable.GetString2049();
                // Same query as TryLoadByCode except for the fragments before and after the value.
                // The reference is escaped the same way, and null becomes an empty string.
                query = query + StringTable.GetString2052() + MySqlHelper.EscapeString(reference ?? string.Empty) + StringTable.GetString1823();
                query += StringTable.GetString2051();
                DataRow row = gateway.QueryFirstRow(query);
                if (row != null)
                {
                    subscription.Id = new Guid(row[StringTable.GetString296()].ToString());
                    subscription.StartDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2045()]).ToString(StringTable.GetString1742())));
                    subscription.EndDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2046()]).ToString(StringTable.GetString1742())));
                    subscription.SubscriptionId = new Guid(row[StringTable.GetString2033()].ToString());
                    subscription.RenewalDate = new DateTime?(Convert.ToDateTime(((DateTime)row[StringTable.GetString2034()]).ToString(StringTable.GetString1742())));
                    subscription.PeriodCount = Convert.ToInt32(row[StringTable.GetString2163()].ToString());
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
        /// Unlike the base version, it orders the results by the StartDate column name followed by
        /// the suffix from StringTable.GetString2053().
        /// </summary>
        public override bool ListByFlag(out BindingSource source, string column, bool value)
        {
            string order = DatabaseSchema.TableFields_Subscription.StartDate.ToString() + StringTable.GetString2053();
            try
            {
                source = gateway.LoadByBoolFilter(column, value, order);
                if (source != null)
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
        /// All label getters share one rule: if the gateway's value equals
        /// StringTable.GetString1(), the method returns StringTable.GetString447() instead. The
        /// flag is passed through unchanged.
        /// </summary>
        public string GetDisplayLabel(bool flag)
        {
            string value = ((SubscriptionTable)gateway).QuerySubscriptionValue(ReportColumn.Display, flag);
            if (value == StringTable.GetString1()) return StringTable.GetString447(); else return value;
        }

        public string GetLongLabel(bool flag)
        {
            string value = ((SubscriptionTable)gateway).QuerySubscriptionValue(ReportColumn.Long, flag);
            if (value == StringTable.GetString1()) return StringTable.GetString447(); else return value;
        }

        public string GetCodeLabel(bool flag)
        {
            string value = ((SubscriptionTable)gateway).QuerySubscriptionValue(ReportColumn.Code, flag);
            if (value == StringTable.GetString1()) return StringTable.GetString447(); else return value;
        }

        public string GetTitleLabel(bool flag)
        {
            string value = ((SubscriptionTable)gateway).QuerySubscriptionValue(ReportColumn.Title, flag);
            if (value == StringTable.GetString1()) return StringTable.GetString447(); else return value;
        }

        /// <summary>
        /// General form of the named label getters, taking the ReportColumn from the caller.
        /// </summary>
        internal string GetLabel(ReportColumn column, bool flag)
        {
            string value = ((SubscriptionTable)gateway).QuerySubscriptionValue(column, flag);
            if (value == StringTable.GetString1()) return StringTable.GetString447(); else return value;
        }

        public string GetShortLabel(bool flag)
        {
            string value = ((SubscriptionTable)gateway).QuerySubscriptionValue(ReportColumn.Short, flag);
            if (value == StringTable.GetString1()) return StringTable.GetString447(); else return value;
        }
        /// <summary>
        /// Defaults to checking against CommonHelpers.LastSyncTime, and uses referenceDate only
        /// when it is given. Example with a reference of day 10 at noon: an end of day 10 at 11:00
        /// gives Expired, an end of day 15 gives ExpiringSoon, and an end of day 18 gives Active.
        /// </summary>
        internal DisplayMode GetStatus(DateTime? referenceDate = null)
        {
            DisplayMode status = DisplayMode.None;
            // With no end date there is nothing to compare, so the status is None regardless of
            // referenceDate.
            if (!endDate.HasValue)
            {
                return DisplayMode.None;
            }

            DateTime? end;
            DateTime limit;
            // Without a reference date, every comparison reads CommonHelpers.LastSyncTime again.
            if (!referenceDate.HasValue)
            {
                end = endDate;
                limit = CommonHelpers.LastSyncTime;
                // Strictly earlier than the limit means Expired, so an end exactly equal to the
                // limit falls through to the next check.
                if (end.HasValue ? end.GetValueOrDefault() < limit : false)
                {
                    status = DisplayMode.Expired;
                }
                else
                {
                    end = endDate;
                    limit = CommonHelpers.LastSyncTime;
                    bool endsSoon;
                    // The end date is known to be set here, so this test always holds in this
                    // branch. The result depends only on the seven-day bound below.
                    if (end.HasValue ? end.GetValueOrDefault() >= limit : false)
                    {
                        end = endDate;
                        // The window is inclusive at both ends: an end of exactly LastSyncTime
                        // plus 7 days still counts as ExpiringSoon.
                        limit = CommonHelpers.LastSyncTime.AddDays(7d);
                        endsSoon = end.HasValue ? end.GetValueOrDefault() <= limit : false;
                    }
                    else endsSoon = false;
                    if (endsSoon)
                    {
                        status = DisplayMode.ExpiringSoon;
                    }
                    else
                    {
                        status = DisplayMode.Active;
                    }
                }
            }
            else
            {
                end = endDate;
                DateTime? reference = referenceDate;
                // Same rule as above, but measured against the supplied referenceDate.
                if ((end.HasValue & reference.HasValue ? end.GetValueOrDefault() < reference.GetValueOrDefault() : false))
                {
                    status = DisplayMode.Expired;
                }
                else
                {
                    reference = endDate;
                    end = referenceDate;
                    bool endsSoon;
                    if ((reference.HasValue & end.HasValue ? reference.GetValueOrDefault() >= end.GetValueOrDefault() : false))
                    {
                        end = endDate;
                        // Reading referenceDate.Value is guaranteed to succeed here, because this
                        // branch only runs when referenceDate has a value.
                        limit = referenceDate.Value.AddDays(7d);
                        endsSoon = end.HasValue ? end.GetValueOrDefault() <= limit : false;
                    }
                    else endsSoon = false;
                    if (endsSoon)
                    {
                        status = DisplayMode.ExpiringSoon;
                    }
                    else
                    {
                        status = DisplayMode.Active;
                    }
                }
            }

            return status;
        }
    }
}
