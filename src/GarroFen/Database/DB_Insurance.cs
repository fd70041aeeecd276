/*
 * Stores members' insurance periods in uInsurance and counts members by the state of their most
 * recent period. The constructor wires the table and TableFields_Insurance into the base builders,
 * and insert and update bind the row's values through fillDbCommandParams. CountInsurance writes
 * its own query with a per-person subquery and an optional join on uPerson.
 */
using System;
using System.Data;
using System.Data.Common;
using GarroFen.Resoucres;

using static GarroFen.Database._DDLDB;
using GarroFen.Business;

namespace GarroFen.Database
{
    class DB_Insurance: DB__BaseV2
    {

        //consractors
        public DB_Insurance()
        {
            // Because an order field is set, inherited selects always end in "order by StartDate
            // desc", newest period first, and any custom order passed by a caller is ignored.
            TableName = "uInsurance";
            EnumType = typeof(TableFields_Insurance) ;
			OrderByFieldName = TableFields_Insurance.StartDate.ToString();
			OrderByAscOrDesc = "desc";
        }

        //methods
        public override int insert(BU__Base aBaseObj)
        {
            int flag = -1;
            string sql = getInsertSQL();
            try
            {
                // The as cast yields null for any other BU__Base type. That null then fails inside
                // fillDbCommandParams with a NullReferenceException, which is thrown on.
                flag =  AppResources.gDB_DataProvider.sql_insert( fillDbCommandParams(sql , aBaseObj as BU_Insurance));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        public override int update(BU__Base aBaseObj)
        {
            int flag = -1;
            string sql = getUpdateSQL();
            try
            {
                flag = AppResources.gDB_DataProvider.sql_updatet(fillDbCommandParams(sql , aBaseObj as BU_Insurance));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return flag;
        }
        private DbCommand fillDbCommandParams(string aSQL , BU_Insurance aInsurance)
        {
            // One parameter is added per TableFields_Insurance column, since both generated
            // statements reference all of them.
            DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
            cmd.CommandText = aSQL;

            DbParameter Id_Param        = cmd.CreateParameter();
            Id_Param.ParameterName      = "@Id_FV";
            Id_Param.DbType             = DbType.Guid;
            Id_Param.Direction          = ParameterDirection.Input;
            // Id is bound as given, and getUpdateSQL uses it only in its where clause to find the
            // row.
            Id_Param.Value              = aInsurance.Id;
            cmd.Parameters.Add(Id_Param);

            DbParameter StartDate_Param        = cmd.CreateParameter();
            StartDate_Param.ParameterName      = "@StartDate_FV";
            StartDate_Param.DbType             = DbType.DateTime;
            StartDate_Param.Direction          = ParameterDirection.Input;
            StartDate_Param.Value              = (aInsurance.StartDate == null) ? (object)DBNull.Value : aInsurance.StartDate;
            cmd.Parameters.Add(StartDate_Param);

            DbParameter EndDate_Param        = cmd.CreateParameter();
            EndDate_Param.ParameterName      = "@EndDate_FV";
            EndDate_Param.DbType             = DbType.DateTime;
            EndDate_Param.Direction          = ParameterDirection.Input;
            EndDate_Param.Value              = (aInsurance.EndDate == null) ? (object)DBNull.Value : aInsurance.EndDate;
            cmd.Parameters.Add(EndDate_Param);

            DbParameter PersonId_Param        = cmd.CreateParameter();
            PersonId_Param.ParameterName      = "@PersonId_FV";
            PersonId_Param.DbType             = DbType.Guid;
            PersonId_Param.Direction          = ParameterDirection.Input;
            PersonId_Param.Value              = (aInsurance.PersonId == Guid.Empty) ? (object)DBNull.Value : aInsurance.PersonId;
            cmd.Parameters.Add(PersonId_Param);

            DbParameter CreationDate_Param        = cmd.CreateParameter();
            CreationDate_Param.ParameterName      = "@CreationDate_FV";
            CreationDate_Param.DbType             = DbType.DateTime;
            CreationDate_Param.Direction          = ParameterDirection.Input;
            CreationDate_Param.Value              = (aInsurance.CreationDate == null) ? (object)DBNull.Value : aInsurance.CreationDate;
            cmd.Parameters.Add(CreationDate_Param);

            return cmd;
        }
        public string CountInsurance(FilterType aStatus , bool hideLongTermAbsentees)
        {
            string TotalInsurance = "";
            string ValidInsu = "ValidInsu";

            // The derived table ii holds each PersonId with its latest EndDate, and the join keeps
            // only rows matching that date, so each member counts by their newest period. Two rows
            // sharing the same latest EndDate would both count, and count(i.EndDate) skips NULL
            // end dates.
            string sql = "select count(i.EndDate) as " + ValidInsu ;
            sql = sql + " from uInsurance i";
            sql = sql + " inner join(";
                sql = sql + " select PersonId, max(EndDate) as MaxDate";
                sql = sql + " from uInsurance";
                sql = sql + " group by PersonId";
                sql = sql + " ) ii on i.PersonId = ii.PersonId and i.EndDate = ii.MaxDate";
			if (hideLongTermAbsentees)
			{
				// This join is added only when absentees are hidden, because the IsLongAbsence
				// filter below needs alias p.
				sql += " inner join uPerson p on p.Id = i.PersonId";
			}
            switch (aStatus)
            {
                case FilterType.Valid:
                    sql += " where i.EndDate >= CURDATE()";
                    break;
                case FilterType.Exp:
                    // The month count comes from the settings through
                    // AppResources.ByteToRecentExpString. Latest periods ending before today minus
                    // that many months are counted.
                    sql += " where i.EndDate < DATE_SUB(CURDATE(), INTERVAL " + AppResources.ByteToRecentExpString(AppResources.SettingsMgr.ExpLessXm) + " MONTH)";
                    break;
                case FilterType.ExpIn7d:
                    // between is inclusive, so a period ending today or exactly seven days from
                    // today is counted.
                    sql += " where i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 7 DAY)";
                    break;
                case FilterType.ExpIn14d:
                    sql += " where i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 14 DAY)";
                    break;
				case FilterType.ExpIn30d:
					sql += " where i.EndDate between CURDATE() and DATE_ADD(CURDATE(), INTERVAL 30 DAY)";
					break;
				case FilterType.ExpLess1m:
					// These cases count periods that ended yesterday at the latest and within the
					// given months, leaving today's expiries to Valid. Example: ExpLess2m counts
					// latest periods ending from two months ago through yesterday.
					sql += " where i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 1 MONTH)";
					break;
				case FilterType.ExpLess2m:
					sql += " where i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 2 MONTH)";
					break;
				case FilterType.ExpLess3m:
					sql += " where i.EndDate <= DATE_SUB(CURDATE(), INTERVAL 1 DAY) and i.EndDate >= DATE_SUB(CURDATE(), INTERVAL 3 MONTH)";
					break;
				// Any other status adds no where clause, so every member's latest period is
				// counted.
				default:
                    Console.WriteLine("where false");
                    break;
            }
			
			if (hideLongTermAbsentees)
			{
				// When a status clause exists, the absentee condition is joined with and;
				// otherwise it starts the where clause. The subquery text contains no "where", so
				// the check sees only the status clause.
				if (sql.Contains("where"))
					sql += " and p.IsLongAbsence = false";
				else
					sql += " where p.IsLongAbsence = false";
			}
            try
            {
                DbCommand cmd = AppResources.gDB_DataProvider.Connection.CreateCommand();
                cmd.CommandText = sql;
                DataTable dt = AppResources.gDB_DataProvider.sql_select_DT(cmd);
                // A count without group by returns one row, so this normally yields a number, "0"
                // when nothing matches. MySQL COUNT comes back as a 64-bit integer, hence
                // Field<long>.
                if(dt.Rows.Count == 1)
                {
                    TotalInsurance = Convert.ToString(dt.Rows[0].Field<long>(ValidInsu));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return TotalInsurance;
        }
    }
}
