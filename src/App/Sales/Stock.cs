/*
 * Holds a single integer for one record and offers two ways to load it through the gateway, by a
 * Guid filter or by a string filter. Each fills a new Stock returned through its out parameter.
 * GetDisplayName reads one value through the gateway viewed as a MemberCardRepository.
 */
using App.Database.Commands;
using App.Text;
using System;
using System.Data;

namespace App.Sales
{
    internal class Stock : EntityBase2
    {
        private int _documentNumber;

        public int GetQuantity() => _documentNumber;
        public void SetQuantity(int value) => _documentNumber = value;

        public Stock()
        {
            gateway = new SaleNumberCommand();

            _documentNumber = 0;
        }

        public bool TryLoadById(string WhereClause, Guid pConnection, out Stock objData)
        {
            bool bRetValue = false;
            objData = new Stock();
            try
            {
                DataRow dr = gateway.FindRowByGuidFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id = new Guid(dr[StringTable.LookupString926()].ToString());
                    // Convert.ToInt32 throws InvalidCastException on DBNull, so the row must hold
                    // a number here.
                    objData._documentNumber = Convert.ToInt32(dr[StringTable.GetString1867()]);

                    bRetValue = true;
                }
            }
            catch (Exception ke)
            {
                throw ke;
            }

            return bRetValue;
        }

        /// <summary>
        /// Differs from TryLoadById only in calling FindRowByStringFilter with a string argument,
        /// so the two column mappings must stay in step.
        /// </summary>
        public bool TryLoadByCode(string WhereClause, string pConnection, out Stock objData)
        {
            bool bRetValue = false;
            objData = new Stock();
            try
            {
                DataRow dr = gateway.FindRowByStringFilter(WhereClause, pConnection, StringTable.GetString1());
                if (dr != null)
                {
                    objData.Id = new Guid(dr[StringTable.LookupString926()].ToString());
                    objData._documentNumber = Convert.ToInt32(dr[StringTable.GetString1867()]);

                    bRetValue = true;
                }
            }
            catch (Exception ke)
            {
                throw ke;
            }

            return bRetValue;
        }

        /// <summary>
        /// Works only while the gateway is a MemberCardRepository. Otherwise the as cast yields
        /// null and the call throws NullReferenceException. Going through object lets the cast
        /// compile whatever gateway's declared type is.
        /// </summary>
        public string GetDisplayName()
        {
            return ((object)gateway as MemberCardRepository).ReadSingleValue();
        }
    }
}
